using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 病区药房领 药Vo
    /// </summary>
    [Serializable]
    public class clsBihSendMed_VO :  jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {

        #region Cosntructor
        /// <summary>
        /// The constructor does nothing, so every string field keeps its empty initial text and is
        /// never null until a caller assigns null.
        /// </summary>
        public clsBihSendMed_VO()
        {

        }
        #endregion

        #region Public Feild
        /// <summary>
        /// This field has no initializer, so it holds DateTime.MinValue until a caller sets it.
        /// </summary>
        public DateTime m_dtmSysDate;
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAreaID = string.Empty;
        /// <summary>
        /// 当前人ID
        /// <summary>
        public string m_strEmpID = string.Empty;
        /// <summary>
        /// 当前人姓名
        /// </summary>
        public string m_strEmpName=string.Empty;
        /// <summary>
        /// 医嘱药房领药Vo：药学部ID
        /// <summary>
        public string strMedStoreID = string.Empty;

        /// <summary>
        /// 临嘱领药：作用：当前领药得到医嘱 PO执行时间暂存 -tmp
        /// <summary>
        public string m_strTempPOExecTimeNote = string.Empty;
        /// <summary>
        /// 临嘱领药：作用：当前病人 本次领药包涵的PO医嘱执行时间暂存 -tmp -tmp
        /// <summary>
        public string m_strTempPOExecTime = string.Empty;

        /// <summary>
        /// 院区ID
        /// </summary>
        public string m_strHjalririaID = string.Empty;
        #endregion
    }
}
