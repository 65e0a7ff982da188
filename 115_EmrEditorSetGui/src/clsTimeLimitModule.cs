/*
 * Holds one time-limit row for the list control. Each settable property stores its value and then
 * calls OnPropertyChanged with its own name, so bound views see the change. The control fills it
 * from a stored record, but the unit and start-field properties hold display text, not the stored
 * codes.
 */
using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 发送时限显示项
    /// </summary>
    public class clsTimeLimitModule : clsModuelBase
    {
        private long lngLimitValue;
        private string strTimeLimitID = "";
        private string strTimeLimitName = "";
        private string strStartTableName = "";
        private string strStartFieldName = "";
        private string strUnit = "";
        /// <summary>
        /// Null until set; the list control gives every row the same list instance of unit display
        /// texts.
        /// </summary>
        private List<string> listUnitDanWei = null;

        public string m_strTimeLimitID
        {
            get { return strTimeLimitID; }
            set
            {
                strTimeLimitID = value;
                // The name string must match the property name exactly; a rename must update it
                // too.
                OnPropertyChanged("m_strTimeLimitID");
            }
        }

        public string m_strTimeLimitName
        {
            get { return strTimeLimitName; }
            set
            {
                strTimeLimitName = value;
                OnPropertyChanged("m_strTimeLimitName");
            }
        }

        public string m_strStartTableName
        {
            get { return strStartTableName; }
            set
            {
                strStartTableName = value;
                OnPropertyChanged("m_strStartTableName");
            }
        }

        /// <summary>
        /// After loading, holds the display name of the start field rather than its stored name.
        /// </summary>
        public string m_strStartFieldName
        {
            get { return strStartFieldName; }
            set
            {
                strStartFieldName = value;
                OnPropertyChanged("m_strStartFieldName");
            }
        }

        public long m_lngLimitValue
        {
            get { return lngLimitValue; }
            set
            {
                lngLimitValue = value;
                OnPropertyChanged("m_lngLimitValue");
            }
        }

        /// <summary>
        /// Holds the unit's display text; saving maps it back to the unit code.
        /// </summary>
        public string m_strUnit
        {
            get { return strUnit; }
            set
            {
                strUnit = value;
                OnPropertyChanged("m_strUnit");
            }
        }

        /// <summary>
        /// 可选单位
        /// </summary>
        public List<string> m_listUnitDanWei
        {
            get { return listUnitDanWei; }
            set
            {
                listUnitDanWei = value;
                OnPropertyChanged("m_listUnitDanWei");
            }
        }
    }
}
