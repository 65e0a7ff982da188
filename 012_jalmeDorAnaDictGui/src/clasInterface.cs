/*
 * Declares the contracts a GUI layer uses to reach dictionary services: nine interfaces, each
 * tagged with a ComImport attribute from jalmeDor.Base.ObjectGenerator that names a DLL file and a
 * fully qualified service class. Most subjects are split into a Query interface for reads and an
 * Update interface for writes, such as charge bill items, blood gas parameters, extended monitor
 * parameters and charge items. All but one method return a long, and results come back through out
 * parameters. The Query and Update halves of one subject can name different DLLs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Security.Principal;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
using System.Runtime.InteropServices;

namespace jalmeDor.Ana.Dict.Gui
{	
	#region  Interface

    /// <summary>
    /// The DLL and class names are plain string literals, so a renamed service class or assembly is
    /// not caught at compile time. This Query half names Ana.Dict.Svc.dll, while its Update
    /// counterpart names Base.Dict.Svc.dll.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_ChargeBillItem_Query")]
    public interface Inf_clsSvc_ChargeBillItem_Query
    {		
		#region "收费套餐定义"
		/// <summary>
		/// Data comes back only through out parameters, separate from the returned long. In this
		/// file every method takes the hjalriria id as its last argument, after any out parameters.
		/// </summary>
		long m_lngGetChargeItemList(out System.Data.DataTable p_dtbChargeItem,string p_strHjalririaId);
		/// <summary>
		/// Same shape as the charge item list call: one out DataTable, then the id string.
		/// </summary>
		long m_lngGetDeptList(out System.Data.DataTable p_dtbDepartment,string p_strHjalririaId);
		long m_lngGetCalcTypeList(out System.Data.DataTable p_dtbCalcType,string p_strHjalririaId);
		#endregion
	}

    [jalmeDor.Base.ObjectGenerator.ComImport(@"Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeBillItem_Update")]
    public interface Inf_clsSvc_ChargeBillItem_Update
    {
		#region "收费套餐定义"

		
		/// <summary>
		/// Save takes the whole charge item value object, while delete needs only the item id
		/// string.
		/// </summary>
		long m_lngSaveChargeItem(jalmeDor.Base.ValueObject.clsBaseBillChargeItem_VO objItemID,string p_strHjalririaId);
		long m_lngDeleteItem(string strItemID,string p_strHjalririaId);
		#endregion
	}
    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_AnaModuleConfig_Update")]
    public interface Inf_clsSvc_AnaModuleConfig_Update
    {
        /// <summary>
        /// The new module's id comes back through p_intModuleID, so a caller that needs it later
        /// must read it there, not from the returned long.
        /// </summary>
        long m_lngAddModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo, out int p_intModuleID, string p_strHjalririaId);
        long m_lngUpdateModuleInfo(clsAnaModuleInfo p_objAnaModuleInfo, string p_strHjalririaId);
        /// <summary>
        /// p_strMessage carries a text message back alongside the returned long.
        /// </summary>
        long m_lngDeleteModuleInfo(int p_intModuleID, out string p_strMessage, string p_strHjalririaId);
    }
    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_BloodGasParameterSetting_Query")]
    public interface Inf_clsSvc_BloodGasParameterSetting_Query
    {
        /// <summary>
        /// p_blnValidOnly is a filter flag handed to the service; results arrive as an array of
        /// value objects rather than a DataTable.
        /// </summary>
        long m_lngGetBloodGasParameterSetting(out clsVO_BloodGasParameter[] p_objVOArr, bool p_blnValidOnly, string p_strHjalririaId);

    }

    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_BloodGasParameterSetting_Update")]
    public interface Inf_clsSvc_BloodGasParameterSetting_Update
    {
        /// <summary>
        /// Add hands back the new parameter id as a string through p_strParamId; modify takes no
        /// separate id argument, only the value object.
        /// </summary>
        long m_lngAddBloodGasParameterSetting(clsVO_BloodGasParameter p_objVO, out string p_strParamId, string p_strHjalririaId);
        long m_lngModifyBloodGasParameterSetting(clsVO_BloodGasParameter p_objVO, string p_strHjalririaId);
    }

    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_ExtendMonitorParameterSetting_Query")]
    public interface Inf_clsSvc_ExtendMonitorParameterSetting_Query
    {
        /// <summary>
        /// Mirrors the blood gas query: an array of value objects plus the p_blnValidOnly flag.
        /// </summary>
        long m_lngGetExtendMonitorParameterSetting(out clsVO_ExtendMonitorParameter[] p_objVOArr, bool p_blnValidOnly, string p_strHjalririaId);
    }

    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_ExtendMonitorParameterSetting_Update")]
    public interface Inf_clsSvc_ExtendMonitorParameterSetting_Update
    {
        /// <summary>
        /// Mirrors the blood gas update pair, with the new id returned as a string on add.
        /// </summary>
        long m_lngAddExtendMonitorParameterSetting(clsVO_ExtendMonitorParameter p_objVO, out string p_strParamId, string p_strHjalririaId);
        long m_lngModifyExtendMonitorParameterSetting(clsVO_ExtendMonitorParameter p_objVO, string p_strHjalririaId);
    }


    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_MedicineStd_Query")]
    public interface Inf_clsSvc_MedicineStd_Query
    {
        /// <summary>
        /// m_lngGetMedicineNodes and m_lngGetNodes below have identical parameter lists, so they
        /// differ only by name and each call site picks one explicitly.
        /// </summary>
        long m_lngGetMedicineNodes(String level,System.Security.Principal.IPrincipal p_objPrincipal, out jalmeDor.Ana.ValueObject.clsMedicineSTDCAT[] p_objResultArr,string p_strHjalririaId);
        /// <summary>
        /// 根据分类等级查询药物分类
        /// </summary>
        /// <param name="level">级别：大类（1）、中类（2）、小类（3）</param>
        long m_lngGetNodes(String level,System.Security.Principal.IPrincipal p_objPrincipal, out jalmeDor.Ana.ValueObject.clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaId);
        /// <summary>
        /// Despite its name, p_objResultArr here is a single clsMEDICINESTD; the two tabu arrays
        /// arrive as extra out parameters, so one call yields three results.
        /// </summary>
        long m_lngGetMedicineInfoByID(string ID, System.Security.Principal.IPrincipal p_objPrincipal, out jalmeDor.Ana.ValueObject.clsMEDICINESTD p_objResultArr, out jalmeDor.Ana.ValueObject.clsMedicineTabu[] objMTabu, out jalmeDor.Ana.ValueObject.clsDiseaseTabu[] objDTabu, string p_strHjalririaId);
        /// <summary>
        /// Unlike its neighbours this returns a DataTable and also takes strUser and a patient type
        /// id.
        /// </summary>
        long m_mthFindWMedicineByID(IPrincipal p_objPrincipal,string strUser, string ID, string strPatientTypeID, out System.Data.DataTable dt,string p_strHjalririaId);
        /// <summary>
        /// Results arrive as an untyped ArrayList, so callers cast each element themselves.
        /// </summary>
        long m_lngGetCodex(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCodexID, out System.Collections.ArrayList p_outArr,string p_strHjalririaId);
        long m_lngFindMedicineByID(string Type, string FindStr, System.Security.Principal.IPrincipal p_objPrincipal, out jalmeDor.Ana.ValueObject.clsMedicineSTDCAT[] p_objResultArr, string p_strHjalririaId);
    }

    /// <summary>
    /// 维护常用费用
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport(@"Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsSvc_ChargeItem_Query")]
    public interface Inf_clsSvc_ChargeItem_Query
    {
        /// <summary>
        /// This interface names its hjalriria id parameter p_strHospitlid_chr, and it still comes
        /// last in every call.
        /// </summary>
        long m_getZALRANEXTYPE(IPrincipal p_objPrincipal, out DataTable dt,string p_strHospitlid_chr);
        /// <summary>
        /// Takes no IPrincipal and has no out parameter, so the returned long is the only result.
        /// </summary>
        long m_mthItemIsUsed(string strCode, string strItemID,string p_strHospitlid_chr);
        long m_lngFindChargeItemCatList(System.Security.Principal.IPrincipal p_objPrincipal, out clsBaseCharegeItemCat_VO[] objResult, string p_strHospitlid_chr);
        // 查询医嘱类型
        long m_lngFindChargeItemEXTypeListByFlag(System.Security.Principal.IPrincipal p_objPrincipal , string intFlag, out jalmeDor.Base.ValueObject.clsBaseChargeItemEXType_VO[] objResult,string p_strHospitlid_chr);
        // 查询一次性用药方式
        long m_GetItemByUsageIDAndItemID(IPrincipal p_objPrincipal, string p_strITEMID_CHR, string p_strUSAGEID_CHR, out clsBaseChargeItem_VO[] objResult,string p_strHospitlid_chr);
        /// <summary>
        /// Takes a list of category ids and, unlike most methods here, no IPrincipal.
        /// </summary>
        long m_mthFindBaseChargeItem(bool blnShowStop,List<string> p_glstCatID,string strType,string strContent,out System.Data.DataTable dt,string p_strHospitlid_chr);
        long m_lngGetChargeItemInfoByItmeID( string p_strItemID, out System.Data.DataTable dt, string p_strHospitlid_chr);
        /// <summary>
        /// List variant of the call above: several item ids in one request, with a single DataTable
        /// coming back.
        /// </summary>
        long m_lngGetChargeItemInfoByItmeIDList(List<string> p_glstItemIDs, out System.Data.DataTable dt, string p_strHospitlid_chr);
        long m_mthFindApplyType(IPrincipal p_objPrincipal, out System.Data.DataTable dt, string p_strEx, string p_strHospitlid_chr);
        long m_mthFindRecipeFreq( IPrincipal p_objPrincipal, string m_strFindText, out System.Data.DataTable dt, string p_strHospitlid_chr);
        long m_mthLoadCheckType(out DataTable dt, string strEx, string p_strHospitlid_chr);
        /// <summary>
        /// Two overloads share this name; passing the int m_intFlag selects this one, while a call
        /// without it selects the next.
        /// </summary>
        long m_mthFindExeType(IPrincipal p_objPrincipal, string m_strFindText, int m_intFlag, out System.Data.DataTable dt, string p_strHospitlid_chr);
        long m_mthFindExeType( IPrincipal p_objPrincipal, string m_strFindText, out DataTable dt, string p_strHospitlid_chr);
        long m_mthFindOrderType(System.Security.Principal.IPrincipal p_objPrincipal, string m_strFindText, out System.Data.DataTable dt, string p_strHospitlid_chr);
        long m_mthGetUnit(IPrincipal p_objPrincipal, out clsBaseUnit_VO[] p_objResultArr, string p_strHospitlid_chr);
        long m_mthGetUsage(IPrincipal p_objPrincipal, out clsBaseUsageType_VO[] p_objResultArr, string strEx, string p_strHospitlid_chr);
        long m_lngGetAllBihCate(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable tb, string p_strHospitlid_chr);
        long m_mthFindChargeItem1(System.Security.Principal.IPrincipal p_objPrincipal, string strCatID, string strType, string strContent, out System.Data.DataTable dt, string p_strHospitlid_chr);
        long m_mthSelectOrderCate(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable m_objTable, string p_strHospitlid_chr);
        /// <summary>
        /// Takes neither a principal nor a filter, only the out table and the id string.
        /// </summary>
        long m_lngFindPayTypeChargeScale(out System.Data.DataTable dtRecord, string p_strHospitlid_chr);
        long m_mthFindDiscountByID(IPrincipal p_objPrincipal, string ID, out DataTable dt, string p_strHospitlid_chr);
        long m_mthGetChangePriceInfo(string strID, out System.Data.DataTable dt, string strEx, string p_strHospitlid_chr);
        /// <summary>
        /// Same parameter list as m_lngGetChargeItemInfoByItmeID, so the two differ only by name.
        /// </summary>
        long m_lngGetHISChargeItemInfoByItmeID(string p_strItemID, out System.Data.DataTable dt, string p_strHospitlid_chr);
    }

    /// <summary>
    /// Like the charge bill item update, this write side names Base.Dict.Svc.dll while its Query
    /// half names Ana.Dict.Svc.dll.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport(@"Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Update")]
    public interface Inf_clsSvc_ChargeItem_Update
    {
        /// <summary>
        /// Takes two hjalriria id strings, strHjalririaId and p_strHospitlid_chr, as separate
        /// positional arguments, so passing them in swapped order still compiles.
        /// </summary>
        long m_lngDoAddNewChargeItem(IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, clsBaseAlias_VO objAlias, string strHjalririaId, out string p_strID, string p_strHospitlid_chr);
        /// <summary>
        /// Update passes strOperatorID where add passes strHjalririaId in the same position, and
        /// returns no new id.
        /// </summary>
        long m_lngDoUpdChargeItemByID(IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, clsBaseAlias_VO objAlias, string strOperatorID, string p_strHospitlid_chr);
        /// <summary>
        /// Deletion needs only the item id string, not the value object.
        /// </summary>
        long m_lngDeleteChargeItemByID(IPrincipal p_objPrincipal, string strID, string p_strHospitlid_chr);
        /// <summary>
        /// strType is a plain string, so its accepted values are fixed by the service, not by this
        /// signature.
        /// </summary>
        long m_mthChangeCat(IPrincipal p_objPrincipal, string strID, string strType,string p_strHospitlid_chr);
        /// <summary>
        /// Takes the whole charge item value object, as the add and update calls do.
        /// </summary>
        long m_lngUpdateOrderDicByChargeItemId(IPrincipal p_objPrincipal, clsBaseChargeItem_VO clsVO, string p_strHospitlid_chr);
        /// <summary>
        /// Returns void, unlike every other method in this file, so the caller receives no status
        /// code from this write.
        /// </summary>
        void m_mthUpdateInsDiscount(IPrincipal p_objPrincipal, string strItemID,string strCopayID, string strValue,string p_strHospitlid_chr);
    }
	#endregion
}
