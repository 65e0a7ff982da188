using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 系统参数VO
	/// </summary>
	[Serializable]
    public class clsParameter_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        public string strCardID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string strPatientID;
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string strRegisterID;
        /// <summary>
        /// 括号起年月
        /// </summary>
        public string strBegionDate;
        /// <summary>
        /// 括号止年月
        /// </summary>
        public string strEndDate;

        /// <summary>
        /// Only this field starts empty. The others are null until set, and the two date bounds are
        /// plain text.
        /// </summary>
        public string strInHjalririaNO = "";
    }
}
