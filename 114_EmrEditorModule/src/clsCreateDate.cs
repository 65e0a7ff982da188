/*
 * Holds a record's creation time and its case object, and exposes a display string for binding
 * through the base class's change notifications. The date and case setters also announce the
 * string property, whose getter builds its text lazily from both values.
 */
using System;
using jalmeDor.EmrEditor.Core;
using Emr.EditorToolValueObject;
using System.Windows.Threading;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.ImageExt;

namespace Emr.EditorModule
{
    /// <summary>
    /// 记录入病历的时间
    /// </summary>
    public class clsCreateDate : EmrControl.clsModuelBase
    {
        #region "变量"

        /// <summary>
        /// 当前病历日期时间
        /// </summary>
        private DateTime dtCreateDate;  

        /// <summary>
        /// 病历日期（字符串）
        /// </summary>
        public string m_strCreatedate; 

        /// <summary>
        /// 病历对象
        /// </summary>
        private clsCaseInfoVO objCaseInfoVo;
        #endregion

        #region "属性"

        public DateTime m_dtCreateDate
        {
            set
            {
                // Notifications fire only on an actual change, so assigning the same time again
                // raises nothing.
                if (dtCreateDate != value)
                {
                    dtCreateDate = value;
                    OnPropertyChanged("m_dtCreateDate");
                    OnPropertyChanged("m_strCreateDate");
                }
            }
            get { return dtCreateDate; }
        }

        public string m_strCreateDate
        {
            get
            {
                // The text is built only while the backing field is null or empty and is then
                // kept, so later date or case changes leave it as is unless the field is cleared
                // through the setter.
                if (string.IsNullOrEmpty(m_strCreatedate))
                {
                    // Without a case object the text starts with the 【新增】 mark and shows the date
                    // only, ending in a space; with one it adds hours and minutes, so a time of
                    // five past eight in the morning appears as "08:05".
                    m_strCreatedate = string.Format("{0}{1}", m_objCaseInfoVo==null?"【新增】":"", m_objCaseInfoVo == null ? m_dtCreateDate.ToString("yyyy年MM月dd日 ") : m_dtCreateDate.ToString("yyyy年MM月dd日 HH:mm"));
                }
                return m_strCreatedate;
            }
            set
            {
                m_strCreatedate = value;
                OnPropertyChanged("m_strCreateDate");
            }
        }

        public clsCaseInfoVO m_objCaseInfoVo
        {
            get 
            { return objCaseInfoVo; }
            set 
            {
                if (objCaseInfoVo != value)
                {
                    objCaseInfoVo = value;
                    OnPropertyChanged("m_dtCreateDate");
                    OnPropertyChanged("m_strCreateDate");
                    OnPropertyChanged("m_objCaseInfoVo");
                }
            }
        }
        #endregion

        #region "构造函数"
        public clsCreateDate(DateTime p_dtRecordTime, clsCaseInfoVO p_objCaseInfo)
        {
            // The date is assigned before the case object, so both values are in place when the
            // case setter raises its notifications.
            m_dtCreateDate = p_dtRecordTime;
            m_objCaseInfoVo = p_objCaseInfo;
        }
        #endregion
    }
} 
