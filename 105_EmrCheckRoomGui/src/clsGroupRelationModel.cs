/*
 * Holds one employee-to-group relation row; only the selection flag raises PropertyChanged, so
 * bound views track its check state but not edits to the other fields.
 */
using System.ComponentModel;

namespace Emr.CheckRoom.Gui
{
    public class clsGroupRelationModel : INotifyPropertyChanged
    {
        private bool IsSelected;
        public bool m_blnIsSelected
        {
            get { return IsSelected; }
            set
            {
                IsSelected = value;
                // Fires even when the value is unchanged; the name must match the property exactly
                // for bindings to refresh.
                OnPropertyChanged("m_blnIsSelected");
            }
        }
        public string m_strRelID { get; set; }
        public string m_strGroupID { get; set; }
        public string m_strEmpID { get; set; }
        public string m_strEmpNo { get; set; }
        public string m_strEmpName { get; set; }
        public string m_strGroupName { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            // The local copy avoids a race if the last handler unsubscribes after the null check.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
