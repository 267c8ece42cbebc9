/*
 * Shows one book as a WPF item and turns user actions into three public events. Checking the
 * status box raises OnCheckStatus, left-clicking the title raises OnClickTitle, and clicking edit
 * raises OnClickEdit. The title and edit events pass the clicked element's Tag text as the sender.
 * Mouse enter and leave share the borderBrush field to swap in a green border and underline, then
 * restore them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Remember.WPF.Views
{
    /// <summary>
    /// Interaction logic for BookItemControl.xaml
    /// </summary>
    public partial class BookItemControl : UserControl
    {
        public string catID;

        /// <summary>
        /// Stays null until the first mouse enter saves the current border brush.
        /// </summary>
        Brush borderBrush = null;
        public BookItemControl()
        {
            InitializeComponent();
            checkBoxStatus.Click += new RoutedEventHandler(checkBoxStatus_Click);
        }

        void checkBoxStatus_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable, so the event fires only when the box becomes checked, not
            // when it is unchecked or indeterminate.
            if (checkBoxStatus.IsChecked.HasValue && checkBoxStatus.IsChecked.Value)
            {
                if (OnCheckStatus != null)
                {
                    OnCheckStatus(sender, e);
                }
            }
        }

        private void uiBookName_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void uiBookName_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mouse leave restores only the border, so this green background stays.
            this.uiBorder.Background = new SolidColorBrush(Colors.LimeGreen);
            if (sender != null)
            {
                // Handlers receive this Tag string as sender instead of the control, so they must
                // cast sender to string.
                string catId = (sender as TextBlock).Tag.ToString();
                if (OnClickTitle != null)
                {
                    OnClickTitle(catId, null);
                }
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                string catId = (sender as Button).Tag.ToString();
                if (OnClickEdit != null)
                { OnClickEdit(catId, null); }
            }
        }

        public event EventHandler OnClickTitle;
        public event EventHandler OnClickEdit;
        public event EventHandler OnCheckStatus;

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            borderBrush = uiBorder.BorderBrush;
            uiBorder.BorderBrush = new SolidColorBrush(Colors.LimeGreen);
            uiBookName.TextDecorations = TextDecorations.Underline;
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            uiBookName.TextDecorations = null;

                    // Skips the restore if leave comes before any enter has saved a brush.
                    if (borderBrush != null)
                    {
                        uiBorder.BorderBrush = borderBrush;
                    }
        }


    }
}
