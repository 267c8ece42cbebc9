/*
 * Holds a book name, a lesson and several integer counts as plain get/set properties over private
 * fields, storing whatever is assigned, including null strings or negative numbers, without
 * checks.
 */
namespace EZMemoLib {
    public class ItemStatus {
        string _bookName;
        public string BookName { get { return _bookName; } set { _bookName = value; } }
        string _lesson;
        public string Lesson { get { return _lesson; } set { _lesson = value; } }
        int _total;
        public int Total { get { return _total; } set { _total = value; } }
        int _rep;
        public int Repetition { get { return _rep; } set { _rep = value; } }
        int _new;
        public int New { get { return _new; } set { _new = value; } }
        int _diff;
        public int Diff { get { return _diff; } set { _diff = value; } }
        /// <summary>
        /// Latest is a plain string, so its format is whatever the caller assigns.
        /// </summary>
        string _latest;
        public string Latest { get { return _latest; } set { _latest = value; } }
    }
}
