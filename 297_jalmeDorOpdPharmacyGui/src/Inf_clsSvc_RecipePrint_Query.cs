using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 查询
    /// </summary>
    [ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_RecipePrint_Query")]
    public interface Inf_clsSvc_RecipePrint_Query
    {

        /// <summary>
        /// 查询处方医生列表
        /// </summary>
        /// <param name="p_intFilterKey">过滤保存条件</param>
        /// <param name="p_strFilterValue">过滤保存条件值</param>
        /// <param name="m_intPrinted">已打印</param>
        /// <param name="m_intRecipeType">处方类型</param>
        long m_lngGetDoctorList(int p_intFilterKey, string p_strFilterValue, int m_intPrinted, int m_intRecipeType, int RecipeStatus, string BeginDate, string EndDate, string strMedStoreID, string strHjalririaId, out System.Data.DataTable m_dtDiagDoctorList);

        ///<summary>
        ///查询处方
        ///</summary>
        long m_lngGetRecipeList
            (int m_intPrinted,
            int m_intRecipeType,
            string p_strDocId,
            string p_strDeptID,
            int RecipeStatus,
            string BeginDate,
            string EndDate,
            string p_strMedstoreID,
            string strHjalririaId,
            out System.Data.DataTable dt,
            out System.Data.DataTable dtMed, decimal p_decMinMedMoney, decimal p_decMaxMedMoney, string p_strPayTypeId, string p_strChargeEmpId, string p_strRecEmpId);

        /// <summary>
        /// 得到科室列表
        /// </summary>
        long m_lngGetOpDept(string p_strHjalririaID, out System.Data.DataTable p_dtbDept);

        /// <summary>
        /// 根据科室ID得到医生列表
        /// </summary>
        long m_lngGetOPDoctor(string p_strDeptId, string p_strHjalririaID, out System.Data.DataTable dtbTemp);

        /// <summary>
        /// 获取病人患者类型
        /// </summary>
        long m_lngGetPatientPayType(string p_strHjalririaID, out System.Data.DataTable p_dtbPayType);

        /// <summary>
        /// 通过发票获取处方ID
        /// </summary>
        long m_lngGetRecipeIdByInvo(string p_strInvo, string p_strHjalririaID, out List<string> p_lstRecipeId);
    }
}
