/*
 * Prints barcodes for lab applications and declares three service contracts. The public print
 * methods first settle on a set of application IDs, either passed in or looked up through
 * m_objDomain by invoice number or registration number. They then hand those IDs to one of two
 * private m_lngPrintApplBarcode overloads. The invoice path and the plain path keep only sample
 * types listed in system parameter "6002", while the PE paths print every entry. For each printed
 * entry the class drives a printer object loaded by reflection, then flags the application as
 * printed through m_objDomain, and a positive long code counts as success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using jalmeDor.Mt.Lis.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Mt.Lis.Gui;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Mt.Lis.Gui
{
    /// <summary>
    /// All lookups and the printed-flag update go through m_objDomain. The printing itself runs on
    /// a type that is looked up by name only when a print pass reaches it.
    /// </summary>
    class clsHISLIS_jalmedor : infLIS_OPRInterface
    {
        /// <summary>
        /// Created once in the constructor and shared by every method of the instance. It supplies
        /// the sample-type, invoice and registration lookups and the printed-flag update.
        /// </summary>
        clsDcl_OPRInterface m_objDomain;

        public clsHISLIS_jalmedor()
        {
            m_objDomain = new clsDcl_OPRInterface();
        }
        
        /// <summary>
        /// 根据发票号打印条码
        /// </summary>
        /// <param name="p_strInvoiceNo">发票号</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnPrintApplBarCodeByInvoiceNO(string p_strInvoiceNo, out string p_strErrorMsg)
        {
            // Cleared first because the out parameter must be set on every path. When printing is
            // reached, m_blnPrintApplBarcode assigns it again.
            p_strErrorMsg = "";
            bool blnRet = false;

            string[] p_strSampleIDArr;
            // The out array is named as sample IDs but is passed on unchanged as the application
            // ID list.
            long lngRes = m_objDomain.m_lngGetApplIDByInvoiceNo(p_strInvoiceNo,out p_strSampleIDArr);

            // A non-positive code, a null array or an empty one all end here with false. Only a
            // positive code with at least one ID reaches printing.
            if (lngRes <= 0 || p_strSampleIDArr == null || p_strSampleIDArr.Length <= 0)
            {
                p_strErrorMsg = "需要打印条码的申请单为空！";
                return blnRet;
            }

            // This path applies the sample-type filter. An invoice whose applications have no
            // listed type therefore still returns true when the lookup succeeded, even though
            // nothing is printed.
            return this.m_blnPrintApplBarcode(p_strSampleIDArr, out p_strErrorMsg);
        }

        /// <summary>
        /// 打印申请单条码信息
        /// </summary>
        /// <param name="p_strApplicationIDArr">申请单ID数组</param>
        /// <param name="p_strErrorMsg">错误信息</param>
        /// <returns></returns>
        public bool m_blnPrintApplBarcode(string[] p_strApplicationIDArr ,out string p_strErrorMsg)
        {
            // Only entries whose sample type is in the hjalriria's configured list are printed.
            // Returns true only when the print pass ends with a positive result.
            bool blnRet = false;

            // Empty input returns before the system parameter is read.
            if (p_strApplicationIDArr == null || p_strApplicationIDArr.Length <= 0)
            {
                p_strErrorMsg = "需要打印条码的申请单为空！";
                return blnRet;
            }

            long lngRes = 0;

            //需要打印条码的样本类型
            string strPrintSampleTypeIDStr = clsGlobalParameterSettingTool.s_strGetSysParameterValue("6002",
                                                  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The setting is read per hjalriria. If it is missing or empty, the method stops before
            // any lookup or printing.
            if (string.IsNullOrEmpty(strPrintSampleTypeIDStr))
            {
                p_strErrorMsg = "需要打印的样本类型为空！";
                return blnRet;
            }
            // Split keeps empty segments and does not trim. For example, "A;B;" gives "A", "B" and
            // "", and " B" would not equal "B", so each listed type must match m_strSampleTypeID
            // exactly.
            string[] p_strPrintSampleTypeIDArr = strPrintSampleTypeIDStr.Split(new char[1] { ';' });
            //打印条码
            lngRes = this.m_lngPrintApplBarcode(p_strApplicationIDArr, p_strPrintSampleTypeIDArr, out p_strErrorMsg);
            // lngRes is zero on failure, the last update's code, or the lookup's code when nothing
            // matched. Only a positive value maps to true.
            if (lngRes > 0)
            {
                blnRet = true;
            }

            return blnRet;
        }

        /// <summary>
        /// 打印申请单条码信息TJ:门诊体检医嘱收费后需打印的申请单（由于体检的样本类型没有LIS维护，故单独打印)
        /// TJ:门诊体检医嘱收费后需打印的申请单（由于体检的样本类型没有LIS维护，故单独打印)
        /// </summary>
        /// <param name="p_strApplicationIDArr"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public bool m_blnPrintApplBarcodeForPE(string[] p_strApplicationIDArr,out string p_strMessage)
        {
            // Unlike m_blnPrintApplBarcode, no sample-type parameter is read here, so every entry
            // returned for the applications is printed.
            bool blnRet = false;
            if (p_strApplicationIDArr == null || p_strApplicationIDArr.Length <= 0)
            {
                p_strMessage = "需要打印条码的申请单为空！";
                return blnRet;
            }
            long lngRes = 0;
            // Calls the two-argument overload, which has no type filter.
            lngRes = this.m_lngPrintApplBarcode(p_strApplicationIDArr, out p_strMessage);
            if (lngRes > 0)
            {
                blnRet = true;
            }

            return blnRet;
        }
         

        /// <summary>
        /// 体检医嘱分配套餐打印条码
        /// </summary>
        /// <param name="p_strRegNO"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public bool m_blnPrintApplBarcodeForPEByRegNO(string p_strRegNO, out string p_strMessage)
        {
            // Stays empty when the lookup below finds nothing, so callers see false with no
            // message text in that case.
            p_strMessage = "";
            bool blnRet = false;
            if (string.IsNullOrEmpty(p_strRegNO))
            {
                p_strMessage = "需要打印的体检号为空";
                return blnRet;
            }
            
            string[] p_strApplicationIDArr = null;
            long lngRes = 0;
            //获取体检申请单
            lngRes = m_objDomain.m_lngQuerApplicationIDByRegNO(p_strRegNO, out p_strApplicationIDArr);

            if (lngRes > 0 && p_strApplicationIDArr != null && p_strApplicationIDArr.Length > 0)
            {
                //打印条码
                lngRes = this.m_lngPrintApplBarcode(p_strApplicationIDArr, out p_strMessage);
                if (lngRes > 0)
                {
                    blnRet = true;
                }
            }

            return blnRet;
        }
        #region ---Private Function---

        /// <summary>
        /// 打印申请单分管的条码
        /// </summary>
        /// <param name="p_strAppIDArr">申请单ID集合</param>
        /// <param name="p_strPrintSampleTypeIDArr">需要打印的样本类型集合</param>
        /// <param name="p_strMessage">错误信息</param>
        private long m_lngPrintApplBarcode(string[] p_strAppIDArr, string[] p_strPrintSampleTypeIDArr, out string p_strMessage)
        {
            // The return value is 0 for empty input, or the lookup's own code when that code is
            // not positive. It is 0 after any print exception. Otherwise it is the code of the
            // last m_lngUpdateBarcodePrint call, or the lookup's positive code when no entry
            // matched. Example: the lookup returns 1 with three entries, two of them match, the
            // updates return 1 and 1, and the result is 1.
            p_strMessage = "";

            long lngRes = 0;

            if (p_strAppIDArr == null || p_strAppIDArr.Length <= 0)
            {
                p_strMessage = "需要打印条码内容为空！";
                return lngRes;
            }

            if (p_strPrintSampleTypeIDArr == null || p_strPrintSampleTypeIDArr.Length <= 0)
            {
                p_strMessage = "需要打印的样本类型为空！";
                return lngRes;
            }

            clsApplSampleType_VO[] objApplSampleTypeArr = null;
            lngRes = m_objDomain.m_lngGetApplicationSampleType(p_strAppIDArr, out objApplSampleTypeArr);
            // A failed lookup passes its code back unchanged, and callers treat any non-positive
            // value as failure.
            if (lngRes <= 0)
            {
                p_strMessage = "获取申请单样本类型失败！";
                return lngRes;
            }

            // A successful lookup that yields a null or empty array prints nothing and keeps its
            // positive code, which callers report as success.
            if (objApplSampleTypeArr != null && objApplSampleTypeArr.Length > 0)
            {
                List<string> lstPrintSampleTypeID = new List<string>();
                // Copied into a list so each entry can be checked with Contains, which compares
                // each string exactly, character by character.
                lstPrintSampleTypeID.AddRange(p_strPrintSampleTypeIDArr);
                
                //里面是使用老的标本接口打印的条码

                string exeFile = Assembly.GetEntryAssembly().Location;
                string dir = Path.GetDirectoryName(exeFile);

                // Loading and CreateInstance run once per call, before the loop and outside the
                // try. One printer object therefore serves every entry, and an exception here
                // leaves the method instead of setting the failure message.
                Assembly objDB = Assembly.LoadFrom(dir + "\\Lis.Print.Tool.Gui.dll");
                // CreateInstance returns null when the type name is not found. The first GetType
                // call inside the try then throws, and the pass ends with the failure message.
                object obj = objDB.CreateInstance("jalmeDor.Lis.Print.Tool.Gui.clsBarcodeDataWindowPrint");


                foreach (clsApplSampleType_VO objApplSampleType in objApplSampleTypeArr)
                {
                    // Entries whose type is not listed are skipped without touching lngRes.
                    if (lstPrintSampleTypeID.Contains(objApplSampleType.m_strSampleTypeID))
                    {
                        // One try covers both reflective calls and the flag update. Any exception
                        // sets the message, zeroes lngRes and stops the loop, while entries
                        // already printed keep their printed flag.
                        try
                        {
                            //打印条码
                            obj.GetType().InvokeMember(
                               "m_mthGetBarcodePrintContentBySampleID",
                               BindingFlags.InvokeMethod,
                               null,
                               obj,
                               new Object[] { objApplSampleType.m_strApplicationID }); 


                            // The argument is a boxed int 0. The loaded type needs a matching
                            // member, or InvokeMember throws and the catch below ends the pass.
                            obj.GetType().InvokeMember(
                                "m_mthPrint",
                                BindingFlags.InvokeMethod,
                                null,
                                obj,
                                new Object[] { 0 });

                            //更新申请单打印条码标志
                            lngRes = m_objDomain.m_lngUpdateBarcodePrint(objApplSampleType.m_strApplicationID);
                        }
                        catch (Exception)
                        {
                            p_strMessage = "打印条码失败！";
                            lngRes = 0;
                            break;
                        }
                    }
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 打印申请单分管的条码
        /// </summary>
        /// <param name="p_strAppIDArr">申请单ID集合</param>
        /// <param name="p_strMessage">错误信息</param>
        private long m_lngPrintApplBarcode(string[] p_strAppIDArr, out string p_strMessage)
        {
            // This is the same pass as the filtered overload except that every returned entry is
            // printed. A failed lookup also reports a different message.
            p_strMessage = "";

            long lngRes = 0;

            if (p_strAppIDArr == null || p_strAppIDArr.Length <= 0)
            {
                p_strMessage = "需要打印条码内容为空！";
                return lngRes;
            }

            clsApplSampleType_VO[] objApplSampleTypeArr = null;
            lngRes = m_objDomain.m_lngGetApplicationSampleType(p_strAppIDArr, out objApplSampleTypeArr);
            if (lngRes <= 0)
            {
                p_strMessage = "获取申请单信息失败！";
                return lngRes;
            }

            // As in the filtered overload, a successful lookup with no entries returns its
            // positive code without printing.
            if (objApplSampleTypeArr != null && objApplSampleTypeArr.Length > 0)
            {
                //里面是使用老的标本接口打印的条码

                string exeFile = Assembly.GetEntryAssembly().Location;
                string dir = Path.GetDirectoryName(exeFile);

                // Loaded on each call, outside the try, exactly as in the filtered overload.
                Assembly objDB = Assembly.LoadFrom(dir + "\\Lis.Print.Tool.Gui.dll");
                object obj = objDB.CreateInstance("jalmeDor.Lis.Print.Tool.Gui.clsBarcodeDataWindowPrint");


                // With no filter, each returned entry reaches the print calls, so a repeated entry
                // would be printed and flagged again.
                foreach (clsApplSampleType_VO objApplSampleType in objApplSampleTypeArr)
                {
                    try
                    {
                        //打印条码
                        obj.GetType().InvokeMember(
                           "m_mthGetBarcodePrintContentBySampleID",
                           BindingFlags.InvokeMethod,
                           null,
                           obj,
                           new Object[] { objApplSampleType.m_strApplicationID });


                        obj.GetType().InvokeMember(
                            "m_mthPrint",
                            BindingFlags.InvokeMethod,
                            null,
                            obj,
                            new Object[] { 0 });

                        //更新申请单打印条码标志
                        lngRes = m_objDomain.m_lngUpdateBarcodePrint(objApplSampleType.m_strApplicationID);
                    }
                    catch (Exception)
                    {
                        p_strMessage = "打印条码失败！";
                        lngRes = 0;
                        break;
                    }
                }
            }
            return lngRes;
        }
        #endregion
    }


    #region 调用HIS-LIS服务接口
    /// <summary>
    /// Tagged with an assembly file name and a full type name, like the other contracts. Every
    /// method takes an enmHjalriria value and a hjalriria ID string, and most return bool with an
    /// out error message.
    /// </summary>
    [ComImportAttribute("Mt.Lis.Svc.dll", "jalmeDor.Mt.Lis.Svc.clsHISLis_Serv")]
    public interface Inf_clsHISLis_Serv
    {
        /// <summary>
        /// p_objAppItemArr is passed by ref, so the implementation can hand back a different array.
        /// </summary>
        bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, string p_strHjalririaID,
            ref clsLIsInfApplyItem_VO[] p_objAppItemArr, Base.Global.Data.enmHjalriria p_enumHjalriria, out string p_strErrorMsg);
        /// <summary>
        /// Whether invalidation is allowed comes back through p_blnCanInvalid rather than through
        /// the return value.
        /// </summary>
        bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID,
            out bool p_blnCanInvalid, Base.Global.Data.enmHjalriria p_enumHjalriria, out string p_strErrorMsg);
        bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, Base.Global.Data.enmHjalriria p_enumHjalriria,
            string p_strHjalririaID, out string p_strErrorMsg);
        bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID,
            Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID,
            ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg);
        /// <summary>
        /// Overloaded on a single charge-status object versus an array; the remaining parameters
        /// match.
        /// </summary>
        bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType,
            Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg);
        bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType,
            Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID, out string p_strErrorMsg);
        bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, Base.Global.Data.enmHjalriria p_enumHjalriria,
            string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg);
        bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, Base.Global.Data.enmHjalriria p_enumHjalriria,
            string p_strHjalririaID, out string p_strErrorMsg);
        bool m_blnGetPatientReport(string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate,
            Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID, out clsLISPatientCheckResultInfoVO[] p_objResultArr);
        bool m_blnGetPEReportData(string p_strRegNo, string p_strApplyID, Base.Global.Data.enmHjalriria p_enumHjalriria,
            string p_strHjalririaID, out clsPEItemResult_VO[] p_ResultArr);
        /// <summary>
        /// This is the only member of this contract that returns long, and it has no error-message
        /// out parameter.
        /// </summary>
        long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID);
    }
    #endregion


    #region 调用Svc服务接口
    /// <summary>
    /// Most members return long codes, and the doc comments that state it treat a value above 0 as
    /// success. Many members take an IPrincipal carrying the caller's security information.
    /// </summary>
    [ComImportAttribute("Mt.Lis.Svc.dll", "jalmeDor.Mt.Lis.Svc.clsLisInterface_Serv")]
    public interface Inf_clsLisInterface_Serv
    {
        long m_lngAppAddNewWithoutMerge(
          System.Security.Principal.IPrincipal p_objPrincipal,
          clsLisInfAppMain_VO p_objAppMain,
          clsLisInfAppUnit_VO[] p_objAppUnitArr,
          clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr,
          Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaId,
          out clsLisApplLight_VO p_objLisAppLightVO);
        /// <summary>
        /// Two m_lngCreateApplication overloads exist. This one takes a ref array of sample units,
        /// and the next takes a single ref unit plus an auto-barcode flag and an operator-flow int.
        /// </summary>
        long m_lngCreateApplication(System.Security.Principal.IPrincipal p_objPrincipal, clsLisInfAppInfo_VO p_objAppMainInfo, Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaID, ref  clsLISInfSampleItemUnit_VO[] p_objSampleUnitArr);
        long m_lngCreateApplication(
           System.Security.Principal.IPrincipal p_objPrincipal,
           clsLisInfAppInfo_VO p_objAppMainInfo,
           ref clsLISInfSampleItemUnit_VO p_objSampleUnit,
           bool p_blnAutoBarcode,
           int p_intOperatorFlow,
           Base.Global.Data.enmHjalriria p_enumHjalriria,
           string p_strHjalririaId);

        /// <summary>
        /// 保存申请单信息
        /// </summary>
        /// <param name="p_objPrincipal">当前登录人用户安全信息</param>
        /// <param name="p_objLISAppInfo">申请单信息值对象</param>
        /// <param name="p_objLISAppReportInfo">申请单报告信息</param>
        /// <param name="p_strApplUnitIDArr">申请单明细标识</param>
        /// <param name="p_strSampleID">样本ID</param>
        /// <param name="p_strHjalririaId">医院ID，用医院自己的ID为准</param>
        /// <param name="p_strApplicationID">申请单ID，此参数为输出参数</param>
        /// <returns>返回大于0表示成功</returns>
        long m_lngSaveApplInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLISAppInfo, clsLISAppReportInfo_VO p_objLISAppReportInfo, string[] p_strApplUnitIDArr, string p_strSampleID, string p_strHjalririaId, out string p_strApplicationID);
       long m_lngSaveAppLisAttachRelation (System.Security.Principal.IPrincipal p_objPrincipal,
            clsLISInfApplItemUnit_VO p_objLISAppItemUnit, int p_intSysFrom, string p_strRegisterID);
        /// <summary>
        /// 保存申请主信息
        /// </summary>
        /// <param name="p_objPrincipal">用户安全信息</param>
        /// <param name="p_objLisAppInfo">申请单信息值对象</param>
        /// <param name="p_objLisReportInfo">申请单报告信息值对象</param>
        /// <param name="p_objSampleInfo">样品信息对象</param>
        /// <param name="p_enumHjalriria">医院类型</param>
        /// <param name="p_strHjalririaId">医院ID，用医院自己的ID为准</param>
        /// <param name="p_strApplicationID">申请单ID，此参数为输出参数</param>
        /// <param name="p_strSampleID">样品ID，此参数为输出参数</param>
        /// <returns> 大于0表示成功</returns>
        long m_lngSaveLisAppInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLisAppInfo, clsLISAppReportInfo_VO p_objLisReportInfo, clsLISSampleInfo_VO p_objSampleInfo,
             Base.Global.Data.enmHjalriria p_enumHjalriria, string p_strHjalririaId, out string p_strApplicationID, out string p_strSampleID);

        /// <summary>
        /// 插入申请单信息
        /// </summary>
        /// <param name="p_objPrincipal">用户安全信息</param>
        /// <param name="p_objLisAppInfo">申请单值对象</param>
        /// <param name="p_strApplicationID">申请单ID输出参数</param>
        /// <returns></returns>
        long m_lngInsertLisAppInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLisAppInfo, out string p_strApplicationID);

        /// <summary>
        /// 插入申请单报告信息值对象
        /// </summary>
        /// <param name="p_objPrincipal">用户安全信息</param>
        /// <param name="p_objLisAppReportInfo">申请单报告值对象</param>
        /// <param name="p_strHjalririaId">医院ID，用医院自己的ID为准</param>
        /// <returns></returns>
        long m_lngInsertLisReportInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppReportInfo_VO p_objLisAppReportInfo, string p_strHjalririaId);

        /// <summary>
        ///  插入样本信息
        /// </summary>
        /// <param name="p_objPrincipal">用户安全信息</param>
        /// <param name="p_objSampleInfo">样本信息对象</param>
        /// <param name="p_enumHjalriria">医院信息</param>
        /// <param name="p_strSampleID">样本ID输出参数</param>
        /// <returns></returns>
        long m_lngInsertLisSampleInfo(System.Security.Principal.IPrincipal p_objPrincipal,clsLISSampleInfo_VO p_objSampleInfo, Base.Global.Data.enmHjalriria p_enumHjalriria, out string p_strSampleID);

        /// <summary>
        ///  保存LIS申请单与仪器关系
        /// </summary>
        /// <param name="p_objPrincipal">用户安全信息</param>
        /// <param name="p_strApplicationID">申请单ID</param>
        /// <param name="p_objAppDevRelationArr">申请单与仪器关系对象</param>
        /// <returns></returns>
        long m_lngSaveAppDevRelationInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strApplicationID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr);
        /// <summary>
        /// Overloaded on one application ID or an array of them. Both overloads also report through
        /// the p_blnInvalidStatus out flag.
        /// </summary>
        long m_lngInvalidApplication(System.Security.Principal.IPrincipal p_objPrincipal, string p_strApplicationID, string p_strOperator, out bool p_blnInvalidStatus);
        long m_lngInvalidApplication(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strApplicationIDArr, string p_strOperator, out bool p_blnInvalidStatus);
        long m_lngInvalidSample(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSampleID, string p_strOperator);
        long m_lngBounceOrderByOrderID(string p_strOrderID, string p_strOperatorID);
        /// <summary>
        /// The ref array lets the implementation change or replace the order-dictionary entries it
        /// was given.
        /// </summary>
        long m_lngBounceOrder(string p_strOpreatorID, string p_strOleOrderID, string p_strNewOrderID, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr);
        long m_lngReCreateApplByAppIDUnitID(
            clsAppUnit_VO p_objAppUnit,string p_strCheckContent,string p_strChargeInfo,
            string p_strOperatorID,
            out string p_strNewApplID);
        long m_lngBounceAttachRelation(string p_strOrderID);
        long m_lngUpdateAttachRelation(string p_strOldOrderID, string p_strNewOrderID, clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr);

        /// <summary>
        /// 更新申请单发送条码标志为已经发送
        /// </summary>
        /// <param name="p_objPrincpal">用户安全信息</param>
        /// <param name="p_strSampleId">样本ID</param>
        /// <returns></returns>
        long m_lngUpdateBarcodePrint(System.Security.Principal.IPrincipal p_objPrincpal ,string p_strSampleId);
 
        /// <summary>
        /// m_lngUpdateChargeStatus has two overloads. This one takes a principal and a single order
        /// ID, and the next takes an array of charge-status objects without a principal.
        /// </summary>
        long m_lngUpdateChargeStatus(System.Security.Principal.IPrincipal p_objPrincipal, LisPatientType p_objPatientType, string p_strOrderID);
        long m_lngUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeArr, LisPatientType p_objPatientType);
        long m_lngInvalidApplicationByExcuteID(string p_strOrderExcuteID, string p_strOperatorID);
        long m_lngGetResultInfo(string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr);
        /// <summary>
        /// These two builders each turn one DataRow into a value object and return that object
        /// directly instead of a long code.
        /// </summary>
        jalmeDor.Lis.ValueObject.clsLisApplMainVO m_objConstructAppMainVO(System.Data.DataRow p_objRow);
        clsCheckResult_VO m_objConstructCheckResultVO(System.Data.DataRow p_objRow);
        /// <summary>
        /// Returns bool and reports through two out parameters, the charge-status array and the
        /// error message. The string p_strListOrderName comes after both of them.
        /// </summary>
        bool m_blnIsAllSendLisOrder(System.Security.Principal.IPrincipal p_objPrincipal, clsInfChargeStatus_VO[] p_ArrInfChargeStatus, Base.Global.Data.enmHjalriria p_enumHjalriria, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName);

        /// <summary>
        /// 根据申请单ID,查询同套医嘱的申请单集合
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_strLisApplIDArr"></param>
        /// <returns></returns>
        long m_lngSelectOGTT_AppId(System.Security.Principal.IPrincipal p_objPrincipal, string p_strApplyId, out string[] p_strLisApplIDArr);
    }
    #endregion

    #region 调用服务端Lis.Svc数据库处理类
    /// <summary>
    /// Query contract. m_lngGetApplicationSampleType, m_lngGetApplIDByInvoiceNo and
    /// m_lngQuerApplicationIDByRegNO have the same names and parameter shapes as the domain calls
    /// used by clsHISLIS_jalmedor.
    /// </summary>
    [ComImportAttribute("Mt.Lis.Svc.dll", "jalmeDor.Mt.Lis.Svc.clsLisInterfaceQuery_Serv")]
    public interface Inf_clsLisInterfaceQuery_Serv
    {
        
        /// <summary>
        /// Fills two DataTables from one array of unit IDs in a single call.
        /// </summary>
        long m_lngGetUnitPropertyAndReportID(string[] p_strAppUnitIDArr, out System.Data.DataTable p_dtProperty, out System.Data.DataTable p_dtReportID);
        /// <summary>
        /// Both statuses come back through out enums. The next member takes an order execution ID
        /// instead of an application ID.
        /// </summary>
        long m_lngGetReportAndSampleStatus(System.Security.Principal.IPrincipal p_objPrincipal, string p_strApplicationID,
           out LisReportStatus p_enuReportStatus, out LisSampleStatus p_enuSampleStatus);

        /// <summary>
        /// 根据执行单号查询报告状态和样本状态
        /// </summary>
        /// <param name="p_objPrincipal">登录用户安全信息</param>
        /// <param name="p_strOrderExcuteID">执行单号</param>
        /// <param name="p_enuReportStatus">输出报告状态</param>
        /// <param name="p_enuSampleStatus">输出样本状态</param>
        /// <returns>大于0表示执行成功</returns>
        long m_lngGetReportAndSampleStatusByOrderExcudeID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strOrderExcuteID,
            out LisReportStatus p_enuReportStatus, out LisSampleStatus p_enuSampleStatus);

        long m_lngQueryApplInfo(string p_strApplicationID, out clsLISAppInfo_VO p_objLisAppInfo, out string p_strSampleID,
            out string p_strSampleCheckContent, out string p_strSampleChargeInfo);

        /// <summary>
        /// 获取申请单样本类型
        /// </summary>
        /// <param name="p_strApplIDArr">申请单号列表</param>
        /// <param name="p_objApplSampleTypeIDArr">样本类型列表</param>
        /// <returns>大于0表示执行成功</returns>
        long m_lngGetApplicationSampleType(string[] p_strApplIDArr, out clsApplSampleType_VO[] p_objApplSampleTypeIDArr);
        /// <summary>
        /// 根据发票号获取申请单列表
        /// </summary>
        /// <param name="p_strInvoiceNo">发票号</param>
        /// <param name="p_strSampleIDArr">样本号</param>
        /// <returns></returns>
        long m_lngGetApplIDByInvoiceNo(string p_strInvoiceNo, out string[] p_strSampleIDArr);

        long m_lngGetPatientReport(string p_strInPatientNO,string p_strInHjalririaDate,string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr);

        long m_lngGetPEReportData(string p_strRegNo, string p_strApplyID, out clsPEItemResult_VO[] p_ResultArr);

        long m_lngQuerApplicationIDByRegNO(string p_strRegNO, out string[] p_strApplicationIDArr);

        /// <summary>
        /// The two overloads differ only in the out parameter: this one yields a single default
        /// department ID, and the next yields a dictionary of departments.
        /// </summary>
        long m_lngGetDefalutInHjalririaDept(string p_strLoginEmpID, out string p_strDefalutDeptID);

        /// <summary>
        /// 取当前职工所有住院部门
        /// </summary>
        /// <param name="p_strLoginEmpID"></param>
        /// <param name="p_gdicDept"></param>
        /// <returns></returns>
        long m_lngGetDefalutInHjalririaDept(string p_strLoginEmpID, out Dictionary<string, string> p_gdicDept);
    }
    #endregion
}
