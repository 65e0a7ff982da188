using System;
using System.Collections.Generic;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// 处方VO
    /// </summary>
    [System.Serializable]
    public class clsPrescriptionVO 
    {
        /// <summary>
        /// 门诊号  
        /// </summary>
        public string casehisId { get; set; }
        /// <summary>
        /// 病人ID  
        /// </summary>
        public string patientId { get; set; }
        /// <summary>
        /// 处方ID  
        /// </summary>
        public string recipeId { get; set; }
        /// <summary>
        /// 卡号  
        /// </summary>
        public string patientCard { get; set; }
        /// <summary>
        /// 处方性质
        /// </summary>
        public string recipeNature { get; set; }
        /// <summary>
        /// 执行方式      
        /// </summary>
        public string exeMethods { get; set; }
        /// <summary>
        /// 就诊日期      
        /// </summary>
        public string visitDate { get; set; }
        /// <summary>
        /// 就诊科室      
        /// </summary>
        public string visitDept { get; set; }
        /// <summary>
        /// 就诊医生     
        /// </summary>
        public string visiDoctor { get; set; }
        /// <summary>
        /// 摘要      
        /// </summary>
        public string diag { get; set; }
        /// <summary>
        /// 医生ID      
        /// </summary>
        public string empId { get; set; }
        /// <summary>
        /// 挂号ID      
        /// </summary>
        public string registerId { get; set; }
        /// <summary>
        /// 科室编码      
        /// </summary>
        public string deptId { get; set; }
        /// <summary>
        /// 总价 
        /// </summary>
        public string totalSum { get; set; }

        /// <summary>
        /// 处方明细集合
        /// </summary>
        public List<clsPrescriptionItemsVO> dataArray = new List<clsPrescriptionItemsVO>();
    }

    /// <summary>
    /// 处方明细VO
    /// </summary>
    [System.Serializable]
    public class clsPrescriptionItemsVO
    {
        /// <summary>
        /// 项目编码      
        /// </summary>
        public string itemNum { get; set; }
        /// <summary>
        /// 项目名称      
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 规格      
        /// </summary>
        public string dec { get; set; }
        /// <summary>
        /// 数量      
        /// </summary>
        public string qty { get; set; }
        /// <summary>
        /// 单价      
        /// </summary>
        public string priceMny { get; set; }
        /// <summary>
        /// 总价      
        /// </summary>
        public string totalMny { get; set; }
        /// <summary>
        /// 费用类型      
        /// </summary>
        public string recipeType { get; set; }
        /// <summary>
        /// 用量      
        /// </summary>
        public string usage { get; set; }
        /// <summary>
        /// 频次      
        /// </summary>
        public string freq { get; set; }
    }
}
