/*
 * Wraps the middleware calls used to work with order groups and the dictionaries they are built
 * from. Each method gets a proxy from clsServiceProxyFactory and forwards its arguments plus the
 * caller identity and one or two hjalriria IDs read from clsGlobalValueTool. The service's out
 * values are handed straight back to the caller. No state is shared between methods, so they can
 * be called in any order. Most calls go to Inf_clsGroupManagerSvc; saving and deleting a group use
 * Inf_clsDoctorAdviceSvc, and the department lookup uses Inf_clsHISZYNoTransation_Svc.
 */
namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Ipd.Base.Svc;
    using jalmeDor.Ipd.Doctor.Dict.Svc;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Every method here creates a new service proxy per call, passes objPrincipal and the global
    /// hjalriria ID, and returns the service's long result. Exceptions are logged and swallowed, so
    /// a failed call returns 0, the same value as a service that itself returned 0.
    /// </summary>
    internal class clsDcl_OrderGroupManager : clsDomainController_Base
    {
        /// <summary>
        /// Searches groups by find string, employee, department and class in one service call,
        /// returning the groups as value objects and their detail rows as a separate DataTable.
        /// </summary>
        internal long m_lngFindGroupAndDetail(string p_strFindString, string strEmpID, string strDeptID, int m_intClass, out clsT_aid_bih_ordergroup_VO[] arrGroup, out DataTable m_dtGroupDetail)
        {
            long num = 0L;
            // Both out values are set to null before the try, so the method can return from the
            // catch with its out parameters assigned, as C# requires; callers must test both for
            // null before reading them.
            arrGroup = null;
            m_dtGroupDetail = null;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The global hjalriria ID goes last, after the out arguments, to match the service
                // signature; every call in this class keeps it in that trailing position.
                num = inf_clsGroupManagerSvc.m_lngFindGroupAndDetail(objPrincipal, p_strFindString, strEmpID, strDeptID, m_intClass, out arrGroup, out m_dtGroupDetail, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Fetches order dictionary entries and their charge data for a find string, class and
        /// order category; m_blLessMedControl, p_intMedFlag, m_strMedIDArr and p_glsMedDeptID are
        /// passed through unchanged, so any filtering they cause happens in the service.
        /// </summary>
        public long m_lngGetOrderDicCharge(string p_strFindString, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, int p_intMedFlag, string[] m_strMedIDArr, List<string> p_glsMedDeptID, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet)
        {
            arrDic = null;
            m_dsDicChargeSet = null;
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                // The service takes m_strMedIDArr before p_intMedFlag, the reverse of this
                // method's parameter order. Two hjalriria IDs are sent, the login one first and
                // then the global one, so keep that order when editing the call.
                num = inf_clsGroupManagerSvc.m_lngGetOrderDicCharge(objPrincipal, p_strFindString, m_intClass, m_strORDERCATEID_CHR, m_blLessMedControl, m_strMedIDArr, p_intMedFlag, p_glsMedDeptID, out arrDic, out m_dsDicChargeSet, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Looks up the medicine preparation type for one order ID; if the proxy cannot be created,
        /// m_objMEDICINEPREPTYPE stays null.
        /// </summary>
        internal long m_lngGetPrepTypeP(string m_strOrderId, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE)
        {
            long num = 0L;
            m_objMEDICINEPREPTYPE = null;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetPrepTypeP(objPrincipal, m_strOrderId, out m_objMEDICINEPREPTYPE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Returns recipe frequency entries matching strFindCode; arrFreq stays null if the call
        /// fails before the service answers.
        /// </summary>
        internal long m_lngGetRecipeFreq(string strFindCode, out clsAIDRecipeFreq[] arrFreq)
        {
            long num = 0L;
            arrFreq = null;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetRecipeFreq(objPrincipal, strFindCode, out arrFreq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Same pattern for usage types: arrType starts as null and is filled only by the service.
        /// </summary>
        internal long m_lngGetUsageType(string strFindCode, out clsBSEUsageType[] arrType)
        {
            arrType = null;
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetUsageType(objPrincipal, strFindCode, out arrType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// This overload is picked when only a find code and a DataTable are passed; despite
        /// sharing its name with the group search, it forwards to the service's
        /// m_lngGetCheckByFindString, so its table is whatever that lookup returns.
        /// </summary>
        internal long m_lngFindGroupAndDetail(string strFindCode, out DataTable m_dtTemArr)
        {
            long num = 0L;
            m_dtTemArr = null;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetCheckByFindString(objPrincipal, strFindCode, out m_dtTemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Sample lookup by find string; m_dtTemArr is null, not an empty table, when the call
        /// fails, so check it before reading Rows.
        /// </summary>
        internal long m_lngGetSampleByFindString(string strFindCode, out DataTable m_dtTemArr)
        {
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            m_dtTemArr = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetSampleByFindString(objPrincipal, strFindCode, out m_dtTemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Takes no search input: the service fills m_objSpecateVo from the caller identity and the
        /// hjalriria ID alone.
        /// </summary>
        internal long m_lngAddGetSPECORDERCATE(out clsSPECORDERCATE m_objSpecateVo)
        {
            long num = 0L;
            m_objSpecateVo = null;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Returns the order categories the service gives for a fixed find argument, so callers of
        /// this method cannot narrow the list.
        /// </summary>
        public long m_lngGetAidOrderCate(out clsT_aid_bih_ordercate_VO[] p_objResultArr)
        {
            // Unlike the other methods, the out array starts empty instead of null, so a caller
            // looping over p_objResultArr after a failed proxy creation runs zero times rather
            // than throwing NullReferenceException.
            p_objResultArr = new clsT_aid_bih_ordercate_VO[0];
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetAidOrderCate(objPrincipal, "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Asks the service whether m_strEmpID holds the system role; the answer arrives in
        /// m_blSystemRole, not in the return value.
        /// </summary>
        public long GetTheSystemRole(string m_strEmpID, out bool m_blSystemRole)
        {
            // With this default, a failed call reads as no system role, so the flag alone cannot
            // show whether the check actually ran.
            m_blSystemRole = false;
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.GetTheSystemRole(objPrincipal, m_strEmpID, out m_blSystemRole, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Finds areas by strCode; m_lngGetDept returns the same clsBIHArea type from another
        /// service, so both results can be handled by the same caller code.
        /// </summary>
        public long m_lngFindArea(string strCode, out clsBIHArea[] p_objResultArr)
        {
            p_objResultArr = null;
            long num = 0L;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngFindArea(objPrincipal, strCode, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Sends one group value object and its detail array together in a single call; nothing
        /// here checks either argument, so null or empty details reach the service as given.
        /// </summary>
        public long m_lngSaveOrderGroupDetailNew(clsT_aid_bih_ordergroup_VO dtResult, clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList)
        {
            long num = 0L;
            Inf_clsDoctorAdviceSvc inf_clsGroupManagerSvc = null;
            try
            {
                // This method and the delete method use Inf_clsDoctorAdviceSvc even though the
                // local keeps the group-manager name, and their log text names that service
                // instead.
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsDoctorAdviceSvc>();
                num = inf_clsGroupManagerSvc.m_lngSaveOrderGroupDetailNew(objPrincipal, dtResult, m_objGroupVoList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件clsDoctorAdviceSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Deletes the group with the given ID through Inf_clsDoctorAdviceSvc; there is no out
        /// flag, so the long return is the only sign of what happened.
        /// </summary>
        public long m_lngDeleteOrderGroup(string m_strGROUPID_CHR)
        {
            long num = 0L;
            Inf_clsDoctorAdviceSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsDoctorAdviceSvc>();
                num = inf_clsGroupManagerSvc.m_lngDeleteOrderGroup(objPrincipal, m_strGROUPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件clsDoctorAdviceSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Department lookup by find code and employee through m_lngGetDeptInfo on
        /// Inf_clsHISZYNoTransation_Svc; departments come back as clsBIHArea objects.
        /// </summary>
        public long m_lngGetDept(string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr)
        {
            p_objAreaArr = null;
            long num = 0L;
            Inf_clsHISZYNoTransation_Svc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // The service's value comes back in p_objAreaArr.
                num = inf_clsGroupManagerSvc.m_lngGetDeptInfo(objPrincipal, p_strFindCode, p_strEmpID, out p_objAreaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件clsHISZYNoTransation_Svc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }

        /// <summary>
        /// Checks whether m_strNAME_CHR is already used, with p_strEmpID passed so the service can
        /// scope the check; m_blSame reports the match.
        /// </summary>
        internal long m_lngGetTheOrderGroupName(string m_strNAME_CHR, string p_strEmpID, out bool m_blSame)
        {
            long num = 0L;
            // Because m_blSame starts false, a failed call looks like the name is free; read the
            // return value before trusting the flag to allow a save.
            m_blSame = false;
            Inf_clsGroupManagerSvc inf_clsGroupManagerSvc = null;
            try
            {
                inf_clsGroupManagerSvc = clsServiceProxyFactory.Create<Inf_clsGroupManagerSvc>();
                num = inf_clsGroupManagerSvc.m_lngGetTheOrderGroupName(objPrincipal, m_strNAME_CHR, p_strEmpID, out m_blSame, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError("连接中间件Inf_clsGroupManagerSvc)操作异常，" + exception.Message);
                return num;
            }
            return num;
        }
    }
}
