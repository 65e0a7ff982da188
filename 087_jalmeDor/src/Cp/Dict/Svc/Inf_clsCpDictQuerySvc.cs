/*
 * Declares the read side of the Cp dictionary service as an interface. Its attribute pairs the
 * interface with an assembly file name and a fully qualified class name. Callers pass lookup keys
 * in and receive results as DataTables, value-object arrays, a list, strings or a count. Some
 * methods return in one call the same shapes that several narrower methods here return one at a
 * time.
 */
namespace Cp.Dict.Svc
{
    using jalmeDor;
    using System.Runtime.InteropServices;

    [jalmeDor.Base.ObjectGenerator.ComImport("Cp.Dict.Svc.dll", "jalmeDor.Cp.Dict.Svc.clsCpDictQuerySvc")]
    public interface Inf_clsCpDictQuerySvc
    {
        /// <summary>
        /// Every method here returns a long, takes the hjalriria ID and hands its data back only
        /// through out parameters.
        /// </summary>
        long m_lngGetOrderDicCat([Out] out System.Data.DataTable dtOrderDicCat, string p_strHjalririaID);
        /// <summary>
        /// Overload of the method above, told apart only by its parameters. Two ID strings go in
        /// and two strings come back instead of a table, so the call that runs depends on the
        /// argument list, not the name.
        /// </summary>
        long m_lngGetOrderDicCat(string strFrqId, string strUseId, [Out] out string strExeTimes, [Out] out string strTimes, string p_strHjalririaID);
        long m_lngSeachCp(string str, [Out] out System.Data.DataTable dtResult, int intFlag, string p_strHjalririaID);
        long m_lngSeachKS(string p_strEmpID, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetInfor([Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// The single clsCpDict_VO returned here has the same type as the first output of
        /// m_lngGetCpBasicRelationInfo.
        /// </summary>
        long m_lngGetSeachCp(string str, [Out] out jalmeDor.Cp.ValueObject.clsCpDict_VO objCpListVO, string p_strHjalririaID);
        long m_lngGetCheck(string strName, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetOutFull(string strCpId, [Out] out jalmeDor.Cp.ValueObject.clsCpDictOutFull_VO[] objOutFullList, string p_strHjalririaID);
        long m_lngGetInFull(string strCpId, [Out] out jalmeDor.Cp.ValueObject.clsCpDictInFull_VO[] objInFullList, string p_strHjalririaID);
        /// <summary>
        /// The Dalvaria supported contract has a method with this name, but this one also returns a
        /// List of clsBIHOrder and an emr table, five outputs against three. A caller moving
        /// between the two contracts must change its argument list.
        /// </summary>
        long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, [Out] out System.Data.DataTable p_dtTreat, [Out] out System.Data.DataTable p_dtOrder, [Out] out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsBIHOrder> p_lstBihOrderVO, [Out] out System.Data.DataTable p_dtNurse, [Out] out System.Data.DataTable p_dtEmr, string p_strHjalririaID);
        long m_lngGetAlias(string str, [Out] out jalmeDor.Cp.ValueObject.clsCpAlias_VO[] objAliasList, string p_strHjalririaID);
        long m_lngGetCpNodeInfo(string strCpId, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetSata(string m_strLJname, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetChildNode(string strDeptid, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// The four outputs follow the treat, order, nurse, emr order of m_lngCpGetAllInfoByNode.
        /// There is no node argument and no order list.
        /// </summary>
        long m_lngGetSimpleCpInfo(string strCpId, [Out] out System.Data.DataTable dtTreatSmp, [Out] out System.Data.DataTable dtOrderSmp, [Out] out System.Data.DataTable dtNurseSmp, [Out] out System.Data.DataTable dtEmrSmp, string p_strHjalririaID);
        /// <summary>
        /// The outputs match, type for type, those of m_lngGetSeachCp, m_lngGetOutFull,
        /// m_lngGetInFull, m_lngGetAlias and m_lngGetCpNodeInfo, so one call returns what those
        /// five return separately. m_lngAddNewCp takes the same group as input, with the node data
        /// as clsCpNodeInfo[] rather than a table.
        /// </summary>
        long m_lngGetCpBasicRelationInfo(string p_strCpId, [Out] out jalmeDor.Cp.ValueObject.clsCpDict_VO objCpListVO, [Out] out jalmeDor.Cp.ValueObject.clsCpDictOutFull_VO[] objOutFullList, [Out] out jalmeDor.Cp.ValueObject.clsCpDictInFull_VO[] objInFullList, [Out] out jalmeDor.Cp.ValueObject.clsCpAlias_VO[] objAliasList, [Out] out System.Data.DataTable dtCpNode, string p_strHjalririaID);
        long m_lngGetVariaType([Out] out System.Data.DataTable dt, string p_strHjalririaID);
        long m_lngGetVariaEffect([Out] out System.Data.DataTable dt, string p_strHjalririaID);
        long m_lngGetCpResult([Out] out System.Data.DataTable dtCPResult, string p_strHjalririaID);
        long m_lngGetExplain([Out] out System.Data.DataTable dtCPResult, string p_strHjalririaID);
        /// <summary>
        /// The matches come back in two forms at once, a clsBIHOrderDic array and a DataSet. The
        /// search string, class, category ID and bool flag all go in together.
        /// </summary>
        long m_lngGetOrderDicChargeByCode(string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, [Out] out jalmeDor.Ipd.ValueObject.clsBIHOrderDic[] arrDic, [Out] out System.Data.DataSet m_dsDicChargeSet, string p_strHjalririaID);
        /// <summary>
        /// Besides the department table, a second value, p_strMaxCpCode, comes back as a string.
        /// </summary>
        long m_lngGetAllDept([Out] out System.Data.DataTable dtResult, [Out] out string p_strMaxCpCode, string p_strHjalririaID);
        long m_lngGetID(string strID, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetStatue(string strID, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        long m_lngGetDepID(string strID, [Out] out System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// The total arrives through an out int rather than the long return value, which keeps the
        /// same return slot as every other method here.
        /// </summary>
        long m_lngGetCpQuantity([Out] out int p_intTotalCp, string p_strHjalririaID);
        long m_lngGetEmrModule([Out] out jalmeDor.Cp.ValueObject.clsCpEmrDic_VO[] p_arrCpEmrVo, string p_strHjalririaID);
        long m_lngGetOrderClass(string p_strDeptID, [Out] out System.Data.DataTable dtOrderDicCat, string p_strHjalririaID);
        long m_lngGetExplainDes([Out] out System.Data.DataTable dtOrderDicCat, string p_strHjalririaID);
        /// <summary>
        /// Unlike the rest, the hjalriria ID comes first here and the output has no Out attribute,
        /// so positional callers must follow this order.
        /// </summary>
        long m_lngGetCaseTemplateListAll(string p_strHjalririaID, out jalmeDor.Cp.ValueObject.clsCaseTemplateVO[] p_ArrCase, bool p_blnGetAll);
    }
}
