/*
 * Wraps the put-medicine report service, the put-machine update service and the inpatient base
 * service for the transfusion and put-medicine report forms. All methods follow one pattern. Each
 * creates a proxy through clsServiceProxyFactory, calls the service with the caller's principal
 * first and the current hjalriria ID last, and returns the service's code. Any exception from
 * proxy creation or the call is caught, its message is written to the error log, and 0 is
 * returned. The return value alone therefore does not tell a thrown exception apart from a service
 * that returned 0.
 */
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Base.Svc;
    using global::Ipd.Pharmacy.Rpt.Svc;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Holds no fields. Each method builds and drops its own proxy, so calls do not depend on one
    /// another or on their order.
    /// </summary>
    internal class clsDcl_TransfusionReport : clsDomainController_Base
    {
        /// <summary>
        /// Resolves a storage ID to its department ID through the put-medicine report service.
        /// </summary>
        internal long m_lngGetDeptIDForStore(string p_strStorageID, out string p_strDeptID)
        {
            long num = 0L;
            // Preset so the out parameter has a value when proxy creation or the call throws.
            p_strDeptID = null;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetDeptIDForStore(base.objPrincipal, p_strStorageID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                // Only the exception message is logged. The exception is not rethrown, so the
                // caller only sees the 0 return.
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception1.Message);
            }
            finally
            {
                // Clears the local proxy reference whether or not the call succeeded. Nothing is
                // closed or disposed here.
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the store room name for a storage ID through p_strStorageName, which stays null
        /// if the call throws first.
        /// </summary>
        internal long m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            long num = 0L;
            p_strStorageName = null;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetDrugStoreRoomName(base.objPrincipal, p_strStorageID, out p_strStorageName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Fetches the transfusion report for one drug store department, the p_dtmBegin to p_dtmEnd
        /// range and a nurse unit. p_blnDetail is passed to the service unchanged.
        /// </summary>
        internal long m_lngGetTransfusionReport(string p_strDrugStoreDeptID, bool p_blnDetail, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, out DataTable p_dtbReport)
        {
            long num = 0L;
            // Preset to null so a caller that checks the table after a failure finds null rather
            // than an unassigned value.
            p_dtbReport = null;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetTransfusionReport(base.objPrincipal, p_strDrugStoreDeptID, p_blnDetail, p_dtmBegin, p_dtmEnd, p_strNurseUnit, out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Lists all nurse units through the inpatient base service instead of the report service.
        /// A failure here is logged with that service's name.
        /// </summary>
        internal long m_lngGetNurseUnitInfo(out DataTable p_dtbUnit)
        {
            p_dtbUnit = null;
            long num = 0L;
            Inf_clsBIHNoTransation l4iinf_clsbihnotransation1 = null;
            try
            {
                l4iinf_clsbihnotransation1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                num = l4iinf_clsbihnotransation1.m_lngGetAllNurseUnit(base.objPrincipal, out p_dtbUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHNoTransation)操作异常，" + exception1.Message);
            }
            finally
            {
                if (l4iinf_clsbihnotransation1 != null)
                {
                    l4iinf_clsbihnotransation1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Queries the put-machine report. The two DateTime arguments are passed in the order
        /// given, followed by the unit, lot and send filters as strings.
        /// </summary>
        internal long m_lngGetPutMachineReport(string p_strDrugStoreID, bool p_blnTotal, DateTime dateTime, DateTime dateTime_2, string p_strUnitID, string p_strLot, string p_strSend, out DataTable p_dtbReport)
        {
            long num = 0L;
            p_dtbReport = null;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetPutMachineReport(base.objPrincipal, p_strDrugStoreID, p_blnTotal, dateTime, dateTime_2, p_strUnitID, p_strLot, p_strSend, out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Writes p_dtbResult to the put-machine update service, with its creation time, type code,
        /// ID array and lot number. The return code is the only sign of success, and an exception
        /// yields 0 after logging.
        /// </summary>
        public long m_lngSaveStorageTotal(DataTable p_dtbResult, DateTime p_dtmCreateTime, int p_intType, string[] p_strIDArr, string p_strLotno)
        {
            long num = 0L;
            // This method and m_lngSetPrintFlag use the update service, not the report service
            // used by the read methods.
            Inf_clsPutMachineUpdateSVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMachineUpdateSVC>();
                num = isvc1.m_lngSaveStorageTotal(base.objPrincipal, p_dtbResult, p_dtmCreateTime, p_intType, p_strIDArr, p_strLotno, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsTalleRioedStoreManageSvc)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Sends the ID array and p_blnTotal to the update service's m_lngSetPrintFlag and returns
        /// its code. It returns 0 if that throws.
        /// </summary>
        public long m_lngSetPrintFlag(string[] p_strIDArr, bool p_blnTotal)
        {
            long num = 0L;
            Inf_clsPutMachineUpdateSVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMachineUpdateSVC>();
                num = isvc1.m_lngSetPrintFlag(base.objPrincipal, p_strIDArr, p_blnTotal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsTalleRioedStoreManageSvc)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Loads the usage type table from the put-medicine report service. dtResult stays null on
        /// failure.
        /// </summary>
        public long m_lngGetUsageTypeInfo(out DataTable dtResult)
        {
            dtResult = null;
            long num = 0L;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetUsageTypeInfo(base.objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsTalleRioedStoreManageSupportedSvc)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// m_strSQLContent and p_lstParamValue are forwarded unchanged along with the time range.
        /// No checks on them are made here.
        /// </summary>
        public long m_lngGetPutedBottleMarkListByConditions(DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strSQLContent, List<string> p_lstParamValue, out DataTable p_dtbResult)
        {
            long num = 0L;
            p_dtbResult = null;
            Inf_clsPutMedicineReport_SVC isvc1 = null;
            try
            {
                isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();
                num = isvc1.m_lngGetPutedBottleMarkListByConditions(base.objPrincipal, m_dtmBeginTime, m_dtmEndTime, m_strSQLContent, p_lstParamValue, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsTalleRioedStoreManageSupportedSvc)操作异常，" + exception1.Message);
            }
            finally
            {
                if (isvc1 != null)
                {
                    isvc1 = null;
                }
            }
            return num;
        }

        /// <summary>
        /// Lists all areas through the inpatient base service, the same service
        /// m_lngGetNurseUnitInfo uses. dtResult is null if the call throws before assigning it.
        /// </summary>
        internal long m_lngDclGetAllArea(out DataTable dtResult)
        {
            long num = 0L;
            dtResult = null;
            Inf_clsBIHNoTransation l4iinf_clsbihnotransation1 = null;
            try
            {
                l4iinf_clsbihnotransation1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                num = l4iinf_clsbihnotransation1.m_lngGetAllArea(base.objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exception1)
            {
                Pub.Utility.clsLogText text1 = new Pub.Utility.clsLogText();
                text1.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exception1.Message);
            }
            finally
            {
                if (l4iinf_clsbihnotransation1 != null)
                {
                    l4iinf_clsbihnotransation1 = null;
                }
            }
            return num;
        }
    }
}
