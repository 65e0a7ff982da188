/*
 * Declares lookups for the Dalvaria editing contract. They cover order categories, dosage, unit
 * and frequency tables, lis and check dictionaries, and the lis and check items stored under a Cp
 * ID and node. Several inputs are named after codes other lookups here return, such as a
 * department code for lis types or a check type for its sub-types. [In] and [Out] mark parameter
 * direction for marshalling.
 */
namespace Cp.Dict.Svc
{
    using System.Runtime.InteropServices;

    [jalmeDor.Base.ObjectGenerator.ComImport("Cp.Dict.Svc.dll", "jalmeDor.Cp.Dict.Svc.clsCpDictSupportedSvc_Dalvaria")]
    public interface Inf_clsCpDictSupportedSvc_Dalvaria
    {
        /// <summary>
        /// Same signature as the first method of the query contract, so either interface can supply
        /// the order category table.
        /// </summary>
        long m_lngGetOrderDicCat([Out] out System.Data.DataTable dtOrderDicCat, string p_strHjalririaID);
        long m_lngGetSpecByOrderCode(string strOderCode, [Out] out System.Data.DataTable dtDosage, string p_strHjalririaID);
        long m_lngGetDosage_units([Out] out System.Data.DataTable dtDosageunits, string p_strHjalririaID);
        long m_lngGetDosage([Out] out System.Data.DataTable dtDosage, string p_strHjalririaID);
        long m_lngGetFreq([Out] out System.Data.DataTable dtFreq, string p_strHjalririaID);
        long m_lngGetOrderByOrderClass(string strClass, [Out] out System.Data.DataTable dtOrder, string p_strHjalririaID);
        /// <summary>
        /// Three-table form of the query contract's method of the same name, without the order list
        /// or the emr table.
        /// </summary>
        long m_lngCpGetAllInfoByNode([In] string strCpId, [In] int intCpNode, [Out] out System.Data.DataTable dtTreat, [Out] out System.Data.DataTable dtOrder, [Out] out System.Data.DataTable dtNurse, string p_strHjalririaID);
        long m_lngGetLisExcDeptList([Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetLisTypeList([In] string deptcode, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// This and m_lngGetLisDicItemByLisType each return a clsClinic_Item_dict_VO array, the
        /// type m_lngSaveLisItem accepts, together with a DataTable.
        /// </summary>
        long m_lngGetGroupItemDictByID([In] string GROUP_ID, [Out] out jalmeDor.Cp.ValueObject.clsClinic_Item_dict_VO[] p_objResult, [Out] out System.Data.DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetLisDicItemByLisType([In] string m_strLabItemCode, [Out] out jalmeDor.Cp.ValueObject.clsClinic_Item_dict_VO[] p_objResult, [Out] out System.Data.DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes both a department code and a lab item code, which are the inputs of
        /// m_lngGetLisTypeList and m_lngGetLisDicItemByLisType combined.
        /// </summary>
        long m_lngGetGroupItemDList([In] string m_strDeptCode, [In] string m_strLabItemCode, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetLisSamp([In] string dept_code, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Keyed by the same Cp ID and node pair that m_lngSaveLisItem and m_lngDelCpNodeLis take.
        /// </summary>
        long m_lngGetLisItemByCpNode([In] string p_strCpId, [In] int p_intNode, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetCheckType([Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The check calls narrow by argument. m_lngGetCheckType takes nothing, this method takes a
        /// check type string, and m_lngGetCheckItemDict takes an item code and a sub-item code.
        /// </summary>
        long m_lngGetCheckTypeSub([In] string strCheckType, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetCheckDept([Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Returns only the array, with no DataTable, unlike the lis item lookups. Its element type
        /// is what m_lngSaveCheckItem takes.
        /// </summary>
        long m_lngGetCheckItemDict([In] string m_strItemCode, [In] string m_strSubItemCode, [Out] out jalmeDor.Cp.ValueObject.clsClinic_Item_dict_VO[] p_objResult, string p_strHjalririaID);
        /// <summary>
        /// Keyed by the Cp ID and node pair used by m_lngSaveCheckItem and m_lngDelCpNodeCheck.
        /// </summary>
        long m_lngGetCheckItemByCpNode([In] string p_strCpId, [In] int p_intNode, [Out] out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
    }
}
