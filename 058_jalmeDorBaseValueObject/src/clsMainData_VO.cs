using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病历数据类
    /// </summary>
    [Serializable]
    public class clsMainData_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string strName;
        /// <summary>
        /// 病人ID (住院号)
        /// </summary>
        public string strID;
        /// <summary>
        /// 病例创建时间
        /// </summary>
        public string strCreatDate;
        /// <summary>
        /// 病人入院时间,dtm_InHjalriria_DAT
        /// </summary>
        public string strInHjalririaDate;       
        /// <summary>
        ///  该病历的最后修改人,str_Editer
        /// </summary>
        public string strOperator;
        /// <summary>
        ///病历状态,0 ,已经删除，1 是编辑中,未完成，2 已完成 3 已经保存，4 以审核
        /// </summary>
        public string strStatus; 
        /// <summary>
        /// 对应的treeview.SelectedNode.Text()
        /// </summary>
        public string strRemark = "未收费";
        /// <summary>
        /// 重写
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the patient name when the object is displayed as text. strName has no
            // initializer, so this returns null until it is set, unlike strRemark, which starts as
            // "未收费".
            return strName;
        }

    }
}
