using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{    
    /// <summary>
    /// <br>[Create Date] = 2011/09/06</br>
    /// <br>[Description] = 个人设置开方权限</br>
    /// </summary>
    [Serializable]
    public class clsUseMedGrade_VO : clsJALMEDOR_BaseVO
    {        
        /// <summary>
        /// 职务ID
        /// </summary>
        public string RankID = "";

        /// <summary>
        /// 职务名称
        /// </summary>
        public string RankName = "";

        /// <summary>
        /// 权限数组
        /// </summary>
        public List<string> GradeArr = new List<string>();
    }
}
