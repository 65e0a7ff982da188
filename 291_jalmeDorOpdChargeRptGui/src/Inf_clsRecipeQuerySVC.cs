using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{   
    #region 处方查询类
    /// <summary>
    /// 处方查询服务器端
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsRecipeQuerySVC")]
    public interface Inf_clsRecipeQuerySVC
    {
        #region 测试
        /// <summary>
        /// 测试saveicarexml
        /// </summary>
        /// <returns></returns>
        long m_lngGetDGCPLiugan(string p_strHjalririaId, string p_strDept, string p_strStart, string p_strEnd, decimal p_decMinTem, decimal p_decMaxTem, out DataTable p_dtb);
        #endregion
        #region 住院病人类型
        /// <summary>
        /// 查询【药品退药】的处方
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strTimeFrom"></param>
        /// <param name="strTimeto"></param>
        /// <param name="p_blnBack"></param>
        /// <param name="p_objRecipeVOArr"></param>
        /// <param name="dtbRecipe"></param>
        /// <returns></returns>
        long m_lngRecipeQueryWithTim_SVC(string p_strHjalririaId, string strTimeFrom, string strTimeto, bool m_blnHistory,out clsRecipeQuery_VO[] p_objRecipeVOArr, out System.Data.DataTable dtbRecipe );
        #endregion
        /// <summary>
        /// 住院处方化验状态查询
        /// </summary>
        /// <param name="intStatu"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strQueryContent"></param>
        /// <param name="strTimeFrom"></param>
        /// <param name="strTimeto"></param>
        /// <param name="p_objRecipeVOArr"></param>
        /// <param name="dtbRecipe"></param>
        /// <returns></returns>
        long m_lngRecipeQueryWithTime_SVC(string p_strHjalririaId, int intStatu, string strQueryContent,string strTimeFrom, string strTimeto,bool m_blnHistory, out clsRecipeQuery_VO[] p_objRecipeVOArr, out System.Data.DataTable dtbRecipe);
        /// <summary>
        /// 查询初始化Grid
        /// </summary>
        /// <param name="intStatu"></param>
        /// <param name="strQueryContent"></param>
        /// <param name="p_objRecipeVOArr"></param>
        /// <returns></returns>
        long m_lngRecipeQuery_SVC(string p_strHjalririaId, int intStatu, string strQueryContent, bool m_blnHistory, out clsRecipeQuery_VO[] p_objRecipeVOArr, out System.Data.DataTable dtbRecipe);
        /// <summary>
        /// 根据发票号获取处方详细
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        long m_lngGetRecipeWithInvoiceNo(string p_strInvoiceNo, bool m_blnHistory, string p_strHjalririaID, out System.Data.DataTable dtbRecipeDetail, out System.Data.DataTable dtbOrderdic);
        /// <summary>
        /// 根据发票号获取处方详细
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        long m_lngGetRecipeWithInvoiceNoForBatch(string[] p_strInvoiceNoArr, bool m_blnHistory, string p_strHjalririaID, out System.Data.DataTable dtbRecipeDetail, out System.Data.DataTable dtbOrderdic);
        /// <summary>
        /// 通过发票信息 查询CHARGENO
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strInvoiceNo"></param>
        /// <param name="p_strOpRecipeID"></param>
        /// <returns></returns>
        string m_strGetChargeNoByinvo(bool p_blnHistory, string p_strInvoiceNo, string p_strOpRecipeID, string p_strHjalririaID);
        /// <summary>
        /// 通过患者ID 查询卡号
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <param name="dtbSource"></param>
        /// <returns></returns>
        long m_lngGetPatientCardNobyID(string strPatientString, string p_strHjalririaID, out DataTable dtbSource);
        
    }
    #endregion
}
