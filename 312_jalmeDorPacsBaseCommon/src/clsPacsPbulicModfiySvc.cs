/*
 * Writes the PACS booking workflow to the database. It covers booking rows in
 * t_opr_pacs_booking_order, workitem and workitem_detail rows reached through the service's other
 * DSN, technician signs, application and attach-relation statuses, health-check item status, check
 * parts, window-width presets and check numbers. Most methods open their own clsHRPTableService,
 * bind positional "?" parameters, log any exception through clsLogText and dispose the service in
 * finally, returning a result code instead of throwing. The booking-creating methods chain the
 * rest: after a successful insert they write the work item and its details, rebuild the technician
 * signs, mark the application and its attach rows as 1 and flag the health-check item. Most
 * statements also filter on, or store, the hjalriria ID the caller passes in. Apart from one
 * constant the class has no fields, so the order of steps inside each method is what ties the rows
 * together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using System.Security.Principal;

namespace jalmeDor.Pacs.Base.Common
{
    public class clsPacsPbulicModfiySvc
    {
        private const string strTypeID = "44,42,5";

        #region 工作小结 一键式检查
        /// <summary>
        /// Draws the next value of the seq_booking_id sequence and left-pads it with zeros to a
        /// fixed width of 20, returning the query's result code. Example: a sequence value of 12345
        /// has 5 digits, so 15 zeros go in front, giving 00000000000000012345. A value already 20
        /// or more characters long is kept as it is, because the pad count is then zero or negative
        /// and the loop does not run.
        /// </summary>
        public long m_lngGetBookingID(out string p_strBookingID)
        {
            long lngRes = 0;
            // Created before the try so the finally block always has an object to dispose.
            clsHRPTableService objService = new clsHRPTableService();
            // Cleared at once because an out parameter must be assigned on every path, including
            // the one that ends in the catch block.
            p_strBookingID = string.Empty;
            try
            {
                // The statement has no placeholders and reads from dual. Each call uses up one
                // sequence value, so a booking whose insert later fails leaves a gap in the order
                // IDs.
                string strSQL = "select seq_booking_id.nextval from dual";
                DataTable dtbResult = null;
                lngRes = objService.DoGetDataTable(strSQL, out dtbResult);
                // Only the first cell of the first row is read. If the query fails or gives no
                // table, the ID stays empty and the loop below writes twenty zeros. If the table
                // is there but has no rows, Rows[0] throws and the ID is returned empty and
                // unpadded.
                if (lngRes > 0 && dtbResult != null)
                {

                    p_strBookingID = dtbResult.Rows[0][0].ToString();
                }
                // diflen is the number of zeros missing from the fixed width of 20. Example: an
                // 18-character value gives diflen 2.
                int MaxPID_len = 20;
                int diflen = MaxPID_len - p_strBookingID.Length;

                StringBuilder strbuID = new StringBuilder();
                for (int i = 0; i < diflen; i++)
                {
                    strbuID.Append("0");
                }
                // The zeros are appended first and the sequence value last, so the number ends up
                // right-aligned.
                strbuID.Append(p_strBookingID);
                p_strBookingID = strbuID.ToString();

            }
            catch (Exception e)
            {
                string str = e.Message;
                // Errors are only logged. The caller gets whatever lngRes held before the throw: 0
                // if the query itself threw, otherwise the query's result code.
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                objService.Dispose();
            }
            return lngRes;
        }
        /// <summary>
        /// 增加检查状态，工作小结增加图像信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户身份</param>
        /// <param name="p_objBookingOrderVO">预约编辑对象</param>
        /// <param name="m_bolWorkList">是否保存到工作表</param>        
        /// <returns>大于0成功　小于0失败</returns>
        public long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID)
        {
            // Creates one booking row with a fresh order ID and sequence number. Only if that
            // insert succeeds and a work item is passed do the follow-up writes run. The return
            // value is the insert's result code. The follow-up calls' results are not folded in,
            // and an exception before the insert leaves 0.
            long lngRes = 0;
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;

            try
            {
                #region 工作小结
                objService = new clsHRPTableService();
                // The generated ID is written into the VO's m_strORDER_ID_CHR, which both the
                // insert and the technician-sign step read. That is why this call must come first;
                // the caller also sees the new ID on the same object.
                this.m_lngGetBookingID(out p_objBookingOrderVO.m_strORDER_ID_CHR); //获取 预约单ID
                //产生为流水号
                p_objBookingOrderVO.m_intSEQ_ORDER_INT = int.Parse(objService.m_strGetNewID("T_OPR_PACS_BOOKING_ORDER", "SEQ_ORDER_INT", 4));
                // This client-clock timestamp is kept only on the VO. The row's modify_dat is
                // filled by sysdate on the database, so the two values can differ.
                p_objBookingOrderVO.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The placeholders are positional, so the column list here and the parameter
                // indexes below must stay in the same order. modify_dat has no placeholder because
                // it takes sysdate.
                string strSQL = @"insert into t_opr_pacs_booking_order
  (order_id_chr,
   modify_dat,
   category_id_chr,
   seq_order_int,
   patient_id_chr,
   patient_no_chr,
   dept_id_chr,
   check_date_dat,
   check_flag_int,
   remark_vchr,
   pstatus_int,
   app_order_id_chr,
   app_order_flag_int,
   order_no_vchr,
   operator_id_chr,
   dept_name_vchr,
   patient_name_vchr,
   doctor_id_chr,
   doctor_name_vchr,
   inpatient_no_chr,
   sex_chr,
   bedno_chr,
   age_chr,
   studyuid,
   machine_id,
   clinicdianose_vchr,
   exposal_times,
   scheprostepid_chr,
   part_vchr,
   hjalririaid_chr,
   execdeptid,
   part_id_chr,
   seqcheckno_chr)
values
  (?, sysdate, ?, ?, ?, ?, ?, 
   ?, ?, ?, ?, ?, ?, ?, ?, ?,  
   ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?)";
                // Must equal the 32 "?" in the statement above.
                objService.CreateDatabaseParameter(32, out objParams);

                // Index 0 is order_id_chr. Because modify_dat has no parameter, every later column
                // sits one index lower than its place in the column list; category_id_chr, for
                // example, is index 1.
                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_objBookingOrderVO.m_strCATEGORY_ID_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_intSEQ_ORDER_INT.ToString();
                objParams[3].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_NO_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strDEPT_ID_CHR;
                // Convert.ToDateTime throws on text it cannot parse, and that aborts the insert. A
                // null string gives DateTime.MinValue. The other overload falls back to the
                // database time instead of aborting.
                objParams[6].Value = Convert.ToDateTime(p_objBookingOrderVO.m_strCHECK_DATE_DAT);
                objParams[7].Value = p_objBookingOrderVO.m_intCHECK_FLAG_INT.ToString();
                objParams[8].Value = p_objBookingOrderVO.m_strREMARK_VCHR;
                objParams[9].Value = p_objBookingOrderVO.m_intPSTATUS_INT.ToString();
                objParams[10].Value = p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR;
                objParams[11].Value = p_objBookingOrderVO.m_intAPP_ORDER_FLAG_INT.ToString();
                objParams[12].Value = p_objBookingOrderVO.m_strORDER_NO_VCHR;//检查号
                objParams[13].Value = p_objBookingOrderVO.m_strOPERATOR_ID_CHR;
                objParams[14].Value = p_objBookingOrderVO.m_strDEPT_NAME_VCHR;
                objParams[15].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[16].Value = p_objBookingOrderVO.m_strDOCTOR_ID_CHR;
                objParams[17].Value = p_objBookingOrderVO.m_strDOCTOR_NAME_VCHR;
                objParams[18].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[19].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[20].Value = p_objBookingOrderVO.m_strBEDNO_CHR;
                // ToString is called on the age string, so a null age throws here, nothing is
                // inserted and 0 is returned.
                objParams[21].Value = p_objBookingOrderVO.m_strAGE_CHR.ToString();
                objParams[22].Value = p_objBookingOrderVO.m_strStudyUID;
                objParams[23].Value = p_objBookingOrderVO.m_strMACHINE_ID;
                objParams[24].Value = p_objBookingOrderVO.m_strCLINICDIANOSE_VCHR;
                objParams[25].Value = p_objBookingOrderVO.m_intEXPOSAL_TIMES;
                objParams[26].Value = p_objBookingOrderVO.m_strScheprostepId_CHR;
                objParams[27].Value = p_objBookingOrderVO.m_strPartName;
                objParams[28].Value = p_strHjalririaID;
                objParams[29].Value = p_objBookingOrderVO.m_strExecDeptid;
                objParams[30].Value = p_objBookingOrderVO.m_strPART_ID_CHR;
                // seqcheckno_chr is null when no work item is given. With a work item it carries
                // the same m_strWorklistSeqCheckNO that m_lngSaveWorkItem writes to workitem,
                // which links the two rows.
                objParams[31].Value = p_objItem != null ? p_objItem.m_strWorklistSeqCheckNO : null;
                long lngRowsAffected = 0;
                // lngRes holds the insert's result from here on. Rows affected is read only by the
                // later update methods, not by this one.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);


                // Everything below needs both a positive insert result and a work item. With a
                // null p_objItem the booking row is written, but no work item, sign, status or
                // health-check update happens.
                if (lngRes > 0 && p_objItem != null)
                {
                    //保存工作小结
                    if (m_bolWorkList)
                    {
                        // The work item is written before its details are fetched and saved. Both
                        // go through the other DSN, set inside those methods.
                        this.m_lngSaveWorkItem(p_objItem, p_strHjalririaID);
                        clsPACS_PbulicQuerySvc objQuery = new clsPACS_PbulicQuerySvc();
                        // The details are read back by step ID and parts through the query
                        // service. A null result makes m_lngSaveWorkItemDetail return 0 without
                        // writing.
                        clsWorkItemDetail[] objDetail = objQuery.m_objGetWorkItemDetail(p_objItem.m_strScheprostepId, p_objItem.m_strParts, p_strHjalririaID);
                        this.m_lngSaveWorkItemDetail(objDetail, p_strHjalririaID);
                    }
                    // Runs after the insert so that the signs reference the new order ID. It also
                    // rewrites techdoctor_name_vchr and part_vchr on the booking row from the VO's
                    // check-part list.
                    m_mthUpdateTechnicianSign(p_objBookingOrderVO, p_strHjalririaID);

                    //更新检查申请单是否已打印（0 未打印 1 已打印）[预约单状态（0为全部未打印，1为部分打印，2为已全部打印）
                    this.m_lngUpdateRequisitionStatus(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, 1, p_strHjalririaID);
                    // Sets every attach-relation row of the application to status 1. Because this
                    // runs after the technician-sign step, any attach rows that step set to 3 are
                    // set back to 1.
                    this.m_lngUpdateAllAttachStatus(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, 1, p_strHjalririaID);
      
                    // The health-check status is only touched for bookings tied to an application.
                    // A null or blank application ID skips it.
                    if (!string.IsNullOrWhiteSpace(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR))
                    {
                        //保存体检信息检查状态
                        m_lngSavePeDataByAppID(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, p_strHjalririaID);
                    }

                }
                #endregion

            }
            catch (Exception e)
            {
                string str = e.Message;
                // Any failure is logged and swallowed. If the throw comes from a follow-up step,
                // lngRes still holds the insert's positive result.
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 增加检查状态，工作小结不增加图像信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户身份</param>
        /// <param name="p_objBookingOrderVO">预约编辑对象</param>
        /// <returns>大于0成功　小于0失败</returns>
        public long m_lngAddNewBooking(IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID)
        {
            // Works like the overload above, with these differences: it always writes the work
            // item and its details; and it also stores nurse name, nurse ID and report type.
            long lngRes = 0;
            // The service is created before the try, so the constructor's exceptions are not
            // caught here and reach the caller.
            clsHRPTableService objService = new clsHRPTableService();

            try
            {
                #region 工作小结
                // Uses the same ID and sequence steps as the first overload. Both must come before
                // the insert, which reads their values from the VO.
                this.m_lngGetBookingID(out p_objBookingOrderVO.m_strORDER_ID_CHR); //获取 预约单ID
                //产生为流水号
                p_objBookingOrderVO.m_intSEQ_ORDER_INT = int.Parse(objService.m_strGetNewID("T_OPR_PACS_BOOKING_ORDER", "SEQ_ORDER_INT", 4));
                p_objBookingOrderVO.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string strSQL = @"insert into t_opr_pacs_booking_order
  (order_id_chr,
   modify_dat,
   category_id_chr,
   seq_order_int,
   patient_id_chr,
   patient_no_chr,
   dept_id_chr,
   check_date_dat,
   check_flag_int,
   remark_vchr,
   pstatus_int,
   app_order_id_chr,
   app_order_flag_int,
   order_no_vchr,
   operator_id_chr,
   dept_name_vchr,
   patient_name_vchr,
   doctor_id_chr,
   doctor_name_vchr,
   inpatient_no_chr,
   sex_chr,
   bedno_chr,
   age_chr,
   studyuid,
   machine_id,
   clinicdianose_vchr,
   exposal_times,
   scheprostepid_chr,
   part_vchr,
   hjalririaid_chr,
   execdeptid,
   part_id_chr,
   nurse_name_chr,
   nurse_id_chr,
   report_type_int, 
   seqcheckno_chr)
values
  (?, sysdate, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                IDataParameter[] objParams = null;
                // 35 parameters for 35 placeholders: the first overload's 32 plus nurse name,
                // nurse ID and report type. seqcheckno_chr moves to the last index, 34.
                objService.CreateDatabaseParameter(35, out objParams);

                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_objBookingOrderVO.m_strCATEGORY_ID_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_intSEQ_ORDER_INT.ToString();
                objParams[3].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_NO_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strDEPT_ID_CHR;
                // An unparsable check date does not abort this insert. The catch puts the
                // database's current time in its place, so the row is still written. A null string
                // parses to DateTime.MinValue and so never reaches the fallback.
                try
                {
                    objParams[6].Value = Convert.ToDateTime(p_objBookingOrderVO.m_strCHECK_DATE_DAT);
                }
                catch
                {
                    objParams[6].Value = objService.m_mthGetDateCurrentTimeByDataBase();
                }
                objParams[7].Value = p_objBookingOrderVO.m_intCHECK_FLAG_INT.ToString();
                objParams[8].Value = p_objBookingOrderVO.m_strREMARK_VCHR;
                objParams[9].Value = p_objBookingOrderVO.m_intPSTATUS_INT.ToString();
                objParams[10].Value = p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR;
                objParams[11].Value = p_objBookingOrderVO.m_intAPP_ORDER_FLAG_INT.ToString();
                objParams[12].Value = p_objBookingOrderVO.m_strORDER_NO_VCHR;//检查号
                objParams[13].Value = p_objBookingOrderVO.m_strOPERATOR_ID_CHR;
                objParams[14].Value = p_objBookingOrderVO.m_strDEPT_NAME_VCHR;
                objParams[15].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[16].Value = p_objBookingOrderVO.m_strDOCTOR_ID_CHR;
                objParams[17].Value = p_objBookingOrderVO.m_strDOCTOR_NAME_VCHR;
                objParams[18].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[19].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[20].Value = p_objBookingOrderVO.m_strBEDNO_CHR;
                // Unlike the first overload, ToString is not called on the age, so a null age does
                // not throw at this point.
                objParams[21].Value = p_objBookingOrderVO.m_strAGE_CHR;
                objParams[22].Value = p_objBookingOrderVO.m_strStudyUID;
                objParams[23].Value = p_objBookingOrderVO.m_strMACHINE_ID;
                objParams[24].Value = p_objBookingOrderVO.m_strCLINICDIANOSE_VCHR;
                objParams[25].Value = p_objBookingOrderVO.m_intEXPOSAL_TIMES;
                objParams[26].Value = p_objBookingOrderVO.m_strScheprostepId_CHR;
                objParams[27].Value = p_objBookingOrderVO.m_strPartName;
                objParams[28].Value = p_strHjalririaID;
                objParams[29].Value = p_objBookingOrderVO.m_strExecDeptid;
                objParams[30].Value = p_objBookingOrderVO.m_strPART_ID_CHR;
                // Nurse name, nurse ID and report type are extra columns that the first overload
                // does not write.
                objParams[31].Value = p_objBookingOrderVO.m_strNurseName;
                objParams[32].Value = p_objBookingOrderVO.m_strNurseId;
                objParams[33].Value = p_objBookingOrderVO.m_intReportType;
                // Same seqcheckno rule as the first overload: it is null without a work item.
                objParams[34].Value = p_objItem != null ? p_objItem.m_strWorklistSeqCheckNO : null;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // With a work item, the work item and its details are always written here. This
                // overload has no flag to turn that step off.
                if (lngRes > 0 && p_objItem != null)
                {
                    //保存工作小结
                    this.m_lngSaveWorkItem(p_objItem, p_strHjalririaID);
                    clsPACS_PbulicQuerySvc objQuery = new clsPACS_PbulicQuerySvc();
                    clsWorkItemDetail[] objDetail = objQuery.m_objGetWorkItemDetail(p_objItem.m_strScheprostepId, p_objItem.m_strParts, p_strHjalririaID);
                    this.m_lngSaveWorkItemDetail(objDetail, p_strHjalririaID);

                    // Must follow the insert so the sign rows and the booking update refer to the
                    // generated order ID.
                    m_mthUpdateTechnicianSign(p_objBookingOrderVO, p_strHjalririaID);

                    //更新检查申请单是否已打印（0 未打印 1 已打印）[预约单状态（0为全部未打印，1为部分打印，2为已全部打印）
                    this.m_lngUpdateRequisitionStatus(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, 1, p_strHjalririaID);
                    this.m_lngUpdateAllAttachStatus(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, 1, p_strHjalririaID);

                    if (!string.IsNullOrWhiteSpace(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR))
                    {
                        //保存体检信息检查状态
                        m_lngSavePeDataByAppID(p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR, p_strHjalririaID);
                    }
                }
                #endregion

            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Returns -1 when an exception is thrown; otherwise it returns the service's result code.
        /// p_dtbResult stays null if the query never ran. m_lngSavePeDataByAppID calls this and
        /// reads only the first row.
        /// </summary>
        public long m_lngGetPeDataByAppID(string p_strApplyID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long intReturn = -1;
            p_dtbResult = null;

            // Walks from the booking through the type-1 attach relation to the health-check
            // recipe, the registration and the patient items. It keeps only items whose group maps
            // to an active, undeleted order entry whose charge item is active and matches the
            // relation's charge item. Only bookings with pstatus_int = 1 qualify. Every join also
            // matches hjalririaid_chr, so rows never cross hjalririas. One application can yield
            // several rows.
            string strSql = @"select topbo.app_order_id_chr,
       topbo.pstatus_int,
       reg.regno_chr,
       rec.outpatrecipeid_chr,
       pit.itemcode_vchr
  from t_opr_pacs_booking_order topbo
 inner join t_opr_attachrelation lre
    on topbo.app_order_id_chr = lre.attachid_vchr
   and topbo.hjalririaid_chr = lre.hjalririaid_chr
   and lre.attachtype_int = 1
 inner join t_pe_reciperecord rec
    on lre.sourceitemid_vchr = rec.outpatrecipeid_chr
   and lre.hjalririaid_chr = rec.hjalririaid_chr
 inner join t_pe_register reg
    on rec.regno_chr = reg.regno_chr
   and rec.hjalririaid_chr = reg.hjalririaid_chr
 inner join t_pe_patientitem pit
    on reg.regno_chr = pit.regno_chr
   and reg.hjalririaid_chr = pit.hjalririaid_chr
 inner join t_pe_itemgroup grp
    on pit.itemcode_vchr = grp.groupcode_chr
   and pit.hjalririaid_chr = grp.hjalririaid_chr
 inner join t_bse_bih_orderdic ord
    on grp.ordericid = ord.orderdicid_chr
   and grp.hjalririaid_chr = ord.hjalririaid_chr
   and ord.deleted_int = 0
   and ord.status_int = 1
 inner join t_aid_bih_orderdic_charge ordcharge
    on ord.orderdicid_chr = ordcharge.orderdicid_chr
   and ord.hjalririaid_chr = ordcharge.hjalririaid_chr
   and ordcharge.deleted_int = 0
 inner join t_bse_chargeitem charge
    on ordcharge.itemid_chr = charge.itemid_chr
   and lre.chargeitemid_chr = charge.itemid_chr
   and ordcharge.hjalririaid_chr = charge.hjalririaid_chr
   and charge.ifstop_int = 0
   and charge.deleted_int = 0
 where topbo.pstatus_int = 1
   and topbo.app_order_id_chr = ?
   and topbo.hjalririaid_chr = ?
";

            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;
            try
            {
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParams);
                // Bound in placeholder order: the application ID first, then the hjalriria ID. The
                // inner-join hjalriria matches need no extra parameters because they compare
                // columns.
                objParams[0].Value = p_strApplyID;
                objParams[1].Value = p_strHjalririaID;
                // lngGetDataTableWithParameters fills p_dtbResult through out, and its result code
                // becomes the return value.
                intReturn = objService.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return intReturn;
        }

        /// <summary>
        /// 保存体检信息开始检查状态
        /// </summary>
        /// <param name="p_strApplyID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngSavePeDataByAppID(string p_strApplyID, string p_strHjalririaID)
        {
            // Starts at -1 so that a throw before any call returns -1. After the lookup it holds
            // the lookup's result until the update replaces it.
            long intReturn = -1;
            long lngRowsAffected = -1;
            // Moves a patient item from confirm status 1 to -1. Items in any other status are left
            // alone, so a second call for the same item changes nothing.
            string strSql = @"update t_pe_patientitem t
   set t.confirmstatus_int = -1
 where t.confirmstatus_int = 1
   and t.itemcode_vchr = ?
   and t.regno_chr = ?
   and t.hjalririaid_chr = ?";
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;
            try
            {
                DataTable dtbResult = null;

                // Only the first returned row is used, even though one application can yield
                // several items.
                intReturn = this.m_lngGetPeDataByAppID(p_strApplyID, out dtbResult, p_strHjalririaID);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    string strPstatus = dtbResult.Rows[0]["pstatus_int"] == DBNull.Value ? "" : dtbResult.Rows[0]["pstatus_int"].ToString();
                    string strRegno = dtbResult.Rows[0]["regno_chr"] == DBNull.Value ? "" : dtbResult.Rows[0]["regno_chr"].ToString();
                    string strItemcode = dtbResult.Rows[0]["itemcode_vchr"] == DBNull.Value ? "" : dtbResult.Rows[0]["itemcode_vchr"].ToString();
                    // All three values must be non-blank and the status text must be exactly "1".
                    // Otherwise no update runs and the lookup's result is returned.
                    if (!string.IsNullOrWhiteSpace(strPstatus)
                    && !string.IsNullOrWhiteSpace(strRegno)
                    && !string.IsNullOrWhiteSpace(strItemcode)
                    && strPstatus == "1")
                    {
                        objService = new clsHRPTableService();
                        objService.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = strItemcode;
                        objParams[1].Value = strRegno;
                        objParams[2].Value = p_strHjalririaID;
                        intReturn = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParams);
                        // On success the caller gets the number of items changed instead of the
                        // raw result. Example: the lookup returns one row and the update succeeds,
                        // but the item was already -1, so 0 is returned.
                        if (intReturn > 0)
                        {
                            intReturn = lngRowsAffected;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                // Logs the exception's full text as a string rather than passing the exception
                // object.
                objLogger.LogError(ex.ToString());
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return intReturn;
        }

        #region
        #region 技师签名操作
        /// <summary>
        /// 技师签名
        /// </summary>
        /// <param name="p_objBookingOrderVO"></param>
        /// <param name="p_strHjalririaID"></param>
        private static void m_mthUpdateTechnicianSign(clsPacsBookingOrder p_objBookingOrderVO, string p_strHjalririaID)
        {
            // Builds one sign per non-null entry of m_lstCheckPart and hands the whole list to
            // m_lngUpdateSign, which replaces the signs stored for the order.
            List<clsCheckPartSign> lstCheckSign = new List<clsCheckPartSign>();
            // A null part name stops the method before anything is written, so the existing signs
            // stay. An empty string still goes on and rewrites them.
            if (p_objBookingOrderVO.m_strPartName == null)
            {
                return;
            }
            string[] strParts = p_objBookingOrderVO.m_strPartName.Split(',');

            clsCheckPartSign objCheckSign = null;
            // A null m_lstCheckPart throws here. The exception reaches the calling method's catch
            // after that method's booking insert has already run.
            foreach (clsCheckPart objCheckPart in p_objBookingOrderVO.m_lstCheckPart)
            {
                if (objCheckPart == null)
                {
                    continue;
                }
                objCheckSign = new clsCheckPartSign();
                objCheckSign.m_strCheckPart = objCheckPart.m_strPartName;
                // The technician ID and name are copied only as a pair. If either is empty, both
                // are stored empty, which makes m_lngUpdateSign skip the attach-status update and
                // leave the name out of the joined list.
                if (!string.IsNullOrEmpty(p_objBookingOrderVO.m_strTechDoctorID) && !string.IsNullOrEmpty(p_objBookingOrderVO.m_strTechDoctorName))
                {
                    objCheckSign.m_strTechnicianID = p_objBookingOrderVO.m_strTechDoctorID;
                    objCheckSign.m_strTechnicianName = p_objBookingOrderVO.m_strTechDoctorName;
                }
                else
                {
                    objCheckSign.m_strTechnicianID = string.Empty;
                    objCheckSign.m_strTechnicianName = string.Empty;
                }

                // The part ID and serial ID are what m_lngUpdateSign uses to find the
                // attach-relation row to mark.
                objCheckSign.m_strCheckPartID = objCheckPart.m_strPartID;
                objCheckSign.m_strSerialID = objCheckPart.m_strSerialID;
                lstCheckSign.Add(objCheckSign);
            }

            // The method is static, so a fresh instance is created to reach the instance method
            // m_lngUpdateSign. Its result is discarded.
            clsPacsPbulicModfiySvc objModify = new clsPacsPbulicModfiySvc();
            objModify.m_lngUpdateSign(p_objBookingOrderVO.m_strORDER_ID_CHR, lstCheckSign, p_strHjalririaID);

        }
        #endregion

        #region 更新影像已取回标志
        /// <summary>
        /// 更新影像已取回标志
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <returns></returns>
        public long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, bool m_bolDicom, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;

            try
            {
                long lngRowsAffected = 0;
                // Sets the booking to status 3 and then the matching workitem to status 1. The two
                // updates are independent: the second runs even if the first changed no row, and
                // only the second's result is returned.
                string strSQL = "update t_opr_pacs_booking_order set pstatus_int = 3 where order_id_chr = ? and hjalririaid_chr = ?";

                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strOrderID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // The workitem row is found by step ID, not by order ID, so the caller must pass
                // the step that belongs to this order.
                strSQL = "update workitem set status = 1 where scheprostepid = ? and hjalririaid_chr = ?";
                objParams = null;
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strScheprostepID;
                objParams[1].Value = p_strHjalririaID;
                // The workitem update goes through the other DSN only when m_bolDicom is true.
                // Otherwise it runs on the same default connection as the booking update.
                if (m_bolDicom)
                    objService.m_bytSetOtherDSN = 1;
                // lngRes is overwritten here, so a failed booking update followed by a successful
                // workitem update still returns the workitem's result.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }

        public long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;

            try
            {
                long lngRowsAffected = 0;
                string strSQL = "update t_opr_pacs_booking_order set pstatus_int = 3 where order_id_chr = ? and hjalririaid_chr = ?";

                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strOrderID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                strSQL = "update workitem set status = 1 where scheprostepid = ? and hjalririaid_chr = ?";
                objParams = null;
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strScheprostepID;
                objParams[1].Value = p_strHjalririaID;

                // Unlike the four-argument overload, the workitem update always goes through the
                // other DSN, as the workitem methods further down do.
                objService.m_bytSetOtherDSN = 1;
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 工作小结接口

        /// <summary>
        /// 更新预约信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="p_objBookingOrderVO">预约编辑对象</param>
        public long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID)
        {
            // Writes a booking row for an existing order ID; no new ID or sequence number is
            // generated. On success with a work item it refreshes the stored report, the work item
            // and the technician signs. Only an insert runs: unlike the five-argument overload,
            // the old row is not deleted first.
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = new clsHRPTableService();
            try
            {
                // Client-clock time kept on the VO; the row's modify_dat comes from sysdate.
                p_objBookingOrderVO.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;


                // part_id_chr is fourth in this column list, so its parameter is at index 2. In
                // the AddNew inserts it sits near the end.
                string strSQL = @"insert into t_opr_pacs_booking_order
  (order_id_chr,
   modify_dat,
   category_id_chr,
   part_id_chr,
   seq_order_int,
   patient_id_chr,
   patient_no_chr,
   dept_id_chr,
   check_date_dat,
   check_flag_int,
   remark_vchr,
   pstatus_int,
   app_order_id_chr,
   app_order_flag_int,
   order_no_vchr,
   operator_id_chr,
   dept_name_vchr,
   patient_name_vchr,
   doctor_id_chr,
   doctor_name_vchr,
   inpatient_no_chr,
   sex_chr,
   bedno_chr,
   age_chr,
   studyuid,
   machine_id,
   clinicdianose_vchr,
   exposal_times,
   scheprostepid_chr,
   part_vchr,
   reportid,
   techdoctor_id_chr,
   techdoctor_name_vchr,
   hjalririaid_chr,
   execdeptid)
values
  (?, sysdate, ?, ?, ?, ?, ?, ?,
   to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?)";
                IDataParameter[] objParams = null;
                // 34 parameters for 34 placeholders, counting the one inside to_date.
                objClsHRPTableService.CreateDatabaseParameter(34, out objParams);
                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;

                objParams[1].Value = p_objBookingOrderVO.m_strCATEGORY_ID_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_strPART_ID_CHR;
                objParams[3].Value = p_objBookingOrderVO.m_intSEQ_ORDER_INT.ToString();
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strPATIENT_NO_CHR;
                objParams[6].Value = p_objBookingOrderVO.m_strDEPT_ID_CHR;
                // The check date travels as text and is converted by to_date with 'yyyy-mm-dd
                // hh24:mi:ss'. m_strCHECK_DATE_DAT must therefore hold a four-digit year, month
                // and day, then 24-hour time with seconds, or the insert fails.
                objParams[7].Value = p_objBookingOrderVO.m_strCHECK_DATE_DAT;
                objParams[8].Value = p_objBookingOrderVO.m_intCHECK_FLAG_INT.ToString();
                objParams[9].Value = p_objBookingOrderVO.m_strREMARK_VCHR;
                objParams[10].Value = p_objBookingOrderVO.m_intPSTATUS_INT.ToString();
                objParams[11].Value = p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR;
                objParams[12].Value = p_objBookingOrderVO.m_intAPP_ORDER_FLAG_INT.ToString();
                objParams[13].Value = p_objBookingOrderVO.m_strORDER_NO_VCHR;//检查号
                objParams[14].Value = p_objBookingOrderVO.m_strOPERATOR_ID_CHR;
                objParams[15].Value = p_objBookingOrderVO.m_strDEPT_NAME_VCHR;
                objParams[16].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[17].Value = p_objBookingOrderVO.m_strDOCTOR_ID_CHR;
                objParams[18].Value = p_objBookingOrderVO.m_strDOCTOR_NAME_VCHR;
                objParams[19].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[20].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[21].Value = p_objBookingOrderVO.m_strBEDNO_CHR;
                objParams[22].Value = p_objBookingOrderVO.m_strAGE_CHR;
                objParams[23].Value = p_objBookingOrderVO.m_strStudyUID;
                objParams[24].Value = p_objBookingOrderVO.m_strMACHINE_ID;
                objParams[25].Value = p_objBookingOrderVO.m_strCLINICDIANOSE_VCHR;
                objParams[26].Value = p_objBookingOrderVO.m_intEXPOSAL_TIMES;
                // A null p_objItem throws at this line. The exception is logged, and 0 is returned
                // with no row written.
                objParams[27].Value = p_objItem.m_strScheprostepId;
                objParams[28].Value = p_objBookingOrderVO.m_strPartName;
                objParams[29].Value = p_objBookingOrderVO.m_strReportID;
                objParams[30].Value = p_objBookingOrderVO.m_strTechDoctorID;
                objParams[31].Value = p_objBookingOrderVO.m_strTechDoctorName;
                objParams[32].Value = p_strHjalririaID;
                objParams[33].Value = p_objBookingOrderVO.m_strExecDeptid;

                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // Requires a positive result, at least one inserted row and a work item before the
                // report, work item and signs are touched.
                if (lngRes > 0 && lngRowsAffected > 0 && p_objItem != null)
                {
                    //更新报告内部已存的信息
                    if (!string.IsNullOrEmpty(p_objBookingOrderVO.m_strReportID))
                    {
                        // The report's copy of the patient data is refreshed only when the booking
                        // already names a report. examinename receives the part name. lngRes then
                        // holds this update's result instead of the insert's.
                        strSQL = @"update imagereport a
   set a.modifydate  = ?,
       a.patientid   = ?,
       a.patientname = ?,
       a.patientsex  = ?,
       a.patientage  = ?,
       a.examinename = ?
 where a.reportid = ?
   and a.hjalririaid_chr = ?";
                        objClsHRPTableService.CreateDatabaseParameter(8, out objParams);
                        // modifydate takes the application server's clock, not the database's
                        // sysdate.
                        objParams[0].Value = DateTime.Now;
                        objParams[1].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                        objParams[2].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                        objParams[3].Value = p_objBookingOrderVO.m_strSEX_CHR;
                        objParams[4].Value = p_objBookingOrderVO.m_strAGE_CHR;
                        objParams[5].Value = p_objBookingOrderVO.m_strPartName;
                        objParams[6].Value = p_objBookingOrderVO.m_strReportID;
                        objParams[7].Value = p_strHjalririaID;
                        lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                    #region 工作小结部分
                    // m_lngModifyWorkItem updates the workitem row and inserts one when no row
                    // matched, so the flag decides whether the work item is touched at all.
                    if (m_bolWorkList)
                    {
                        this.m_lngModifyWorkItem(p_objItem, p_strHjalririaID);
                    }
                    //技师名签
                    m_mthUpdateTechnicianSign(p_objBookingOrderVO, p_strHjalririaID);
                    #endregion


                }
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                objClsHRPTableService.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// 更新预约信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="p_objBookingOrderVO">预约编辑对象</param>
        public long m_lngUpdateBookingInfo(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                p_objBookingOrderVO.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;

                //首先删除已经存在的记录
                string strSQL = "delete t_opr_pacs_booking_order where order_id_chr = ? and hjalririaid_chr = ?";
                // The delete's result is replaced by the insert's result below. The insert runs
                // whether or not an old row was found, so this overload also serves an order that
                // has no row yet.
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                // The delete and the insert go through the same service instance, one statement
                // after the other.
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);


                // Same column order as the six-argument overload, with nurse name, nurse ID and
                // report type appended at the end.
                strSQL = @"insert into t_opr_pacs_booking_order 
              (order_id_chr,modify_dat,
              category_id_chr,
              part_id_chr,seq_order_int,
              patient_id_chr,
              patient_no_chr,
              dept_id_chr,check_date_dat,
              check_flag_int,remark_vchr,
              pstatus_int,
              app_order_id_chr,
              app_order_flag_int,
              order_no_vchr,
              operator_id_chr,
              dept_name_vchr,
              patient_name_vchr,
              doctor_id_chr,
              doctor_name_vchr,
              inpatient_no_chr,
              sex_chr,
              bedno_chr,
              age_chr,
              studyuid,machine_id,
                            clinicdianose_vchr,
                            exposal_times,scheprostepid_chr,part_vchr,
                             reportid, techdoctor_id_chr,techdoctor_name_vchr,hjalririaid_chr,execdeptid,nurse_name_chr,nurse_id_chr,report_type_int)
              values (?,sysdate ,
              ?,?,
              ?,?,
              ?,?,
              to_date(?,'yyyy-mm-dd hh24:mi:ss'),?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // 37 parameters: the six-argument overload's 34 plus nurse name, nurse ID and
                // report type at indexes 34 to 36.
                objClsHRPTableService.CreateDatabaseParameter(37, out objParams);

                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_objBookingOrderVO.m_strCATEGORY_ID_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_strPART_ID_CHR;
                objParams[3].Value = p_objBookingOrderVO.m_intSEQ_ORDER_INT.ToString();
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strPATIENT_NO_CHR;
                objParams[6].Value = p_objBookingOrderVO.m_strDEPT_ID_CHR;
                // The check date must be in the same 'yyyy-mm-dd hh24:mi:ss' text form as in the
                // six-argument overload.
                objParams[7].Value = p_objBookingOrderVO.m_strCHECK_DATE_DAT;
                objParams[8].Value = p_objBookingOrderVO.m_intCHECK_FLAG_INT.ToString();
                objParams[9].Value = p_objBookingOrderVO.m_strREMARK_VCHR;
                objParams[10].Value = p_objBookingOrderVO.m_intPSTATUS_INT.ToString();
                objParams[11].Value = p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR;
                objParams[12].Value = p_objBookingOrderVO.m_intAPP_ORDER_FLAG_INT.ToString();
                objParams[13].Value = p_objBookingOrderVO.m_strORDER_NO_VCHR;//检查号
                objParams[14].Value = p_objBookingOrderVO.m_strOPERATOR_ID_CHR;
                objParams[15].Value = p_objBookingOrderVO.m_strDEPT_NAME_VCHR;
                objParams[16].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[17].Value = p_objBookingOrderVO.m_strDOCTOR_ID_CHR;
                objParams[18].Value = p_objBookingOrderVO.m_strDOCTOR_NAME_VCHR;
                objParams[19].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[20].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[21].Value = p_objBookingOrderVO.m_strBEDNO_CHR;
                objParams[22].Value = p_objBookingOrderVO.m_strAGE_CHR;
                objParams[23].Value = p_objBookingOrderVO.m_strStudyUID;
                objParams[24].Value = p_objBookingOrderVO.m_strMACHINE_ID;
                objParams[25].Value = p_objBookingOrderVO.m_strCLINICDIANOSE_VCHR;
                objParams[26].Value = p_objBookingOrderVO.m_intEXPOSAL_TIMES;
                // A null p_objItem throws here, after the delete has already run. The exception is
                // logged, and lngRes keeps the delete's result.
                objParams[27].Value = p_objItem.m_strScheprostepId;
                objParams[28].Value = p_objBookingOrderVO.m_strPartName;
                objParams[29].Value = p_objBookingOrderVO.m_strReportID;
                objParams[30].Value = p_objBookingOrderVO.m_strTechDoctorID;
                objParams[31].Value = p_objBookingOrderVO.m_strTechDoctorName;
                objParams[32].Value = p_strHjalririaID;
                objParams[33].Value = p_objBookingOrderVO.m_strExecDeptid;
                objParams[34].Value = p_objBookingOrderVO.m_strNurseName;
                objParams[35].Value = p_objBookingOrderVO.m_strNurseId;
                objParams[36].Value = p_objBookingOrderVO.m_intReportType;

                lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // The same gate as the six-argument overload: a positive result, at least one
                // inserted row and a work item.
                if (lngRes > 0 && lngRowsAffected > 0 && p_objItem != null)
                {
                    #region 工作小结部分
                    if (!string.IsNullOrEmpty(p_objBookingOrderVO.m_strReportID))
                    {
                        //更新报告内部已存的信息
                        strSQL = @"update imagereport a
   set a.modifydate  = ?,
       a.patientid   = ?,
       a.patientname = ?,
       a.patientsex  = ?,
       a.patientage  = ?,
       a.examinename = ?
 where a.reportid = ?
   and a.hjalririaid_chr = ?";
                        objClsHRPTableService.CreateDatabaseParameter(8, out objParams);
                        objParams[0].Value = DateTime.Now;
                        objParams[1].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                        objParams[2].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                        objParams[3].Value = p_objBookingOrderVO.m_strSEX_CHR;
                        objParams[4].Value = p_objBookingOrderVO.m_strAGE_CHR;
                        objParams[5].Value = p_objBookingOrderVO.m_strPartName;
                        objParams[6].Value = p_objBookingOrderVO.m_strReportID;
                        objParams[7].Value = p_strHjalririaID;
                        lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                    // Always refreshes the work item; this overload has no flag. The
                    // update-then-insert logic sits in m_lngModifyWorkItem.
                    this.m_lngModifyWorkItem(p_objItem, p_strHjalririaID);
                    //技师名签
                    m_mthUpdateTechnicianSign(p_objBookingOrderVO, p_strHjalririaID);
                    #endregion

                }


            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 删除预约信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="p_objBookingOrderVO">预约编辑对象</param>
        public long m_lngDelBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, string strModify, string p_strScheprostepId, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Deletes a booking only if its modify_dat still equals strModify to the second. A row
            // changed since the caller read it is kept, and nothing else happens.
            string strSQL = @"delete from t_opr_pacs_booking_order a
 where (a.order_id_chr = ?)
   and (a.modify_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and a.hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strOrderID;
                // strModify must be text in 'yyyy-mm-dd hh24:mi:ss' form, as read back from the
                // row. The VO's m_strMODIFY_DAT comes from the client clock and need not match the
                // stored sysdate.
                objParams[1].Value = strModify;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // The work item and its details are removed only when a booking row was actually
                // deleted and a step ID is non-null. An empty step ID is turned away inside both
                // delete methods.
                if (lngRes > 0 && lngRowsAffected > 0 && p_strScheprostepId != null)
                {
                    this.m_lngDeleteWorkItem(p_strScheprostepId, p_strHjalririaID);
                    this.m_lngDeleteWorkItemDetail(p_strScheprostepId, p_strHjalririaID);
                }

            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新报告ID信息
        /// </summary>
        /// <param name="p_strOrderId">预约单ID</param>
        /// <param name="p_strReportId">报告Id</param>
        public long m_lngUpdateBooking(IPrincipal p_objPrincipal, string p_strOrderId, string p_strReportId, string p_strHjalririaID)
        {
            // Stores the report ID on the booking. Rows whose pstatus_int is 0 or below are not
            // matched.
            long lngRes = 0;
            string strSQL = @"update t_opr_pacs_booking_order a
   set a.reportid = ?
 where (a.order_id_chr = ?)
   and a.pstatus_int > 0
   and a.hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strReportId;
                objParams[1].Value = p_strOrderId;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                // The result is the execute call's return value; the rows-affected count is not
                // looked at.
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        /// <param name="p_strOrderId">预约单ID</param>
        /// <param name="p_intPStatus">状态</param>
        public long m_lngUpdateBooking(IPrincipal p_objPrincipal, string p_strOrderId, int p_intPStatus, string p_strHjalririaID)
        {
            // Sets a new status on a booking, but only while its current status is above 0.
            // Example: a booking at 3 set to 0 is updated; a later call setting it to 2 matches no
            // row, because 0 fails the filter.
            long lngRes = 0;
            string strSQL = @"update t_opr_pacs_booking_order a
   set a.pstatus_int = ?
 where (a.order_id_chr = ?)
   and a.pstatus_int > 0
   and a.hjalririaid_chr = ?";

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                // The status is bound as an int, unlike the inserts, which pass their status
                // fields through ToString.
                objParams[0].Value = p_intPStatus;
                objParams[1].Value = p_strOrderId;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 检查部位接口
        /// <summary>
        /// 查找部位ID
        /// </summary>
        /// <param name="strCheckPartName">部位名</param>
        /// <param name="strCategoryID">种类</param>
        /// <returns>部位ID</returns>
        public string m_strGetCheckPartID(string strCategoryID, string strCheckPartName, string p_strHjalririaID)
        {
            // Looks up a part by category, name and hjalriria and returns its ID. If none is found
            // it creates the part and returns the new ID. An empty string means the insert failed
            // or an exception was logged.
            string strSQL = @"select t.part_id_chr, t.part_name_vchr, t.category_id_chr
  from t_bse_pacs_check_part t
 where t.category_id_chr = ?
   and t.part_name_vchr = ?
   and t.hjalririaid_chr = ?";
            // This table is replaced by the one the query returns through out.
            DataTable objTable = new DataTable();

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = strCategoryID;
                objParams[1].Value = strCheckPartName;
                objParams[2].Value = p_strHjalririaID;
                long lngRes = objClsHRPTableService.lngGetDataTableWithParameters(strSQL, out objTable, objParams);
                // A non-negative result with rows returns the first row's part_id_chr, even when
                // several parts share the name. A negative query result also falls into the else
                // branch and creates a part. A non-negative result with no table throws and ends
                // with an empty return.
                if (lngRes >= 0 && objTable.Rows.Count > 0)
                {
                    return objTable.Rows[0][0].ToString();
                }
                else
                {
                    // New IDs come from m_strGetNewID with width 4, the same generator that
                    // m_lngAddNewPart uses.
                    string strNewID = objClsHRPTableService.m_strGetNewID("t_bse_pacs_check_part", "part_id_chr", 4);
                    strSQL = @"insert into t_bse_pacs_check_part (part_id_chr, part_name_vchr, category_id_chr, hjalririaid_chr) values (?, ?, ?, ?)";
                    objParams = null;
                    objClsHRPTableService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strNewID;
                    objParams[1].Value = strCheckPartName;
                    objParams[2].Value = strCategoryID;
                    objParams[3].Value = p_strHjalririaID;
                    long lngRowsAffected = 0;
                    long lngReturn = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    // Zero counts as success here, so the new ID is returned unless the execute
                    // result is negative.
                    if (lngReturn >= 0)
                    {
                        return strNewID;
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bolIsSucceed = objLogText.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            // Reached only after a logged exception, because every branch inside the try returns.
            return "";
        }


        /// <summary>
        /// 增加部位单
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="strCATEGORY_ID_CHR">种类ID</param>
        /// <param name="strPART_NAME_VCHR">部位</param>
        public long m_lngAddNewPart(IPrincipal p_objPrincipal, string strCATEGORY_ID_CHR, string strPART_NAME_VCHR, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strPartId = "";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                // No lookup for an existing part with the same name comes first, unlike in
                // m_strGetCheckPartID.
                strPartId = objClsHRPTableService.m_strGetNewID("t_bse_pacs_check_part", "part_id_chr", 4);
                // An empty generated ID skips the insert and returns 0.
                if (strPartId != "")
                {
                    objClsHRPTableService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strPartId;
                    objParams[1].Value = strPART_NAME_VCHR;
                    objParams[2].Value = strCATEGORY_ID_CHR;
                    objParams[3].Value = p_strHjalririaID;
                    string strSQL = @"insert into t_bse_pacs_check_part (part_id_chr, part_name_vchr, category_id_chr, hjalririaid_chr) values (?, ?, ?, ?)";
                    long lngRowsAffected = 0;
                    lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                }
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                objClsHRPTableService.Dispose();
            }
            return lngRes;
        }



        /// <summary>
        /// 删除检查部位信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="strPartID">检查部位</param>
        public long m_lngDelPart(IPrincipal p_objPrincipal, string strPartID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            string strSQL;

            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                // Deletes by part ID within the hjalriria only. Bookings that store this part ID
                // or its name are not touched here.
                strSQL = @"delete from t_bse_pacs_check_part t where t.part_id_chr = ? and t.hjalririaid_chr = ?";
                objParams[0].Value = strPartID;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改部位名称
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="strPartID">部位ID</param>
        /// <param name="strPartName">部位名称</param>
        public long m_lngModifycheckPart(IPrincipal p_objPrincipal, string strPartID, string strPartName, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            string strSQL = "";

            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                // Renames only the t_bse_pacs_check_part row. Bookings keep the part_vchr text
                // they already stored.
                strSQL = @"update t_bse_pacs_check_part set part_name_vchr = ? where part_id_chr = ? and hjalririaid_chr = ?";
                objParams[0].Value = strPartName;
                objParams[1].Value = strPartID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;

        }
        #endregion

        #region 病区等候表

        /// <summary>
        /// 审核病区等候表
        /// </summary>
        /// <param name="p_objPrincipal">当前用户安全身份</param>
        /// <param name="strID">等候表ID</param>
        /// <returns></returns>
        public long m_mthUpdateWaitList(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            string strSQL;

            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                // Sets status_int to 1 for one wait-list entry in the hjalriria. A repeat call
                // leaves the row at 1.
                strSQL = @"update t_opr_pacs_waitlist set status_int = 1 where listid_chr = ? and hjalririaid_chr = ?";

                objParams[0].Value = strID;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 执行 Update 语句
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <returns>成功返回非负数,否则返回负数</returns>
        public long m_lngUpdateTable(string strSQL)
        {
            clsHRPTableService objClass = new clsHRPTableService();
            // Starts at 1, so if DoExcute throws, the logged failure still returns 1.
            long lngRes = 1;//SUCCEED
            try
            {
                // The statement text runs exactly as given, with no parameters and no hjalriria
                // filter added.
                lngRes = objClass.DoExcute(strSQL);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bolIsSucceed = objLogText.LogError(ex);
            }
            return lngRes;
        }

        #endregion

        #region 检查申请单
        /// <summary>
        /// 更新检查申请单审核标志
        /// </summary>
        /// <param name="p_strAPPLYID"></param>
        /// <param name="p_strSTATUS_INT"></param>
        /// <returns></returns>
        public long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT, string p_strHjalririaID)
        {
            long lngRes = 0;

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                // The same statement as m_lngUpdateRequisitionStatus, but the status arrives as a
                // string and is bound as one.
                string strSQL = @"update ar_common_apply set status_int = ? where applyid = ? and hjalririaid_chr = ?";
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strSTATUS_INT;
                objParams[1].Value = p_strAPPLYID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 更新申请单条码
        /// </summary>
        /// <param name="p_strAPPLYID"></param>
        /// <param name="p_strCARDNO"></param>
        /// <returns></returns>
        public long m_lngUpdateCarNoTbyAPPLYID(string p_strAPPLYID, string p_strCARDNO, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSQL = "";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();

                // Only applications whose deleted flag is '0' get the new card number.
                strSQL = @"update ar_common_apply set cardno = ? where applyid = ? and deleted = '0' and hjalririaid_chr = ?";
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strCARDNO;
                objParams[1].Value = p_strAPPLYID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 更新预约表状态
        /// </summary>
        /// <param name="p_strORDER_ID"></param>
        /// <param name="p_intPSTATUS_INT"></param>
        /// <returns></returns>
        public long m_lngUpdatePSTATUS_INTbyORDER_ID(IPrincipal p_objPrincipal, string p_strORDER_ID, int p_intPSTATUS_INT, string p_strHjalririaID)
        {
            long lngRes = 0;

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                // The same rule as the status overload of m_lngUpdateBooking: only bookings
                // currently above status 0 change.
                string strSQL = @"update t_opr_pacs_booking_order set pstatus_int = ? where order_id_chr = ? and pstatus_int > 0 and hjalririaid_chr = ?";
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intPSTATUS_INT;
                objParams[1].Value = p_strORDER_ID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 工作小结表（在影像数据库中）
        /// <summary>
        /// 修改工作小结表
        /// </summary>
        /// <param name="p_objWorkItem"></param>
        /// <returns></returns>
        public long m_lngModifyWorkItem(clsWorkItem p_objWorkItem, string p_strHjalririaID)
        {
            // A null item returns 0 before any connection is opened.
            if (p_objWorkItem == null)
            {
                return 0;
            }
            long lngRes = 0;
            // Only the schedule, modality, physician and patient fields are updated.
            // StudyInstance, ACCESSNUM, ReqProId, status and seqcheckno_chr are written only when
            // m_lngSaveWorkItem inserts the row.
            string strSQL = @"update workitem
   set scheproaetitle         = ?,
       scheprostepstartdate   = ?,
       modality               = ?,
       refphysicianname       = ?,
       patientid              = ?,
       patientname            = ?,
       patientbirthdate       = ?,
       patientsex             = ?,
       scheprostepdescription = ?
 where scheprostepid = ?
   and hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                // Set before the statement runs so that it goes to the other DSN, where
                // m_lngSaveWorkItem and both workitem delete methods also write.
                objClsHRPTableService.m_bytSetOtherDSN = 1;
                objClsHRPTableService.CreateDatabaseParameter(11, out objParams);

                objParams[0].Value = p_objWorkItem.m_strScheproaeTitle;
                objParams[1].Value = p_objWorkItem.m_datScheprostepStartdate;
                objParams[2].Value = p_objWorkItem.m_strModality;
                objParams[3].Value = p_objWorkItem.m_strRefphysicianName;
                objParams[4].Value = p_objWorkItem.m_strPatientID;
                objParams[5].Value = p_objWorkItem.m_strPatientName;
                objParams[6].Value = p_objWorkItem.m_datPatientBirthdate;
                objParams[7].Value = p_objWorkItem.m_strPatientSex;
                objParams[8].Value = p_objWorkItem.m_strScheprostepDescription;
                objParams[9].Value = p_objWorkItem.m_strScheprostepId;
                objParams[10].Value = p_strHjalririaID;

                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                // Zero rows updated means there is no workitem for this step in the hjalriria, so
                // the item is inserted instead and the insert's result is returned. If the update
                // throws, this fallback is skipped.
                if (lngRowsAffected == 0)
                {
                    lngRes = this.m_lngSaveWorkItem(p_objWorkItem, p_strHjalririaID);
                }

            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除工作小结表
        /// </summary>
        /// <param name="p_strScheprostepId"></param>
        /// <returns></returns>
        public long m_lngDeleteWorkItem(string p_strScheprostepId, string p_strHjalririaID)
        {
            // An empty step ID returns 0 before the delete, so the statement never runs with only
            // the hjalriria in its filter.
            if (string.IsNullOrEmpty(p_strScheprostepId))
            {
                return 0;
            }
            long lngRes = 0;
            // Deletes only the workitem row. m_lngDeleteWorkItemDetail removes its details and has
            // to be called separately, as m_lngDelBookingInfo does.
            string strSQL = "delete from workitem where ScheprostepId = ? and hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.m_bytSetOtherDSN = 1;
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strScheprostepId;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存工作小结表
        /// </summary>
        /// <param name="p_objWorkItem"></param>
        /// <returns></returns>
        public long m_lngSaveWorkItem(clsWorkItem p_objWorkItem, string p_strHjalririaID)
        {
            if (p_objWorkItem == null)
            {
                return 0;
            }
            long lngRes = 0;
            // Sixteen columns, each with a placeholder. status comes from the item;
            // m_lngImageFinish later sets it to 1.
            string strSQL = @"insert into workitem
  (ScheproaeTitle,
   ScheprostepStartdate,
   Modality,
   ScheprostepId,
   StudyInstance,
   RefphysicianName,
   PatientID,
   PatientName,
   PatientBirthdate,
   PatientSex,
   ScheprostepDescription,
   ACCESSNUM,
   ReqProId,
   status,
   hjalririaid_chr,
   seqcheckno_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.m_bytSetOtherDSN = 1;
                objClsHRPTableService.CreateDatabaseParameter(16, out objParams);
                objParams[0].Value = p_objWorkItem.m_strScheproaeTitle;
                objParams[1].Value = p_objWorkItem.m_datScheprostepStartdate;
                objParams[2].Value = p_objWorkItem.m_strModality;
                objParams[3].Value = p_objWorkItem.m_strScheprostepId;
                objParams[4].Value = p_objWorkItem.m_strStudyInstance;
                objParams[5].Value = p_objWorkItem.m_strRefphysicianName;
                objParams[6].Value = p_objWorkItem.m_strPatientID;
                objParams[7].Value = p_objWorkItem.m_strPatientName;
                objParams[8].Value = p_objWorkItem.m_datPatientBirthdate;
                objParams[9].Value = p_objWorkItem.m_strPatientSex;
                objParams[10].Value = p_objWorkItem.m_strScheprostepDescription;
                objParams[11].Value = p_objWorkItem.m_strAccessNum;
                objParams[12].Value = p_objWorkItem.m_strReqProcId;
                // The item's own status value is stored on insert; m_lngModifyWorkItem never
                // changes it.
                objParams[13].Value = p_objWorkItem.m_intStatus;
                objParams[14].Value = p_strHjalririaID;
                // The same seqcheckno value that the AddNew booking inserts store, which links the
                // workitem to its booking.
                objParams[15].Value = p_objWorkItem.m_strWorklistSeqCheckNO;

                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 工作小结表详细（在影像数据中）
        /// <summary>
        /// 保存工作小结表详细
        /// </summary>
        /// <param name="p_objItemDetail"></param>
        /// <returns></returns>
        public long m_lngSaveWorkItemDetail(clsWorkItemDetail[] p_objItemDetail, string p_strHjalririaID)
        {
            // A null array returns 0. An empty array also returns 0, because the loop never runs.
            if (p_objItemDetail == null)
            {
                return 0;
            }
            int intLength = p_objItemDetail.Length;
            long lngRes = 0;
            // There is no column list, so the values must follow the table's own column order:
            // step ID, code value, code meaning, coding scheme designator, code number,
            // description, hjalriria.
            string strSQL = "insert into workitem_detail values (?, ?, ?, ?, ?, ?, ?)";
            // Created outside the try, so an exception from the constructor reaches the caller
            // instead of being logged.
            clsHRPTableService objClsHRPTableService = new clsHRPTableService();
            try
            {
                // One service, set to the other DSN, is reused for every row.
                objClsHRPTableService.m_bytSetOtherDSN = 1;
                IDataParameter[] objParams = null;
                for (int i = 0; i < intLength; i++)
                {
                    // A fresh parameter array is created for each row.
                    objClsHRPTableService.CreateDatabaseParameter(7, out objParams);
                    objParams[0].Value = p_objItemDetail[i].m_strScheprostepId;
                    objParams[1].Value = p_objItemDetail[i].m_strCodeValue;
                    objParams[2].Value = p_objItemDetail[i].m_strCodeMeaning;
                    objParams[3].Value = p_objItemDetail[i].m_strCodingSchDesignator;
                    objParams[4].Value = p_objItemDetail[i].m_strCodeNO;
                    objParams[5].Value = p_objItemDetail[i].m_strDescription;
                    objParams[6].Value = p_strHjalririaID;
                    long lngRowsAffected = 0;
                    // Only the last row's result survives. A null element throws, leaving the
                    // earlier rows inserted and the rest skipped. Example: with three details and
                    // the second one null, the first is inserted, the exception is logged and the
                    // first's result is returned.
                    lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                }
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除工作小结表详细
        /// </summary>
        /// <param name="p_strScheprostepId"></param>
        /// <returns></returns>
        public long m_lngDeleteWorkItemDetail(string p_strScheprostepId, string p_strHjalririaID)
        {
            //判断id是否为空
            if (string.IsNullOrEmpty(p_strScheprostepId))
            {
                return 0;
            }
            long lngRes = 0;
            // The step ID and the hjalriria ID together pick every detail row of that step.
            string strSQL = "delete from workitem_detail where scheprostepId = ? and hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.m_bytSetOtherDSN = 1;
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strScheprostepId;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 窗宽窗位（t_bse_pacs_winwidth）接口
        /// <summary>
        /// 增加新窗宽窗位
        /// </summary>
        /// <param name="p_strName">窗口名</param>
        /// <param name="p_strWinWidth">宽度值</param>
        /// <returns></returns>
        public long m_lngAddNewWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID)
        {
            // A null or empty name returns -1 before any database call.
            if (string.IsNullOrEmpty(p_strName))
            {
                return -1;
            }

            string strSql = "select count(name_vchr) from t_bse_pacs_winwidth where name_vchr = ? and hjalririaid_chr = ?";

            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;
            long lngRes = 0;
            try
            {
                int intCount = 0;
                objService = new clsHRPTableService();
                clsPACS_PbulicQuerySvc objQuerySvc = new clsPACS_PbulicQuerySvc();
                // The count comes from the query service. An existing name is updated rather than
                // added again, so names stay unique per hjalriria for rows written through here.
                objQuerySvc.m_lngGetWinWidthCount(p_strName, out intCount, p_strHjalririaID);
                // Exactly zero means the name is new for this hjalriria. A negative count leads to
                // neither an insert nor an update.
                if (intCount == 0)
                {
                    // There is no column list, so the values follow the table's column order: ID,
                    // name, width, hjalriria.
                    strSql = @"insert into t_bse_pacs_winwidth values (?, ?, ?, ?)";
                    // The ID is 3 wide from m_strGetNewID and is trimmed before it is bound.
                    string aa = objService.m_strGetNewID("t_bse_pacs_winwidth", "ID_CHR", 3);
                    string strid = aa.Trim();
                    objService.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strid;
                    objParams[1].Value = p_strName;
                    objParams[2].Value = p_strWinWidth;
                    objParams[3].Value = p_strHjalririaID;
                    long lngRowsAffected = 0;
                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParams);
                }
                else if (intCount > 0)
                {
                    // The update's result is not kept, so for an existing name the method returns
                    // 0.
                    this.m_lngModifyWinWidth(p_strName, p_strWinWidth, p_strHjalririaID);
                }

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改窗宽窗位
        /// </summary>
        /// <param name="p_strName">窗口名</param>
        /// <param name="p_strWinWidth">宽度值</param>
        /// <returns></returns>
        public long m_lngModifyWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID)
        {
            // Updates every row with this name in the hjalriria. A name that is not present
            // changes nothing, and no row is added.
            string strSql = "update t_bse_pacs_winwidth set width_vchr = ? where name_vchr = ? and hjalririaid_chr = ?";
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;
            long lngRes = 0;

            try
            {
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strWinWidth;
                objParams[1].Value = p_strName;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除窗宽窗位
        /// </summary>
        /// <param name="p_strName">窗口名</param>
        /// <returns></returns>
        public long m_lngDeleteWinWidth(string p_strName, string p_strHjalririaID)
        {
            // Removes all rows with this name in the hjalriria.
            string strSql = "delete from t_bse_pacs_winwidth where name_vchr = ? and hjalririaid_chr = ?";
            clsHRPTableService objService = null;
            IDataParameter[] objParams = null;
            long lngRes = 0;

            try
            {
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strName;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 检查号操作（t_aid_table_sequence_id）
        /// <summary>
        /// 更新检查号
        /// </summary>
        /// <param name="p_strCategoryID">种类</param>
        /// <param name="p_strCheckNo">检查号</param>
        /// <returns></returns>
        public long m_lngUpdateCheckNo(string p_strCategoryID, ref string p_strCheckNo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Counts active bookings (pstatus_int above 0) in the same hjalriria and category
            // whose check number matches p_strCheckNo after trailing spaces are trimmed. A count
            // above 0 means the number is taken.
            string strSQL = @"select count(order_no_vchr)
  from (select order_no_vchr, category_id_chr
          from t_opr_pacs_booking_order t
         where rtrim(order_no_vchr) = ?
           and pstatus_int > 0
           and hjalririaid_chr = ?
         order by check_date_dat desc)
 where category_id_chr = ?";

            DataTable objTab = null;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                // A null check number is searched as an empty string; a null category is handled
                // the same way below.
                if (p_strCheckNo == null)
                {
                    objParams[0].Value = "";
                }
                else
                {
                    objParams[0].Value = p_strCheckNo;
                }
                objParams[1].Value = p_strHjalririaID;
                if (p_strCategoryID == null)
                {
                    objParams[2].Value = "";
                }
                else
                {
                    objParams[2].Value = p_strCategoryID;
                }
                lngRes = objClsHRPTableService.lngGetDataTableWithParameters(strSQL, out objTab, objParams);
                if (objTab != null && objTab.Rows.Count > 0)
                {
                    if (Convert.ToInt32(objTab.Rows[0][0]) > 0)
                    {
                        // A taken number is bumped by one, and the search repeats through a
                        // recursive call that writes p_strCheckNo back through ref. Example: 1005
                        // and 1006 are taken and 1007 is free, so p_strCheckNo becomes "1007".
                        // Leading zeros drop: "0012" becomes "13". Non-numeric text throws, is
                        // logged and leaves the value unchanged.
                        p_strCheckNo = Convert.ToString(Convert.ToInt32(p_strCheckNo) + 1);
                        // The inner call's result is dropped; the outer call returns its own
                        // count-query result. Each level keeps its service open until the deeper
                        // calls return.
                        this.m_lngUpdateCheckNo(p_strCategoryID, ref p_strCheckNo, p_strHjalririaID);
                    }
                    else
                    {
                        // Reached only for a free number. The sequence row is matched by
                        // col_name_vchr equal to the category ID, or the literal "category" when
                        // the category is null, and it is set to the free number.
                        strSQL = @"update t_aid_table_sequence_id t set t.max_sequence_id_chr = ? where t.col_name_vchr = ? and t.hjalririaid_chr = ?";
                        objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                        if (p_strCheckNo == null)
                        {
                            objParams[0].Value = "";
                        }
                        else
                        {
                            objParams[0].Value = p_strCheckNo;
                        }
                        if (p_strCategoryID == null)
                        {
                            objParams[1].Value = "category";
                        }
                        else
                        {
                            objParams[1].Value = p_strCategoryID;
                        }
                        objParams[2].Value = p_strHjalririaID;
                        long lngRowsAffected = 0;
                        lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                }

            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);

            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 检查会签（t_ris_techniciansign）
        /// <summary>
        /// 更新会签
        /// </summary>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_lstSign"></param>
        /// <returns></returns>
        public long m_lngUpdateSign(string p_strOrderID, List<clsCheckPartSign> p_lstSign, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Replaces all technician signs of an order. The old rows are deleted, one row per
            // sign is inserted, attach relations of signed parts are marked 3, and the booking's
            // technician names and part text are rebuilt from the list.
            string strSQL = "delete from t_ris_techniciansign t where t.order_id_chr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;

            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strOrderID;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                // The delete's result is overwritten by the first insert. An empty list skips the
                // loop and still rewrites the booking with empty names and parts.
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
      
                // Each sign row carries the order, part name, technician, part ID and serial ID.
                // The serial ID is what the attach-status update joins on.
                strSQL = @"insert into t_ris_techniciansign
  (order_id_chr,
   checkpart_chr,
   technicianid_chr,
   technicianname_chr,
   checkpartid_chr,
   serialid_chr,
   hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?)";
                string strTechNames = "";
                string strCheckParts = "";

                // For one part of this order, finds the highest attarelaid_chr among attach rows
                // that share the application and serial ID with a sign row, and sets that relation
                // to 3. It reads t_ris_techniciansign, so the part's sign must be inserted before
                // this runs.
                string strUpdateSQL = @"update t_opr_attachrelation a
   set a.applystatus_int = 3
 where a.attarelaid_chr = (select max(t3.attarelaid_chr)
                             from t_ris_techniciansign     t1,
                                  t_opr_pacs_booking_order t2,
                                  t_opr_attachrelation     t3
                            where t1.order_id_chr = t2.order_id_chr
                              and t2.app_order_id_chr = t3.attachid_vchr
                              and t1.serialid_chr = t3.serialid_chr
                              and t1.checkpartid_chr = ?
                              and t1.order_id_chr = ?
                              and t1.hjalririaid_chr = t2.hjalririaid_chr
                              and t2.hjalririaid_chr = t3.hjalririaid_chr
                              and t1.hjalririaid_chr = ?)";

                foreach (clsCheckPartSign itemSign in p_lstSign)
                {
                    objClsHRPTableService.CreateDatabaseParameter(7, out objParams);

                    objParams[0].Value = p_strOrderID;
                    objParams[1].Value = itemSign.m_strCheckPart;
                    objParams[2].Value = itemSign.m_strTechnicianID;
                    objParams[3].Value = itemSign.m_strTechnicianName;
                    objParams[4].Value = itemSign.m_strCheckPartID;
                    objParams[5].Value = itemSign.m_strSerialID;
                    objParams[6].Value = p_strHjalririaID;

                    // Contains is a substring test, so a name already inside the list is not
                    // repeated, and an empty name is always contained and never added. Example:
                    // signs by T1 on Chest and by T1 on Abdomen give names "T1" and parts
                    // "Chest+Abdomen".
                    if (!strTechNames.Contains(itemSign.m_strTechnicianName))
                    {
                        strTechNames += itemSign.m_strTechnicianName + ",";
                    }
                    // Parts are joined with "+" in list order, with no check for duplicates.
                    strCheckParts += itemSign.m_strCheckPart + "+";

                    lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                    // A failed insert returns 0 at once. Later signs are not inserted and the
                    // booking is not updated, while the delete has already run.
                    if (lngRes <= 0)
                    {
                        return 0;
                    }
                    // Signs without a technician ID are stored but do not change any attach
                    // status.
                    if (string.IsNullOrEmpty(itemSign.m_strTechnicianID))
                    {
                        continue;
                    }

                    objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = itemSign.m_strCheckPartID;
                    objParams[1].Value = p_strOrderID;
                    objParams[2].Value = p_strHjalririaID;
                    // A failure of this update also returns 0 at once, after this sign's row is
                    // already inserted.
                    lngRes = objClsHRPTableService.lngExecuteParameterSQL(strUpdateSQL, out lngRowsAffected, objParams);
        
                    if (lngRes <= 0)
                    {
                        return 0;
                    }
                }
                // Each trailing separator is removed once, so the joined text has no dangling "+"
                // or ",".
                if (strCheckParts.EndsWith("+"))
                {
                    strCheckParts = strCheckParts.Remove(strCheckParts.Length - 1);
                }
                if (strTechNames.EndsWith(","))
                {
                    strTechNames = strTechNames.Remove(strTechNames.Length - 1);
                }

                // Overwrites part_vchr with the "+"-joined parts from the signs, replacing
                // whatever the booking insert stored there.
                strSQL = @"update t_opr_pacs_booking_order
   set techdoctor_name_vchr = ?, part_vchr = ?
 where order_id_chr = ?
   and hjalririaid_chr = ?";
                objClsHRPTableService.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = strTechNames;
                objParams[1].Value = strCheckParts;
                objParams[2].Value = p_strOrderID;
                objParams[3].Value = p_strHjalririaID;
                // The method's result is this update's result unless an earlier step returned 0.
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
      
                if (lngRes <= 0)
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 申请单打印状态更新

        /// <summary>
        /// 更新检查单状态
        /// </summary>
        /// <param name="p_strApplyID">申请单Id</param>
        /// <param name="p_intStatus">状态</param>
        public long m_lngUpdateRequisitionStatus(string p_strApplyID, int p_intStatus, string p_strHjalririaID)
        {
            long lngRes = 0;

            // Sets the status of one application; the booking methods pass 1. There is no status
            // filter, so any current value is overwritten.
            string strSQL = @"update ar_common_apply set status_int = ? where applyid = ? and hjalririaid_chr = ?";
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            long lngRowsAffected = 0;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strApplyID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }

        #endregion

        #region 组合项目拆分更新
        /// <summary>
        /// 更新检查申请单的所有子项目
        /// </summary>
        /// <param name="p_strApplyID">检查申请单ID</param>
        /// <param name="p_intStatus">状态（0 未打印 1 已打印）</param>
        /// <returns></returns>
        public long m_lngUpdateAllAttachStatus(string p_strApplyID, int p_intStatus, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Sets every attach-relation row of the application to the given status, including
            // rows that m_lngUpdateSign set to 3.
            string strSQL = @"update t_opr_attachrelation set applystatus_int = ? where attachid_vchr = ? and hjalririaid_chr = ?";

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strApplyID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新检查申请单中的项目状态
        /// </summary>
        /// <param name="p_strAttachID">检查申请单项目关系ID</param>
        /// <param name="p_intStatus">状态（0 未打印 1 已打印）</param>
        /// <returns></returns>
        public long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The same update for one relation row, chosen by attarelaid_chr.
            string strSQL = @"update t_opr_attachrelation set applystatus_int = ? where attarelaid_chr = ? and hjalririaid_chr = ?";

            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_intStatus;
                objParams[1].Value = p_strAttachID;
                objParams[2].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }
        #endregion
        #endregion


        /// <summary>
        /// 体检领番签章位置相关
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objBookingOrderVO"></param>
        /// <param name="blnWorkList"></param>
        /// <returns></returns>
        public long m_lngUpdateBookingInfo_SZ(IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool blnWorkList, string p_strHjalririaID)
        {
            // Deletes and re-inserts the booking like the five-argument m_lngUpdateBookingInfo,
            // with the same 37 parameters. The difference lies in what follows a successful
            // insert: the work item is inserted, not updated, and only when blnWorkList is true;
            // and the report's base fields are written a second time.
            long lngRes = 0;
            clsHRPTableService objClsHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                p_objBookingOrderVO.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); ;

                //首先删除已经存在的记录
                string strSQL = "delete t_opr_pacs_booking_order where order_id_chr = ? and hjalririaid_chr = ?";
                // The delete runs first and its result is replaced by the insert's; the insert
                // runs even if no old row existed.
                objClsHRPTableService = new clsHRPTableService();
                objClsHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                strSQL = @"insert into t_opr_pacs_booking_order 
              (order_id_chr,modify_dat,
              category_id_chr,
              part_id_chr,seq_order_int,
              patient_id_chr,
              patient_no_chr,
              dept_id_chr,check_date_dat,
              check_flag_int,remark_vchr,
              pstatus_int,
              app_order_id_chr,
              app_order_flag_int,
              order_no_vchr,
              operator_id_chr,
              dept_name_vchr,
              patient_name_vchr,
              doctor_id_chr,
              doctor_name_vchr,
              inpatient_no_chr,
              sex_chr,
              bedno_chr,
              age_chr,
              studyuid,machine_id,
                            clinicdianose_vchr,
                            exposal_times,scheprostepid_chr,part_vchr,
                             reportid, techdoctor_id_chr,techdoctor_name_vchr,hjalririaid_chr,execdeptid,nurse_name_chr,nurse_id_chr,report_type_int)
              values (?,sysdate ,
              ?,?,
              ?,?,
              ?,?,
              to_date(?,'yyyy-mm-dd hh24:mi:ss'),?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,
              ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // 37 parameters in the same order as the five-argument update overload.
                objClsHRPTableService.CreateDatabaseParameter(37, out objParams);

                objParams[0].Value = p_objBookingOrderVO.m_strORDER_ID_CHR;
                objParams[1].Value = p_objBookingOrderVO.m_strCATEGORY_ID_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_strPART_ID_CHR;
                objParams[3].Value = p_objBookingOrderVO.m_intSEQ_ORDER_INT.ToString();
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strPATIENT_NO_CHR;
                objParams[6].Value = p_objBookingOrderVO.m_strDEPT_ID_CHR;
                objParams[7].Value = p_objBookingOrderVO.m_strCHECK_DATE_DAT;
                objParams[8].Value = p_objBookingOrderVO.m_intCHECK_FLAG_INT.ToString();
                objParams[9].Value = p_objBookingOrderVO.m_strREMARK_VCHR;
                objParams[10].Value = p_objBookingOrderVO.m_intPSTATUS_INT.ToString();
                objParams[11].Value = p_objBookingOrderVO.m_strAPP_ORDER_ID_CHR;
                objParams[12].Value = p_objBookingOrderVO.m_intAPP_ORDER_FLAG_INT.ToString();
                objParams[13].Value = p_objBookingOrderVO.m_strORDER_NO_VCHR;//检查号
                objParams[14].Value = p_objBookingOrderVO.m_strOPERATOR_ID_CHR;
                objParams[15].Value = p_objBookingOrderVO.m_strDEPT_NAME_VCHR;
                objParams[16].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[17].Value = p_objBookingOrderVO.m_strDOCTOR_ID_CHR;
                objParams[18].Value = p_objBookingOrderVO.m_strDOCTOR_NAME_VCHR;
                objParams[19].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[20].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[21].Value = p_objBookingOrderVO.m_strBEDNO_CHR;
                objParams[22].Value = p_objBookingOrderVO.m_strAGE_CHR;
                objParams[23].Value = p_objBookingOrderVO.m_strStudyUID;
                objParams[24].Value = p_objBookingOrderVO.m_strMACHINE_ID;
                objParams[25].Value = p_objBookingOrderVO.m_strCLINICDIANOSE_VCHR;
                objParams[26].Value = p_objBookingOrderVO.m_intEXPOSAL_TIMES;
                // A null p_objItem throws here, after the delete has already run. The exception is
                // logged, and lngRes keeps the delete's result.
                objParams[27].Value = p_objItem.m_strScheprostepId;
                objParams[28].Value = p_objBookingOrderVO.m_strPartName;
                objParams[29].Value = p_objBookingOrderVO.m_strReportID;
                objParams[30].Value = p_objBookingOrderVO.m_strTechDoctorID;
                objParams[31].Value = p_objBookingOrderVO.m_strTechDoctorName;
                objParams[32].Value = p_strHjalririaID; ;
                objParams[33].Value = p_objBookingOrderVO.m_strExecDeptid;
                objParams[34].Value = p_objBookingOrderVO.m_strNurseName;
                objParams[35].Value = p_objBookingOrderVO.m_strNurseId;
                objParams[36].Value = p_objBookingOrderVO.m_intReportType;
                lngRowsAffected = 0;
                lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                // A positive result, an inserted row and a work item are all required before the
                // report, work item and signs are touched.
                if (lngRes > 0 && lngRowsAffected > 0 && p_objItem != null)
                {
                    #region 工作小结部分
                    if (!string.IsNullOrEmpty(p_objBookingOrderVO.m_strReportID))
                    {
                        //更新报告内部已存的信息
                        strSQL = @"update imagereport a
   set a.modifydate  = ?,
       a.patientid   = ?,
       a.patientname = ?,
       a.patientsex  = ?,
       a.patientage  = ?,
       a.examinename = ?
 where a.reportid = ?
   and a.hjalririaid_chr = ?";
                        objClsHRPTableService.CreateDatabaseParameter(8, out objParams);
                        objParams[0].Value = DateTime.Now;
                        objParams[1].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                        objParams[2].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                        objParams[3].Value = p_objBookingOrderVO.m_strSEX_CHR;
                        objParams[4].Value = p_objBookingOrderVO.m_strAGE_CHR;
                        objParams[5].Value = p_objBookingOrderVO.m_strPartName;
                        objParams[6].Value = p_objBookingOrderVO.m_strReportID;
                        objParams[7].Value = p_strHjalririaID;
                        lngRes = objClsHRPTableService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                    if (blnWorkList)
                    {
                        // m_lngSaveWorkItem always inserts, so for a step that already has a
                        // workitem row, a second insert is attempted rather than an update.
                        this.m_lngSaveWorkItem(p_objItem, p_strHjalririaID);
                    }
                    //技师名签
                    m_mthUpdateTechnicianSign(p_objBookingOrderVO, p_strHjalririaID);
                    //保存现有报告，用于回溯
                    if (!string.IsNullOrEmpty(p_objBookingOrderVO.m_strReportID))
                    {
                        // Runs after the imagereport update above. It writes name, sex, age and
                        // patient ID again, and sets inhjalririano from the inpatient number.
                        this.m_mthUpdateReportBaseInfo(p_objBookingOrderVO, p_strHjalririaID);
                    }
                    #endregion


                }
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(e);
            }
            finally
            {
                if (objClsHRPTableService != null)
                {
                    objClsHRPTableService.Dispose();
                    objClsHRPTableService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 修改基本信息
        /// </summary>
        public void m_mthUpdateReportBaseInfo(clsPacsBookingOrder p_objBookingOrderVO, string p_strHjalririaID)
        {
            clsHRPTableService m_SvrHRPTable = null;

            // Copies the patient name, sex, age, inpatient number and patient ID from the booking
            // onto its imagereport row in the given hjalriria.
            string strBackSql = @"update imagereport t
   set t.patientname  = ?,
       t.patientsex   = ?,
       t.patientage   = ?,
       t.inhjalririano = ?,
       t.patientid    = ?
 where t.reportid = ?
   and t.hjalririaid_chr = ?";
            IDataParameter[] objParams = null;
            long lngBack = 0;
            long lngTmp = 0;
            try
            {
                m_SvrHRPTable = new clsHRPTableService();

                m_SvrHRPTable.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = p_objBookingOrderVO.m_strPATIENT_NAME_VCHR;
                objParams[1].Value = p_objBookingOrderVO.m_strSEX_CHR;
                objParams[2].Value = p_objBookingOrderVO.m_strAGE_CHR;
                // inhjalririano receives the booking's inpatient number.
                objParams[3].Value = p_objBookingOrderVO.m_strINPATIENT_NO_CHR;
                objParams[4].Value = p_objBookingOrderVO.m_strPATIENT_ID_CHR;
                objParams[5].Value = p_objBookingOrderVO.m_strReportID;
                objParams[6].Value = p_strHjalririaID;

                // The result and the rows-affected count are discarded, and failures are only
                // logged, so a caller of this void method cannot tell whether the report changed.
                lngBack = m_SvrHRPTable.lngExecuteParameterSQL(strBackSql, out lngTmp, objParams);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objlog = new clsLogText();
                objlog.LogError(ex);

            }
            finally
            {
                if (m_SvrHRPTable != null)
                {
                    m_SvrHRPTable.Dispose();
                    m_SvrHRPTable = null;
                }

            }

        }
    }
}
