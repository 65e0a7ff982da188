/*
 * Bindable row describing one data element within a data set and group, plus a selection flag.
 * Each string or bool property stores into its own private backing field and then calls the
 * inherited OnPropertyChanged with the property's name, so a bound cell or checkbox can pick up
 * the new value. m_intGroup is the exception: it is a plain auto-property and raises no
 * notification.
 */
namespace Emr.EditorSet.Gui
{
    public class DataSetVsDataElementVo : clsModuelBase
    {
        /// <summary>
        /// Starts false, so a newly built row is unselected until a binding or code sets
        /// m_blnIsSelect.
        /// </summary>
        private bool IsSelect = false;
        public bool m_blnIsSelect
        {
            get { return IsSelect; }
            set
            {
                IsSelect = value;
                // The string passed must match the property name exactly; if the property is
                // renamed without updating this string, bindings on the new name are not notified.
                OnPropertyChanged("m_blnIsSelect");
            }
        }

        private string StrRID;
        public string m_strRID
        {
            get { return StrRID; }
            set
            {
                StrRID = value;
                OnPropertyChanged("m_strRID");
            }
        }

        private string StrGroupCode;
        public string m_strGroupCode
        {
            get { return StrGroupCode; }
            set
            {
                StrGroupCode = value;
                OnPropertyChanged("m_strGroupCode");
            }
        }

        private string StrGroupName;
        public string m_strGroupName
        {
            get { return StrGroupName; }
            set
            {
                StrGroupName = value;
                OnPropertyChanged("m_strGroupName");
            }
        }
        private string StrDataElementCode;
        public string m_strDataElementCode
        {
            get { return StrDataElementCode; }
            set
            {
                StrDataElementCode = value;
                OnPropertyChanged("m_strDataElementCode");
            }
        }

        private string StrDataElementName;
        public string m_strDataElementName
        {
            get { return StrDataElementName; }
            set
            {
                StrDataElementName = value;
                OnPropertyChanged("m_strDataElementName");
            }
        }

        private string StrDataElementIdentifier;
        public string m_strDataElementIdentifier
        {
            get { return StrDataElementIdentifier; }
            set
            {
                StrDataElementIdentifier = value;
                OnPropertyChanged("m_strDataElementIdentifier");
            }
        }

        private string StrDataSetCode;
        public string m_strDataSetCode
        {
            get { return StrDataSetCode; }
            set
            {
                StrDataSetCode = value;
                OnPropertyChanged("m_strDataSetCode");
            }
        }
        private string StrDataSetName;
        public string m_strDataSetName
        {
            get { return StrDataSetName; }
            set
            {
                StrDataSetName = value;
                OnPropertyChanged("m_strDataSetName");
            }
        }

        /// <summary>
        /// Holds a 0/1 banding value like the one cltDataStandards assigns per run of group codes;
        /// since it raises no notification, a change made after the row is bound is not pushed to
        /// the view by this class.
        /// </summary>
        public int m_intGroup
        {
            get;
            set;
        }

    }
}
