/*
 * Shows an ItemStatus in text fields, and assigning Current refreshes them at once through Bind.
 */
using System.Windows;
using System.Windows.Controls;
using EZMemoLib;

namespace Remember.WPF.Views
{
    public partial class StatusBar : UserControl
    {
        public ItemStatus Current { 
            get{
                return _Current;
            }
            set{
                _Current = value;
                Bind();
            }
        }
        /// <summary>
        /// Setting this field directly skips Bind.
        /// </summary>
        private ItemStatus _Current = null;

        public StatusBar()
        {
            InitializeComponent();
        }

        public void Bind()
        {
            // A null Current leaves the earlier texts in place, so assigning null does not clear
            // the display; numbers are formatted with {0}.
            if (_Current != null)
            { 
                uiBookName.Text = Current.BookName;
                uiLessonName.Text = Current.Lesson;
                uiDiff.Text = string.Format("{0}", Current.Diff);
                uiRepetition.Text = string.Format("{0}", Current.Repetition);
                uiTotal.Text = string.Format("{0}", Current.Total);
                uiLatest.Text = Current.Latest;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
