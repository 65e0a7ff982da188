using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject 
{    
    /// <summary>
    /// <br>[Create Date] = 2011/09/08</br>
    /// <br>[Description] = 门诊取药窗口权限设置</br>
    /// </summary>
    [Serializable]
    public class clsOutRecipePurview_VO : clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// 员工ID
        /// </summary>
        public string EmpID = "";

        /// <summary>
        /// 权限数组
        /// </summary>
        public List<string> PurviewArr = new List<string>();
    }
}
