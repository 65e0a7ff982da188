using System;

namespace jalmeDor.Ris.ValueObject
{
    #region clsApplyReportList_VO
    /// <summary>	
    /// 功能摘要:申请单报告单VO
    /// 创建时间:2010年1月26日
    /// </summary>  
    [Serializable]
    public class clsApplyReportList_VO : clsApplyReportBase_VO
    {
        /// <summary>
        /// 检查部位
        /// </summary>
        public string m_strCheckPart = string.Empty;

        /// <summary>
        /// 主库的记录ID
        /// </summary>
        public string m_strRecordID = string.Empty;

        /// <summary>
        /// 主窗体对象
        /// </summary>
        public clsAR_Form_VO m_objAR_Form_VO = null;

        /// <summary>
        /// 报告创建日期
        /// </summary>
        public string m_strCreateDate = string.Empty;

        /// <summary>
        /// 发布状态
        /// </summary>
        public string m_strSendStatus = string.Empty;

        /// <summary>
        /// 当前窗体所属的类型
        /// </summary>
        public string m_strAR_FormType = string.Empty;

        /// <summary>
        /// 相关报告单数组
        /// </summary>
        public clsAR_RelaForm_VO[] m_objRelaFormArr = null;

        /// <summary>
        /// 检查表ID
        /// </summary>
        public string m_strCheckID = string.Empty;

        /// <summary>
        /// 超音波技检ID
        /// </summary>
        public string m_strBUltrasonicID = string.Empty;

        /// <summary>
        /// Film ID, alongside the check, ultrasound and operation IDs; empty until set.
        /// </summary>
        public string m_strFilmID = string.Empty;

        /// <summary>
        /// 手术表ID
        /// </summary>
        public string m_strOperationID = string.Empty;

        /// <summary>
        /// 重写ToString();
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Controls that display an object through ToString show its creation date. An unset
            // date gives an empty string.
            return m_strCreateDate;
        }
    }
    #endregion

    #region clsAR_Form_VO
    /// <summary>	
    /// 功能摘要:对应窗体名称
    /// 创建时间:2010年1月26日
    /// </summary>  
    [Serializable]
    public class clsAR_Form_VO
    {
        /// <summary>
        /// 类名名称
        /// </summary>
        public string m_strAR_FormClsName = "";

        /// <summary>
        /// 窗体描述
        /// </summary>
        public string m_strAR_FormDesc = "";

        /// <summary>
        /// 窗体类型
        /// </summary>
        public string m_strAR_FormType = "";

        /// <summary>
        /// 窗体顺序
        /// </summary>
        public string m_strAR_FormIndex = "0";

        /// <summary>
        /// 重写ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Display text is the form description, which starts as an empty string.
            return m_strAR_FormDesc;
        }
    }
    #endregion

    #region clsAR_RelaForm_VO
    /// <summary>	
    /// 功能摘要:相关窗体
    /// 创建时间:2010年1月26日
    /// </summary>  
    [Serializable]
    public class clsAR_RelaForm_VO
    {
        /// <summary>
        /// 关联的主库记录ID
        /// </summary>
        public string m_strRela_RecordID = string.Empty;

        /// <summary>
        /// 对应窗体名称
        /// </summary>
        public clsAR_Form_VO m_objAR_Form_VO = null;
    }
    #endregion
}
