/*
 * Declares two contracts, each tagged by its attribute with the base service DLL and a class name.
 * The first covers dictionary and system-parameter lookups, areas, departments and nurse units,
 * order display settings and must-fill form controls. The second holds two queries keyed by a
 * register ID. Every member in both takes the hjalriria ID last. All members except
 * m_hasGetSysParm and m_blnCalSendMedCount take the principal first.
 */
using System;  

using System.Data;

using System.Security.Principal;

using System.Runtime.InteropServices;


using jalmeDor.Ipd.ValueObject;

using jalmeDor.Ins.ValueObject;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui{

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHNoTransation")]

    public interface  Inf_clsBIHNoTransation
    {

        long m_lngGetDictSet(IPrincipal p_objPrincipal, string p_strDictKindID, out jalmeDor.Ipd.ValueObject.clsAIDDICT_VO[] p_objDictArr, string p_strHjalririaID);


        /// <summary>
        /// Returns a string directly instead of a long with out parameters. m_hasGetSysParm below
        /// takes an ArrayList of codes and returns a Hashtable, with no principal.
        /// </summary>
        string m_strGetSysparm(IPrincipal p_objPrincipal, string parmcode, string p_strHjalririaID);


        System.Collections.Hashtable m_hasGetSysParm(System.Collections.ArrayList parmcodearr, string p_strHjalririaID);


        long m_lngGetAreaCodeName(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);


        long m_lngGetDepartment(IPrincipal p_objPrincipal, string p_strFindString, out jalmeDor.Ipd.ValueObject.clsBSEUsageType[] p_objResultArr, string p_strHjalririaID);


        /// <summary>
        /// Overloaded by output type: this form fills a clsDeptCanAccessVO array, while the later
        /// overload with the same name and leading arguments fills a DataTable. The nurse-unit pair
        /// follows the same split.
        /// </summary>
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID);


        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objDeptVOArr, string p_strHjalririaID);


        /// <summary>
        /// Returns the same VO type in a string-keyed Dictionary, with an extra int p_intFlags
        /// placed just before the hjalriria ID.
        /// </summary>
        long m_lngGetAccessDeptByDictionary(IPrincipal p_objPrincipal, string p_strEmpID, out System.Collections.Generic.Dictionary<string,clsDeptCanAccessVO> p_dtnDeptCanAccess, int p_intFlags, string p_strHjalririaID);



        long m_lngGetAllArea(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);


        long m_lngGetAllNurseUnit(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);


        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);


        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);


        long m_lngGetSystemSetting(IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_glsSettingID, out System.Collections.Generic.Dictionary<string,int> p_gDicResult, string p_strHjalririaID);


        /// <summary>
        /// Takes no principal and returns a bool. It reports two counts through out ints, and its
        /// inputs are a time string, start and finish dates, a TimeSpan and a bool, in that order.
        /// </summary>
        bool m_blnCalSendMedCount(out int p_intSendBackTime, out int p_intSumTimes, string m_strExeTime, DateTime p_startDate, DateTime m_dtFinishDate, TimeSpan m_tsPutMedTime, bool m_blnExecDate, string p_strHjalririaID);


        /// <summary>
        /// The two counters are ref, so callers must assign intSendBackCount and dclSendBackCount
        /// before the call and may read changed values after it. The detail list comes back through
        /// an out parameter.
        /// </summary>
        long m_lngGetStopPutInfo(IPrincipal p_objPrincipal, clsCurrentPutMedBase_VO objTmp, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsCurrentPutMed_VO> p_glsPutMedDetial, ref int intSendBackCount, ref decimal dclSendBackCount, string p_strHjalririaID);


        long m_lngGetOrderListTable(IPrincipal p_objPrincipal, out DataTable dtListName, string m_strOrderUIType, string p_strHjalririaID);


        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);


        /// <summary>
        /// Returns a bool directly, whereas m_lngCheckPatientStatus below takes the same two string
        /// arguments and returns a long.
        /// </summary>
        bool m_blnCheckPatientBedStatus(IPrincipal p_objPrincipal, string p_strRegId, string p_strHjalririaID);


        long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strHjalririaID);


        long m_lngGetGridViewSeting(IPrincipal p_objPrincipal, string p_strGridViewID, out DataTable p_dtbReulst, string p_strHjalririaID);


        long m_lngGetFormControlsMustFill(IPrincipal p_objPrincipal, string p_strFormId, out System.Collections.Generic.Dictionary<string,clsControlsInfoMustfill> p_dnyControlsInfo, string p_strHjalririaID);


        /// <summary>
        /// Two overloads share this name, which is separate from m_lngGetFormControlsMustFill
        /// above. One takes no form ID and returns both a form dictionary and a control list. The
        /// other takes p_strFormId and returns only the list.
        /// </summary>
        long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal, out System.Collections.Generic.Dictionary<string,string> p_dtnFormInfo, out System.Collections.Generic.List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID);


        long m_lngGetFormCotrolsMustFill(IPrincipal p_objPrincipal, string p_strFormId, out System.Collections.Generic.List<clsControlsInfoMustfill> p_lstControlInfo, string p_strHjalririaID);

        long m_lngFindAreaByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbArea, string p_strHjalririaID);

    }

    /// <summary>
    /// 获取医嘱长嘱是否停止功能接口
    /// </summary>

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface")]

    public interface  Inf_clsBIHOrderInterface
    {

        long m_lngGetNotStopLongOrderByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out bool m_blHave, string p_strHjalririaID);

        /// <summary>
        /// Reports both a count and a DataTable through out parameters for the given register ID.
        /// </summary>
        long m_lngGetNotExecuteOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out int m_intCount, out DataTable dtResult, string p_strHjalririaID);
    }



}
