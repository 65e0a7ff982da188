using System;

namespace jalmeDor.Mid.Check.Gui {
    /// <summary>
    /// 检验报告主记录的显示行（WPF 表格按属性生成列）：由 clsLisCheckResultMainVO 填入，日期为显示用文本
    /// </summary>
    public class clsLisCheckResultMainModuel {
        /// <summary>是否勾选（数据引用窗口 116 frmDataReference 的复选框绑定它）</summary>
        public bool isCheck { get; set; }
        public int m_intSTATUS_INT { get; set; }
        /// <summary>数据来源</summary>
        public int m_intDataSource { get; set; }
        /// <summary>报告单编号</summary>
        public string m_strId { get; set; }
        /// <summary>病历号</summary>
        public string m_strInpatientId { get; set; }
        /// <summary>医嘱号</summary>
        public string m_strApplyId { get; set; }
        /// <summary>检验项目汇总</summary>
        public string m_strCheckItems { get; set; }
        /// <summary>申请日期</summary>
        public string m_strApplyDate { get; set; }
        /// <summary>检验医生</summary>
        public string m_strCheckDoc { get; set; }
        /// <summary>申请医生</summary>
        public string m_strApplyDoc { get; set; }
        /// <summary>报告意见/批语</summary>
        public string m_strComment { get; set; }
        /// <summary>报告日期</summary>
        public string m_strReportDate { get; set; }
        /// <summary>审核医生</summary>
        public string m_strAutidor { get; set; }
        /// <summary>检验大项</summary>
        public string m_strCheckType { get; set; }
        /// <summary>记录日期</summary>
        public string m_strRecordDate { get; set; }
    }

    /// <summary>
    /// 检验子项结果的显示行（WPF 表格按属性生成列）：由 clsLisCheckResultItemsVO 填入
    /// </summary>
    public class clsLisCheckResultItemsModuel {
        public int m_intSTATUS_INT { get; set; }
        /// <summary>异常标志</summary>
        public int m_intABNORMALFLAG_INT { get; set; }
        /// <summary>数据来源</summary>
        public int m_intDataSource { get; set; }
        public int m_intType { get; set; }
        /// <summary>医嘱号</summary>
        public string m_strAPPLYID_VCHR { get; set; }
        public string m_strITEMID_VCHR { get; set; }
        /// <summary>检验项目</summary>
        public string m_strITEMNAME_VCHR { get; set; }
        /// <summary>结果</summary>
        public string m_strCHECKRESULT_VCHR { get; set; }
        /// <summary>单位</summary>
        public string m_strUNIT_VCHR { get; set; }
        /// <summary>参考范围</summary>
        public string m_strREFERRANGE_VCHR { get; set; }
    }
}
