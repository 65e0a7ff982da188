/*
 * Declares the group manager service, which covers order groups and the lookups used while writing
 * orders: medicine type, dictionary entries with charge items, areas, frequencies, usage types,
 * samples, checks and preparation types, plus a system-role check. Results come back through out
 * parameters as value-object arrays, DataTables or a DataSet, always alongside a long result code.
 * clsDcl_CommonUseOrders calls m_lngGetAidOrderCate with an empty search text.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsGroupManagerSvc")]
    public interface Inf_clsGroupManagerSvc
    {
        #region
        /// <summary>
        /// Takes an order dictionary ID and returns a medicine ID through the out string.
        /// </summary>
        long m_lngGetMedTypeId(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out string p_strMedicineId, string p_strHjalririaID);
        #endregion
        //组套
        #region 组套

        long m_lngFindGroupAndDetail(IPrincipal p_objPrincipal, string p_strFindString, string strEmpID, string strDeptID, int m_intClass,
            out clsT_aid_bih_ordergroup_VO[] arrGroup, out DataTable m_dtGroupDetail, string p_strHjalririaID);
        /// <summary>
        /// The answer for the group name and employee ID comes back through m_blSame. The returned
        /// long is the call's result code, separate from that answer.
        /// </summary>
        long m_lngGetTheOrderGroupName(IPrincipal p_objPrincipal, string m_strNAME_CHR, string p_strEmpID, out bool m_blSame, string p_strHjalririaID);
        #endregion
        #region 查找药品项目信息
        /// <summary>
        /// Takes both m_strHJALRIRIA_NO and p_strHjalririaID, and returns matches twice: as
        /// clsBIHOrderDic objects and in m_dsDicChargeSet.
        /// </summary>
        long m_lngGetOrderDicCharge(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR,
            bool m_blLessMedControl, string[] m_strMedCateIDArr, int p_intMedFlag, List<string> m_strMedDeptID, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, string m_strHJALRIRIA_NO, string p_strHjalririaID);
		/// <summary>
		/// This overload takes a principal but no hjalriria number or hjalriria ID.
		/// </summary>
		long m_lngGetOrderDicChargeByDic(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string[] p_strMedCateID, out DataTable p_dtDic, out DataTable p_dtChargeList);
        /// <summary>
        /// This overload takes no principal and uses m_strHJALRIRIA_NO instead.
        /// </summary>
        long m_lngGetOrderDicChargeByDic(string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string[] p_strMedCateID, out DataTable p_dtDic, out DataTable p_dtChargeList, string m_strHJALRIRIA_NO);
		/// <summary>
		/// Has the same parameters as the principal-taking m_lngGetOrderDicChargeByDic overload,
		/// plus m_strHJALRIRIA_NO at the end.
		/// </summary>
		long m_lngGetOrderDicChargeByDicNurses(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string[] p_strMedCateID, out DataTable p_dtDic, out DataTable p_dtChargeList, string m_strHJALRIRIA_NO);
        /// <summary>
        /// Takes a single medicine department ID string, where m_lngGetOrderDicCharge takes a list
        /// of them.
        /// </summary>
        long m_lngGetOrderDicChargeByAlias(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string m_strMedDeptID, out DataTable p_dtDic, out DataTable p_dtChargeList, string m_strHJALRIRIA_NO, bool m_blLessMedControl);
		/// <summary>
		/// Unlike the overload above, this one takes no hjalriria number and no m_blLessMedControl.
		/// </summary>
		long m_lngGetOrderDicChargeByAliasNurses(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, string m_strMedDeptID, out DataTable p_dtDic, out DataTable p_dtChargeList);
        /// <summary>
        /// Like m_lngGetOrderDicCharge, it returns both an array and a DataSet, but without the
        /// medicine category array, p_intMedFlag, the department list and the hjalriria number.
        /// </summary>
        long m_lngGetOrderDicChargeByCode(IPrincipal p_objPrincipal, string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR,bool m_blLessMedControl,out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, string p_strHjalririaID);

        long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID);

        #endregion
        #region  查找使用区域
        /// <summary>
        /// This member and the two below each take a code or search string and return an array of
        /// value objects.
        /// </summary>
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        #endregion
        #region  查找频次
        long m_lngGetRecipeFreq(IPrincipal p_objPrincipal, string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID);
        #endregion
        #region 普通药方法的使用方法
        long m_lngGetUsageType(IPrincipal p_objPrincipal,string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID);
        #endregion
        #region 判断是否有系统权限
        /// <summary>
        /// The answer comes back through m_blSystemRole. The long is only the call's result code.
        /// </summary>
        long GetTheSystemRole(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blSystemRole, string p_strHjalririaID);
        #endregion
        #region 添加项目大类时同时添加到项目类型
        /// <summary>
        /// Takes no input beyond the principal and hjalriria ID, and returns one clsSPECORDERCATE
        /// through its out parameter.
        /// </summary>
        long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID);
        #endregion
        #region 检验检查的目录
        //检验检查
        long m_lngGetSampleByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID);
        /// <summary>
        /// Has the same shape as m_lngGetSampleByFindString: a find string goes in and a DataTable
        /// comes out.
        /// </summary>
        long m_lngGetCheckByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID);
        #endregion
        //对药品剂型维护的数据服务
        #region 药品剂型
        long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID);
        #endregion
    }
}
