/*
 * Wraps one case-archiving record taken from a value object so it can be bound to a view, copying
 * every value in the constructor. Selection, archiving status, archiving name and archiving date
 * raise PropertyChanged when set, so bound views can refresh them. The other values are plain
 * auto-properties or a public field and raise nothing. Dates are kept as DateTime and also exposed
 * as 'yyyy-MM-dd HH:mm:ss' text, and an unset archiving date shows as an empty string.
 */
using System;
using System.ComponentModel;

namespace Emr.Editor
{
    public class CaseArchiving : INotifyPropertyChanged
    {
        private bool IsSelect; //标志当前记录行是否为选中的项
        private String strArchivingStatus = string.Empty;

        private String strArchivingName = string.Empty;
        private DateTime dtmArchivingDate;

        public string m_strHisinpatientID;

        private string strArchivingDate = string.Empty;

  

        /// <summary>
        /// The notifying setters run here too, but a new object has no subscribers yet, so nothing
        /// is raised. Assigning m_dtmArchivingDate also fills the archiving date text.
        /// </summary>
        public CaseArchiving(Emr.EditorToolValueObject.clsCase_archiving_VO p_objCaseArchiving)
        {
            this.m_intArchivedid = p_objCaseArchiving.m_intArchivedid;
            this.m_strRegsterID = p_objCaseArchiving.m_strRegsterID;
            this.m_strPatientName = p_objCaseArchiving.m_strPatientName;
            this.m_strSex = p_objCaseArchiving.m_strSex;
            this.m_dtmInPatientDate = p_objCaseArchiving.m_dtmInPatientDate;
            this.m_dtmOutPatientDate = p_objCaseArchiving.m_dtmOutPatientDate;
            this.m_strOutDept = p_objCaseArchiving.m_strOutDept;
            this.m_strArchivingStatus = p_objCaseArchiving.m_strArchivingStatus;
            this.m_strArchivingName = p_objCaseArchiving.m_strArchivingName;
            this.m_strArchivingUserID = p_objCaseArchiving.m_strArchivingUserID;
            this.m_dtmArchivingDate = p_objCaseArchiving.m_dtmArchivingDate;
            this.m_strHisinpatientID = p_objCaseArchiving.m_strHisinpatientID;
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify obsever return the property info OnPropertyChanged
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Property IsSelect
        /// </summary>
        public Boolean m_blnIsSelect
        {
            get { return this.IsSelect; }
            set
            {
                this.IsSelect = value;
                this.OnPropertyChanged("m_blnIsSelect");
            }
        }
        public string m_intArchivedid { get; set; }
        public string m_strRegsterID { get; set; }
        public string m_strPatientName { get; set; }
        public string m_strSex { get; set; }
        public DateTime m_dtmInPatientDate { get; set; }

        public string m_strInPatientDate
        {
            // Uses a fixed 24-hour pattern. Unlike the archiving date, a default DateTime shows
            // here as 0001-01-01 00:00:00 rather than blank.
            get { return m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public DateTime m_dtmOutPatientDate { get; set; }

        public string m_strOutPatientDate
        {
            get { return m_dtmOutPatientDate.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public string m_strOutDept { get; set; }

        public String m_strArchivingStatus {
            get { return strArchivingStatus; }
            set {
                this.strArchivingStatus = value;
                this.OnPropertyChanged("m_strArchivingStatus");
            }
        }

        public String m_strArchivingName {
            get { return strArchivingName; }
            set {
                this.strArchivingName = value;
                this.OnPropertyChanged("m_strArchivingName");

            }
        }

        public string m_strArchivingUserID { get; set; }

        public DateTime m_dtmArchivingDate {
            get { return this.dtmArchivingDate; }
            set
            {
                this.dtmArchivingDate = value;
                // Setting the date also sets the text property, so subscribers get a
                // m_strArchivingDate notification before the m_dtmArchivingDate one.
                this.m_strArchivingDate = value.ToString("yyyy-MM-dd HH:mm:ss");
                this.OnPropertyChanged("m_dtmArchivingDate");
            }
        }

        public String m_strArchivingDate {
            // The text is rebuilt from m_dtmArchivingDate on every read, so it always follows the
            // DateTime. Year 0001 means the DateTime still holds its default, so 0001-01-01
            // 00:00:00 becomes an empty string.
            get { strArchivingDate = m_dtmArchivingDate.ToString("yyyy-MM-dd HH:mm:ss");
                  if (strArchivingDate.StartsWith("0001")) strArchivingDate = "";
                  return strArchivingDate;
            }
            set {
                // Stores the text and notifies, but the next read replaces it with the value
                // derived from m_dtmArchivingDate.
                this.strArchivingDate = value;
                this.OnPropertyChanged("m_strArchivingDate");
            }
        }
    }
}
