/*
 * Declares the two contracts a GUI layer uses to reach a service assembly: one interface for
 * lookups and one for writes, each tagged with the ComImport attribute, which pairs it with an
 * assembly file name and an implementing type name. Every member returns a long and hands data
 * back through out or ref parameters, mostly DataTable, Hashtable or value objects. Most members
 * take a hjalririaID string, though some take a connection string in its place. Three enums with
 * explicit values follow; they name alternative forms for posted data, cookies and results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Data;
using System.Windows.Forms;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Ins.ValueObject;
using Ins.ValueObject;
using Base.GeneralInterface.VO;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.GALLAREL.Gui {
    /// <summary>
    /// 医保查询接口定义
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.GALLAREL.Svc.dll", "jalmeDor.Ins.GALLAREL.Svc.clsInsZHYB_Query")]
    public interface Inf_clsInsZHYB_Query {
        /// <summary>
        /// Takes a connection string instead of the hjalririaID most query members take. The VO is
        /// passed by ref, so the caller must supply a variable, and the implementation may fill it
        /// in or replace it.
        /// </summary>
        long m_lngLoadRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);

        /// <summary>
        /// Uses the same VO type and ref passing as m_lngLoadRegister, but is keyed by hjalririaID
        /// and ID card number instead of a connection string.
        /// </summary>
        long m_lngLoadPatient(string p_strHjalririaID, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);

        /// <summary>
        /// The Hashtable is passed by ref, so the caller reads the category codes from its own
        /// variable after the call. The key layout is set by the implementation, not by this
        /// contract.
        /// </summary>
        long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode);

        /// <summary>
        /// m_lngCharge_MZ and m_lngCharge_ZY have exactly the same signature and VO type, so the
        /// compiler will not flag a call to the wrong one.
        /// </summary>
        long m_lngCharge_MZ(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBmzjs_VO p_DGPJ3YBmzjsVO);

        long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);

        /// <summary>
        /// Follows m_lngLoadRegister but uses clsDGPJ3YBRegister_VO, the same type
        /// m_lngAddIpdRegister accepts in the update interface.
        /// </summary>
        long m_lngLoadIpdRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBRegister_VO p_DGPJ3YBghdjVO);

        /// <summary>
        /// This is the only member of either interface that takes an IPrincipal. type and
        /// searchType are plain ints whose meanings this contract does not fix.
        /// </summary>
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt);

        long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt);

        long m_lngShowPJ3Detail(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);

        long m_lngCharge_ZY(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBmzjs_VO p_DGPJ3YBmzjsVO);
        /// <summary>
        /// 根据患者病案号和票据ID（批次号）获取划价信息
        /// </summary>
        long m_lngHISCharge_ZY(string p_strHjalririaID, string RegisterID, string p_strPChargeID, out DataTable dt);

        /// <summary>
        /// Keyed by group and module IDs alone, with no hjalririaID.
        /// </summary>
        long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult);

        long m_lngGetYbLoadConfig(string p_strType, string p_strCode, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Returns a single string through out rather than a table.
        /// </summary>
        long m_lngGetYBMedicalReg(string p_strRegisterID, string p_strHjalririaID, out string p_strMedicalReg);

        long m_lngGetYBRegisterInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetInHjalririaInfo(string p_strRegisterID, string p_strHjalririaID, string p_strStatus, out DataTable p_dtResult);

        long m_lngGetHISOutRegisterInfo(string p_strHjalririaID, string p_strRegisterId, out DataTable dt);

        long m_lngGetUploadFee(string p_strHjalririaID, string p_strRegisterId, out DataTable dtResult);

        long m_lngInpPayInfo(string p_strHjalririaID, string p_strRegisterId, out DataTable dtChargeInfo);
        /// <summary>
        /// Date bounds and the data range are passed as strings, so their format is an agreement
        /// with the implementation that the compiler cannot check.
        /// </summary>
        long m_lngGetMedicalRecordInfo(string p_strCaseId, string p_strCaseType,
            string dat_Start, string dat_End, string str_InpatientId,
            string strDataRange, string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetDeptForHashTable(string p_strHjalririaID, out Hashtable p_htConfig);

        long m_lngGetMedicalRecordAllBASYdic(string p_strCaseId, string p_strCaseType,
            string str_HjalririaId, out DataTable dtDetail);

        long m_lngGetMedicalRecordDicElement(string p_strCaseId, string str_HjalririaId, out DataTable dtDetail);

        long m_selectDicIns(string strGroupId, out DataTable dt);
        long m_lngGetHisToryByPatientCard(string p_strPatientCardNo, string strHjalririaid, out DataTable dtResult);

        long m_lngGetHisToryByRecipeid(string p_strRecipeid, string strHjalririaid, out DataTable dtResult);

        long m_lngGePatientChargeByRecipeid(string p_strRecipeid, string strHjalririaid, out DataTable dtResult);
    }

    /// <summary>
    /// 医保更新接口定义
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ins.GALLAREL.Svc.dll", "jalmeDor.Ins.GALLAREL.Svc.clsInsZHYB_Update")]
    public interface Inf_clsInsZHYB_Update {
        /// <summary>
        /// The VO is passed without ref, so this call cannot rebind the caller's variable.
        /// </summary>
        long m_lngAddRegister(string p_strHjalririaID, string p_strRegisterID, clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);
        /// <summary>
        /// Items travel in a non-generic ArrayList, so element types are not checked at compile
        /// time. m_lngChargeDetailUp takes a typed List instead.
        /// </summary>
        long m_lngUpLoadCharge(string strConnection, clsDGPJ3YBghdj_VO PJ3GHDJVP, System.Collections.ArrayList m_objChargeItemArr);
        long m_lngChargeUpdate(string strConnection, string p_strJYDJH);

        long m_lngAddIpdRegister(string p_strHjalririaID, string strConnection, string p_strJYDJH, string p_strRegisteId, clsDGPJ3YBRegister_VO PJ3GHDJVP);
        long m_lngChargeDetailUp(string strConnection, List<clsDGPJ3YBCharge_VO> listChargeVO);

        long m_lngIpdChargeUpdate(string strConnection, string p_strJYDJH);
        long m_lngEditOutHis(string p_strHjalririaID, string p_strJYDJH, string p_strRegisteId);
        long m_lngSaveYBSessionId(string p_strValue, string p_strHjalririaID);
        long m_lngSaveYBRegisterInfo(string p_strRegisteId, clsInsZHYBCardInfo_VO ZHYBRegisterVo, string p_strHjalririaID);
        /// <summary>
        /// Every status and code value is a string passed by position after the register and JYDJH
        /// IDs. Swapping two of them still compiles.
        /// </summary>
        long m_lngUpdateYBRegister(string p_strRegisteId, string p_strJYDJH, string p_straka130, string p_strbka006, string p_strStatus, string p_strHjalririaID);
        long m_lngUpdateYBRegisterStatus(string p_strJYDJH, string p_strRegisteId, string p_strHjalririaID, string p_strStatus);
        long m_lngUpdateCYDJinfo(string p_strJYDJH, string p_strRegisteId, string p_strHjalririaID, string p_strXtcount, string p_strICDcode, string p_strICDname);

        /// <summary>
        /// The hjalriria ID comes last here, not first as in most members of this interface.
        /// </summary>
        long m_lngUpdateSendFlag(List<string> p_lstPChargeId, string p_strFlag, string m_strHJALRIRIAID_CHR);

        /// <summary>
        /// Extends m_lngUpdateSendFlag with a recipe ID and keeps the hjalririaID in last place.
        /// </summary>
        long m_lngUpdateSendFlagAndRecipeid(List<string> p_lstPChargeId, string p_strFlag, string strRecipeid, string m_strHJALRIRIAID_CHR);

        long m_lngInsertInpPay(string p_strHjalririaID, string p_strRegisterId, clsJSCharge_VO ChargeVO);
        long m_lngUpdateInpPay(string p_strHjalririaID, string p_strRegisterId);

        /// <summary>
        /// Takes a single VO and no hjalririaID, unlike most members of this interface.
        /// </summary>
        long m_lngAddHttpLog(clsHttpLogVO p_objHttpLogVO);

        long m_lngSaveYbBaseCode(string p_strHjalririaID, string p_strCodeType, DataTable dt);

        long m_lngSaveCorrespondingItemPub(string p_strCaseType, string strDicType, string strElementId, string strHjalririaId);
        long m_lngSaveCorrespondingItem(string strDicType, string strElementId, string strHjalririaId);
        long m_lngCancelCorrespondingItemPub(string p_strCaseType, string strDicType, string strHjalririaId);
        long m_lngCancelCorrespondingItem(string strDicType, string strHjalririaId);
        /// <summary>
        /// isUpdate is the only boolean parameter in either interface.
        /// </summary>
        long m_lngModifyFirstPageUpdate(string strRegisterId, string strJzjlh, string strHjalririaId, bool isUpdate);

        long m_lngUpdateSettleLicense(string p_strRegisteId, string p_strHjalririaID, string p_strSettleLicense);

        /// <summary>
        /// This lookup returns a table but sits in the update interface, so callers need an
        /// Inf_clsInsZHYB_Update instance to use it.
        /// </summary>
        long m_lngGetYBConfig(string p_strType, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// Takes thirteen string parameters with no grouping object. Argument order must match
        /// exactly, because the compiler cannot tell them apart.
        /// </summary>
        long m_lngSaveOpdRegister(string p_strPatientCardNo, string p_strRecipeid, string p_strJYDJH,
            string p_strDianNaoHao, string strStatus, string aac003, string bka008, string bka004,
            string aka130, string bka006, string icd10, string icdname, string p_strHjalririaID);

        /// <summary>
        /// Unlike the other lookups, the out table comes before the hjalriria ID here, so positional
        /// callers must pass it second.
        /// </summary>
        long m_lngGetInfoByInvoice(string strInvoice, out DataTable dtbResult, string p_strHjalririaID);
    }

    /// <summary>
    /// Values are explicit, so an int stored elsewhere keeps its meaning even if the members are
    /// reordered.
    /// </summary>
    public enum PostDataType {
        /// <summary>
        /// Zero is String, so an uninitialised PostDataType field reads as String.
        /// </summary>
        String = 0,
        Byte = 1,
        FilePath = 2,
    }

    /// <summary>
    /// Has explicit values 0 and 1, so default(ResultCookieType) is String.
    /// </summary>
    public enum ResultCookieType {
        String = 0,
        CookieCollection = 1,
    }

    /// <summary>
    /// As in the other two enums, String is 0 and so is the default value.
    /// </summary>
    public enum ResultType {
        String = 0,
        Byte = 1,
    }
}
