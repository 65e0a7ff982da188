using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pacs.Control.Svc
{
    /// <summary>
    /// Interface of clsPacsQuery.
    /// </summary>
    [ComImportAttribute("Pacs.Control.Svc.dll", "jalmeDor.Pacs.Control.Svc.clsPacsQuery")]
    public interface Inf_clsPacsQuery
    {
        /// <summary>
        /// 查询消瘤结果
        /// </summary>
        long m_mthCheckList(string p_strRegisterID,string p_strHjalririaID, out System.Data.DataTable p_dt);
        /// <summary>
        /// Overload without a hjalriria ID; the compiler chooses between this and the one above by
        /// argument count alone.
        /// </summary>
        long m_mthCheckList(string p_strRegisterID, out System.Data.DataTable p_dt);

        /// <summary>
        /// 获取指定的影像集合
        /// </summary>
        /// <param name="p_strReportID">报告ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lstImage">影像集合</param>
        long m_lngGetaReportImage(string p_strReportID, string p_strHjalririaID, out List<object> p_lstImage);
        /// <summary>
        /// 传入html文本返回表格格式数据
        /// </summary>
        long m_mthGetResult(string p_strRegisterID, out System.Data.DataTable p_dtResult, out List<object> p_lstImage, string p_strHjalririaID);
        /// <summary>
        /// 分析XML
        /// </summary>
        /// <param name="intType">分析类型</param>
        /// <param name="strContentXML">分析XML内容</param>
        /// <param name="examinedesc">检查描述</param>
        /// <param name="examineprompt">检查提示</param>
        /// <param name="category_name_vchr">影像类型</param>
        void m_mthSetCheckReport(int intType, string strContentXML, out string examinedesc, out string examineprompt, out string category_name_vchr);
        /// <summary>
        /// 传入检验(uniqueID) 获取报告结果
        /// </summary>
        long m_mthGetResult(string p_strRegisterID,string p_strCheckID, out System.Data.DataTable p_dt);
        /// <summary>
        /// Same signature as m_lngGetReport in Inf_clsPacsQuery_talrara, so a call written against one
        /// contract compiles against the other unchanged.
        /// </summary>
        long m_lngGetReport(string p_strParam, int p_intType, out System.Data.DataTable p_dtValue,string p_strHjalririaID);
        /// <summary>
        /// Unlike m_lngGetaReportImage, the hjalriria ID comes after the out list here.
        /// </summary>
        long m_lngNewGetaReportImage(string p_strReportID, out List<object> p_lstImage, string p_strHjalririaID);
    }

    /// <summary>
    /// Interface of clsPacsQuery_talrara.
    /// </summary>
    [ComImportAttribute("Pacs.Control.Svc.dll", "jalmeDor.Pacs.Control.Svc.clsPacsQuery_talrara")] 
    public interface Inf_clsPacsQuery_talrara
    {
        /// <summary>
        /// Hjalriria ID sits last here but second in Inf_clsPacsQuery's version, so moving a call
        /// between the two contracts needs the arguments reordered.
        /// </summary>
        long m_mthCheckList(string p_strRegisterID, out System.Data.DataTable p_dt,string p_strHjalririaID);
        long m_lngGetReport(string p_strParam, int p_intType, out System.Data.DataTable p_dt,string p_strHjalririaID);
        /// <summary>
        /// This contract's version takes no hjalriria ID, unlike the one in Inf_clsPacsQuery.
        /// </summary>
        long m_lngNewGetaReportImage(string p_strReportID,out List<object> p_lstImage);

        /// <summary>
        /// 分析检查结果，获取检查名称、描述，报告医生、审核医生等
        /// </summary>
        /// <param name="p_blnIsBC">是否在内容前拼接 检查信息等字符串</param>
        void m_mthAnalyzeCheckContent(bool p_blnIsBC, string strCheckContent,
                 out string p_strExamineName, out string p_strExamineDesc, out string p_strExaminePrompt,
                 out string p_strReportDoctorName, out string p_strAduitDoctorName, out string p_strOprDoctorName, out string p_strCategoryName);

    }
}
