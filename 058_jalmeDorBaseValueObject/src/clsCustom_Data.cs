using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// Picture, item and signer arrays start null, and the three dates start at MinValue; check
    /// both before use.
    /// </summary>
    [Serializable]
    public class clsCustom_Data
    {
        /// <summary>
        /// 记录表的代码
        /// </summary>
        public int m_intRecord_ID;
        /// <summary>
        /// 表单代码
        /// </summary>
        public int m_intForm_ID;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 同步状态
        /// </summary>
        public int m_intSyncStatus;
        /// <summary>
        /// 机构代码
        /// </summary>
        public string m_strAppForm_ID = string.Empty;        
        /// <summary>
        /// 病人的就诊ID
        /// </summary>
        public string m_strPatientID = "";
        
        /// <summary>
        /// Register ID starts empty, like the patient IDs around it.
        /// </summary>
        public string m_strRegisterId = "";
        /// <summary>
        /// 病人的ID
        /// </summary>
        public string m_strPatientCardID = "";
        /// <summary>
        /// 住院序号
        /// </summary>
        public string m_strInPatientID = "";
        /// <summary>
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        /// <summary>
        /// 表单创建者的代码
        /// </summary>
        public string m_strCreateUserID = "";
        /// <summary>
        /// 开表时间
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCreateDate = DateTime.MinValue;
        /// <summary>
        /// 该表单下全部集合项内容的XML
        /// </summary>
        public string m_strContent = string.Empty;
        /// <summary>
        /// 表单停用的时间
        /// </summary>
        public DateTime m_dtmDeactivedDate = DateTime.MinValue;
        /// <summary>
        /// 表单的停止者代码
        /// </summary>
        public string m_stDeactiveOperatorID = "";
        /// <summary>
        /// 全部的图片信息
        /// </summary>
        public clsPictureBoxValue[] m_objPics = null;       
        /// <summary>
        /// 全部集合项信息
        /// </summary>
        public clsCustom_Data_Item[] m_objItemContents = null;
        /// <summary>
        /// 电子签名信息
        /// </summary>
        public jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] objSignerArr;

        /// <summary>
        /// Hours are padded to two digits but minutes and seconds are not, so 14:05:09 prints as
        /// 14:5:9. An unset create date prints as year 1, month 1, day 1.
        /// </summary>
        public override string ToString()
        {
            return m_dtmCreateDate.ToString("yyyy年M月d日 HH:m:s");
        }
    }
}
