/*
 * A bindable group record holding a selection flag, ID, name, remark and level, where every setter
 * except the group ID's raises PropertyChanged so bound views refresh. The level is stored once
 * and exposed as a raw 1-based number, a zero-based index and a display label.
 */
using System.ComponentModel;

namespace Emr.CheckRoom.Gui
{
    public class clsGroupModel : INotifyPropertyChanged
    {
        private bool IsSelect = false;
        private int intLevel = 0;

        public bool m_blnIsSelect
        {
            set
            {
                IsSelect = value;
                OnPropertyChanged("m_blnIsSelect");
            }
            get
            {
                return IsSelect;
            }
        }
        /// <summary>
        /// Auto-property with no change notification, so bound views only see the value present
        /// when they read it.
        /// </summary>
        public string m_strGroupID { set; get; }
        private string strName = "";
        public string m_strName
        {
            set
            {
                strName = value;
                OnPropertyChanged("m_strName");
            }
            get
            {
                return strName;
            }
        }
        private string strRemark = "";
        public string m_strRemark
        {
            set
            {
                strRemark = value;
                OnPropertyChanged("m_strRemark");
            }
            get
            {
                return strRemark;
            }
        }
        public int m_intLevel
        {
            set
            {
                intLevel = value;
                OnPropertyChanged("m_intLevel");
                // Both names are raised because m_intLevelSelected is derived from the same field.
                OnPropertyChanged("m_intLevelSelected");
            }
            get
            {
                return intLevel;
            }
        }
        /// <summary>
        /// Zero-based view of the level: setting 0 stores 1, and reading level 3 gives 2. The
        /// default level 0 reads as -1.
        /// </summary>
        public int m_intLevelSelected
        {
            set
            {
                intLevel = value+1;
                OnPropertyChanged("m_intLevel");
                OnPropertyChanged("m_intLevelSelected");
            }
            get
            {
                return intLevel-1;
            }
        }
        /// <summary>
        /// Gives a fixed label for levels 1 to 3 and an empty string for any other value, including
        /// the default 0.
        /// </summary>
        public string m_strLevel
        {
            get
            {
                switch (intLevel)
                {
                    case 1:
                        return "第一级";
                    case 2:
                        return "第二级";
                    case 3:
                        return "第三级";
                    default:
                        return "";
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Skips raising when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
