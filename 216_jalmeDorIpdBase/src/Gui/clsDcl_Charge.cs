/*
 * Gives the billing screens one object through which to read and change inpatient charge,
 * prepayment, invoice, refund and drug-return data kept behind remote services. The calls spread
 * over several service interfaces: Inf_clsCommonQuery and Inf_clsHISZYNoTransation_Svc answer most
 * lookups, Inf_clsRefund handles refunds and drug returns, Inf_clsBIHCommonInfo_Svc and
 * Inf_clsChargeSvc take the few writes, Inf_clsSvc_ItemReturnComfirm_Query serves return
 * applications, and Inf_clsBIHNoTransation and the employee service each answer one question. The
 * class holds no fields of its own, so nothing here orders the calls or carries data from one call
 * to the next. Several names come in overload pairs where the shorter form fixes an argument at 0
 * or returns a dictionary instead of a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using System.Collections;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// Client-side controller for the inpatient billing desk. Every public method here wraps a
    /// single back-end call and follows the same pattern. It creates a fresh service proxy through
    /// clsServiceProxyFactory. It forwards the arguments together with objPrincipal from the base
    /// controller and the ID of the current global hjalriria. It catches every exception, writes it
    /// to the text log and never rethrows it. The caller then gets the method's starting value (0,
    /// false or null), which the service can also return on success. A failed call can therefore
    /// only be told apart from a real answer by reading the log.
    /// </summary>
    public class clsDcl_Charge: jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Nothing is prepared here: the principal comes from the base controller and the hjalriria
        /// ID from global state, both read only when a method runs.
        /// </summary>
        public clsDcl_Charge()
        { 
        }

        #region 根据病区和床号获得住院号
        /// <summary>
        /// 根据病区和床号获得住院号
        /// </summary>
        /// <returns></returns>
        public string m_strGetZyhByAreaAndBedID(string AreaID, string BedID)
        {
            // Starts null, so after a logged failure the caller gets null; a null answer from the
            // service looks the same, so a null check alone cannot say which happened.
            string iZyh = null;
            // Declared before the try so the finally block can see it; it stays null when the
            // factory itself throws.
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objBLL = null;

            try
            {
                // A new proxy is made on each call and none is kept in the class, so two calls,
                // even at the same time, never share a proxy object.
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The hjalriria ID is read from global state at call time, not when the controller
                // is built. If m_OblGlobalHjalriria is not set, the resulting exception is raised
                // inside this try and ends up in the log like a service failure.
                iZyh = objBLL.m_strGetZyhByAreaAndBedID(objPrincipal, AreaID, BedID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag in brackets names the interface and method, and ex.ToString() adds the
                // exception type, message and stack trace, which is what lets a maintainer match a
                // log entry to this call.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_strGetZyhByAreaAndBedID)操作异常，" + ex.ToString());
            }
            finally
            {
                // Setting the local to null only drops this method's reference; nothing here
                // closes or disposes the proxy.
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }
            // Returns the service's answer unchanged; no trimming or empty-string check is done on
            // the admission number here.
            return iZyh;
        }
        #endregion

        #region 根据科室和床号获得住院号
        /// <summary>
        /// 根据科室和床号获得住院号
        /// </summary>
        /// <returns></returns>
        public string m_strGetZyhByDeptIDAndBedID(string DeptID, string BedID)
        {
            // Starts null, the same fallback as the area-and-bed lookup above.
            string iZyh = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objBLL = null;

            try
            {
                // Same flow as the area-and-bed lookup, but the first key is a department ID and a
                // different service method receives the pair.
                objBLL = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The order on the service is principal, the two keys, then the hjalriria ID last;
                // most calls in this class keep the hjalriria ID in that trailing place.
                iZyh = objBLL.m_strGetZyhByDeptIDAndBedID(objPrincipal, DeptID, BedID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_strGetZyhByDeptIDAndBedID so the two bed lookups can be told
                // apart in the log.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_strGetZyhByDeptIDAndBedID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objBLL != null)
                {
                    objBLL = null;
                }
            }
            // A null here means either no admission number from the service or a logged failure.
            return iZyh;
        }
        #endregion

        #region 返回选择的病人已交定金的单据
        /// <summary>
        /// 返回选择的病人已交定金的单据
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPrepayByRegID(string RegID, int Type, out DataTable dt)
        {
            // An out parameter must be set on every path, the catch path included, so it starts
            // null; if the proxy cannot be made the caller gets null, not an empty table.
            dt = null;
            // 0 is both the fallback and a value the service may return, so a caller reading 0
            // should also test dt for null.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // The prepayment query lives on Inf_clsCommonQuery, not on the refund or charge
                // services.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Type reaches the service unchanged; no range check on it is made here.
                returnValue = bllFacade.m_lngGetPrepayByRegID(objPrincipal, RegID, Type, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // After a failure dt is still null, since the out value is only replaced by a
                // completed service call.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetPrepayByRegID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The long comes straight from the service; this wrapper gives it no meaning of its
            // own.
            return returnValue;
        }
        #endregion

        #region 查询病人的基本信息
        /// <summary>
        /// 查询病人的基本信息
        /// </summary>
        public long m_lngGetPatientinfoByNO(string no, out DataTable dt, int flag, int type)
        {
            // Starts null for the same out-parameter reason as the other table lookups.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Inf_clsCommonQuery also has a two-argument m_lngGetPatientinfoByNO that
                // m_lngGetPatientPJ3ByReg uses further down; this call picks the form with the out
                // table.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The service gets no, the out table, flag and type in the caller's order, with
                // the principal in front and the hjalriria ID at the end; flag and type are not
                // checked here.
                returnValue = bllFacade.m_lngGetPatientinfoByNO(objPrincipal, no, out dt, flag, type, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The same tag is written by m_lngGetPatientPJ3ByReg, so a log entry with this tag
                // may come from either method.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetPatientinfoByNO)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // A caller that needs rows should test dt, since 0 alone does not prove the call ran.
            return returnValue;
        }
        #endregion

        #region 取护理组员信息
        /// <summary>
        /// 取护理组员信息
        /// </summary>
        /// <param name="EmpID"></param>
        /// <returns></returns>
        public long m_lngGetGroupEmp(string EmpID, out DataTable dt)
        {
            // dt is null when the call fails.
            dt = null;
            // 0 is the fallback, as in the other long-returning methods.
            long returnValue = 0;

            // The proxy type comes from the base-info namespace rather than jalmeDor.Ipd.Base.Svc;
            // it is the one employee-service call in this class.
            jalmeDor.Base.BaseInfo.Gui.Inf_clsEmployeeManageSvc bllFacade = null;

            try
            {
                // Created through the same factory as the Ipd services, so the calling pattern is
                // the same even though the service comes from another area.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Base.BaseInfo.Gui.Inf_clsEmployeeManageSvc>();
                // Unlike the Ipd services used elsewhere in this class, this employee service
                // receives no principal. Its hjalriria ID comes before the table argument.
                returnValue = bllFacade.m_lngGetGroupEmp(EmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetGroupEmp, which is the text to search for in the log.
                objLog.LogError("连接中间件(jalmeDor.Base.BaseInfo.Svc.clsEmployeeManageSvc.m_lngGetGroupEmp)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Returned as the service gave it.
            return returnValue;
        }
        #endregion

        #region 获取当前人员可以访问的病区或者科室
        /// <summary>
        /// 获取当前操作人员可以访问的病区
        /// </summary>
        /// <param name="p_intFlags">0 查看  1 分配 </param>
        public long m_lngGetDeptOrNurseUnit(string p_strEmpID, out clsDeptCanAccessVO[] p_objAreaArr, int p_intFlags, int intScope)
        {
            // The array out parameter starts null; after a failure the caller gets null rather
            // than an empty array, so a loop over it needs a null check first.
            p_objAreaArr = null;
            // 0 is the fallback when the call throws.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // This lookup goes to Inf_clsHISZYNoTransation_Svc, not to Inf_clsCommonQuery
                // where the department-area list is read.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Neither p_intFlags nor intScope is range-checked here; any int is sent as given,
                // and p_strEmpID is forwarded without a null test.
                returnValue = bllFacade.m_lngGetDeptOrNurseUnit(objPrincipal, p_strEmpID, out p_objAreaArr, p_intFlags, intScope, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names the service method so failures of this access lookup can be found
                // in the log.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetDeptOrNurseUnit)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The array itself is handed back through the out parameter; the long is only the
            // service's status.
            return returnValue;
        }
        #endregion

        #region 根据病人流水号，按照日期范围取费用项目
        /// <summary>
        /// 根据病人流水号，按照日期范围取费用项目
        /// </summary>
        public long m_lngGetChargeInfoByIDForBaby(string p_strRegisterID, int p_strSearchType, out DataTable p_dtbCharge)
        {
            // Starts null so the out rule holds on the catch path.
            p_dtbCharge = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Both m_lngGetChargeInfoByIDForBaby overloads reach the same service method on
                // Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // p_strSearchType is an int and goes to the service as the third argument; no
                // default is applied in this overload.
                returnValue = bllFacade.m_lngGetChargeInfoByIDForBaby(objPrincipal, p_strRegisterID, p_strSearchType, out p_dtbCharge, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Both overloads write this same tag, so the log does not show which overload was
                // called.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeInfoByIDForBaby)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status, or 0 after a logged failure.
            return returnValue;
        }
        #endregion

        #region 根据病人流水号，按照日期范围取费用项目
        /// <summary>
        /// 根据病人流水号，按照日期范围取费用项目
        /// </summary>
        public long m_lngGetChargeInfoByIDForBaby(string p_strRegisterID, out DataTable p_dtbCharge)
        {
            // Starts null for the same reason as the full overload above.
            p_dtbCharge = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // A fresh proxy, as in every other method; the two overloads share nothing at run
                // time.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Passes 0 as the search type, so m_lngGetChargeInfoByIDForBaby(id, out t) returns
                // what m_lngGetChargeInfoByIDForBaby(id, 0, out t) returns.
                returnValue = bllFacade.m_lngGetChargeInfoByIDForBaby(objPrincipal, p_strRegisterID, 0, out p_dtbCharge, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeInfoByIDForBaby)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Same return as the full overload called with a search type of 0.
            return returnValue;
        }
        #endregion

        #region 根据病人流水号，按照日期范围取费用项目
        /// <summary>
        /// 根据病人流水号，按照日期范围取费用项目
        /// </summary>
        public long m_lngGetChargeInfoByID(string ID, int type, int p_intSearchType, out DataTable dt)
        {
            // Starts null so the caller can test it after a failure.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Both m_lngGetChargeInfoByID overloads use this service method, differing only in
                // the search type they send.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // ID and type come first, p_intSearchType third, then the out table and the
                // hjalriria ID; the two ints sit next to each other, so swapping them would still
                // compile.
                returnValue = bllFacade.m_lngGetChargeInfoByID(objPrincipal, ID, type, p_intSearchType, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The same tag is written by both m_lngGetChargeInfoByID overloads.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeInfoByID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The table comes back through dt; this long is only the service's status.
            return returnValue;
        }
        #endregion

        #region 根据病人流水号，按照日期范围取费用项目
        /// <summary>
        /// 根据病人流水号，按照日期范围取费用项目
        /// </summary>
        public long m_lngGetChargeInfoByID(string ID, int type, out DataTable dt)
        {
            // Starts null, as in the four-argument overload.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // The proxy is made afresh, not shared with the four-argument overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Passes 0 as the search type, so m_lngGetChargeInfoByID(id, t, out dt) behaves
                // like m_lngGetChargeInfoByID(id, t, 0, out dt).
                returnValue = bllFacade.m_lngGetChargeInfoByID(objPrincipal, ID, type, 0, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeInfoByID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Same result as the full overload with a search type of 0.
            return returnValue;
        }



        #endregion

        #region 返回病区
        /// <summary>
        /// 返回病区
        /// </summary>
        public long m_lngGetDeptArea(out DataTable dt, int Flag)
        {
            // Starts null so the out rule holds on the catch path.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Both m_lngGetDeptArea overloads call Inf_clsCommonQuery; the service picks its
                // own overload by the out type.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Flag is forwarded unchanged; the dictionary overload further down sends the same
                // Flag with a dictionary out value instead of a table.
                returnValue = bllFacade.m_lngGetDeptArea(objPrincipal, out dt, Flag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Both m_lngGetDeptArea overloads write this tag.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetDeptArea)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The area rows come back in dt, null after a failure.
            return returnValue;
        }
        #endregion

        #region 检查发票号符不符合现有制度
        /// <summary>
        ///  检查发票号符不符合现有制度
        /// </summary>
        public bool m_blnCheckInvoiceNo(string CurrNo)
        {
            // Starts false, so a caller that acts only on true never takes that path after a
            // failure.
            bool returnValue = false;
            // The invoice check lives on Inf_clsHISZYNoTransation_Svc, while the prepayment bill
            // check below uses Inf_clsCommonQuery.
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // A new proxy per check, so repeated checks of many numbers each make their own
                // proxy.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // CurrNo is sent as given; no trimming, length or format test is done here before
                // the service sees it.
                returnValue = bllFacade.m_blnCheckInvoiceNo(objPrincipal, CurrNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // A failure shows only in this log entry; the caller just sees false.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_blnCheckInvoiceNo)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's bool, or false after any exception.
            return returnValue;
        }
        #endregion

        #region 根据病区返回床位信息
        /// <summary>
        /// 根据病区返回床位信息
        /// </summary>
        public long m_lngGetBedinfoByNurseUnit(string NurseUnit, int status, out DataTable dt)
        {
            // Starts null so a failed query hands back null rather than an empty table.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // The nurse-unit and department bed queries both go to Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // status is sent as given; the department variant below sends the same status
                // argument to a different service method.
                returnValue = bllFacade.m_lngGetBedinfoByNurseUnit(objPrincipal, NurseUnit, status, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names the nurse-unit method, which tells these failures apart from the
                // department variant.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetBedinfoByNurseUnit)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Bed rows come back in dt, the long is the service's status.
            return returnValue;
        }

        /// <summary>
        /// 根据科室返回床位信息
        /// </summary>
        public long m_lngGetBedinfoByDeptID(string DeptID, int status, out DataTable dt)
        {
            // Starts null, as in the nurse-unit variant above.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Same service interface as the nurse-unit bed query.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Keyed by department ID instead of nurse unit; status and the out table keep the
                // same places.
                returnValue = bllFacade.m_lngGetBedinfoByDeptID(objPrincipal, DeptID, status, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetBedinfoByDeptID.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetBedinfoByDeptID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Returned unchanged.
            return returnValue;
        }
        #endregion

        #region 取票据信息
        /// <summary>
        /// 取住院的票据
        /// </summary>
        public long m_lngGetInvoiceInfoByRegID(string RegID, int Type, out DataTable dt)
        {
            // Starts null, so the caller gets null after a failure.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Invoices are read through Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // This wrapper is named m_lngGetInvoiceInfoByRegID but calls the service's
                // m_lngGetInvoiceByRegID; RegID and Type go through unchanged.
                returnValue = bllFacade.m_lngGetInvoiceByRegID(objPrincipal, RegID, Type, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag uses the service's method name m_lngGetInvoiceByRegID, which is the name
                // to search for in the log.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetInvoiceByRegID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Invoice rows arrive in dt.
            return returnValue;
        }
        #endregion

        #region 检查单据当前状态
        /// <summary>
        /// 检查单据当前状态
        /// </summary>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngCheckBillStatus(string p_strChargeNo, string p_strEmpID, out int p_intResult)
        {
            // Starts at -1, not 0, so when the proxy or the global lookup throws, the method
            // returns 0 while p_intResult stays -1; a caller can test for -1 before treating it as
            // a bill status.
            p_intResult = -1;
            // 0 is the return value on failure; the -1 in p_intResult carries the sign of trouble.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // The status check goes to Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Both the charge number and the employee ID are sent; neither is checked for null
                // here.
                returnValue = bllFacade.m_lngCheckBillStatus(objPrincipal, p_strChargeNo, p_strEmpID, out p_intResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log is where the reason for a -1 result is kept.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngCheckBillStatus)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Returns the service's long; the bill status itself is in p_intResult.
            return returnValue;
        }
        #endregion

        #region 检查是否已经进行了出院结算
        /// <summary>
        /// 检查是否已经进行了出院结算
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns>0表示未进行出院结算；1表示已经进行了出院结算;2表示未出院; 3表示是重入院费用登记的</returns>
        public long m_lngCheckIsOutCharge(string p_strRegisterID)
        {
            // 0 is the fallback, and the documented meaning of 0 is the first state in the list,
            // so a failed call here reads the same as that answer; for example, a service outage
            // makes a patient look as in state 0.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // This check uses Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Only the registration ID and the context values go to the service.
                returnValue = bllFacade.m_lngCheckIsOutCharge(objPrincipal, p_strRegisterID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag differs from the interface name; search the log for
                // m_lngCheckIsOutCharge.
                objLog.LogError("连接中间件(clscommom.m_lngCheckIsOutCharge)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // One of the documented codes 0 to 3, or 0 after a failure.
            return returnValue;
        }
        #endregion

        #region 检查单据号
        /// <summary>
        ///  检查单据号
        /// </summary>
        public bool m_blnCheckPrepayBillNo(string CurrNo, int Uptype)
        {
            // Starts false, so a failure never returns true.
            bool returnValue = false;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Unlike the invoice check, the prepayment bill check lives on Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Uptype is forwarded unchanged next to the number; any int is accepted here.
                returnValue = bllFacade.m_blnCheckPrepayBillNo(objPrincipal, CurrNo, Uptype, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The failure shows only in this log entry.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_blnCheckPrepayBillNo)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's bool, or false after an exception.
            return returnValue;
        }
        #endregion

        #region 取票据号段信息
        /// <summary>
        /// 取票据号段信息
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngGetInvonoScope(string p_strEmpID, string p_strtype, out DataTable p_dtbData)
        {
            // Starts null, so after a failure there is no range table to read.
            p_dtbData = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // The number ranges are read through Inf_clsCommonQuery, while
                // m_lngSaveInvonoScope below writes through Inf_clsBIHCommonInfo_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // p_strtype is a string here and in the save method, so both calls take the type
                // in the same form.
                returnValue = bllFacade.m_lngGetInvonoScope(objPrincipal, p_strEmpID, p_strtype, out p_dtbData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag differs from the interface name; search the log for m_lngGetInvonoScope.
                objLog.LogError("连接中间件(clscommom.m_lngGetInvonoScope)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // The ranges come back in p_dtbData.
            return returnValue;
        }
        #endregion

        #region 保存票据号段
        /// <summary>
        /// 保存票据号段
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <returns></returns>
        public long m_lngSaveInvonoScope(string p_strEmpID, string p_strStart, string p_strEnd, string p_strtype)
        {
            // Start and end are passed as strings; this class does not check that either is
            // numeric or that the end comes after the start.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHCommonInfo_Svc bllFacade = null;

            try
            {
                // Writes go through Inf_clsBIHCommonInfo_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHCommonInfo_Svc>();
                // Employee ID, start, end and type are sent in that order; the three strings
                // before the type share one type, so a swapped pair would compile.
                returnValue = bllFacade.m_lngSaveInvonoScope(objPrincipal, p_strEmpID, p_strStart, p_strEnd, p_strtype, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // A failed save leaves only this entry; the caller sees 0.
                objLog.LogError("连接中间件(Inf_clsBIHCommonInfo_Svc.m_lngSaveInvonoScope)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status, or 0 after any exception.
            return returnValue;
        }
        #endregion

        #region 收费退费登记
        /// <summary>
        /// 收费退费登记
        /// </summary>
        /// <returns></returns>
        public long m_lngRefundment(string ChargeNo, string Invono, string EmpID, int ChargeType, int PayMode, int p_intType)
        {
            // 0 is the fallback for this write as well.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHCommonInfo_Svc bllFacade = null;

            try
            {
                // Refund registration uses Inf_clsBIHCommonInfo_Svc, not Inf_clsRefund.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHCommonInfo_Svc>();
                // The caller's values go in order ChargeNo, Invono, EmpID, ChargeType, PayMode,
                // p_intType; the three ints sit side by side, so swapping them would still compile
                // and the order must match the service.
                returnValue = bllFacade.m_lngRefundment(objPrincipal, ChargeNo, Invono, EmpID, ChargeType, PayMode, p_intType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag differs from the interface name; search the log for m_lngRefundment.
                objLog.LogError("连接中间件(clsbihcommom.m_lngRefundment)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Returned unchanged to the caller.
            return returnValue;
        }
        #endregion

        #region 退费查询，可以批量退费
        /// <summary>
        /// Takes a list of string IDs and gets three results from one service call: a list of
        /// refund rows, a decimal for each string key and a list of strings for each string key.
        /// </summary>
        public long m_lngGetFeeItemByExecID(List<string> DiagArr, out List<clsRefundOrder_VO> p_glsRefund, out Dictionary<string, decimal> p_DicRefCharge, out Dictionary<string, List<string>> p_DicRefPChargeID)
        {
            // All three outputs start null, so after a failure each needs a null check; none is an
            // empty collection.
            p_DicRefCharge = null;
            p_DicRefPChargeID = null;
            p_glsRefund = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // The query goes to Inf_clsHISZYNoTransation_Svc, while the refund writes below go
                // to Inf_clsRefund.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // DiagArr is sent as given; a null or empty list reaches the service without a
                // check here.
                returnValue = bllFacade.m_lngGetFeeItemByExecID(objPrincipal, DiagArr, out p_glsRefund, out p_DicRefCharge, out p_DicRefPChargeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetFeeItemByExecID.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetFeeItemByExecID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The results come back through the three out values.
            return returnValue;
        }
        #endregion

        #region 取人员
        /// <summary>
        /// 取人员
        /// </summary>
        /// <param name="dt"></param>
        public long m_lngGetEmployee(out DataTable dt)
        {
            // Starts null so the out rule holds on the catch path.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // The three m_lngGetEmployee overloads all call Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // First of three overloads: this one returns a table, the next a string-to-string
                // dictionary, and the third one ID and name for a code; the service picks its
                // overload by the argument types.
                returnValue = bllFacade.m_lngGetEmployee(objPrincipal, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // All three overloads write this same tag.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetEmployee)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Employee rows come back in dt.
            return returnValue;
        }
        #endregion

        #region 取人员
        /// <summary>
        /// 取人员
        /// </summary>
        /// <param name="m_DicEmployee"></param>
        public long m_lngGetEmployee(out Dictionary<string, string> m_DicEmployee)
        {
            // Starts null, not an empty dictionary, so a lookup into it after a failure would
            // first need a null check.
            m_DicEmployee = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Same interface as the table overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Same service method name as the table overload, chosen by the dictionary out
                // type.
                returnValue = bllFacade.m_lngGetEmployee(objPrincipal, out m_DicEmployee, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the other two overloads.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetEmployee)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The dictionary arrives through m_DicEmployee.
            return returnValue;
        }
        #endregion

        #region 取人员名字
        /// <summary>
        /// 取人员名字
        /// </summary>
        /// <returns></returns>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            // Both outputs start null, so after a failed lookup EmpID and EmpName are null and
            // code that shows the name should test it.
            EmpID = null;
            EmpName = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Same interface as the other two overloads.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // EmpCode is the only input; ID and name come back together from one call.
                returnValue = bllFacade.m_lngGetEmployee(objPrincipal, EmpCode, out EmpID, out EmpName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log does not show which of the three overloads failed.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetEmployee)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The ID and name travel through the out values.
            return returnValue;
        }
        #endregion

        #region 返回病区
        /// <summary>
        /// 返回病区
        /// </summary>
        public long m_lngGetDeptArea(out Dictionary<string, string> m_DicDeptArea, int Flag)
        {
            // Starts null, as in the table overload of m_lngGetDeptArea.
            m_DicDeptArea = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Same interface as the table overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Picks the service's dictionary overload; Flag comes after the out value here,
                // the same order as this wrapper's signature.
                returnValue = bllFacade.m_lngGetDeptArea(objPrincipal, out m_DicDeptArea, Flag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the table overload.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetDeptArea)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The dictionary arrives through m_DicDeptArea.
            return returnValue;
        }
        #endregion

        #region 取出院带药账单信息
        /// <summary>
        /// 取出院带药账单信息
        /// </summary>
        /// <param name="dt"></param>
        public long m_lngGetChargeItemCat(int flag, out DataTable dt)
        {
            // Starts null so the caller can detect a failure by testing dt.
            dt = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Both m_lngGetChargeItemCat overloads call Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // flag comes before the out table, in the same order as this wrapper's signature.
                returnValue = bllFacade.m_lngGetChargeItemCat(objPrincipal, flag, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Both overloads write this tag.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeItemCat)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in dt.
            return returnValue;
        }
        #endregion

        #region 获取费用分类
        /// <summary>
        ///  获取费用分类
        /// </summary>
        public long m_lngGetChargeItemCat(out Dictionary<string, string> m_DicItemCat, int Flag)
        {
            // Starts null, so after a failure the caller holds no dictionary.
            m_DicItemCat = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Same interface as the table overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // This wrapper takes the dictionary before Flag, but the service receives Flag
                // first and the dictionary after it; the wrapper reorders the two.
                returnValue = bllFacade.m_lngGetChargeItemCat(objPrincipal, Flag, out m_DicItemCat, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the table overload.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetChargeItemCat)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The categories arrive through m_DicItemCat.
            return returnValue;

        }
        #endregion

        #region 取停止医嘱信息
        /// <summary>
        ///  取停止医嘱信息
        /// </summary>
        public long m_lngGetStopOrder(ArrayList p_arrDeptID, TimeSpan m_tsPutMedTime, string m_strRegID, List<string> p_glsDeptID, out List<clsStopOrder_VO> p_objStopVo)
        {
            // Starts null, so a failure gives the caller no list at all, not an empty one.
            p_objStopVo = null;
            long returnValue = 0;

            // Declared before the try so the finally block can reach it.
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;
            try
            {
                // The stop-order query goes to Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Two department collections go through, an untyped ArrayList and a List<string>;
                // both are passed as given, and m_tsPutMedTime is a TimeSpan, not a date.
                returnValue = bllFacade.m_lngGetStopOrder(objPrincipal, p_arrDeptID, m_tsPutMedTime, m_strRegID, p_glsDeptID, out p_objStopVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetStopOrder.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetStopOrder)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The rows come back through p_objStopVo.
            return returnValue;
        }
        #endregion

        #region 药品退药
        /// <summary>
        ///  药品退药
        /// </summary>
        public long m_lngRefundmentMed(List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName, bool blnStopOrderFlag)
        {
            // 0 is the fallback for this write.
            long returnValue = 0;
            // Drug returns go through Inf_clsRefund.
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                // A new proxy per return, as in all other methods.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // The operator's ID and name are sent with the list, and blnStopOrderFlag is
                // forwarded unchanged; a null or empty list reaches the service without a check
                // here.
                returnValue = bllFacade.m_lngRefundmentMed(objPrincipal, p_glsRefCharge, m_strEmpID, strEmpName, blnStopOrderFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // A failed return leaves only this entry; the caller sees 0.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngRefundmentMed)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status.
            return returnValue;
        }
        #endregion

        #region 药品退药撤销
        /// <summary>
        /// 药品退药撤销
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="strPchargeArr"></param>
        /// <param name="p_strReturnmedbillno2"></param>
        public long m_lngRepealRefundMed(string p_strEmpID, string[] strPchargeArr, string p_strReturnmedbillno2)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // The undo of a drug return uses the same Inf_clsRefund interface as the return
            // itself.
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                // Fresh proxy, not shared with m_lngRefundmentMed.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // Sends the employee ID, the charge ID array and the bill number; the array is not
                // checked for null or length here.
                returnValue = bllFacade.m_lngRepealRefundMed(objPrincipal, p_strEmpID, strPchargeArr, p_strReturnmedbillno2, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngRepealRefundMed.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngRepealRefundMed)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status, or 0 after a failure.
            return returnValue;
        }
        #endregion

        #region 收费退费模块
        /// <summary>
        /// 收费退费模块
        /// </summary>
        public long m_lngPatchRefundment_Obverex(ArrayList ChargeIDArr, string p_strRegisterId, string p_strExecDeptId, string p_strCurrentDeptId, string p_strAreaId, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID,
            out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm)
        {
            // Three outputs start null, so after a failure both lists and the bill number are null
            // rather than empty.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                // The long and short Obverex overloads both call Inf_clsRefund.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // Four string IDs sit side by side (register, executing department, current
                // department, area), so a swapped pair would compile; the order must match the
                // service, and the confirmation table goes through as given.
                returnValue = bllFacade.m_lngPatchRefundment_Obverex(objPrincipal, ChargeIDArr, p_strRegisterId, p_strExecDeptId, p_strCurrentDeptId, p_strAreaId, EmpID, EmpName, p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, out p_strReturnmedbillno2, p_blnIsApplyComfirm, p_dtbApplyComfirm, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Both Obverex overloads write this tag.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngPatchRefundment_Obverex)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // Results come back through the out values.
            return returnValue;

        }
        #endregion

        #region 收费退费模块
        /// <summary>
        /// 收费退费模块
        /// </summary>
        public long m_lngPatchRefundment_Obverex(ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID)
        {
            // Both outputs start null.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                // Fresh proxy, as in the long overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // Short overload: only the charge IDs, operator, the two ID lists and blnFlag are
                // sent, with no register, department, area, bill number or confirmation table.
                returnValue = bllFacade.m_lngPatchRefundment_Obverex(objPrincipal, ChargeIDArr, EmpID, EmpName, p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the long overload.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngPatchRefundment_Obverex)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // The error and refund ID lists arrive through the out values.
            return returnValue;

        }
        #endregion

        #region 批量退费模块
        /// <summary>
        ///  批量退费模块
        /// </summary>
        public long m_lngPatchRefundment(ArrayList ChargeIDArr, string p_strRegisterId, string p_strExecDeptId, string strCurrentDeptId, string strAreaId, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag,
            out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm)
        {
            // Same three null starting values as the long Obverex overload.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                // Also goes through Inf_clsRefund.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // The same argument order as m_lngPatchRefundment_Obverex above, but the call
                // goes to the service's m_lngPatchRefundment.
                returnValue = bllFacade.m_lngPatchRefundment(objPrincipal, ChargeIDArr, p_strRegisterId, p_strExecDeptId, strCurrentDeptId, strAreaId, EmpID, EmpName, p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, out p_strReturnmedbillno2, p_blnIsApplyComfirm, p_dtbApplyComfirm, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngPatchRefundment, not the Obverex variant.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngPatchRefundment)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // The service's status, or 0 after a failure.
            return returnValue;
        }
        #endregion

        #region 批量退费模块，包含申请策略
        /// <summary>
        ///  批量退费模块，包含申请策略
        /// </summary>
        public long m_lngPatchRefundment(ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnFlag, out List<string> p_glstRefPChargeID)
        {
            // Both outputs start null.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsRefund bllFacade = null;
            try
            {
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsRefund>();
                // This short overload of m_lngPatchRefundment sends the same set of arguments as
                // the short Obverex overload.
                returnValue = bllFacade.m_lngPatchRefundment(objPrincipal, ChargeIDArr, EmpID, EmpName, p_glsApplyID, p_glsRelationID, out p_glsErrorPchargeID, blnFlag, out p_glstRefPChargeID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the long overload of m_lngPatchRefundment.
                objLog.LogError("连接中间件(Inf_clsRefund.m_lngPatchRefundment)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // Results come back through the two out lists.
            return returnValue;
        }
        #endregion

        #region 取得最新的收费项信息
        /// <summary>
        /// 取得最新的收费项信息
        /// </summary>
        /// <param name="p_strPchargeId"></param>
        /// <param name="p_intPstatus"></param>
        /// <returns></returns>
        public long m_lngNewChargeItemInfo(string p_strPchargeId, out int p_intPstatus)
        {
            // Starts at 0, unlike the -1 used by m_lngCheckBillStatus, so after a failure the
            // status reads 0 and looks like an ordinary value.
            p_intPstatus = 0;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;
            try
            {
                // The item-status lookup goes to Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // One charge ID in, one int status out.
                returnValue = bllFacade.m_lngNewChargeItemInfo(objPrincipal, p_strPchargeId, out p_intPstatus, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngNewChargeItemInfo.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngNewChargeItemInfo)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The status itself is in p_intPstatus.
            return returnValue;
        }
        #endregion

        #region 取得药品退药单信息
        /// <summary>
        /// 取得药品退药单信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbRefundMedDoc"></param>
        public long m_lngGetRefundMedInfo(string p_strRegisterId, out DataTable p_dtbRefundMedDoc)
        {
            // Starts null so the caller can tell a missing table by a null check.
            p_dtbRefundMedDoc = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;
            try
            {
                // Reads through Inf_clsHISZYNoTransation_Svc, while the returns themselves are
                // written through Inf_clsRefund.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // Only the registration ID is sent besides the context values.
                returnValue = bllFacade.m_lngGetRefundMedInfo(objPrincipal, p_strRegisterId, out p_dtbRefundMedDoc, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetRefundMedInfo.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetRefundMedInfo)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbRefundMedDoc.
            return returnValue;
        }
        #endregion

        #region 取得执行单状态
        /// <summary>
        /// 取得执行单状态
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_dtbOrder"></param>
        public long m_lngCheckOrderStatus(string p_strOrderId, out DataTable p_dtbOrder)
        {
            // Starts null, so a failure gives no table.
            p_dtbOrder = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;
            try
            {
                // Both m_lngCheckOrderStatus overloads call Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // This overload takes a single order ID and returns a table.
                returnValue = bllFacade.m_lngCheckOrderStatus(objPrincipal, p_strOrderId, out p_dtbOrder, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Both overloads write this same tag.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngCheckOrderStatus)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The table comes back in p_dtbOrder.
            return returnValue;
        }
        #endregion

        #region 取得执行单状态
        /// <summary>
        /// 取得执行单状态
        /// </summary>
        /// <param name="p_glsOrderID"></param>
        /// <param name="p_strApplyArr"></param>
        /// <param name="p_strAttarelaArr"></param>
        /// <param name="p_strOrderID"></param>
        /// <returns></returns>
        public long m_lngCheckOrderStatus(List<string> p_glsOrderID, out List<string> p_strApplyArr, out List<string> p_strAttarelaArr, out List<string> p_strOrderID)
        {
            // The three output lists start null and are filled only by a completed call.
            p_strApplyArr = null;
            p_strAttarelaArr = null;
            p_strOrderID = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;
            try
            {
                // Same interface as the single-ID overload.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // One list of order IDs goes in and three lists come out; a null or empty input
                // list is not checked here.
                returnValue = bllFacade.m_lngCheckOrderStatus(objPrincipal, p_glsOrderID, out p_strApplyArr, out p_strAttarelaArr, out p_strOrderID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Same tag as the single-ID overload.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngCheckOrderStatus)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The lists come back through the out values.
            return returnValue;
        }
        #endregion

        #region 取得医嘱
        /// <summary>
        /// 取得医嘱
        /// </summary>
        /// <param name="p_glsOrderCateID"></param>
        /// <param name="dtmBegin"></param>
        /// <param name="dtmEnd"></param>
        /// <param name="dtDiag"></param>
        /// <param name="dtCharge"></param>
        public long m_lngGetMedOrderCharge(string p_strEmpID, string m_strRegisterID, List<string> p_glsOrderCateID, List<string> p_glsDeptID, List<string> p_glstUsageType, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtDiag, out DataTable dtCharge)
        {
            // Both tables start null, so after a failure the caller gets neither.
            dtDiag = null;
            dtCharge = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // The order-and-charge query goes to Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // dtmBegin and dtmEnd go through as DateTime values with no check that begin comes
                // before end; three list filters travel with them unchanged.
                returnValue = bllFacade.m_lngGetMedOrderCharge(objPrincipal, p_strEmpID, m_strRegisterID, p_glsOrderCateID, p_glsDeptID, p_glstUsageType, dtmBegin, dtmEnd, out dtDiag, out dtCharge, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetMedOrderCharge.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetMedOrderCharge)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Both tables come back from the one call.
            return returnValue;
        }
        #endregion

        #region 检查病人床号使用情况
        /// <summary>
        /// Asks Inf_clsBIHNoTransation, the only call in this class to that interface, about the
        /// bed use for one registration ID; false comes back both as an answer and after a failure.
        /// </summary>
        public bool m_blnCheckPatientBedStatus(String p_strRegId) 
        {
            // Starts false, so a failure never returns true.
            bool blnRet = false;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation bllFacade = null;

            try
            {
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation>();
                // Only the registration ID is sent, with the principal and the hjalriria ID.
                blnRet = bllFacade.m_blnCheckPatientBedStatus(objPrincipal, p_strRegId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_blnCheckPatientBedStatus.
                objLog.LogError("连接中间件(Inf_clsBIHNoTransation.m_blnCheckPatientBedStatus)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null) 
                {
                    bllFacade = null;
                }
            }
            // The service's bool, or false after an exception.
            return blnRet;
        }
        #endregion
        

        #region 查询床位
        /// <summary>
        /// 取得床位
        /// </summary>
        public long m_lngGetDedNo(string no, ref string p_strBedNo)
        {
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // The bed lookup goes to Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // p_strBedNo is ref, so the service can read the value passed in and write a new
                // one; if the call throws before the service runs, the caller keeps its own value.
                returnValue = bllFacade.m_lngGetDedNo(objPrincipal, no, ref p_strBedNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetDedNo.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetDedNo)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The bed number comes back in p_strBedNo.
            return returnValue;
        }
        #endregion



        /// <summary>
        /// 获取手术票据号
        /// </summary>
        /// <param name="InvoNo"></param>
        public long m_lngGetOperInvoNO(string OperID, int Type, out string InvoNo)
        {
            // Starts null, so after a failure there is no invoice number to use.
            InvoNo = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Reading the surgery invoice number goes to Inf_clsHISZYNoTransation_Svc, while
                // registering one goes to Inf_clsChargeSvc below.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // OperID and Type pick the number; Type is forwarded unchecked.
                returnValue = bllFacade.m_lngGetOperInvoNO(objPrincipal, OperID, Type, out InvoNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetOperInvoNO.
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetOperInvoNO)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The number comes back in InvoNo.
            return returnValue;
        }

        /// <summary>
        /// 登记手术票据号
        /// </summary>
        /// <param name="InvoNo"></param>
        public long m_lngRegOperInvoNO(string OperID, string InvoNo, int Type)
        {
            // 0 is the fallback for this write.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsChargeSvc bllFacade = null;

            try
            {
                // Writes through Inf_clsChargeSvc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsChargeSvc>();
                // Takes OperID, InvoNo, Type in that order, while the read above takes OperID,
                // Type, out InvoNo; the number and the type trade places between the two.
                returnValue = bllFacade.m_lngRegOperInvoNO(objPrincipal, OperID, InvoNo, Type, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // A failed write leaves only this entry; the caller sees 0.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngRegOperInvoNO)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status.
            return returnValue;
        }

        /// <summary>
        /// 取得票据申请信息
        /// </summary>
        /// <param name="p_strStartapply_dat"></param>
        /// <param name="p_strEndapply_dat"></param>
        /// <param name="p_strAppuserid_chr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetApplyInvoice(string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, out DataTable p_dtResult)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null, so a failure gives no table.
            p_dtResult = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsChargeSvc bllFacade = null;
            try
            {
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsChargeSvc>();
                // The dates go through as the strings the caller gives, without parsing. In this
                // service call the hjalriria ID comes before the out table, not last.
                returnValue = bllFacade.m_lngGetApplyInvoice(objPrincipal, p_strStartapply_dat, p_strEndapply_dat, p_strAppuserid_chr, p_intInvType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetApplyInvoice.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetApplyInvoice)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // Rows come back in p_dtResult.
            return returnValue;
        }

        /// <summary>
        /// 取得支付方式信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <returns></returns>
        public long m_lngGetPayTypeInfo(int p_intType, out DataTable dt)
        {
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;
            // Set after the proxy local but before the try, so it is assigned on every path.
            dt = null;
            try
            {
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // p_intType is forwarded unchanged; this call carries the principal and hjalriria
                // ID, unlike m_lngGetPayType further down.
                returnValue = bllFacade.m_lngGetPayTypeInfo(objPrincipal, p_intType, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetPayTypeInfo.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetPayTypeInfo)操作异常，" + ex.ToString());
            }
            finally
            {
                // Assigns null without a test; assigning null to a local does the same whether or
                // not the factory returned a proxy.
                bllFacade = null;
            }

            // Rows come back in dt.
            return returnValue;
        }

        /// <summary>
        /// 取得医保定金可退金额
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strPayTypeId"></param>
        /// <param name="p_decPrepayMoney"></param>
        /// <param name="p_decYbPrepayCanTjMoney"></param>
        /// <returns></returns>
        public long m_lngGetYbPrepayCanTjMoney_Obdatix(string p_strRegisterId, string p_strPayTypeId, decimal p_decPrepayMoney, out decimal p_decYbPrepayCanTjMoney)
        {
            // Set before the version test because an out parameter must also be assigned on the
            // early-return path.
            p_decYbPrepayCanTjMoney = 0m;
            // Only the OBDATIX derived version queries the service. Every other version returns 1
            // at once, with an amount of 0 and no service call.
            if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX)) return 1;

            // -1 is what a caught exception leaves. For example, a non-OBDATIX build gets 1 with
            // no call made, while a OBDATIX build whose call throws gets -1.
            long returnValue = -1;
            // Declared after the version test, so builds that return early never create it.
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Only reached when the OBDATIX version test passes.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The prepayment amount goes through as a decimal; the refundable amount comes
                // back through the out value.
                returnValue = bllFacade.m_lngGetYbPrepayCanTjMoney_Obdatix(objPrincipal, p_strRegisterId, p_strPayTypeId, p_decPrepayMoney, out p_decYbPrepayCanTjMoney, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Only OBDATIX builds can write this tag, since others return before the call.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetYbPrepayCanTjMoney_Obdatix)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's status, or -1 after an exception.
            return returnValue;
        }

        /// <summary>
        /// 取得可以使用的虚拟定金
        /// </summary>
        /// <param name="RegisterId"></param>
        /// <param name="p_dtbVirtualPrepay"></param>
        /// <returns></returns>
        public long m_lngGetCanUseVirtualPrepay(string RegisterId, out DataTable p_dtbVirtualPrepay)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null, so a failure gives no table.
            p_dtbVirtualPrepay = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // This prepayment query goes to Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Only the registration ID is sent besides the context values.
                returnValue = bllFacade.m_lngGetCanUseVirtualPrepay(objPrincipal, RegisterId, out p_dtbVirtualPrepay, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetCanUseVirtualPrepay.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetCanUseVirtualPrepay)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbVirtualPrepay.
            return returnValue;
        }

        /// <summary>
        /// 取得存储重大医保病种类别
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strPayTypeId"></param>
        /// <param name="p_strCblb"></param>
        /// <returns></returns>
        public long m_lngGetCWDYbCblb_Obdatix(string p_strRegisterId, string p_strPayTypeId, out string p_strCblb)
        {
            // Unlike the _Obdatix method above, this one has no derived-version test and calls the
            // service in every build, returning 0 after a failure.
            long returnValue = 0;
            // Starts as an empty string rather than null, so after a failure the caller can use it
            // without a null check.
            p_strCblb = "";
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Uses Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The registration and pay type IDs are sent together; neither is checked here.
                returnValue = bllFacade.m_lngGetCWDYbCblb_Obdatix(objPrincipal, p_strRegisterId, p_strPayTypeId, out p_strCblb, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetCWDYbCblb_Obdatix.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetCWDYbCblb_Obdatix)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The category string comes back in p_strCblb.
            return returnValue;
        }

        #region 取得本地设置值
        /// <summary>
        /// 取得本地设置值
        /// </summary>
        /// <param name="p_strIP"></param>
        /// <param name="p_strKey"></param>
        /// <param name="p_strVal"></param>
        /// <returns></returns>
        public long m_lngDclGetLocalSetting(string p_strIP, string p_strKey, ref string p_strVal)
        {
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc bllFacade = null;

            try
            {
                // Local settings are read through Inf_clsHISZYNoTransation_Svc.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // The wrapper adds Dcl to its name but calls the service's m_lngGetLocalSetting;
                // p_strVal is ref, so a value the caller puts in stays in place if the call throws
                // before the service runs.
                returnValue = bllFacade.m_lngGetLocalSetting(objPrincipal, p_strIP, p_strKey, ref p_strVal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetLocalSetting.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetLocalSetting)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The setting comes back in p_strVal.
            return returnValue;
        }
        #endregion

        #region 取退药申请单(未经部门核实的申请)
        /// <summary>
        /// 取退药申请单
        /// </summary>
        /// <param name="p_strMedDeptId"></param>
        /// <param name="p_strApplyDate"></param>
        /// <param name="p_strInpatientId"></param>
        /// <param name="p_strApplyId"></param>
        public long m_lngDclGetInvoiceReturnApplyMed(string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null, so a failure gives no table.
            p_dtbApply = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // The return-application queries all go to Inf_clsSvc_ItemReturnComfirm_Query.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // Four string filters go in the order drug department, date, inpatient ID,
                // application ID; the date stays a string and is not parsed here.
                returnValue = bllFacade.m_lngGetInvoiceReturnApplyMed(objPrincipal, p_strMedDeptId, p_strApplyDate, p_strInpatientId, p_strApplyId, out p_dtbApply, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetInvoiceReturnApplyMed.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetInvoiceReturnApplyMed)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbApply.
            return returnValue;
        }
        #endregion

        #region 取退药申请单(未经部门核实的申请)
        /// <summary>
        /// 取退药申请单
        /// </summary>
        /// <param name="p_strMedDeptId"></param>
        /// <param name="p_strApplyDate"></param>
        /// <param name="p_strInpatientId"></param>
        /// <param name="p_strApplyId"></param>
        public long m_lngGetDclInvoiceReturnApplyMedHaveComfirm(string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null.
            p_dtbApply = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // Same interface as the method above.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // The same four filters as the method above, sent to the service's HaveComfirm
                // query instead.
                returnValue = bllFacade.m_lngGetInvoiceReturnApplyMedHaveComfirm(objPrincipal, p_strMedDeptId, p_strApplyDate, p_strInpatientId, p_strApplyId, out p_dtbApply, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names the HaveComfirm query, which tells it apart from the method above.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetInvoiceReturnApplyMedHaveComfirm)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }

            // Rows come back in p_dtbApply.
            return returnValue;
        }
        #endregion

        #region 取退药申请单(未经某一级核实的申请,参数为核实级数)
        /// <summary>
        /// 取退药申请单(未经某一级核实的申请,参数为核实级数)
        /// </summary>
        /// <param name="p_intComfirmLevel"></param>
        /// <param name="p_strApplyDate"></param>
        /// <param name="p_strInpatientId"></param>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_dtbApply"></param>
        /// <returns></returns>
        public long m_lngGetDclInvoiceReturnApplyByLevel(int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null.
            p_dtbApply = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // Same return-application interface.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // p_intComfirmLevel takes the place of the department filter used by the two
                // methods above; the level is not checked, so 0 or a negative value reaches the
                // service as given.
                returnValue = bllFacade.m_lngGetInvoiceReturnApplyByLevel(objPrincipal, p_intComfirmLevel, p_strApplyDate, p_strInpatientId, p_strApplyId, out p_dtbApply, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetInvoiceReturnApplyByLevel.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetInvoiceReturnApplyByLevel)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbApply.
            return returnValue;
        }
        #endregion

        #region 取退药申请单(未经某一级核实的申请,参数为核实级数)
        /// <summary>
        /// 取退药申请单(未经某一级核实的申请,参数为核实级数)
        /// </summary>
        /// <param name="p_intComfirmLevel"></param>
        /// <param name="p_strApplyDate"></param>
        /// <param name="p_strInpatientId"></param>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_dtbApply"></param>
        /// <returns></returns>
        public long m_lngGetDclInvoiceReturnApplyHaveComfirmByLevel(int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null.
            p_dtbApply = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // Same return-application interface.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // The same level and filters as the method above, sent to the service's
                // HaveComfirmByLevel query.
                returnValue = bllFacade.m_lngGetInvoiceReturnApplyHaveComfirmByLevel(objPrincipal, p_intComfirmLevel, p_strApplyDate, p_strInpatientId, p_strApplyId, out p_dtbApply, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names the HaveComfirmByLevel query.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetInvoiceReturnApplyHaveComfirmByLevel)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbApply.
            return returnValue;
        }
        #endregion

        #region 根据申请ID，从表中取得对应的核实信息
        /// <summary>
        /// 根据申请ID，从表中取得对应的核实信息
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_dtbComfirm"></param>
        /// <returns></returns>
        public long m_lngGetDclInvoiceReturnComfirmByApplyId(string p_strApplyId, out DataTable p_dtbComfirm)
        {
            // 0 is the fallback.
            long returnValue = 0;
            // Starts null.
            p_dtbComfirm = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // Same return-application interface.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // One application ID in, its confirmation rows out.
                returnValue = bllFacade.m_lngGetInvoiceReturnComfirmByApplyId(objPrincipal, p_strApplyId, out p_dtbComfirm, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetInvoiceReturnComfirmByApplyId.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetInvoiceReturnComfirmByApplyId)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbComfirm.
            return returnValue;
        }

        #endregion

        #region 根据申请ID，取得退药明细
        /// <summary>
        /// Returns the return-detail rows for one application ID through the same query service as
        /// the confirmation lookup above; the table is null after a failure.
        /// </summary>
        public long m_lngGetDclItemReturnDetailByApplyId(string p_strApplyId, out DataTable p_dtbDetail)
        {
            // 0 is the fallback.
            long returnValue = 0;
            p_dtbDetail = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query bllFacade = null;

            try
            {
                // Same return-application interface.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsSvc_ItemReturnComfirm_Query>();
                // The wrapper adds Dcl to its name but calls the service's
                // m_lngGetItemReturnDetailByApplyId.
                returnValue = bllFacade.m_lngGetItemReturnDetailByApplyId(objPrincipal, p_strApplyId, out p_dtbDetail, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngGetItemReturnDetailByApplyId.
                objLog.LogError("连接中间件(Inf_clsChargeSvc.m_lngGetItemReturnDetailByApplyId)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbDetail.
            return returnValue;
        }
        #endregion
        #region 检验检查预约转住院
        /// <summary>
        /// 检验检查预约转住院
        /// 通过入院登记返回的入院登记ID获取相关的检验检查转住院项目
        /// </summary>
        public string m_strGetXHLReply_gy(string strRegisterid)
        {
            // Starts null; the two _gy methods take the same registration ID and differ only in
            // the service method they call.
            string returnValue = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Uses Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // The result is a single string, not a table, so the caller gets whatever form the
                // service builds.
                returnValue = bllFacade.m_strGetXHLReply_gy(objPrincipal, strRegisterid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_strGetXHLReply_gy.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_strGetXHLReply_gy)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's string, or null after a failure.
            return returnValue;
        }

        /// <summary>
        /// 检验检查转住院诊断处理
        /// 通过入院登记返回的入院登记ID获取相关的检验检查转住院项目的诊断情况
        /// </summary>
        public string m_strGetDisease_gy(string strRegisterid)
        {
            // Starts null, as in m_strGetXHLReply_gy.
            string returnValue = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Same interface as m_strGetXHLReply_gy.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Same registration ID argument, sent to the service's m_strGetDisease_gy.
                returnValue = bllFacade.m_strGetDisease_gy(objPrincipal, strRegisterid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_strGetDisease_gy.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_strGetDisease_gy)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's string, or null after a failure.
            return returnValue;
        }
        #endregion

        #region 根据住院登记号读取病人的出院和出院结算标志
        /// <summary>
        /// 根据住院登记号读取病人的出院和出院结算标志
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbData"></param>
        public long m_lngStatusByRegID(string p_strRegID, out DataTable p_dtbData)
        {
            // Starts null, so a failure gives no table.
            p_dtbData = null;
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // The status flags are read through Inf_clsCommonQuery.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Only the registration ID is sent besides the context values.
                returnValue = bllFacade.m_lngStatusByRegID(objPrincipal, p_strRegID, out p_dtbData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The tag names m_lngStatusByRegID.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngStatusByRegID)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in p_dtbData.
            return returnValue;
        }
        #endregion

        /// <summary>
        /// 取得病人状态
        /// </summary>
        /// <param name="p_strRegID"></param>
        /// <returns></returns>
        public int m_lngGetPatientPJ3ByReg(string p_strRegID)
        {
            // Returns int, not long, and starts at 0; the service call below is the two-argument
            // m_lngGetPatientinfoByNO, not the table form used by this class's
            // m_lngGetPatientinfoByNO.
            int returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                // Same interface as the other patient lookups.
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Only the registration ID and the context values are sent, and the service's int
                // is handed back as is.
                returnValue = bllFacade.m_lngGetPatientinfoByNO(objPrincipal, p_strRegID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // This tag matches the one written by m_lngGetPatientinfoByNO, so the log does not
                // show which of the two failed.
                objLog.LogError("连接中间件(Inf_clsCommonQuery.m_lngGetPatientinfoByNO)操作异常，" + ex.ToString());
            }
            finally
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // The service's int, or 0 after a failure.
            return returnValue;
        }

        #region 取支付方式信息
        /// <summary>
        /// 取支付方式信息
        /// </summary>
        /// <param name="p_intPayType"></param>
        /// <returns></returns>
        public long m_lngGetPayType(int p_intPayType, out DataTable dt)
        {
            // Starts null, so a failure gives no table.
            dt = null;
            // 0 is the fallback.
            long returnValue = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery bllFacade = null;

            try
            {
                bllFacade = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // This is the only call in this class that sends neither objPrincipal nor the
                // hjalriria ID.
                returnValue = bllFacade.m_lngGetPayType(p_intPayType, out dt);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Only ex.Message is logged here, so the entry has no stack trace, unlike the
                // other methods that log ex.ToString().
                objLog.LogError("连接中间件iCare.Ipd.Base.Svc.Inf_clsCommonQuery)操作异常，" + ex.Message);
            }

            finally 
            {
                if (bllFacade != null)
                {
                    bllFacade = null;
                }
            }
            // Rows come back in dt.
            return returnValue;
        }
        #endregion
    }

}
