using System;
using System.Collections.Generic;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// 处方信息VO
    /// </summary>
    [System.Serializable]
    public class clsRecipeInfoVO 
    {
        /// <summary>
        /// 返回状态
        /// </summary>
        public clsResultVO status = new clsResultVO();

        /// <summary>
        /// 处方集合
        /// </summary>
        public List<clsPrescriptionVO> dataArray = new List<clsPrescriptionVO>();
    }
}
