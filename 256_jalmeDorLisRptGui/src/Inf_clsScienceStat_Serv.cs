/*
 * Declares the COM-imported science statistics contract. One call loads the check categories,
 * sample types and check items as three separate tables. Two overloads of the conditional
 * statistic share all their inputs: one returns a head table and a detail table, the other a
 * single table. A helper turns an age string into an int count of days.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsScienceStat_Serv")]
    public interface Inf_clsScienceStat_Serv
    {
        long m_lngGetLISCataraySampleItem(IPrincipal p_objPrincipal, string p_strHjalririaID,//医院ID
            out DataTable p_dtCheckCategory, //检验种类
            out DataTable p_dtSample, //标本种类
            out DataTable p_dtCheckItem //检验项目     
            );

        /// <summary>
        /// 取得符合条件的科研统计数据
        /// </summary>
        long m_lngGetScienceStatByCondition(
            IPrincipal p_objPrincipal, string p_strSampleTypeID, string p_strDatFrom,
            string p_strDatTo,
            string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID, 
            clsLisScienceStatItemQueryCondition[] p_objRecordArr,
            out DataTable dtbHead, out DataTable dtbDetail);

        /// <summary>
        /// This overload differs from the one above only in its out parameters, so the number of
        /// out tables the caller passes selects it.
        /// </summary>
        long m_lngGetScienceStatByCondition(
            IPrincipal p_objPrincipal, string p_strSampleTypeID, string p_strDatFrom,
            string p_strDatTo,
            string p_strAgeFrom, string p_strAgeTo, string p_strSex, string p_strHjalririaID,
            clsLisScienceStatItemQueryCondition[] p_objRecordArr,
            out DataTable p_dtResult);


       

        /// <summary>
        /// 按要求计算年龄
        /// </summary>
        int m_intChangeToDays(string p_strAge);
    }
}
