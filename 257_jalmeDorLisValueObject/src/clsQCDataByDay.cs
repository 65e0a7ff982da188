/*
 * Groups one day's QC values for a batch, device and item into one normal value and a list of
 * suspect values. The key methods join batch, device, item and date with "|" in the same layout as
 * clsQC_Data, so day rows can be matched to data rows by key. Display helpers turn the normal
 * value into text and the suspect values into a multi-line tooltip.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 按天显示质控数据对象
    /// </summary>
    [Serializable]
    public class clsQCDataByDay : clsJALMEDOR_BaseVO
    {
        public long m_lngQCBatchSeq;
        public string m_strQCDeviceID;
        public string m_strQCDeviceItemID;
        public string m_strQCDeviceItemName;
        public string m_strQCDate;

        /// <summary>
        /// Normal value for the day; it may be null, and the derived properties below treat null as
        /// no value.
        /// </summary>
        private clsQC_Data _objQCData_Normal;
        public clsQC_Data M_objQCData_Normal
        {
            get
            {
                return _objQCData_Normal;
            }
            set
            {
                _objQCData_Normal = value;
            }
        }

        /// <summary>
        /// Text of the normal value, or an empty string when there is none.
        /// </summary>
        public string QCValue
        {
            get
            {
                if (this.M_objQCData_Normal != null)
                {
                    return this.M_objQCData_Normal.m_decQCData.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        List<clsQC_Data> _lstQCData_Suspect;
        /// <summary>
        /// The getter creates the list on first read, so it never returns null.
        /// </summary>
        public List<clsQC_Data> M_lstQCData_Suspect
        {
            get
            {
                if (_lstQCData_Suspect == null)
                {
                    _lstQCData_Suspect = new List<clsQC_Data>();
                }
                return _lstQCData_Suspect;
            }
            set
            {
                // The copy is taken before Clear so that assigning back the list this property
                // returned keeps its items; a null value throws here before the stored list is
                // touched.
                clsQC_Data[] arrValue = value.ToArray();
                if (_lstQCData_Suspect == null)
                {
                    _lstQCData_Suspect = new List<clsQC_Data>();
                }
                else
                {
                    _lstQCData_Suspect.Clear();
                }
                _lstQCData_Suspect.AddRange(arrValue);
            }
        }

        /// <summary>
        /// 正常质控数据SEQ
        /// </summary>
        public long M_lngNormal_DataSeq
        {
            // Key of the normal value, or 0 when there is none.
            get
            {
                if (this._objQCData_Normal != null)
                {
                    return this._objQCData_Normal.m_lngQCDataSeq;
                }
                else
                {
                    return 0;
                }

            }
        }
        
        /// <summary>
        /// 可疑质控数据数量
        /// </summary>
        public int M_intSuspectCount
        {
            // Reads the field directly instead of the property, so counting does not create the
            // list.
            get
            {
                if (_lstQCData_Suspect == null)
                {
                    return 0;
                }
                return _lstQCData_Suspect.Count;
            }
        }

        /// <summary>
        /// Example: batch 12, device "A", item "B" and date "C" give "12|A|B|C"; a null string part
        /// becomes empty.
        /// </summary>
        public string m_strGetKey()
        {
            return this.m_lngQCBatchSeq.ToString() + "|"
                + this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID + "|"
                + this.m_strQCDate;
        }

        /// <summary>
        /// Same as m_strGetKey without the date, so every day of one batch, device and item shares
        /// it; it matches the item keys of clsQC_Data and clsQC_BatchDetial.
        /// </summary>
        public string m_strGetItemKey()
        {
            return this.m_lngQCBatchSeq.ToString() + "|"
                + this.m_strQCDeviceID + "|"
                + this.m_strQCDeviceItemID;
        }
        /// <summary>
        /// 获取质控数据不可信弹出框
        /// </summary>
        public string m_strGetSuspectToolTipString()
        {
            string strSuspectToolTip = "";
            // An empty string is returned when there are no suspects, so no tooltip header
            // appears.
            if (_lstQCData_Suspect != null && _lstQCData_Suspect.Count > 0)
            {
                strSuspectToolTip = "存在不可信质控数据：";
                foreach (clsQC_Data Single in _lstQCData_Suspect)
                {
                    // Each suspect value goes on its own line, indented two spaces, showing the
                    // modify date and then the value.
                    strSuspectToolTip = strSuspectToolTip + "\r\n";
                    strSuspectToolTip = strSuspectToolTip + "  " + Single.m_strModifyDate + " ： " + Single.m_decQCData.ToString();
                }
            }
            return strSuspectToolTip;
        }
    }
}
