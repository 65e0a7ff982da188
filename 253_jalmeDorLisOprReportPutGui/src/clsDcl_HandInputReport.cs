/*
 * Forwards every request from the department report-entry screen to remote services, so none of
 * the query or save logic runs here. Each method makes one proxy from clsServiceProxyFactory and
 * calls one method on it. Reads go mainly to Inf_clsHandInputReportQuery_Serv, with dictionaries
 * from Inf_clsQueryLisDictServ and Inf_clsLisQuerySvc. Report saves, undo and unit deletion go to
 * Inf_clsHandInputReport_Serv, and device-relation changes go to Inf_clsLIS_Svc. The class
 * declares no fields. The only shared inputs are the global hjalriria object and, in some calls,
 * the inherited objPrincipal. No method depends on another having run first; results come back
 * only through the Int64 return and the out values.
 */
using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor;
using Lis.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// Description: B04 科室录入
    /// Action     : m_lngGetCheckResultTable 获取检验申请
    /// </summary>
    internal class clsDcl_HandInputReport : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// Every method in this class creates a fresh service proxy for a single call and keeps no
        /// reference to it. None of them catches exceptions, so a failed proxy creation or service
        /// call reaches the caller. The Int64 result is whatever the service returns. Most methods
        /// add the hjalriria ID from the global hjalriria object themselves.
        /// </summary>
        internal Int64 m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, out DataTable p_dtbResultList)
        {
            // Sends one application ID, its origin date and the real-result flag. The table filled
            // by the service is handed straight back through p_dtbResultList, with no filtering or
            // copying here.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // In this overload the hjalriria ID comes after the real-result flag. The overload
            // below takes several application IDs and a confirm date instead.
            return p_objWCFClient.m_lngGetCheckResultTable(p_strAppID, p_strOringinDate, p_blnRealResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultList);
        }

       /// <summary>
       /// 根据申请单号和日期查询检验结果(多条申请单号)
       /// </summary>
        public Int64 m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, out DataTable p_dtResult)
        {
            // Sends the whole ID array and the single confirm date in one call. How an empty or
            // null array is treated is left to the service, because nothing here checks it.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngGetCheckResultTable(p_strAppIDArr, p_strConfirmDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Looks up the application units linked to one patient ID. The ID is passed on exactly as
        /// given and the service's table is returned unchanged.
        /// </summary>
        internal Int64 m_lngGetPatientAppUnitInfo(string p_strPatientID, out DataTable p_dtResult)
        {
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngGetPatientAppUnitInfo(p_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Reads the sample-type dictionary. The service method is named
        /// m_lngGetAllEnableSampleType rather than matching this method's name, so search by that
        /// name when tracing the server side. objPrincipal here is the inherited member.
        /// </summary>
        internal Int64 m_lngQryAllSampleType(out DataTable p_dtbAllSampleType)
        {
            Inf_clsQueryLisDictServ p_objWCFCLient;
            p_objWCFCLient = clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();

            return p_objWCFCLient.m_lngGetAllEnableSampleType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbAllSampleType);
        }

        /// <summary>
        /// Reads the check-category dictionary through m_lngGetAllEnableCheckCategory on the
        /// dictionary service. It passes the inherited objPrincipal before the hjalriria ID, the
        /// same argument order as the sample-type lookup above.
        /// </summary>
        internal Int64 m_lngGetAllCheckCategory(out DataTable dtbCheckCategory)
        {
            Inf_clsQueryLisDictServ p_objWCFCLient;
            p_objWCFCLient = clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();

            return p_objWCFCLient.m_lngGetAllEnableCheckCategory(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbCheckCategory);
        }

        /// <summary>
        /// Loads item reference values from Inf_clsLisQuerySvc in one table. No item filter is
        /// sent, so the request covers whatever the service returns for the current hjalriria ID.
        /// </summary>
        internal Int64 m_lngQueryLisItemRefValue(out DataTable p_dtItemRefValue)
        {
            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            return p_objWCFClient.m_lngQueryLisItemRefValue(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtItemRefValue);
        }

        /// <summary>
        /// p_dtDefaultValueTemplate DataTable 默认筛选值
        /// </summary>
        public Int64 m_lngQueryDefaultValueTemplate(out DataTable p_dtDefaultValueTemplate)
        {
            // The null initializer is replaced on the next line before the proxy is used, so it
            // has no effect on the call.
            Inf_clsLisQuerySvc p_objWCFClient = null;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            return p_objWCFClient.m_lngQueryDefaultValueTemplate(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDefaultValueTemplate);
        }


        /// <summary>
        /// Maps one application number to application unit IDs. They come back as a string array
        /// through p_strAppId rather than as a DataTable.
        /// </summary>
        public Int64 m_lngQueryApplyUnitId(string p_strAppNum, out string[] p_strAppId)
        {
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngQueryApplyUnitId(p_strAppNum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strAppId);
        }

        /// <summary>
        /// Loads application units from the dictionary service through m_lngGetAllEnableLisApp. The
        /// name differs from this method's name, which matters when following the call to the
        /// server.
        /// </summary>
        internal Int64 m_lngGetAllAppUnit(out DataTable p_dtAppUnit)
        {
            Inf_clsQueryLisDictServ p_objWCFCLient;
            p_objWCFCLient = clsServiceProxyFactory.Create<Inf_clsQueryLisDictServ>();

            return p_objWCFCLient.m_lngGetAllEnableLisApp(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtAppUnit);
        }



        //查询科室报告时，初始化信息（状态、检验类别和标本类别）
        public Int64 m_lngGetInputReportInitInfo(out DataTable p_dtAllSampleStatus, out DataTable p_dtAllCheckCategory, out DataTable p_dtAllAppUnit)
        {
            // One round trip fills three tables: sample statuses, check categories and application
            // units, in that order of out values. A caller that needs only one of them still
            // receives all three.
            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            return p_objWCFClient.m_lngGetInputReportInitInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtAllSampleStatus, out p_dtAllCheckCategory, out p_dtAllAppUnit);
        }

        /// <summary>
        /// 获取申请科室对应的检验专业组
        /// </summary>
        public Int64 m_lngQueryAppEmpDeptMap(out DataTable p_dtResult)
        {
            // Reads the map from applying department to check group as one table. It passes
            // objPrincipal and the hjalriria ID and nothing else, so no department filter is
            // applied here.
            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            return p_objWCFClient.m_lngQueryAppEmpDeptMap(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }



        //查询满足条件的申请单
        internal Int64 m_lngGetAppInfoByCondition(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, out clsLisApplLight_VO[] p_objAppVOArr)
        {
            // Unlike most methods here, the hjalriria ID comes from p_strHjalririaID, so a caller
            // can search under an ID other than the global one. The search VO and p_blnAssociated
            // are forwarded untouched, and matches come back as light VOs.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngGetAppInfoByCondition(p_strHjalririaID, p_strCustomGroupID, p_objSchVO, p_blnAssociated, out p_objAppVOArr);
        }

        /// <summary>
        /// Same search as m_lngGetAppInfoByCondition, with a device ID and a bar code added to the
        /// service call ahead of the out array.
        /// </summary>
        internal Int64 m_lngGetAppInfoByCondition_Ext(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, string p_strDeviceid, string p_strBarCode, out clsLisApplLight_VO[] p_objAppVOArr)
        {
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            // As in the method above, the hjalriria ID comes from the caller. The device ID and bar
            // code are passed on as given.
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngGetAppInfoByCondition_Ext(p_strHjalririaID, p_strCustomGroupID, p_objSchVO, p_blnAssociated, p_strDeviceid, p_strBarCode, out p_objAppVOArr);
        }
        //为没有条码项目获取条码号
        internal Int64 m_lngLISSample(string p_strDeviceID, DateTime dtCheckDate, out string LISSampleNo)
        {
            // Asks the query service for a LIS sample number for one device and check date,
            // returned as a string in LISSampleNo. The date goes to the service as a DateTime
            // value and is not formatted to text here.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngLISSample(p_strDeviceID, dtCheckDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out LISSampleNo);
        }
        /// <summary>
        /// The charge amount comes back as a string even though the parameter name has an int
        /// prefix, so any numeric use needs a conversion by the caller.
        /// </summary>
        internal Int64 m_lngAppChargeeMoney(string p_strApplicationID, out string p_intChargeMoney)
        {
           Inf_clsHandInputReportQuery_Serv p_objWCFClient;
           p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

           return p_objWCFClient.m_lngAppChargeeMoney(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intChargeMoney);
        }
        /// <summary>
        /// Declared as long, which is the same type as Int64 in C#. The item IDs are sent as a
        /// List&lt;String&gt;, and the service answers with a table plus regNo.
        /// </summary>
        internal long m_lngGetPeInfo(String application_id, List<String> listItemId, out DataTable dtResult, out String regNo)
        {
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // The hjalriria ID is the first argument of this service call and the application ID
            // the second, unlike most calls in this class.
            return p_objWCFClient.m_lngGetPeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,application_id, listItemId,out dtResult, out regNo);
        }


        //通过条码号，查询申请单(目前有两种通信情况：条码仪和LIS之间；科室录入与LIS之间)
        internal Int64 m_lngGetAppInfoByBarCode(string p_strCustomGroupID, string p_strBarCode, string p_strHjalririaID, out clsLisApplLight_VO[] p_objAppVOArr, out string p_strOtherCheckContent)
        {
            // The hjalriria ID here is the caller's argument, not the global value.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            // The custom group ID and bar code are sent first. Besides the application array, the
            // service returns p_strOtherCheckContent as a separate string.
            return p_objWCFClient.m_lngGetAppInfoByBarCode(p_strCustomGroupID, p_strBarCode, p_strHjalririaID, out p_objAppVOArr, out p_strOtherCheckContent);
        }

        //根据申请单号获取LIS操作人信息和申请时间
        internal Int64 m_lngGetLISInfoByApplicationID(string p_strApplicationID, string p_strOringinDate, out clsLISOprInof_VO p_objLISOprInfoVO)
        {
            // Fetches the operator details for one application, keyed by its ID and origin date,
            // and returns them in a single clsLISOprInof_VO.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngGetLISInfoByApplicationID(p_strApplicationID, p_strOringinDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objLISOprInfoVO);
        }

        internal Int64 m_lngQueryLisReportStatus(string p_strApplicationID, out LisReportStatus p_enuReportStatus)
        {
            // Reads the report status of one application. It comes back as a LisReportStatus enum
            // value, not as a code or a table row.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngQueryLisReportStatus(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_enuReportStatus);
        }

        //查询申请项目和仪器项目对应关系
        internal Int64 m_lngQueryDevRelationAndDevResult(string p_strApplicationID, bool p_blnGetDeviceData, Dictionary<string, int> m_dictCheckItemID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr, out DataTable p_dtDevResult)
        {
            // The p_blnGetDeviceData flag and the check item dictionary are both forwarded. The
            // relations come back as an array and the device results as a table in the same call,
            // so one round trip covers both.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngQueryDevRelationAndDevResult(p_strApplicationID, p_blnGetDeviceData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_dictCheckItemID, out p_objDevRelationArr, out p_dtDevResult);
        }

        internal Int64 m_lngQueryDeviceApplyUnitInfo(out DataSet p_dsDeviceUnitInfo)
        {
            // Returns a DataSet rather than a DataTable, so the device and apply unit information
            // can arrive as several tables in one reply.
            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            return p_objWCFClient.m_lngQueryDeviceApplyUnitInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dsDeviceUnitInfo);
        }

        //查询申请项目与对应的仪器结果
        internal Int64 m_lngQueryMatchApplyResult(string p_strApplicationID, string[] p_strApplyUnitIDArr, out DataTable p_dtCheckResult)
        {
            // Matches one application against a set of apply unit IDs. The ID array is sent whole,
            // with the hjalriria ID after it.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngQueryMatchApplyResult(p_strApplicationID, p_strApplyUnitIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtCheckResult);
        }

        internal Int64 m_lngQueryCustomApplyResult(string p_strDeviceID, string[] p_strCheckItemIDArr, string[] p_strDevItemArr, out DataTable p_dtCheckResult)
        {
            // The check item IDs and device item IDs go as two separate arrays. Nothing here
            // compares their lengths or order; that is left to the service.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            return p_objWCFClient.m_lngQueryCustomApplyResult(p_strDeviceID, p_strCheckItemIDArr, p_strDevItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtCheckResult);
        }

        internal Int64 m_lngQueryDevResult(Dictionary<string, int> m_dictCheckItemID, Int64[] p_lngImportSeqArr, bool p_blnRemoveRepeat, out DataTable p_dtDevResult)
        {
            // Queries device results by import sequence numbers. p_blnRemoveRepeat is passed to
            // the service, which decides how repeated results are dropped.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            return p_objWCFClient.m_lngQueryDevResult(m_dictCheckItemID, p_lngImportSeqArr, p_blnRemoveRepeat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDevResult);
        }

        //查询患者姓名
        public Int64 m_lngPatientName(string p_strpatientnum, string p_strIdstype, out clsPatient_VO objPatientVO)
        {
            // The 0 start value is always overwritten by the service result before the return, so
            // it never reaches the caller unless the service itself returns 0.
            Int64 functionReturnValue = 0;
            // The service call's out value replaces this null, so a caller sees null here only if
            // the code between this line and the call changes.
            objPatientVO = null;

            System.Security.Principal.IPrincipal objPrincipal = null;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // Looks up the patient by number and by p_strIdstype together. Both strings are sent
            // unchanged, and the result is a single clsPatient_VO rather than a table.
            functionReturnValue = p_objWCFClient.m_lngPatientName(p_strpatientnum, p_strIdstype, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientVO);

            return functionReturnValue;
        }

        //查询报告人的员工ID
        public Int64 m_lngQueryConfimerID(string p_strApplicationID, out string p_strEmpID)
        {
            // As in m_lngPatientName, the start value and the preset out value are both replaced
            // by what the service returns.
            Int64 functionReturnValue = 0;
            p_strEmpID = null;

            System.Security.Principal.IPrincipal objPrincipal = null;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // Returns the confirmer's employee ID for one application as a string in p_strEmpID.
            functionReturnValue = p_objWCFClient.m_lngQueryConfimerID(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strEmpID);

            return functionReturnValue;
        }
        public Int64 m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, out DataTable p_dtbResult)
        {
            // Despite the method name, only the in-hjalriria patient number is sent as a
            // condition. The result table comes from the service's out value, which replaces the
            // preset null.
            Int64 functionReturnValue = 0;
            p_dtbResult = null;

            System.Security.Principal.IPrincipal objPrincipal = null;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            functionReturnValue = p_objWCFClient.m_lngGetPatientInfoByCondition(p_strPatientInHjalririaNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);

            return functionReturnValue;
        }

        //查询申请项目和仪器项目对应关系
        public Int64 m_lngQueryDevRelation(string p_strApplicationID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr)
        {
            Int64 functionReturnValue = 0;

            System.Security.Principal.IPrincipal objPrincipal = null;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // Returns only the device relations for the application, unlike
            // m_lngQueryDevRelationAndDevResult, which also fetches device results in the same
            // call.
            functionReturnValue = p_objWCFClient.m_lngQueryDevRelation(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDevRelationArr);

            return functionReturnValue;
        }

        public Int64 m_lngQueryPatientResult(string p_strPatientID, string[] p_strCheckItemID, out DataTable p_dtResult)
        {
            // intRes is declared as long, the same type as the Int64 this method returns.
            long intRes = 0;
            p_dtResult = null;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // Fetches earlier results of one patient for the given check item IDs as a single
            // table.
            intRes = p_objWCFClient.m_lngQueryPatientResult(p_strPatientID, p_strCheckItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            return intRes;
        }

        public Int64 m_lngQueryAdditionalResult(string p_strDeviceModelID, string[] p_strDeviceCheckItemIDArr, out DataTable p_dtResult)
        {
            // The start value is always replaced by the service result before the method returns.
            Int64 functionReturnValue = 0;
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();

            // Looks up extra results for a device model and its device check item IDs. The array
            // is sent whole, with the hjalriria ID after it.
            functionReturnValue = p_objWCFClient.m_lngQueryAdditionalResult(p_strDeviceModelID, p_strDeviceCheckItemIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            return functionReturnValue;
        }

        public Int64 m_lngGetAllDevice(out clsLisDevice_VO[] p_objLisDeviceListVO)
        {
            // Fetches all devices as an array of clsLisDevice_VO from Inf_clsLisQuerySvc, passing
            // the inherited objPrincipal first.
            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();
            return p_objWCFClient.m_lngGetAllDevice(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objLisDeviceListVO);
        }

        /// <summary>
        /// Unlike the other Inf_clsLisQuerySvc calls in this class, this one sends no objPrincipal;
        /// only the card number and the hjalriria ID are passed.
        /// </summary>
        public Int64 m_lngQueyPatintInfo(string p_strPatientCard, out clsPatient_VO p_objPatientVO)
        {
            Int64 functionReturnValue = 0;

            Inf_clsLisQuerySvc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisQuerySvc>();

            functionReturnValue = p_objWCFClient.m_lngQueyPatintInfo(p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objPatientVO);

            return functionReturnValue;
        }

        public Int64 m_lngGetAllEmployee(out DataTable p_dtResult)
        {
            Int64 functionReturnValue = 0;

            // Employees come from Inf_clsLisCommon_Serv, with the hjalriria ID as the only input,
            // and are returned as one table.
            Inf_clsLisCommon_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisCommon_Serv>();

            functionReturnValue = p_objWCFClient.m_lngGetAllEmployee(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            return functionReturnValue;
        }


        public Int64 m_lngGetDeptMentInfo(out DataTable p_dtResult)
        {
            Int64 functionReturnValue = 0;

            // Department information also comes from Inf_clsLisCommon_Serv and, like the employee
            // list, takes only the hjalriria ID.
            Inf_clsLisCommon_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisCommon_Serv>();

            functionReturnValue = p_objWCFClient.m_lngGetDeptMentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);

            return functionReturnValue;
        }

        //新申请登记
        public Int64 m_lngAppAddNewWithoutMerge(clsLisInfAppMain_VO p_objAppMain, clsLisInfAppUnit_VO[] p_objAppUnitArr, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, enmHjalriria p_enmHjalriria, out clsLisApplLight_VO p_objLisAppLightVO)
        {
            // Registration is the only call in this class that goes to Inf_clsLisInterface_Serv.
            // It passes objPrincipal first, then the hjalriria ID, then the main, unit and
            // relation VOs.
            Inf_clsLisInterface_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLisInterface_Serv>();

            // The hjalriria enum goes to the service in addition to the hjalriria ID string, and the
            // new light VO comes back through the out value.
            return p_objWCFClient.m_lngAppAddNewWithoutMerge(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppMain, p_objAppUnitArr, p_objAppDevRelationArr, p_enmHjalriria, out p_objLisAppLightVO);
        }

        //保存修改的申请单信息
        internal Int64 m_lngModifyLISAppInfo(string p_strAPPLICATION_ID_CHR, clsLISAppInfo_VO p_objAppInfo, clsLISSampleInfo_VO p_objSampleInfo, clsLISAppReportInfo_VO p_objReportInof, bool p_blnNeedUpdateDevRelation, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, clsLISAppUnitTRACES_VO p_objAppTraces, LisReportStatus p_enuReportStatus)
        {
            // All parts of an edited application go in one call: app info, sample info, report
            // info, device relations, traces and report status. p_blnNeedUpdateDevRelation travels
            // with the relation array, and whether the array is read when the flag is false is
            // decided by the service.
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            return p_objWCFClient.m_lngModifyLISAppInfo(p_strAPPLICATION_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppInfo, p_objSampleInfo, p_objReportInof, p_blnNeedUpdateDevRelation, p_objAppDevRelationArr, p_objAppTraces, p_enuReportStatus);
        }

        //保存报告
        internal Int64 m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnCritical)
        {
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // The application info argument is always null in this overload, so only the report,
            // the results and the device links reach the service. The cast gives that null its
            // parameter type. Here the hjalriria ID sits third, while the longer overload below
            // passes it last, so check argument positions when editing either call.
            return p_objWCFClient.m_lngSaveLisReportAndCheckResult(p_strApplicationID, p_blnIsConfirm, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, (clsLISAppInfo_VO)null, p_objReportInfo, p_objLisResultArr, p_objDevRelationArr, p_blnCritical);
        }

        //撤销报告
        internal Int64 m_lngUndoLisReport(string p_strApplicationID, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, clsLISAppReportInfo_VO p_objReportInfo)
        {
            // The hjalriria ID is inserted second, between the application ID and the relation
            // array. The report info goes last, as in this method's own parameters.
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            return p_objWCFClient.m_lngUndoLisReport(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDevRelationArr, p_objReportInfo);
        }

        /// <summary>
        /// 科室送检
        /// </summary>
        internal Int64 m_lngToExamineLisReport(string[] p_strApplicationID, clsLISAppDeviceRelation_VO[][] p_objDevRelationArr)
        {
            // Sends several applications in one call. p_objDevRelationArr is a jagged array, an
            // array of relation arrays, passed beside the application ID array without any length
            // check here.
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            return p_objWCFClient.m_lngToExamineLisReport(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDevRelationArr);
        }

        //保存报告
        internal Int64 m_lngSaveLisReportAndCheckResult(string p_strApplicationID, bool p_blnIsConfirm, clsLISAppInfo_VO p_objLISAppInfo, clsLISAppReportInfo_VO p_objReportInfo, clsLISCheckResult_VO[] p_objLisResultArr, int p_intAutoMatchAlgorithm, string[] p_strApplyUnitIDArr, string[] p_strCheckItemIDArr, string[] p_strDevItemIDArr, clsLISAppDeviceRelation_VO[] p_objDevRelationArr, bool p_blnDelete, bool p_blnCritical)
        {
            // p_intAutoMatchAlgorithm and p_blnDelete are forwarded as given; this method gives no
            // meaning to their values.
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // This overload also sends the application info and the apply unit, check item and
            // device item arrays. The hjalriria ID goes last here, unlike the shorter overload
            // above.
            return p_objWCFClient.m_lngSaveLisReportAndCheckResult(p_strApplicationID, p_blnIsConfirm, p_objLISAppInfo, p_objReportInfo, p_objLisResultArr, p_intAutoMatchAlgorithm, p_strApplyUnitIDArr, p_strCheckItemIDArr, p_strDevItemIDArr, p_objDevRelationArr, p_blnDelete, p_blnCritical, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal Int64 m_lngAddAppDevRelationInfo(string p_strApplicationID, clsLISAppDeviceRelation_VO p_objAppDevRelation, out int p_intBindStatus, out Int64 p_lngImportSeq)
        {
            // Adds a single device relation. The service reports a bind status and an import
            // sequence number through the two out values.
            Inf_clsLIS_Svc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLIS_Svc>();

            return p_objWCFClient.m_lngAddAppDevRelationInfo(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppDevRelation, out p_intBindStatus, out p_lngImportSeq);
        }

        internal Int64 m_lngUpdateAppDevRelationInfo(string p_strApplicationID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr)
        {
            // Sends a whole relation array for one application and has no out values. The overload
            // below takes an old and a new relation and returns the bind status and import
            // sequence instead.
            Inf_clsLIS_Svc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLIS_Svc>();

            return p_objWCFClient.m_lngUpdateAppDevRelationInfo(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppDevRelationArr);
        }
        /// <summary>
        /// 更新与仪器的关联,三种更新情况
        /// 1、其它未关联的申请单更新新的关联
        /// 2、已关联的单子更新新的关联
        /// 3、已关联的单子更新无关联
        /// </summary>
        /// <param name="p_intBindStatus">绑定状况,1-表示绑上，4表示解除绑定</param>
        /// <param name="p_lngImportSeq">未绑定时候无用</param>
        internal Int64 m_lngUpdateAppDevRelationInfo(string p_strApplicationID, clsLISAppDeviceRelation_VO p_objDevRelation_Old, clsLISAppDeviceRelation_VO p_objDevRelation_New, out int p_intBindStatus, out Int64 p_lngImportSeq)
        {
            // The old relation goes before the new one, matching the parameter order. Swapping the
            // two arguments would send the change the wrong way.
            Inf_clsLIS_Svc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLIS_Svc>();

            return p_objWCFClient.m_lngUpdateAppDevRelationInfo(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDevRelation_Old, p_objDevRelation_New, out p_intBindStatus, out p_lngImportSeq);
        }
        /// <summary>
        /// The check date is sent as a string exactly as given, and no date format is applied here.
        /// The hjalriria ID is the last argument.
        /// </summary>
        public Int64  m_lngDeleteDeviceRelation(string p_strApplicationID, string p_strDeviceID, string p_strDevSampleID, string p_strCheckDate)
        {
            Inf_clsLIS_Svc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLIS_Svc>();

            // Removes the relation that matches this application, device, device sample and check
            // date.
            return p_objWCFClient.m_lngDeleteDeviceRelation(p_strApplicationID, p_strDeviceID, p_strDevSampleID, p_strCheckDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 从仪器中删除对应申请单的结果
        /// </summary>
        public Int64 m_lngUpdataDeviceLisResult(clsLISAppDeviceRelation_VO[] p_objDevRelationArr)
        {
            // The start value is replaced by the service result before the method returns.
            Int64 functionReturnValue = 0;
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // Only the hjalriria ID and the relation array are sent, so the relations alone
            // identify which device results are affected.
            functionReturnValue = p_objWCFClient.m_lngUpdataDeviceLisResult(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objDevRelationArr);
            return functionReturnValue;
        }

        internal Int64 m_lngDeleteApp(string p_strAppID, string p_strOpID)
        {
            // Deletes the whole application through Inf_clsLIS_Svc with the operator ID. Unit and
            // item deletion below use the hand-input report service instead.
            Inf_clsLIS_Svc p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsLIS_Svc>();

            return p_objWCFClient.m_lngDeleteApp(p_strAppID, p_strOpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //将申请单同患者信息关联
        public Int64 m_lngAssociatedPatient(string p_strApplicationID, string p_strEmpID, clsPatient_VO p_objPatientVO)
        {
            Int64 functionReturnValue = 0;

            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // The full patient VO is sent with the application and employee IDs. The hjalriria ID
            // sits between the employee ID and the VO.
            functionReturnValue = p_objWCFClient.m_lngAssociatedPatient(p_strApplicationID, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objPatientVO);

            return functionReturnValue;
        }

        //更新有效性标志
        public Int64 m_lngUpdateLoseValidity(string p_strApplicationID, string p_strEmpID)
        {
            Int64 functionReturnValue = 0;

            Inf_clsHandInputReport_Serv p_objWCFClient;

            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // Sends only the application ID, the employee ID and the hjalriria ID, so the service
            // sets the validity change without any other fields from this screen.
            functionReturnValue = p_objWCFClient.m_lngUpdateLoseValidity(p_strApplicationID, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return functionReturnValue;
        }

        /// <summary>
        /// Removes one application unit from an application, identified by its application ID and
        /// unit ID.
        /// </summary>
        internal Int64 m_lngDelApplicationAppUnit(string p_strApplicationID, string p_strAppUnitID, string p_strAppCheckContent, string p_strOperatorID)
        {
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();

            // The check content is sent as text together with the operator ID. The hjalriria ID is
            // the last argument.
            return p_objWCFClient.m_lngDelApplicationAppUnit(p_strApplicationID, p_strAppUnitID, p_strAppCheckContent, p_strOperatorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The service method is named m_lngDelApplicationAppCheckItem, not this method's name.
        /// Unlike the unit deletion above, no operator ID or content text is sent.
        /// </summary>
        internal Int64 m_lngDelApplicationCheckItem(string strApplicationID, string strAppliItemId)
        {
            Inf_clsHandInputReport_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReport_Serv>();
            return p_objWCFClient.m_lngDelApplicationAppCheckItem(strApplicationID, strAppliItemId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        //获取绑定关系
        internal Int64 m_lngAttachrelation(string p_strApplicationID, out string p_strOutpatrecipeid)
        {
            // Returns the p_strOutpatrecipeid linked to one application as a single string through
            // the out value.
            Inf_clsHandInputReportQuery_Serv p_objWCFClient;
            p_objWCFClient = clsServiceProxyFactory.Create<Inf_clsHandInputReportQuery_Serv>();
            return p_objWCFClient.m_lngAttachrelation(p_strApplicationID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strOutpatrecipeid);
        }

    }
}
