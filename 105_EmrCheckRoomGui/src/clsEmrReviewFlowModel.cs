/*
 * Carries a department, three group IDs with names, a flow ID and a remark as a bindable record.
 * The department, group ID and remark setters store the value and then raise PropertyChanged with
 * the property's own name, even when the value is unchanged.
 */
using System.ComponentModel;

namespace Emr.CheckRoom.Gui
{
    public class clsEmrReviewFlowModel : INotifyPropertyChanged
    {
        private string strDeptID;
        private string strDeptName;
        private string strFstGroupID;
        private string strSecGroupID;
        private string strThdstGroupID;

        public string m_strDeptID
        {
            get { return strDeptID; }
            // This string must match the property name exactly, or bound views won't refresh.
            set { strDeptID = value; OnPropertyChanged("m_strDeptID"); }
        }
        public string m_strDeptName
        {
            get { return strDeptName; }
            set { strDeptName = value; OnPropertyChanged("m_strDeptName"); }
        }
        public string m_strFstGroupID
        {
            get { return strFstGroupID; }
            set { strFstGroupID = value; OnPropertyChanged("m_strFstGroupID"); }
        }
        /// <summary>
        /// Auto-properties raise no notification, so bindings see new values only when they reread
        /// the object.
        /// </summary>
        public string m_strFstGroupName
        { get; set; }
        public string m_strReviewFlowID
        { get; set; }
        public string m_strSecGroupID
        {
            get { return strSecGroupID; }
            set
            { strSecGroupID = value; OnPropertyChanged("m_strSecGroupID"); }
        }
        public string m_strSecGroupName
        { get; set; }
        public string m_strThdGroupName
        { get; set; }
        public string m_strThdstGroupID
        {
            get { return strThdstGroupID; }
            set { strThdstGroupID = value; OnPropertyChanged("m_strThdstGroupID"); }
        }

        /// <summary>
        /// Starts empty, not null like the other fields.
        /// </summary>
        private string strRemark = "";
        public string m_strRemark
        {
            get { return strRemark; }
            set { strRemark = value; OnPropertyChanged("m_strRemark"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps the null check and the call on one delegate, even if a handler
            // unsubscribes between them.
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
