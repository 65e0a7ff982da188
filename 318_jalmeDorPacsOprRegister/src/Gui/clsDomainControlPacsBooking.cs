using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pacs.ValueObject;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Pacs.Opr.Register.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// Client-side wrapper over the remote booking and query services. Each method creates a new
    /// proxy through clsServiceProxyFactory on every call and forwards its arguments, usually with
    /// objPrincipal and the current hjalriria ID from clsGlobalValueTool. The long result is the
    /// service's status, passed back unchanged. Exceptions reach the caller everywhere except
    /// m_lngCancelPacsRegister.
    /// </summary>
    public class clsDomainControlPacsBooking : clsDomainController_Base
    {
        #region PACS登记

        /// <summary>
        /// PACS检查登记
        /// </summary>
        /// <param name="p_objBookingVO"></param>
        /// <param name="p_objItem"></param>
        /// <param name="p_strPart"></param>
        /// <returns></returns>
        public long m_lngAddNewBooking(ref clsPacsBookingOrder p_objBookingVO, clsWorkItem p_objItem, string p_strPart, string strParm2002)
        {
            // p_objBookingVO is passed by ref through to the service, so after the call the
            // caller's reference may point to a changed or replaced object.
            long lngRes = 0;
            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();


            //需要传入下级科室+部位编辑申请单，病理号为片子的检查号
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SZ)
            {
                // SZ hjalririas use the service overload that takes an extra boolean, always false
                // here. Every other hjalriria uses the shorter overload. Both forward strParm2002
                // and the current hjalriria ID unchanged.
                lngRes = pmodule_obj.m_lngAddNewBooking(this.objPrincipal, ref p_objBookingVO, p_objItem, p_strPart, false, strParm2002, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                lngRes = pmodule_obj.m_lngAddNewBooking(this.objPrincipal, ref p_objBookingVO, p_objItem, p_strPart, strParm2002, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }


            return lngRes;

        }

        /// <summary>
        /// 更新PACS检查记录
        /// </summary>
        /// <param name="p_objBookingOrderVO"></param>
        /// <param name="p_objItem"></param>
        /// <param name="p_strPart"></param>
        /// <returns></returns>
        public long m_mthUpdateBookingInfo(clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart)
        {
            long lngRes = 0;

            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

            //需要传入下级科室+部位编辑申请单，病理号为片子的检查号
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SZ)
            {
                // Same split as when booking: SZ hjalririas get the overload with the extra false
                // argument, all others the shorter one.
                lngRes = pmodule_obj.m_lngUpdateBookingInfo(objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                lngRes = pmodule_obj.m_lngUpdateBookingInfo(objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            return lngRes;
        }

        /// <summary>
        /// 更新PACS检查记录
        /// </summary>
        /// <param name="p_objBookingOrderVO"></param>
        /// <param name="p_objItem"></param>
        /// <param name="p_strPart"></param>
        /// <returns></returns>
        public long m_mthUpdateBookingInfo_SZ(clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool blnWorklist)
        {
            long lngRes = 0;

            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

            // Always calls the SZ service method, whatever the current hjalriria setting. The
            // caller supplies blnWorklist in place of the fixed false used by
            // m_mthUpdateBookingInfo.
            lngRes = pmodule_obj.m_lngUpdateBookingInfo_SZ(objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, blnWorklist, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 删除PACS检查记录
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strModify"></param>
        /// <returns></returns>
        public long m_mthDelBookingInfo(string p_strOrderId, string p_strModify, string p_strScheprostepId, string p_strEmpID)
        {
            long lngRes = 0;
            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

            // The order ID travels together with p_strModify, p_strScheprostepId and p_strEmpID,
            // all forwarded as given and scoped to the current hjalriria.
            lngRes = pmodule_obj.m_lngDelBookingInfo(objPrincipal, p_strOrderId, p_strModify, p_strScheprostepId, p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }



        /// <summary>
        /// 根据辅检类型ID查询所有部位
        /// </summary>
        public void m_mthGetAllCheckPartByCategoryID(string strCategoryID, out DataTable p_dtbCheckPart)
        {
            p_dtbCheckPart = null;

            Inf_clsPACS_QuerySvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();


            // The service result code is not passed back. Callers see only the table, which holds
            // whatever the service assigned to it.
            long lngRes = pmodule_obj.m_lngGetAllCheckPartByCategoryID(this.objPrincipal, strCategoryID, out p_dtbCheckPart, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// 添加部位
        /// </summary>
        public long m_lngAddnewPart(string strCategoryID,string strPartName)
        {
            long lngRes = 0;
            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            // The new part is added under the given category for the current hjalriria only.
            lngRes = pmodule_obj.m_lngAddNewPart(this.objPrincipal, strCategoryID, strPartName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 修改部位
        /// </summary>
        public long m_lngModifywPart(string strPartID, string strPartName)
        {
            long lngRes = 0;
            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            // The part is picked by its ID alone; no category is passed.
            lngRes = pmodule_obj.m_lngModifycheckPart(this.objPrincipal, strPartID, strPartName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 删除部位
        /// </summary>
        public long m_lngDelPart(string strPartID)
        {
            long lngRes = 0;

            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            // The part is picked by its ID alone, as in m_lngModifywPart.
            lngRes = pmodule_obj.m_lngDelPart(this.objPrincipal, strPartID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 查询部位
        /// </summary>
        public long m_lngQueryPart(string strPartName, string CategoryID)
        {
            long lngRes = 0;

            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Only the service's long result comes back; no table is returned to the caller.
            lngRes = pmodule_obj.m_lngQueryPart(this.objPrincipal, strPartName, CategoryID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }

        /// <summary>
        /// 根据部位名称查询部位
        /// </summary>
        public long m_lngQueryPartByName(string strPartName, string CategoryID)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Same shape as m_lngQueryPart but calls the by-name service method; again only the
            // long result comes back.
            lngRes = pmodule_obj.m_lngQueryPartByPartName(this.objPrincipal, strPartName, CategoryID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 根据状态, 时间获取信息汇总
        /// </summary>
        /// <param name="p_bolIsCampare">查询时间是以开单日期还是检查时间为标准</param>
        /// <param name="p_intStatus">检查状态</param>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        public void m_mthGetBookingInfoByPStatus(bool p_bolIsCampare, int p_intStatus, DateTime p_dtBegin,
            DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbBooking, string p_strCategoryID)
        {
            p_dtbBooking = null;
            Inf_clsPACS_QuerySvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
 
            // This query uses the hjalriria ID the caller passes in, not the current hjalriria from
            // clsGlobalValueTool that every other call here uses. The caller therefore decides
            // which hjalriria's bookings are summarised.
            long lngRes = pmodule_obj.m_mthGetBookingInfoByPStatus(this.objPrincipal, p_bolIsCampare, p_intStatus, p_dtBegin, p_dtEnd, p_strHjalririaID, out p_dtbBooking, p_strCategoryID);


        }

        /// <summary>
        /// 获取检查统计数据
        /// </summary>
        public long m_lngGetCheckCount(bool bolCompare, int p_status, string strBeginDate, string strEndDate, string strCateGoryID, out int Count)
        {
            long lngRes = 0;

            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();


            // The begin and end dates go to the service as the caller's strings, unparsed.
            // bolCompare, p_status and the category are forwarded as given, and Count is assigned
            // by the service.
            lngRes = pmodule_obj.m_lngGetCounterBycheckTypeAndTime(this.objPrincipal, bolCompare, p_status, strBeginDate, strEndDate, strCateGoryID, out Count, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        

        /// <summary>
        /// 获取检查申请数据
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_dtbBooking"></param>
        /// <returns></returns>
        public long m_lngGetBookingInfo(string p_strOrderID,out DataTable p_dtbBooking)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The order's rows come back in p_dtbBooking, which the service assigns.
            lngRes = pmodule_obj.m_lngGetBookingInfo(objPrincipal, p_strOrderID, out p_dtbBooking, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获取片子类型
        /// </summary>
        /// <returns></returns>
        public long m_lngGetCheckType(out DataTable CheckType)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            lngRes = pmodule_obj.m_lngGetCheckType(this.objPrincipal, out CheckType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 根据片子类型名查ID
        /// </summary>
        /// <returns></returns>
        public long m_lngGetCategoryIDByName(string CategoryName,out string CATEGORY_ID)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The category ID is looked up from its name for the current hjalriria and returned
            // through CATEGORY_ID.
            lngRes = pmodule_obj.m_lngGetCheckTypeIDByName(this.objPrincipal, CategoryName, out CATEGORY_ID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

         /// <summary>
        /// 获取部位名称
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPartName(out DataTable PartName)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            lngRes = pmodule_obj.m_lngGetPartName(this.objPrincipal, out PartName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 根据部位名称获取ID
        /// </summary>
        /// <param name="PartName"></param>
        /// <param name="PartID"></param>
        /// <returns></returns>
        public long m_lngGetPartIDByName(string PartName, out string PartID)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The part ID is looked up from its name for the current hjalriria and returned through
            // PartID.
            lngRes = pmodule_obj.m_lngGetPartIDByName(this.objPrincipal, PartName, out PartID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 根据条件查询片子登记信息
        /// </summary>
        /// <param name="strFromDat"></param>
        /// <param name="strToDat"></param>
        /// <param name="strCheckpart"></param>
        /// <param name="strPatientName"></param>
        /// <param name="strCategory"></param>
        /// <param name="strCheckNo"></param>
        /// <param name="strdept"></param>
        /// <param name="strInpatientNo"></param>
        /// <param name="strEXAMINEPROMPT"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetPASBookingOrderByCondition(string strFromDat, string strToDat, string strCheckpart, string strPatientName, string strCategory, string strCheckNo, string strdept
            , string strInpatientNo, string strEXAMINEPROMPT, out clsPacsBookingOrder[] p_objResultArr)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // All filter strings are forwarded unchanged, and the matching bookings come back as
            // an array assigned by the service.
            lngRes = pmodule_obj.m_lngGetPASBookingOrderByCondition(this.objPrincipal, strFromDat, strToDat, strCheckpart, strPatientName, strCategory, strCheckNo,
                strdept, strInpatientNo, strEXAMINEPROMPT,out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            pmodule_obj = null;

            return lngRes;
        }

        /// <summary>
        /// 获取同一检查号下的最大检查单号
        /// </summary>
        /// <returns></returns>
        public int m_lngGetMaxBookingOrderByCondition(string strCheckN0)
        {
            // Returns the service's int as it is, not a long status code like the other methods.
            // The starting 1 is always overwritten when the call completes, and an exception
            // reaches the caller instead.
            int intResult = 1;

            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // No principal is passed to this call, only the check number and the hjalriria ID.
            intResult = pmodule_obj.m_lngGetMaxBookingOrderByCondition(strCheckN0,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           
            return intResult;
        }

        public long m_lngGetPatientInfo(string p_strCondition, int type, out DataTable dtbResult)
        {
            dtbResult = null;
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // No principal is passed. The condition and type are forwarded unchanged, and the
            // table comes back from the service.
            lngRes = pmodule_obj.m_lngQueryPatientInfo(p_strCondition, type, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 获取申请单类型
        /// </summary>
        /// <returns></returns>
        public long m_mthGetApplTypeID(out DataTable objDT)
        {
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // No principal is passed; only the hjalriria ID scopes this lookup.
            return pmodule_obj.m_mthGetApplTypeID(out objDT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 更新STATUS_INT
        /// </summary>
        /// <returns></returns>
        public long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT)
        {
            long lngRes = 0;

            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

            // The status is forwarded as a string, and no principal is passed.
            lngRes = pmodule_obj.m_lngUpdateSTATUS_INTbyAPPLYID(p_strAPPLYID, p_strSTATUS_INT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }


        /// <summary>
        /// 根据检查号获取病人信息
        /// </summary>
        public long m_lngCheckNo(string p_strCheckNo, out string p_STRCount)
        {
            long lngRes = 0;

            p_STRCount = null;

            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();


            lngRes = pmodule_obj.m_lngCheckNo(this.objPrincipal, p_strCheckNo, out p_STRCount, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        /// 获取科室名单
        /// </summary>
        /// <returns></returns>
        public long m_lngGetdeptdescData(out DataTable PartName)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            lngRes = pmodule_obj.m_lngGetdeptdescData(this.objPrincipal, out PartName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Lists the doctors of one department. p_blnHasPrescriptionRight goes to the service
        /// unchanged.
        /// </summary>
        public long m_lngGetDoctorBYdeptData(out DataTable p_dt, string p_strDeptID, bool p_blnHasPrescriptionRight)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            lngRes = pmodule_obj.m_lngGetDoctorBYdeptData(this.objPrincipal, out p_dt, p_strDeptID, p_blnHasPrescriptionRight, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #region 医生和护士/操作员
        public long m_lngGetNurseData(out DataTable p_dt)
        {
            long lngRes = 0;
            p_dt = new DataTable();

            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The table created above is replaced by the one the service assigns through the out
            // parameter.
            lngRes = pmodule_obj.m_lngGetNurseData(this.objPrincipal, out p_dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        
        public long m_lngGetCheckNoByNameSexAge(out string p_strCheckNo, string p_strPName
        , string p_strSex, string p_strAge, string p_strPATIENT_CarID_CHR,
        string p_strINPATIENT_NO_CHR,string p_strCategoryID, out bool p_blnIsNew)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // p_strCheckNo and p_blnIsNew both come from the service. The caller supplies name,
            // sex, age, card number, inpatient number and category.
            lngRes = pmodule_obj.m_lngGetCheckNoByNameSexAge(this.objPrincipal, out p_strCheckNo, p_strPName
            , p_strSex, p_strAge, p_strPATIENT_CarID_CHR, p_strINPATIENT_NO_CHR, p_strCategoryID, out p_blnIsNew, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }

        /// <summary>
        /// 根据申请单ID获取数据
        /// </summary>
        /// <param name="pstrApplyID"></param>
        /// <returns></returns>
        public long m_lngGetDataBYApplyID(string pstrApplyID, ref DataTable p_dt)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            // The caller's table goes by ref, so the service can fill or replace it. Neither
            // principal nor hjalriria ID is passed, so the apply ID alone selects the rows.
            lngRes = pmodule_obj.m_lngGetData(pstrApplyID,ref p_dt);
            return lngRes;
            
        }

        /// <summary>
        /// 根据病人的就诊卡号获取病人的ID号
        /// </summary>
        /// <param name="p_strPATIENTCARDID_CHR"></param>
        /// <param name="p_strPATIENTID_CHR"></param>
        /// <returns></returns>
        public long m_lngGetInfoByPatientcard(string p_strPATIENTCARDID_CHR, out string p_strPATIENTID_CHR, out string p_strISSUE_DATE)
        {
            long lngRes = 0;

            p_strPATIENTID_CHR = "";
            p_strISSUE_DATE = "";

            Inf_clsPACS_QuerySvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            // Both outputs are assigned by the service from the card number, scoped to the current
            // hjalriria.
            lngRes = pmodule_obj.m_lngGetInfoByPatientcard(objPrincipal, p_strPATIENTCARDID_CHR, out p_strPATIENTID_CHR, out p_strISSUE_DATE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long GetOrderBookByAPPLYID(string APPLYID, out DataTable p_dtResult)
        {
            long lngRes = 0;

            p_dtResult = null;

            return lngRes;
        }

        public long m_lngUpdateWorkItemStatus(string p_strID, int p_intStatus)
        {
            long lngRes = 0;

            Inf_clsPacsBookingSvc pmodule_obj = null;
            pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

            // The status is an int here, while m_lngUpdateSTATUS_INTbyAPPLYID takes a string. No
            // principal is passed.
            lngRes = pmodule_obj.m_lngUpdateWorkItemStatue(p_strID, p_intStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// 取消片子登记
        /// </summary>
        /// <param name="p_lstBooking"></param>
        public long m_lngCancelPacsRegister(List<clsPacsBookingOrder> p_lstBooking)
        {
            // Starts at -1, so a failure in proxy creation or in the service call returns -1. The
            // exception is logged and swallowed here, unlike the other methods, which let it reach
            // the caller.
            long lngRes = -1;
            Inf_clsPacsBookingSvc pmodule_obj = null;
            try
            {
                pmodule_obj = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();

                // All bookings in the list go to the service in a single call, with no principal.
                // An empty or null list is passed through as given.
                lngRes = pmodule_obj.m_lngCancelPacsRegister(p_lstBooking, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsPacsBookingSvc.m_lngCancelPacsRegister)操作异常，" + ex.Message);
                
            }
            finally
            {
                if (pmodule_obj != null)
                {
                    pmodule_obj = null;
                }
            }
            return lngRes;

        }


        #endregion
    }
}
