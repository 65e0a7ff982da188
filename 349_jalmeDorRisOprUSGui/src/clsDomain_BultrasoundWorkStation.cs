/*
 * Forwards the workstation's patient, template, booking, BI_RADS, report, registration, parameter
 * and crop-area requests to two middleware interfaces: Inf_clsBultrasoundWorkStationQuerySvc for
 * lookups and Inf_clsBultrasoundWorkStationSvc for most changes. Every method asks
 * clsServiceProxyFactory.Create for a proxy on each call, passes its arguments through and returns
 * the service's long result, so the class keeps no state of its own between calls. Most calls add
 * the current hjalriria ID from clsGlobalValueTool.m_OblGlobalHjalriria; a few take the ID from
 * the caller or send none. Methods before the 项目设置 region let exceptions reach the caller. Methods
 * from that region on catch them, log the message through clsLogText and return -1.
 */
using jalmeDor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

using jalmeDor.Pub.FileProcessingLib;



namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 控制器。
    /// </summary>
    public class clsDomain_BultrasoundWorkStation : clsDomainController_Base
    {
        /// <summary>
        /// 通过就诊卡获取病人资料
        /// </summary>
        public long m_lngGetPatientByCardID(string m_str, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, out clsPatientInfo_Value m_objValue)
        {
            // This and the other one-line wrappers above the 项目设置 region have no try/catch. A
            // connection failure reaches the caller as an exception, not as -1. The hjalriria ID
            // always comes from the global hjalriria object, not from the caller.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetPatientByCardID(m_str, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objValue);
        }
        /// <summary>
        /// 通过门诊号或住院号查询病人资料
        /// </summary>
        public long m_lngGetPatientByPatientID(string m_str, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, out clsPatientInfo_Value m_objValue)
        {
            // p_enmHjalriria and the global hjalriria ID string are separate arguments to the
            // service. Passing one does not stand in for the other.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetPatientByPatientId(m_str, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objValue);
        }
        /// <summary>
        /// 通过参数串运行sql语句
        /// </summary>
        public long m_lngGetDataByParmArr(string m_str, ref DataTable m_objTable, object[] m_objArr, bool m_blnSetOtherDSN)
        {
            // m_objTable is passed by ref, so the caller's table goes to the service and may come
            // back as a different instance. m_str carries the statement text and m_objArr its
            // parameter values. No hjalriria ID is added by this call, so any hjalriria scoping must
            // be written into the statement itself.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetDataByParmArr(m_str, ref m_objTable, m_objArr, m_blnSetOtherDSN);
        }

        /// <summary>
        /// 保存病人图像
        /// </summary>
        public long m_lngSaveImage(string m_str, string m_strImageID, byte[] Data, int m_intWidth, int m_intHeight)
        {
            // Data, m_intWidth and m_intHeight go to the write service as given, so any match
            // between the byte count and the stated size is left to the caller and the service.
            // m_str and m_strImageID are the first two arguments, and the current hjalriria ID is
            // added after them. There is no try/catch, so a failed upload reaches the caller as an
            // exception, not as a -1 result.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_lngSaveImage(m_str, m_strImageID, Data, m_intWidth, m_intHeight, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The four strings are forwarded in the order given, and the hjalriria ID is appended last.
        /// Swapping arguments at a call site is not caught here because all four are strings.
        /// </summary>
        public long m_mthUpdateRemark_vchrbyID(string m_str1, string m_str2, string m_str3, string m_str4)
        {
            // This goes to the write interface, not the query interface, yet it has no try/catch
            // like the other early wrappers. A connection failure while updating the remark
            // therefore reaches the caller as an exception.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_mthUpdateRemark_vchrbyID(m_str1, m_str2, m_str3, m_str4, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 获得项目模板库存
        /// </summary>
        public long m_lngGetTemplateArr(string m_strSetID, out clsTemplate[] arrTemplate)
        {
            // The template set is looked up by set ID and the current hjalriria. If the service
            // call throws, the exception propagates and no array is returned.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetTemplateArr(m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate);
        }

        /// <summary>
        /// Both tables come back from one round trip. The hjalriria ID goes after the two out
        /// parameters in this service method, unlike most query calls.
        /// </summary>
        public long m_mthGetCommonTemplateInfo(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA, out DataTable m_objTableB)
        {
            // There is no try/catch here. If the call throws, the caller leaves through its own
            // exception handler and has neither out table to use.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_mthGetCommonTemplateInfo(m_strEmpID, m_strDeptID, out m_objTableA, out m_objTableB, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// This variant returns a single table and takes the same employee and department arguments
        /// as m_mthGetCommonTemplateInfo. The hjalriria ID again goes after the out parameter, and
        /// exceptions are not caught.
        /// </summary>
        public long m_mthGetCommonTemplateInfo_SZ(string m_strEmpID, string m_strDeptID, out DataTable m_objTableA)
        {
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_mthGetCommonTemplateInfo_SZ(m_strEmpID, m_strDeptID, out m_objTableA, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        /// <summary>
        /// m_objList is forwarded as given, so its entries arrive in the order the caller built
        /// them. An empty or null list is sent to the service unchanged. The employee ID and form
        /// name come first and the current hjalriria ID is added last.
        /// </summary>
        public long m_mthUpdateOrderNo(string m_strEmployeeID, string m_strFormName, List<string> m_objList)
        {
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_mthUpdateOrderNo(m_strEmployeeID, m_strFormName, m_objList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Each call makes a fresh round trip to the query service for the current hjalriria.
        /// Nothing is cached here.
        /// </summary>
        public long m_lngGetBultraSoundID(out string m_strBultraSoundID)
        {
            // m_strBultraSoundID is set only by the service. If the call throws, the exception
            // reaches the caller and no ID is produced.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetBultraSoundID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strBultraSoundID);
        }
        /// <summary>
        /// 预约信息
        /// </summary>
        public long m_mthGetBultraSoundApplyList(string m_strTypeID, out string m_strUnPay, out string m_strReturn, string m_strDate, string p_strHjalririaID, out List<clsBultraSoundApplyVO> p_objValues)
        {
            // This uses objPrincipal from the base controller and the caller's p_strHjalririaID,
            // not the global hjalriria ID. A caller can therefore query bookings for a hjalriria
            // other than the current one. m_strUnPay and m_strReturn are filled only by the
            // service.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_mthGetBultraSoundApplyList(objPrincipal, m_strTypeID, out m_strUnPay, out m_strReturn, m_strDate, p_strHjalririaID, out p_objValues);

        }
        /// <summary>
        /// This overload takes a filter string and a begin/end date pair instead of a single date.
        /// It has no m_strUnPay or m_strReturn outputs, so callers that need those values must use
        /// the overload above.
        /// </summary>
        public long m_mthGetBultraSoundApplyList(string m_strTypeID, string m_strFilter, string m_strBeginDate, string m_strEndDate, string p_strHjalririaID, out List<clsBultraSoundApplyVO> p_objValues)
        {
            // This is the date-range overload. It uses the same principal and the same
            // caller-supplied hjalriria ID as the single-date version. The date strings are passed
            // unparsed.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_mthGetBultraSoundApplyList(objPrincipal, m_strTypeID, m_strFilter, m_strBeginDate, m_strEndDate, p_strHjalririaID, out p_objValues);

        }
        /// <summary>
        /// 通过码查部门床位
        /// </summary>
        public long m_lngGetDeptAreaByLike(string m_str, out string[,] m_strArr, string m_strDeptID)
        {
            // The department ID narrows the match, and the current hjalriria ID is added last. The
            // result is a two-dimensional string array whose row and column layout is set by the
            // service, not here.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetDeptAreaByLike(m_str, out m_strArr, m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 通过码查请求医生及当前操作员
        /// </summary>
        public long m_lngGetEmployeeNameByLike(string m_str, out string[,] m_strArr)
        {
            // The hjalriria ID is sent before the out array in this overload.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetEmployeeNameByLike(m_str, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strArr);
        }
        /// <summary>
        /// 通过查码查请求医生
        /// </summary>
        public long m_lngGetEmployeeNameByLike(string m_str, string m_strDeptName, out string[,] m_strArr)
        {
            // This overload sends no hjalriria ID. Matching is by the search text and the
            // department name only.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetEmployeeNameByLike(m_str, m_strDeptName, out m_strArr);
        }

        /// <summary>
        /// 通过住院号获取病人资料
        /// </summary>
        public long m_lngGetPatientByInPatID(string m_str, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, out clsPatientInfo_Value m_objValue)
        {
            // This has the same argument order as m_lngGetPatientByCardID and
            // m_lngGetPatientByPatientID: search text, the enmHjalriria value, the global
            // hjalriria ID, then the out patient. Only the service method called is different.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetPatientByInPatID(m_str, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objValue);
        }
        #region 报告图像处理 ******************************************
        /// <summary>
        /// This card-based lookup takes no enmHjalriria argument. The two-string overload further
        /// down also sends a patient ID and catches exceptions; this one lets them reach the
        /// caller.
        /// </summary>
        public long m_lngGetPatientInfo(string p_strPatientCard, out clsPatientInfo_Value p_objPatient)
        {
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetPatientInfo(p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objPatient);
        }

        /// <summary>
        /// p_strReportDate is passed as a string without parsing or validation here. The patient ID
        /// and date are followed by the current hjalriria ID, and the report ID comes back through
        /// the out parameter.
        /// </summary>
        public long m_lngGetReportID(string p_strPatienID, string p_strReportDate, out string p_strReportID)
        {
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetReportID(p_strPatienID, p_strReportDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strReportID);
        }
        #endregion

        /// <summary>
        /// This deletes the template set named by p_strSetId through the query interface, not the
        /// write interface used by the other deletions in this class. It has no try/catch, so
        /// failures reach the caller as exceptions.
        /// </summary>
        public long m_lngDeleteTempLat(string p_strSetId)
        {
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngDeleteTempLat(p_strSetId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        #region 项目设置

        /// <summary>
        /// 获取项目预约的默认设置信息
        /// </summary>
        /// <returns>查询预约的默认设置结果集</returns>
        public long m_lngGetBultraSoundWorkStationDefaultInfo(string p_strEmpID, out DataTable p_dtbResult)
        {
            // -1 is the result the caller sees when proxy creation or the service call throws; on
            // success it is replaced by the service's own value. For example, if Create throws,
            // the method returns -1 with p_dtbResult null; if the service returns 3, the method
            // returns 3. A -1 returned by the service itself looks the same to the caller as a
            // caught failure.
            long lngRes = -1;
            // C# requires every out parameter to be assigned before a normal return, and the
            // return after the catch block is one. This preset meets that rule, so after a -1 the
            // caller should test the table for null before using it.
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                // The proxy is created inside the try block. A failure to build it is therefore
                // logged and turned into -1, the same as a failed service call.
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // p_strEmpID selects whose default settings are read. In this service signature
                // the hjalriria ID comes after the out table.
                lngRes = objInfo.m_lngGetBultraSoundWorkStationDefaultInfo(p_strEmpID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Only objEx.Message is logged, not the stack trace or inner exception. The
                // exception is not rethrown, so the caller learns of the failure only from the -1
                // result. Every handler from here to the end of the class follows this pattern.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // This clears only the local reference. No Close or Dispose call is made on the
                // proxy here.
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存项目预约的默认设置信息
        /// </summary>
        /// <returns>影响记录数</returns>
        public long m_lngSaveBultraSoundWorkStationDefaultInfo(clsRis_DefaultItemVO p_objDefaultVO)
        {
            // The result stays -1 if the save throws. Otherwise the method returns the service's
            // value, which the summary above describes as the number of records affected.
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The whole default-settings object is sent in one call together with the current
                // hjalriria ID.
                lngRes = objInfo.m_lngSaveBultraSoundWorkStationDefaultInfo(p_objDefaultVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // The log text names Inf_clsBultrasoundWorkStationSvc rather than the query
                // interface, so the log shows whether a failure was on the write side or the query
                // side.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新部位
        /// </summary>
        public long m_lngUpdateBultraSoundWorkStationDefaultPart(string p_strEmpID, string p_strPartID)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // This updates the part setting from an employee ID and a part ID alone.
                // m_lngSaveBultraSoundWorkStationDefaultInfo, by contrast, sends a whole
                // clsRis_DefaultItemVO.
                lngRes = objInfo.m_lngUpdateDefaultPart(p_strEmpID, p_strPartID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新视频输出
        /// </summary>
        public long m_lngUpdateDefaultCaptureType(string p_strEmpID, int p_intVideoTypeIndex, string p_strVideoType)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // Both the index and the name of the video type are sent. Nothing here checks that
                // p_intVideoTypeIndex and p_strVideoType describe the same entry, so the caller
                // has to keep them in step.
                lngRes = objInfo.m_lngUpdateDefaultCaptureType(p_strEmpID, p_intVideoTypeIndex, p_strVideoType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新默认性别
        /// </summary>
        public long m_lngUpdateDefaultSex(string p_strEmpID, int p_intSex)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // p_intSex is forwarded as a plain int with no range check here, so any int value
                // reaches the service together with the employee ID and the current hjalriria ID.
                lngRes = objInfo.m_lngUpdateDefaultSex(p_strEmpID, p_intSex, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        #endregion

        #region 检查部位关联BI_RADS分级 -------------------
        /// <summary>
        /// 更新BI_RADS分级表中指定索引记录的内容
        /// </summary>
        /// <param name="p_intIndex">索引</param>
        /// <param name="p_strLevel">分类水平</param>
        public long m_lngUpdateBI_RADSClassification(int p_intIndex, string p_strLevel)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The record is keyed by p_intIndex alone, together with the current hjalriria.
                lngRes = objInfo.m_lngUpdateBI_RADSClassification(p_intIndex, p_strLevel, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 添加一条BI_RADS分级记录
        /// </summary>
        /// <param name="p_intIndex">记录索引</param>
        /// <param name="p_strLevel">分类水平</param>
        public long m_lngAddBI_RADSClassification(int p_intIndex, string p_strLevel)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The caller chooses the index for the new record; it is not generated here.
                // m_lngGetNewBI_RADSIndex is the call in this class that returns an int index from
                // the query service.
                lngRes = objInfo.m_lngAddBI_RADSClassification(p_intIndex, p_strLevel, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除LBI_RADS分级表中指定索引的记录
        /// </summary>
        /// <param name="p_intIndex">索引</param>
        public long m_lngDeleteBI_RADSClassification(int p_intIndex)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The record is deleted by index within the current hjalriria. Nothing here checks
                // whether report gradings still refer to it.
                lngRes = objInfo.m_lngDeleteBI_RADSClassification(p_intIndex, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngGetNewBI_RADSIndex(out int p_intIndex)
        {
            long lngRes = -1;
            // p_intIndex stays -99 when proxy creation throws, because the service is then never
            // called. On that path the method also returns -1, so check the return value before
            // trusting the index.
            p_intIndex = -99;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // Here the out index comes before the hjalriria ID, the reverse of the order
                // m_lngGetBSTypeID uses.
                lngRes = objInfo.m_lngGetNewBI_RADSIndex(out p_intIndex, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// The grade list is scoped to the current hjalriria only. No filter is applied in this
        /// method.
        /// </summary>
        public long m_lngGetBI_RADSLevel(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                lngRes = objInfo.m_lngGetBI_RADSLevel(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        public long m_lngGetCheckPartBI_RADS(string p_strType, int p_intStatus, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // p_strType and p_intStatus go to the service unchanged as the filter pair. The
                // table is null only when the exception path is taken before the service assigns
                // it.
                lngRes = objInfo.m_lngGetCheckPartBI_RADS(p_strType, p_intStatus, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngEditPartWithBI_RADS(int p_intStatus, string p_strPartID)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The arguments are the status first and the part ID second. Because one is an int
                // and the other a string, a swap at a call site does not compile.
                lngRes = objInfo.m_lngEditPartWithBI_RADS(p_intStatus, p_strPartID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngGetBSTypeID(string p_strType, out string p_strTypeID)
        {
            long lngRes = -1;
            // The type ID is preset before the call. After a -1 result it was not looked up and
            // should not be used.
            p_strTypeID = "";
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // Here the hjalriria ID comes before the out type ID, unlike most query calls in
                // this region, which put it last.
                lngRes = objInfo.m_lngGetBSTypeID(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strTypeID);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngGetCheckPartListByLike(string p_strLike, string p_strType, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // p_strLike is the search text and p_strType narrows it. Both strings reach the
                // service unchanged, and any wildcard handling is left to the service.
                lngRes = objInfo.m_lngGetCheckPartListByLike(p_strLike, p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngAddReportBI_RADS(string p_strReportID, string p_strPatientID, string p_strLeftBI_RADS, string p_strRightBI_RADS)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The left and right BI_RADS values for one report and patient are stored in a
                // single call, sent as separate arguments in left-then-right order. Both are
                // strings, so swapping them at a call site would not be caught here and would
                // store each value on the wrong side.
                lngRes = objInfo.m_lngAddReportBI_RADS(p_strReportID, p_strPatientID, p_strLeftBI_RADS, p_strRightBI_RADS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;

        }

        public long m_lngEditReportBI_RADS(string p_strReportID, string p_strLeftBI_RADS, string p_strRightBI_RADS)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The edit is keyed by report ID alone, without the patient ID that
                // m_lngAddReportBI_RADS takes. Left and right keep the same order as in the add
                // call.
                lngRes = objInfo.m_lngEditReportBI_RADS(p_strReportID, p_strLeftBI_RADS, p_strRightBI_RADS, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// The report's grading is removed by report ID alone, within the current hjalriria.
        /// </summary>
        public long m_lngDeleteReportBI_RADS(string p_strReportID)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                lngRes = objInfo.m_lngDeleteReportBI_RADS(p_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        public long m_lngGetReportBI_RADS(string p_strReportID, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The hjalriria ID follows the out table in this service call. This differs from
                // the ID-before-out order used by m_lngGetBSTypeID.
                lngRes = objInfo.m_lngGetReportBI_RADS(p_strReportID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// This overload of m_lngGetPatientInfo sends both a patient ID and a card ID. Unlike the
        /// one-string version near the top of the class, it catches exceptions and then returns -1
        /// with p_objPatient at its null preset.
        /// </summary>
        public long m_lngGetPatientInfo(string p_strPatientID, string p_strPatientCardID, out clsPatientInfo_Value p_objPatient)
        {
            long lngRes = -1;
            p_objPatient = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                lngRes = objInfo.m_lngGetPatientInfo(p_strPatientID, p_strPatientCardID, out p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        #endregion

        #region Bultrasound报告管理

        /// <summary>
        /// p_intDays is sent as an int with no check here, so zero or negative values reach the
        /// service as given. p_intStatus selects the report status, and the list is null on the
        /// exception path.
        /// </summary>
        public long m_lngGetReportList(int p_intStatus, int p_intDays, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = -1;
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                lngRes = objInfo.m_lngGetReportList(p_intStatus, p_intDays, out p_lstReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取符合查询条件的报告
        /// </summary>
        /// <param name="p_intStatus">报告状态</param>
        /// <param name="p_strPatientCard">门诊号</param>
        /// <param name="p_strPatientName">姓名</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_datBegin">起始检查日期</param>
        /// <param name="p_datEnd">检查结束日期</param>
        /// <param name="p_lstReport">查询返回的报告集合</param>
        public long m_lngGetReportList(int p_intStatus, string p_strPatientCard, string p_strPatientName, string p_strInPatientID, DateTime p_datBegin, DateTime p_datEnd, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = -1;
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The begin and end DateTime values are passed as they are, with no check that
                // p_datBegin is not after p_datEnd. The card, name and inpatient strings are also
                // forwarded unchanged, whether filled or empty.
                lngRes = objInfo.m_lngGetReportList(p_intStatus, p_strPatientCard, p_strPatientName, p_strInPatientID, p_datBegin, p_datEnd, out p_lstReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有门诊科室信息
        /// </summary>
        /// <param name="p_dtbResult">查询返回的部门表</param>
        /// <returns>影响记录数</returns>
        public long m_lngGetDeptData(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This returns the department table for the current hjalriria only.
                lngRes = objInfo.m_lngGetDeptData(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 获取所有机器信息
        /// </summary>
        /// <param name="p_dtbResult">查询返回的机器表</param>
        /// <returns>影响记录数</returns>
        public long m_lngGetMechineData(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This returns the machine table for the current hjalriria only.
                lngRes = objInfo.m_lngGetMechineData(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有检查室信息
        /// </summary>
        /// <param name="p_dtbResult">查询返回的检查室表</param>
        /// <returns>影响记录数</returns>
        public long m_lngGetCheckRoomData(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This returns the examination-room table for the current hjalriria only.
                lngRes = objInfo.m_lngGetCheckRoomData(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据科室，获取该科室下所有有权限开检查申请的医生信息
        /// </summary>
        /// <param name="p_strDeptID">科室号</param>
        /// <param name="p_blnHasPrescriptionRight">是否有处方权</param>
        /// <param name="p_dtbResult">医生信息表</param>
        /// <returns>记录数</returns>
        public long m_lngGetDoctorDataByDeptID(string p_strDeptID, bool p_blnHasPrescriptionRight, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The department ID and the p_blnHasPrescriptionRight flag together select the
                // doctors returned. Both are forwarded without checks.
                lngRes = objInfo.m_lngGetDoctorDataByDeptID(p_strDeptID, p_blnHasPrescriptionRight, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有具有执行医嘱、登记、收费、发药任意一种权限的员工信息
        /// </summary>
        /// <param name="p_strCriteria">过滤条件</param>
        /// <param name="p_dtbResult">员工信息表</param>
        /// <returns>记录数</returns>
        public long m_lngGetDefaultEmpData(string p_strCriteria, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // p_strCriteria is a free-form filter string forwarded without checks; how it is
                // matched is decided by the service. The overload below sends no criteria.
                lngRes = objInfo.m_lngGetDefaultEmpData(p_strCriteria, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有具有执行医嘱、登记、收费、发药任意一种权限的员工信息
        /// </summary>
        /// <param name="p_dtbResult">员工信息表</param>
        /// <returns>记录数</returns>
        public long m_lngGetDefaultEmpData(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This is the unfiltered variant of the call above, still scoped to the current
                // hjalriria.
                lngRes = objInfo.m_lngGetDefaultEmpData(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 添加中心默认配置信息
        /// </summary>
        public long m_lngAddRisDefaultConfig(clsRis_DefaultItemVO p_objData)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // This adds a default-configuration record from the value object.
                // m_lngEditRisDefaultConfig below sends the same clsRis_DefaultItemVO type to
                // update one. This class does not check which of the two applies, so the caller
                // has to choose.
                lngRes = objInfo.m_lngAddRisDefaultConfig(p_objData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新报告默认状态
        /// </summary>
        public long m_lngEditRisDefaultConfig(clsRis_DefaultItemVO p_objData)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // This is the update counterpart of m_lngAddRisDefaultConfig. It sends the whole
                // value object and the current hjalriria ID, and returns -1 on a caught exception.
                lngRes = objInfo.m_lngEditRisDefaultConfig(p_objData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取视频卡信息
        /// </summary>
        public long m_lngGetVideoCardData(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // No hjalriria ID is sent, so the video-card list is not scoped to the current
                // hjalriria.
                lngRes = objInfo.m_lngGetVideoCardData(out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 审核报告
        /// </summary>
        /// <param name="p_strReportID">报告号</param>
        /// <returns> 影响记录数</returns>
        public long m_lngAuditBSReport(string p_strReportID)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // Only the report ID and the current hjalriria ID are sent. No employee or
                // principal argument is passed here, unlike the booking list calls that send
                // objPrincipal.
                lngRes = objInfo.m_lngAuditBSReport(p_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngReBindingPic(string p_strReportID, List<clsRISImageInfo> p_lstImages)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The report's whole image list is sent in one call, and an empty list is
                // forwarded as is. What happens to images that are not in the list is decided by
                // the service, not here.
                lngRes = objInfo.m_lngReBindingPic(p_strReportID, p_lstImages, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        public long m_lngGetRetrialReasonByReportID(string p_strReportID, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This fetches the retrial reasons for one report within the current hjalriria.
                lngRes = objInfo.m_lngGetRetrialReasonByReportID(p_strReportID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据预约类别与注册号获得未被使用过的预约信息
        /// </summary>
        /// <param name="p_strTypeID">预约类别，Null或""表示获取全部预约信息</param>
        /// <param name="p_strRegNO">注册号</param>
        /// <returns>返回预约信息</returns>
        public long m_lngGetApplyDataByRegNO(string p_strTypeID, string p_strRegNO, out List<clsBultraSoundApplyVO> p_objResult)
        {
            long lngRes = -1;
            p_objResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // p_strTypeID and p_strRegNO go to the service unchanged. From here on, the log
                // messages name the service method as well as the interface, which ties each log
                // line to its call.
                lngRes = objInfo.m_lngGetApplyDataByRegNO(p_strTypeID, p_strRegNO, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetApplyDataByRegNO)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据查询条件，获取报告信息
        /// </summary>
        /// <param name="p_intStatus">查询报告的报告状态</param>
        /// <param name="p_strRegNO">查询报告的预约号</param>
        /// <param name="p_lstReport">报告的集合</param>
        /// <returns>受查询影响的行数</returns>
        public long m_lngGetReportInfoByRegNO(int p_intStatus, string p_strRegNO, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = -1;
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The status and the registration number together select the reports. The list is
                // null on the exception path and is otherwise whatever the service returns.
                lngRes = objInfo.m_lngGetReportInfoByRegNO(p_intStatus, p_strRegNO, out p_lstReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetReportInfoByRegNO)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据预约类别与申请单ID获得未被使用过相似的预约信息
        /// </summary>
        /// <param name="p_strTypeID">预约类别，Null或""表示获取全部预约信息</param>
        /// <param name="p_strApplyID">申请单ID</param>
        /// <returns>1，成功；-1失败</returns>
        public long m_lngGetSimilarApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<clsBultraSoundApplyVO> p_objResult)
        {
            long lngRes = -1;
            p_objResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This takes the same arguments as m_lngGetApplyDataByApplyID further down; only
                // the service method called differs. Pass the same kind of type ID and apply ID to
                // both.
                lngRes = objInfo.m_lngGetSimilarApplyDataByApplyID(p_strTypeID, p_strApplyID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetSimilarApplyDataByApplyID)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary> 
        /// 根据查询条件，获取相近报告信息
        /// </summary>
        /// <param name="p_intStatus">查询报告的报告状态</param>
        /// <param name="p_strReportID">查询的报告的报告ID</param>
        /// <param name="p_lstReport">报告的集合</param>
        /// <returns>受查询影响的行数</returns>
        public long m_lngGetSimilarReportInfoByRptID(int p_intStatus, string p_strReportID, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = -1;
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This takes the same arguments as m_lngGetReportInfoByRegNO but is keyed by a
                // report ID instead of a registration number. The list is null after a caught
                // failure.
                lngRes = objInfo.m_lngGetSimilarReportInfoByRptID(p_intStatus, p_strReportID, out p_lstReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetSimilarReportInfoByRptID)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }



        /// <summary>
        /// 根据预约类别与申请单ID获得未被使用过的预约信息
        /// </summary>
        /// <param name="p_strTypeID">预约类别，Null或""表示获取全部预约信息</param>
        /// <param name="p_strApplyID">申请单ID</param>
        /// <returns>1，成功；-1失败</returns>
        public long m_lngGetApplyDataByApplyID(string p_strTypeID, string p_strApplyID, out List<clsBultraSoundApplyVO> p_objResult)
        {
            long lngRes = -1;
            p_objResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The type ID and apply ID are forwarded unchanged, with the current hjalriria ID
                // last. On a caught failure the result list stays null and -1 is returned.
                lngRes = objInfo.m_lngGetApplyDataByApplyID(p_strTypeID, p_strApplyID, out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetApplyDataByApplyID)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据报告ID，获取该报告信息
        /// </summary>
        /// <param name="p_strReportID">查询报告的报告ID</param>
        /// <param name="p_lstReport">报告的集合</param>
        /// <returns>受查询影响的行数</returns>
        public long m_lngGetReportInfoByRptID(string p_strReportID, out List<clsUltraSoundReport> p_lstReport)
        {
            long lngRes = -1;
            p_lstReport = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // This is a lookup by report ID only, with no status filter, unlike
                // m_lngGetSimilarReportInfoByRptID above.
                lngRes = objInfo.m_lngGetReportInfoByRptID(p_strReportID, out p_lstReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetReportInfoByRptID)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据申请单ID，创建一个新的请求报告，并关联到指定的预约单
        /// </summary>
        /// <param name="p_lstApplyID">申请单ID列表</param>
        /// <param name="p_strReportID">创建的新的报告的报告号，若创建报告失败，则返回空字符串</param>
        public long m_lngCreateNewReport(List<string> p_lstApplyID, clsUltraSoundReport p_objReport, out string p_strReportID)
        {
            long lngRes = -1;
            p_strReportID = "";
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // One report is created from p_objReport and linked to every apply ID in
                // p_lstApplyID in a single service call. The new ID comes back through
                // p_strReportID, which keeps its preset if the proxy cannot be created.
                lngRes = objInfo.m_lngCreateNewReport(p_lstApplyID, p_objReport, out p_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngCreateNewReport)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 创建一个新的请求报告
        /// </summary>
        /// <param name="p_objReport">报告对象</param>
        /// <param name="p_strReportID">创建的新的报告的报告号，若创建报告失败，则返回空字符串</param>
        public long m_lngCreateNewReport(clsUltraSoundReport p_objReport, out string p_strReportID)
        {
            long lngRes = -1;
            p_strReportID = "";
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // This overload sends no apply ID list. Otherwise it follows the same steps as the
                // overload above, including the preset report ID and the -1 result on a caught
                // failure.
                lngRes = objInfo.m_lngCreateNewReport(p_objReport, out p_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngCreateNewReport)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改报告信息
        /// </summary>
        /// <param name="p_objReport">报告信息</param>
        /// <returns>影响记录数</returns>
        public long m_lngModify(clsUltraSoundReport p_objReport)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The whole report object is sent. Which of its fields the service writes is not
                // decided here.
                lngRes = objInfo.m_lngModify(p_objReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngModify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        #endregion

        #region 挂号

        /// <summary>
        /// 取消挂号
        /// </summary>
        public long m_lngCancelRegister(string p_strOtherID, bool p_blnAllCancel, out string p_strMsg, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_strMsg = "";
            p_dtbResult = null;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // p_blnAllCancel is forwarded as given, and the service fills both p_strMsg and
                // p_dtbResult. On the exception path the message keeps its preset and the table
                // stays null, so check the return value before relying on either.
                lngRes = objInfo.m_lngCancelRegister(p_strOtherID, p_blnAllCancel, out p_strMsg, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngCancelRegister)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        #endregion

        #region 公共函数
        /// <summary>
        /// 获取公共资料的参数值
        /// </summary>
        /// <param name="p_strParmCode">参数代码</param>
        /// <param name="p_strHjalririaId">医院Id</param>
        /// <param name="p_strParmValue">参数值</param>
        public long m_lngGetSysPublicParaValue(string p_strParmCode, string p_strHjalririaId, out string p_strParmValue)
        {
            // This is named l_lngRes here, but it follows the same rule as lngRes elsewhere: it
            // stays -1 unless the service call completes.
            long l_lngRes = -1;
            p_strParmValue = "";
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // Here the hjalriria ID comes from the caller, not from the global hjalriria object.
                l_lngRes = objInfo.m_lngGetSysPublicParaValue(p_strParmCode, p_strHjalririaId, out p_strParmValue);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件 Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetSysPublicParaValue 操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return l_lngRes;
        }
        #endregion

        #region 获取保存剪切区域参数
        /// <summary>
        /// 获取剪切参数
        /// </summary>
        public long m_lngGetRectCropArea(string strMacAddress,out DataTable p_objResult)
        {
            long lngRes = -1;
            p_objResult = null;
            Inf_clsBultrasoundWorkStationQuerySvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                // The crop area is read per machine address and the current hjalriria. The result
                // table comes back after the hjalriria ID.
                lngRes = objInfo.m_lngGetRectCropArea(strMacAddress, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationQuerySvc.m_lngGetRectCropArea)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存剪切图像参数
        /// </summary>
        public long m_lngSaveCropArea(string strMacAddress, string strRectCropArea, string strModifyUserID, string strModifyUserName,string p_strHjalririaID)
        {
            long lngRes = -1;
            Inf_clsBultrasoundWorkStationSvc objInfo = null;
            try
            {
                objInfo = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>();
                // The crop rectangle is stored as a single string for one machine address,
                // together with the modifying user's ID and name. Any parsing of strRectCropArea
                // is left to the service and to the code that reads it back through
                // m_lngGetRectCropArea.
                lngRes = objInfo.m_lngSaveCropArea(strMacAddress, strRectCropArea, strModifyUserID, strModifyUserName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBultrasoundWorkStationSvc.m_lngSaveCropArea)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInfo != null)
                    objInfo = null;
            }
            return lngRes;
        }
        #endregion
    }
}
