/*
 * Reads, saves, commits and deletes the parts of an inpatient front-page record (main section,
 * content and diagnoses), and also reads and writes district, dictionary, charge and patient data,
 * by handing each request to a remote service proxy keyed by the global hjalriria ID. Many record
 * readers reject a null or empty register ID or open date with -1 before any proxy is made.
 * m_lngGetAllInfo chains the main, content and diagnosis reads into one collection and abandons it
 * at the first result of zero or less. The charge, pay-type and department lookups instead load
 * assemblies from the application folder by reflection and call them through dynamic.
 * m_mthSetPrintInfo copies patient fields into a print object and, when no open date is given,
 * fetches one through m_lngGetOpenDateInfo.
 */
using System;
using System.Reflection;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Data;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using System.Windows.Forms;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// Client wrapper over the front-page services. Each call creates a proxy, passes the global
    /// hjalriria ID and, for most record calls, objPrincipal. Reads go through
    /// Inf_clsInHjalririaMainRecordServ_YX and writes through
    /// Inf_clsInHjalririaMainRecordServ_YXModify. Most methods return the service's result code as
    /// they get it.
    /// </summary>
    public class clsInHjalririaMainRecordDomain_yx : clsDomainController_Base
    {
        /// <summary>
        /// No state is set up here, and each proxy is made inside the method that uses it, so one
        /// instance can serve any sequence of calls without a reset.
        /// </summary>
        public clsInHjalririaMainRecordDomain_yx()
        { }

        /// <summary>
        /// 获取首页打印时间
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strFirstPrintDate"></param>
        /// <returns></returns>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            // There is no catch here, so a failure to create the proxy or a service exception
            // reaches the caller; p_strFirstPrintDate holds whatever value the service writes
            // back.
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            long m_lngRes = 0;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                // Unlike the guarded readers below, this method forwards the register ID without a
                // null or empty check, so the service decides what an empty ID returns.
                m_lngRes = m_objService.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, out p_strFirstPrintDate);
                // Returning from inside try still runs the finally block before control leaves.
                return m_lngRes;
            }
            finally
            {
                // Setting the local to null only drops this method's reference; nothing is closed
                // or disposed here.
                m_objService = null;
            }

        }

        /// <summary>
        /// 更新首页的打印时间
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                // The write goes through the Modify interface with the register ID unchecked, and
                // with no catch any exception goes to the caller.
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();
                m_lngRes = m_objService.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID);
                return m_lngRes;
            }
            finally
            {
                m_objService = null;
            }
        }
        /// <summary>
        /// 保存病历信息
        /// </summary>
        /// <param name="p_objCollection"></param>
        /// <param name="p_blnIsAddNew"></param>
        /// <returns></returns>
        public Int64 m_lngDoSave(clsInHjalririaMainRecord_YXCollection p_objCollection, bool p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();
                // p_blnIsAddNew chooses the service call: true sends the whole collection to
                // m_lngAddNew and false sends it to m_lngModify, with the same arguments for both.
                if (p_blnIsAddNew == true)
                {
                    m_lngRes = m_objService.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
                else
                {
                    m_lngRes = m_objService.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
            }
            catch (Exception ee)
            {
                // An exception from proxy creation or from either save call is shown to the user
                // as its message text and is not rethrown; m_lngRes then keeps 0, so the caller
                // gets 0 rather than -1.
                clsEmrPublicMethod.ShowInformationMessageBox(ee.Message);
            }
            // The return sits outside the try, so the success path and the shown-error path both
            // reach it.
            return m_lngRes;
        }
        /// <summary>
        /// 获取病案首页创建时间
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public Int64 m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // The out value is cleared first so that the early -1 return below leaves it null.
            p_strOpenDate = null;
            // A null or empty register ID stops here with -1, and no remote call is made.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            ref p_strOpenDate);
            }
            finally
            {
                m_objService = null;
            }

            // The service's code is returned unchanged; m_mthSetPrintInfo calls this when no open
            // date is supplied and treats a result below 1 as failure.
            return m_lngRes;
        }

        /// <summary>
        /// 获取封面底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public Int64 m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate,out clsInHjalririaMainRecord_YX p_objMain)
        {
            // Cleared first so that either guard below returns with p_objMain null.
            p_objMain = null;
            // Both the register ID and the open date are required, and if either is missing the
            // method returns -1 before making a proxy. This is how m_lngGetAllInfo stops early on
            // bad keys.
            if (p_strRegisterID == null || p_strRegisterID == "" )
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objMain);
            }
            finally
            {
                m_objService = null;
            }

            // m_lngGetAllInfo treats a result of 0 or less from here as failure and drops the
            // whole collection.
            return m_lngRes;
        }
        /// <summary>
        /// 获取已删除封面底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public Int64 m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YX p_objMain)
        {
            // Same guards and flow as m_lngGetMainInfo, but this method reads through the
            // service's m_lngGetDeletedMainInfo.
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objMain);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 获取内容底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        public Int64 m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YXContent p_objContent)
        {
            // Cleared so that an early -1 leaves the caller's variable null rather than holding an
            // earlier object.
            p_objContent = null;
            // Both keys are checked here as well; in m_lngGetAllInfo this is the second step,
            // reached only after the main read succeeded.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            // The proxy is made only after both guards pass, so rejected input costs no remote
            // call.
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objContent);
            }
            finally
            {
                m_objService = null;
            }

            // Returned as received; in m_lngGetAllInfo a result of 0 or less also discards the
            // main section already fetched.
            return m_lngRes;
        }
        /// <summary>
        /// 获取已删除内容底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        public Int64 m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YXContent p_objContent)
        {
            // Mirrors m_lngGetContentInfo with the same -1 guards, but reads through
            // m_lngGetDeletedContentInfo.
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objContent);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 获取诊断底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public Int64 m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YXDiagnosis[] p_objDataArr)
        {
            // No guards here: null or empty keys go straight to the service, unlike the main and
            // content readers. Inside m_lngGetAllInfo, m_lngGetMainInfo has already checked the
            // keys.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objDataArr);
            }
            catch (Exception ee)
            {
                // The caught exception is neither shown nor rethrown; m_lngRes keeps 0 when the
                // proxy or the call throws, and m_lngGetAllInfo turns that 0 into -1 with a null
                // collection.
                string message = ee.Message;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取已删除诊断底层公共信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public Int64 m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YXDiagnosis[] p_objDataArr)
        {
            // Same flow as m_lngGetDiagnosisArr, with the keys unguarded and an exception leaving
            // 0, but this method reads through m_lngGetDeleteDiagnosisInfo.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            ref p_objDataArr);
            }
            catch (Exception ee)
            {
                string message = ee.Message;
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取麻醉方式底层公共信息
        /// </summary>
        /// <param name="p_objAnaesthesiaModeInOperation"></param>
        /// <returns></returns>
        public Int64 m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            // p_strInput is forwarded as given with no check, and the service's
            // m_lngGetAnaesthesiaModeLikeID decides what matches it.
            p_objAnaesthesiaModeInOperation = null;
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strInput,
                                                            ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 判断是否存在该病案首页
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_intRows"></param>
        /// <returns></returns>
        public Int64 m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            // Defaults to 0, so a rejected register ID reports no rows along with -1.
            p_intRows = 0;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            ref p_intRows);
            }
            finally
            {
                m_objService = null;
            }

            // p_intRows is the count the service writes back; this method does not turn it into a
            // yes or no.
            return m_lngRes;
        }
        /// <summary>
        /// 获取末次修改时间及操作员ID
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strLastModifyDate"></param>
        /// <param name="p_strLastModifyUserID"></param>
        /// <returns></returns>
        public Int64 m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate,
                    out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            // Both outs are cleared so that the early return leaves them null.
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;
            // Only the register ID is checked; p_strOpenDate is passed on even if it is null or
            // empty.
            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            m_strRegisterID,p_strOpenDate,
                                                            ref p_strLastModifyDate,
                                                            ref p_strLastModifyUserID);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 获取删除病历的时间及操作员iD
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strDeactivedDate"></param>
        /// <param name="p_strDeactivedUserID"></param>
        /// <returns></returns>
        public Int64 m_lngGetDeactivedDateAndUser(string m_strRegisterID,
                    out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            // Unlike the other readers of deleted data, this one takes no open date, so only the
            // register ID keys the lookup.
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            m_strRegisterID,
                                                            ref p_strDeactivedDate,
                                                            ref p_strDeactivedUserID);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 删除病历
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strOperatorID"></param>
        /// <returns></returns>
        public Int64 m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            // The register ID and open date are checked, but p_strOperatorID is not, and it is
            // sent alongside objPrincipal.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = null;
            Int64 m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();
                //调用服务
                m_lngRes = m_objService.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                            this.objPrincipal,
                                                            p_strRegisterID,
                                                            p_strOpenDate,
                                                            p_strOperatorID);
            }
            finally
            {
                m_objService = null;
            }

            // The Modify service's code is returned unchanged, and nothing is shown to the user
            // here.
            return m_lngRes;
        }

        /// <summary>
        /// District calls pass only the hjalriria ID, not objPrincipal as the record calls do.
        /// </summary>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            // The three strings go to the Modify interface unchecked.
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = null;
            long m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();

                //调用服务
                m_lngRes = m_objService.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // -31 is the only result this method reports itself, with the
                // place-name-already-exists message; the code is still returned so callers can
                // react to it as well.
                if (m_lngRes == -31)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
                }
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;

        }
        /// <summary>
        /// Sends p_strDistrict and p_strID to the Modify service unchecked and returns its code;
        /// unlike m_lngAddDistrict, it shows no result to the user.
        /// </summary>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = null;
            long m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();
                //调用服务
                m_lngRes = m_objService.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                m_objService = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// dtResult is passed by ref, so the service can fill the caller's table or replace it; the
        /// caller's variable may be null going in.
        /// </summary>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            long m_lngRes = 0;
            try
            {
                //创建服务构造器
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                //调用服务
                m_lngRes = m_objService.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                m_objService = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// Looks up an ID from a name, a type and a parent ID through m_lngGetDisIDByName, passing
        /// no objPrincipal.
        /// </summary>
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // Starts as an empty string rather than null, so if the service leaves it untouched
            // the caller sees empty text, not null.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ_YX m_objService = null;
            long m_lngRes = 0;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();

                m_lngRes = m_objService.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                m_objService = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// 获取所有内容
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objCollection"></param>
        /// <returns></returns>
        public Int64 m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_YXCollection p_objCollection)
        {
            // A fresh collection is created first because its fields are handed to the readers
            // below as out targets, so each reader fills the collection directly.
            p_objCollection = new clsInHjalririaMainRecord_YXCollection();
            Int64 m_lngRes = 0;

            // Step one is the main section, and its guards also check both keys for the later
            // steps. For example, an empty open date gives -1 here, so the collection is discarded
            // and -1 returned before content or diagnoses are read.
            m_lngRes = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            // Any result of 0 or less counts as failure, and the partly filled collection is
            // replaced by null so a caller never receives half a record.
            if (m_lngRes <= 0)
            {
                p_objCollection = null;
                return -1;
            }

            // Step two runs only after the main section has loaded; if it fails, that main section
            // is thrown away too.
            m_lngRes = m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (m_lngRes <= 0)
            {
                p_objCollection = null;
                return -1;
            }

            // Step three. Because m_lngGetDiagnosisArr turns an exception into 0, a failed
            // diagnosis read also yields -1 and null here.
            m_lngRes = m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (m_lngRes <= 0)
            {
                p_objCollection = null;
                return -1;
            }

            // On success the diagnosis reader's result is returned, not a combined value; for
            // example, main 1, content 1 and diagnoses 3 give 3.
            return m_lngRes;
        }

        public Int64 m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            Int64 m_lngRes = 0;
            // No try/finally here: this uses the Inf_clsInHjalririaMainRecordServ interface
            // without objPrincipal, and any exception goes to the caller.
            Inf_clsInHjalririaMainRecordServ m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            m_lngRes = m_objService.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);

            return m_lngRes;
        }


        public Int64 m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            Int64 m_lngRes = 0;
            // If the Bse_Patient update fails its result is returned and Register_Detail is not
            // updated; otherwise the value returned is that of the Register_Detail update.
            Inf_clsInHjalririaMainRecordServ_Modify m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            // 更新至Bse_Patient
            m_lngRes = m_objService.m_lngUpdateToBsePatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            // Less than 1 counts as failure here, so a 0 from the first update also stops before
            // Register_Detail is touched.
            if (m_lngRes < 1)
                return m_lngRes;
            // 更新至Register_Detail
            m_lngRes = m_objService.m_lngUpdateToRegisterDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            return m_lngRes;
        }
        /// <summary>
        /// 获取ICD诊断编码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public Int64 m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            Int64 m_lngRes = 0;
            p_dtbResult = null;
            // The dictionary reads use Inf_clsDictFromBAServ with null as the second argument;
            // p_dtbResult starts null and ends as whatever the service writes back.
            Inf_clsDictFromBAServ m_objService = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            m_lngRes = m_objService.m_lngGetICDDiagnosisCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return m_lngRes;
        }
        /// <summary>
        /// 麻醉方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public Int64 m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            Int64 m_lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ m_objService = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // Same pattern as m_lngGetICDDiagnosisCode, reading through m_lngGetAnaesthesiaMode.
            m_lngRes = m_objService.m_lngGetAnaesthesiaMode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return m_lngRes;
        }
        /// <summary>
        /// 操作编码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public Int64 m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            Int64 m_lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ m_objService = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // Same pattern again, reading through m_lngGetOprationCode.
            m_lngRes = m_objService.m_lngGetOprationCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return m_lngRes;
        }

        /// <summary>
        /// 提交住院病案首页
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public Int64 m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            // The commit takes the open date as a DateTime, while the readers take it as a string,
            // and it sends no objPrincipal.
            Inf_clsInHjalririaMainRecordServ_YXModify m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YXModify>();
            Int64 m_lngRes = m_objService.m_lngCommitRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            m_objService = null;
            return m_lngRes;
        }
        public Int64 m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            Int64 m_lngRes = 0;
            p_objRecordArr = null;
            // The IPD interface assembly is loaded by path from the application's startup folder
            // on every call, and LoadFrom throws if the file is not there.
            Assembly v = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
            // The type is created by name and used through dynamic, so its method names and
            // signatures are checked only at run time; if the type is not found, CreateInstance
            // returns null and the call below throws.
            dynamic objIPDInt = v.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // Charges are synchronized first, and only a result above 0 lets the charge categories
            // be read; otherwise the sync result is returned with p_objRecordArr still null.
            m_lngRes = objIPDInt.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);
            if (m_lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_YX m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                // Null goes in the second position and the register ID keys the read; the patient
                // ID is used only for the sync.
                m_lngRes = m_objService.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }
            // A result of 0 or less may come from the sync step, in which case no read was made.
            return m_lngRes;
        }
        public Int64 m_lngGetCHRCATEfromIn(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            Int64 m_lngRes = 0;
            p_objRecordArr = null;
            Assembly v = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
            dynamic objIPDInt = v.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // Same sync-then-read sequence as m_lngGetCHRCATE; only the read differs, calling
            // m_lngGetCHRCATEfromIn.
            m_lngRes = objIPDInt.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);
            if (m_lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_YX m_objService = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                m_lngRes = m_objService.m_lngGetCHRCATEfromIn(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }
            return m_lngRes;
        }
        /// <summary>
        /// 设置打印數據
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <param name="p_objPrintInfo"></param>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord_yx p_objPrintInfo)
        {
            // 入院号
            p_objPrintInfo.m_strInPatentID = (p_objPatient != null) ? p_objPatient.m_strHISInPatientID : "";
            // 患者名
            p_objPrintInfo.m_strPatientName = (p_objPatient != null) ? p_objPatient.m_strLASTNAME_VCHR : "";
            // 性别
            p_objPrintInfo.m_strSex = (p_objPatient != null) ? p_objPatient.m_strSEX_CHR : "";
            // 年龄
            p_objPrintInfo.m_strAge = (p_objPatient != null) ? p_objPatient.m_strAGELONG_CHR : "";
            // 病床号
            p_objPrintInfo.m_strBedName = (p_objPatient != null) ? p_objPatient.m_strCODE_CHR : "";
            // 科室名
            p_objPrintInfo.m_strDeptName = (p_objPatient != null) ? p_objPatient.m_strDeptName : "";
            // 病区名
            p_objPrintInfo.m_strAreaName = (p_objPatient != null) ? p_objPatient.m_strAreaName : "";
            // 住院日期
            p_objPrintInfo.m_dtmInPatientDate = (p_objPatient != null) ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // 住院号
            p_objPrintInfo.m_strHISInPatientID = (p_objPatient != null) ? p_objPatient.m_strHISInPatientID : "";
            // 住院日期
            p_objPrintInfo.m_dtmHISInPatientDate = (p_objPatient != null) ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;


            // DateTime.MinValue means no open date was given, so one is fetched by the patient's
            // register ID. For example, a null p_objPatient sends a null ID, m_lngGetOpenDateInfo
            // returns -1, and the method returns early.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string m_strOPEN_DATETIME_DAT = null; ;
                Int64 m_lngRes = m_lngGetOpenDateInfo((p_objPatient != null) ? p_objPatient.m_strREGISTERID_CHR : null, out m_strOPEN_DATETIME_DAT);
                // On a result below 1 the method returns at once, so m_dtmOpenDate and m_strTimes
                // keep whatever p_objPrintInfo held before, while the patient fields above are
                // already set.
                if (m_lngRes < 1)
                {
                    return;
                }
                // A null or empty open date from the service maps to DateTime.MinValue and is not
                // parsed.
                if (m_strOPEN_DATETIME_DAT == null || m_strOPEN_DATETIME_DAT == "")
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it can't read; nothing here catches that.
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(m_strOPEN_DATETIME_DAT);
                }
            }
            else
            {
                // A supplied open date is used as it is, and no service call is made.
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;

            }

            // 住院次数
            p_objPrintInfo.m_strTimes = (p_objPatient != null) ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
        }


        /// <summary>
        /// 过敏史
        /// </summary>
        /// <returns></returns>
        public Int64 m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {

            // Forwards to Inf_clsPublicMiddleTier with no check on the register ID and returns the
            // service's code as its own.
            Inf_clsPublicMiddleTier m_objService = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            return m_objService.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
        }

        public Int64 m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            Int64 m_lngRes = 0;
            // Loads Rms.Sync.Gui.dll from the startup folder on every call and creates the
            // pay-type domain by name; the out DataTable is filled through the dynamic call.
            Assembly v = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            dynamic fncSynchronousPayTypeDomain = v.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
            m_lngRes = fncSynchronousPayTypeDomain.m_lngGetRelationPayTypeList(out p_dtbResult);
            return m_lngRes;

        }

        /// <summary>
        /// 获取职业字典
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public Int64 m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            Int64 m_lngRes = 0;
            // Reads the occupation dictionary through the public middle tier; p_dtbValue starts
            // null and is passed by ref for the service to fill.
            Inf_clsPublicMiddleTier m_objService = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            m_lngRes = m_objService.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return m_lngRes;
        }

        public Int64 m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            Int64 m_lngRes = 0;
            Assembly v = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            // Same reflection pattern as m_lngGetRelationPayTypeList, loading the same assembly
            // but creating the department domain.
            dynamic fncSynchronousDeptDomain = v.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
            m_lngRes = fncSynchronousDeptDomain.m_lngDeptRelationDict(out p_dtbDict);
            // The code returned comes from the loaded domain object, not from a service proxy made
            // here.
            return m_lngRes;
        }
    }
}
