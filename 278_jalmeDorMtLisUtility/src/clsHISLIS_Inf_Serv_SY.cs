/*
 * Writes laboratory requests into the lis_getyz table and later moves their charge flag,
 * pat_sf_flag, through the clsHRPTableService database helper. m_blnCreateApplication inserts one
 * row per ordered item. m_blnUpdateChargeStatus moves rows still at flag 0 to 1 and records the
 * invoice number, and the two voiding methods set the flag to 2 or 3. Each voiding path has a
 * matching check that reads pat_print_flag, but only m_blnInvalidApplication runs its check
 * itself. m_blnIsAllSendLisOrder and m_lngSelectOGTT_AppId read the t_opr_lis_attachrelation link
 * table to compare order items with the requests they are attached to. The database methods create
 * their own service object, report failure through their return value, mostly with an out error
 * message, and log caught exceptions rather than rethrowing them.
 */
#region Using Directives

using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pe.ValueObject;

#endregion

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// LIS_INterfaceService 的摘要说明。
    /// </summary>
    public class clsHISLIS_Inf_Serv_SY : infLIS_OPRInterface_Serv
    {
        /// <summary>
        /// 创建检验申请
        /// </summary>
        /// <param name="p_objAppMainInfo">患者信息</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_objAppItemArr">医嘱信息</param>
        /// <param name="p_enumHjalriria">医院</param>
        /// <returns></returns>
        public bool m_blnCreateApplication(clsLisInfAppInfo_VO p_objAppMainInfo, string p_strHjalririaID, ref clsLIsInfApplyItem_VO[] p_objAppItemArr, enmHjalriria p_enumHjalriria, out string p_strErrorMsg)
        {
            // Cleared first, so the caller sees null both on success and on a database failure
            // reported through lngRes; only the argument check and the catch block fill it in.
            p_strErrorMsg = null;

            bool blnRes = false;
            // A null patient, a null item array or an empty one is rejected before any SQL is
            // built, because each item becomes one inserted row and the patient fields are copied
            // into every row.
            if (p_objAppMainInfo == null || p_objAppItemArr == null || p_objAppItemArr.Length == 0)
            {

                blnRes = false;

                p_strErrorMsg = "创建检验申请单失败！ 参数不正确！";
                return blnRes;
            }

            clsHRPTableService objService = null;


            // The statement has 26 columns but only 24 placeholders. pat_exec_datetime takes the
            // database's sysdate and pat_print_flag starts at 0, a value the voiding checks treat
            // as not blocking, since only '2' blocks voiding. The 24 placeholders must stay in the
            // same order as adbType and the rows of aoValues.
            try
            {
                //绑定参数
                string strSQL = @"insert into lis_getyz
  (pat_name,
   pat_sex,
   pat_age,
   pat_dept_name,
   pat_dept_code,
   pat_bed_no,
   pat_zyh,
   pat_cardno,
   pat_times,
   pat_itemcode,
   pat_itemprice,
   pat_itemname,
   pat_itemnum,
   pat_yzh,
   pat_sf_flag,
   pat_exec_datetime,
   pat_doctor,
   pat_doctor_code,
   pat_diag,
   pat_fc_flag,
   pat_type,
   pat_print_flag,
   pat_rcpt_no,
   pat_registerid_chr,
   pat_entname_chr,
   pat_nurseunit_vchr)
values
  (?, ?, ?, ?, ?, 
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   sysdate, 
   ?, ?, ?, ?, ?,
   0, ?, ?, ?, ?)";


                // One DbType per placeholder, in placeholder order; the last four, untagged, cover
                // pat_rcpt_no, pat_registerid_chr, pat_entname_chr and pat_nurseunit_vchr. Adding
                // a column means adding a type here, a row in aoValues and a placeholder, all at
                // the same position.
                DbType[] adbType = new DbType[] {DbType.String,  //姓名
                                                    DbType.String,  //性别
                                                    DbType.String,  //年龄
                                                    DbType.String,  //病区名称
                                                    DbType.String,  //病区编码
                                                  
                                                    DbType.String,  //床位号
                                                    DbType.String,  //门诊住院号
                                                    DbType.String,  //看诊卡号
                                                    DbType.Int32,   //就诊次数
                                                    DbType.String,  //医嘱项目
                                                  
                                                    DbType.Decimal, //医嘱价格
                                                    DbType.String,  //医嘱项目名称
                                                    DbType.Decimal, //数量
                                                    DbType.String,  //医嘱单号
                                                    DbType.Int32,   //收费状态
                                                      
                                                    DbType.String,  //医生名称
                                                    DbType.String,  //医生编码
                                                    DbType.String,  //诊断
                                                    DbType.Int32,   //加急标示
                                                    DbType.String,  //数据来源
                                                        
                                                   DbType.String,
                                                   DbType.String,
                                                   DbType.String,
                                                   DbType.String
                                                   };

                // Values are laid out one array per placeholder with one slot per item, so
                // aoValues[k][j] is the k-th parameter of item j's row. With 3 items this gives 24
                // arrays of length 3, and the three rows share the patient fields and differ only
                // in slots 9 to 14.
                object[][] aoValues = new object[24][];
                for (int i = 0; i < aoValues.Length; i++)
                {
                    aoValues[i] = new object[p_objAppItemArr.Length];
                }

                clsLIsInfApplyItem_VO objtemp = null;                           //申请详细
                for (int j = 0; j < p_objAppItemArr.Length; j++)
                {
                    objtemp = p_objAppItemArr[j];
                    aoValues[0][j] = p_objAppMainInfo.m_strPatientName;          //姓名
                    aoValues[1][j] = p_objAppMainInfo.m_strSex;                  //性别
                    aoValues[2][j] = p_objAppMainInfo.m_strAge;                   //年龄
                    aoValues[3][j] = p_objAppMainInfo.m_strAppDeptName;        //病区名称
                    aoValues[4][j] = p_objAppMainInfo.m_strAppDeptID;            //病区编码
                    aoValues[5][j] = p_objAppMainInfo.m_strBedNO;                //床位号
                    // pat_zyh gets the inpatient number for inpatients and the registration id for
                    // every other patient type; the voiding checks and the charge and voiding
                    // updates later match on this column.
                    if (p_objAppMainInfo.m_enuPatientType == LisPatientType.Inpatient)
                    {
                        aoValues[6][j] = p_objAppMainInfo.m_strInPatientID;      //门诊住院号
                    }
                    else
                    {
                        aoValues[6][j] = p_objAppMainInfo.m_strRegisterID;       //门诊住院号 
                    }
                    aoValues[7][j] = p_objAppMainInfo.m_strPatientCardID;        //看诊卡号

                    // A zero or negative visit count is stored as 0, e.g. -1 becomes 0 while 3
                    // stays 3.
                    if (p_objAppMainInfo.m_intPatTimes > 0)
                    {
                        aoValues[8][j] = p_objAppMainInfo.m_intPatTimes;      //就诊次数
                    }
                    else
                    {
                        aoValues[8][j] = 0;
                    }


                    // Slots 9 to 14 are the only per-item values. pat_yzh in slot 13 takes the
                    // item's source id, which the two ByExcuteID methods later compare with the
                    // execution number.
                    aoValues[9][j] = objtemp.m_strORDERDICID_CHR;                //医嘱项目
                    aoValues[10][j] = objtemp.m_decTolPrice;                      //医嘱项目价格
                    aoValues[11][j] = objtemp.m_strItemName;                      //医嘱项目名称
                    aoValues[12][j] = objtemp.m_dceItemCount;                     //医嘱项目数量
                    aoValues[13][j] = objtemp.m_strSOURCEITEMID_VCHR;             //医嘱单号
                    // The initial pat_sf_flag comes from the item itself; m_blnUpdateChargeStatus
                    // only advances rows whose flag is still 0.
                    aoValues[14][j] = objtemp.m_intCHARGESTATUS_INT;              //收费状态

                    aoValues[15][j] = p_objAppMainInfo.m_strAppDoctorName;        //医生名称
                    aoValues[16][j] = p_objAppMainInfo.m_strAppDoctorID;          //医生编码
                    aoValues[17][j] = p_objAppMainInfo.m_strDiagnose;            //诊断
                    aoValues[18][j] = p_objAppMainInfo.m_intEMERGENCY_INT;       //加急标示
                    // pat_type records the source: inpatients get the first literal and all other
                    // patient types the second.
                    if (p_objAppMainInfo.m_enuPatientType == LisPatientType.Inpatient)
                        aoValues[19][j] = "HIS-ZY";
                    else
                        aoValues[19][j] = "HIS_MZ";
                    // The receipt number starts empty and is filled later by
                    // m_blnUpdateChargeStatus; slot 21 repeats the registration id whatever the
                    // patient type, and the last two columns are written as empty strings.
                    aoValues[20][j] = "";
                    aoValues[21][j] = p_objAppMainInfo.m_strRegisterID;
                    aoValues[22][j] = "";
                    aoValues[23][j] = "";
                }


                // All rows go to the database in one call; a non-positive result counts as failure
                // and leaves p_strErrorMsg null.
                objService = new clsHRPTableService();
                long lngRes = objService.m_lngSaveArrayWithParameters(strSQL, aoValues, adbType);
                if (lngRes <= 0)
                {
                    blnRes = false;
                    return blnRes;
                }
                blnRes = true;
            }
            catch (Exception e)
            {
                // Any exception, whether from a VO property or from the database call, is logged
                // and turned into a false result with the exception text appended to the message.
                p_strErrorMsg = "创建检验申请单失败！" + e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
                blnRes = false;
            }

            return blnRes;

        }


        #region IlisInterfaceService 成员
        /// <summary>
        /// 判断申请单是否可作废
        /// </summary>
        /// <param name="p_blnCanInvalid">true 可以作废 false 不能作废</param>
        /// <param name="p_objApplVO">医嘱处方</param>
        /// <param name="p_strHjalririaID">医院</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnCanInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            // blnRes reports whether the check ran, not whether voiding is allowed. Because
            // p_blnCanInvalid starts false, no matching row or a non-positive query result returns
            // true with voiding refused.
            bool blnRes = true;
            long lngRes = 0;
            // Only the first 18 characters of pat_zyh are compared with the given number, while
            // the update in m_blnInvalidApplication compares the full column value.
            try
            {
                //查询检验申请的打印状态
                string strSQL = @"select t.pat_print_flag
  from lis_getyz t
 where substr(t.pat_zyh, 1, 18) = ?
   and pat_itemcode = ?";

                IDataParameter[] objDataParas = null;
                clsHRPTableService objService = new clsHRPTableService();
                // Two positional parameters are created and filled in the order of the '?' marks:
                // the number first, then the item code. A null p_objApplVO throws on the next line
                // and ends in the catch block with false.
                objService.CreateDatabaseParameter(2, ref objDataParas);
                objDataParas[0].Value = p_objApplVO.m_strOutPatrecipeID;        //门诊住院号
                objDataParas[1].Value = p_objApplVO.m_strItemCode;

                DataTable objDT = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref objDT, objDataParas);
                if (lngRes > 0 && objDT != null && objDT.Rows.Count > 0)
                {
                    // Only the first returned row decides, even if the number and item code match
                    // several rows. Example: '2' refuses voiding, while '0' (the value
                    // m_blnCreateApplication inserts), any other value or an empty string from a
                    // null column allows it.
                    string strPrintFlag = objDT.Rows[0]["pat_print_flag"].ToString().Trim();
                    if (strPrintFlag == "2")
                        p_blnCanInvalid = false;
                    else
                        p_blnCanInvalid = true;
                }

            }
            catch (Exception e)
            {
                // On an exception both outputs signal refusal: the result is false and voiding is
                // not allowed.
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + e.Message;
                blnRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }

            return blnRes;

        }

        /// <summary>
        /// 作废检验申请
        /// </summary>
        /// <param name="p_objApplVO">申请信息</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>是否成功</returns>
        public bool m_blnInvalidApplication(clsInfInvalidApplication_VO p_objApplVO, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;

            bool blnRes = false;

            // All three ids must be non-empty; the operator id is only checked here and is not
            // written by the update below.
            if (p_objApplVO == null ||
                string.IsNullOrEmpty(p_objApplVO.m_strOutPatrecipeID) ||
                string.IsNullOrEmpty(p_objApplVO.m_strItemCode) ||
                string.IsNullOrEmpty(p_objApplVO.m_strOperatorID))
            {
                p_strErrorMsg = "参数不正确！";
                blnRes = false;
                return blnRes;
            }

            try
            {
                //增加判断
                bool blnCanInvalid = false;
                p_strErrorMsg = "";
                // The print check runs first, and a failed check returns its false result and
                // message. If voiding is refused, the method returns false with p_strErrorMsg as
                // the check left it, which is null when no exception occurred.
                blnRes = m_blnCanInvalidApplication(p_objApplVO, p_strHjalririaID, out blnCanInvalid, out p_strErrorMsg);
                if (!blnRes)
                {
                    return blnRes;
                }

                if (!blnCanInvalid)
                {
                    blnRes = false;
                    return blnRes;
                }

                //修改检验申请中对应医嘱费用状态
                string strSQL = @"update lis_getyz a
   set a.pat_sf_flag = decode(pat_sf_flag, 1, 2, 3)
 where a.pat_zyh = ?
   and a.pat_itemcode = ?
   and a.pat_sf_flag <> 2";

                // decode maps pat_sf_flag so that 1, the value m_blnUpdateChargeStatus sets,
                // becomes 2 and every other value becomes 3, e.g. 0 gives 3 and 3 stays 3. Rows
                // already at 2 are skipped, so repeating the call does not turn a 2 into a 3.
                IDataParameter[] objDataParas = null;
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, ref objDataParas);
                objDataParas[0].Value = p_objApplVO.m_strOutPatrecipeID;        //门诊住院号
                objDataParas[1].Value = p_objApplVO.m_strItemCode;

                long lngRowsAffected = 0;

                // Success is judged from lngRes alone. lngRowsAffected is not inspected, so a true
                // result does not say how many rows changed.
                long lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objDataParas);

                if (lngRes <= 0)
                {
                    blnRes = false;
                    p_strErrorMsg = "作废申请单失败！";
                }
                else
                {
                    blnRes = true;
                    p_strErrorMsg = "";
                }

            }
            catch (Exception e)
            {
                p_strErrorMsg = "作废申请单失败！" + e.Message;
                blnRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }

            return blnRes;
        }

        /// <summary>
        /// 撤销作废医嘱
        /// </summary>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <param name="p_strOleOrderID">原医嘱ID</param>
        /// <param name="p_strNewOrderID">撤销作废的医嘱ID</param>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_objAppOrderdicVOArr">建议重新申请的检验医嘱</param>
        /// <returns>是否成功</returns>
        public bool m_blnBounceOrder(string p_strOperatorID, string p_strOleOrderID, string p_strNewOrderID, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;
            return true;
        }

        /// <summary>
        /// 更新检验申请收费状态
        /// </summary>
        /// <param name="p_objChargeStatusVO">医嘱ID，和收费状态vo</param>
        /// <param name="p_objPatientType">病人类型</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO p_objChargeStatusVO, LisPatientType p_objPatientType, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;
            // Both the number and the invoice number are required; the patient type parameter is
            // not used by the update.
            if (p_objChargeStatusVO == null ||
               string.IsNullOrEmpty(p_objChargeStatusVO.m_strOutPatrecipeID) || String.IsNullOrEmpty(p_objChargeStatusVO.m_strINVOICENO))
            {
                p_strErrorMsg = "更新申请单收费状态-参数为空！";
                return blnRes;
            }

            try
            {
                //修改检验申请中对应医嘱费用状态
                string strSQL = @"update lis_getyz a
   set a.pat_sf_flag = 1, pat_exec_datetime = sysdate, a.pat_rcpt_no = ?
 where a.pat_zyh = ?
   and a.pat_sf_flag = 0
";

                // Only rows still at flag 0 move to 1. They get the current database time in
                // pat_exec_datetime, replacing the time written at insert, and take the invoice
                // number as pat_rcpt_no. Parameters follow the '?' order: the invoice number
                // first, then the number matched against pat_zyh.
                IDataParameter[] objDataParas = null;
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(2, ref objDataParas);
                objDataParas[0].Value = p_objChargeStatusVO.m_strINVOICENO;               //发票号
                objDataParas[1].Value = p_objChargeStatusVO.m_strOutPatrecipeID;          //门诊住院号

                long lngRowsAffected = 0;
                long lngRes = 0;

                lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objDataParas);

                // A non-positive lngRes returns false with an empty message; only the catch path
                // fills the message.
                if (lngRes > 0)
                {
                    blnRes = true;
                }
            }
            catch (Exception e)
            {
                p_strErrorMsg = "更新申请单收费状态失败！" + e.Message;
                blnRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }
            return blnRes;
        }

        /// <summary>
        /// 更新检验申请数组中的每条收费数据的状态
        /// </summary>
        /// <param name="p_objChargeStatusArr">医嘱ID，和收费状态vo</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeStatusArr, LisPatientType p_objPatientType, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;

            return true;
        }

        /// <summary>
        /// 判断医嘱执行单对应的申请单是否可作废
        /// </summary>
        /// <param name="p_blnCanInvalid">true 可以作废 false 不能作废</param>
        /// <param name="p_objApplOrderVO">医嘱执行单号，也可为医嘱处方号(当医嘱执行单号为空时)</param>
        /// <param name="p_strHjalririaID">医院</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnCanInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out bool p_blnCanInvalid, out string p_strErrorMsg)
        {
            p_strErrorMsg = null;
            p_blnCanInvalid = false;
            // The contract is the same as in m_blnCanInvalidApplication, but the lookup matches
            // pat_yzh against m_strOrderExcuteID alone, with one parameter.
            bool blnRes = true;
            long lngRes = 0;
            try
            {
                //查询检验申请的打印状态
                string strSQL = @"select t.pat_print_flag from lis_getyz t where t.pat_yzh = ?";

                IDataParameter[] objDataParas = null;
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(1, ref objDataParas);
                objDataParas[0].Value = p_objApplOrderVO.m_strOrderExcuteID;        //医嘱执行单号

                DataTable objDT = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref objDT, objDataParas);
                if (lngRes > 0 && objDT != null && objDT.Rows.Count > 0)
                {
                    // The first matching row decides: '2' refuses voiding, and every other value,
                    // including an empty one from a null column, allows it.
                    string strPrintFlag = objDT.Rows[0]["pat_print_flag"].ToString().Trim();
                    if (strPrintFlag == "2")
                    {
                        p_blnCanInvalid = false;
                    }
                    else
                    {
                        p_blnCanInvalid = true;
                    }
                }

            }
            catch (Exception e)
            {
                p_blnCanInvalid = false;
                p_strErrorMsg = "判断申请单状态失败！" + e.Message;
                blnRes = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }

            return blnRes;

        }

        /// <summary>
        /// 根据医嘱执行单作废医嘱
        /// </summary>
        /// <param name="p_objApplOrderVO">医嘱执行单VO</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_strErrorMsg"></param>
        /// <returns></returns>
        public bool m_blnInvalidApplicationByExcuteID(clsInfInvalidOrder_VO p_objApplOrderVO, string p_strHjalririaID, out string p_strErrorMsg)
        {
            p_strErrorMsg = "";
            bool blnRes = false;

            try
            {
                //修改检验申请中对应医嘱费用状态
                string strSQL = @"update lis_getyz t1 set t1.pat_sf_flag = 3 where t1.pat_yzh = ?";
                    
                // Every row whose pat_yzh equals the execution id gets flag 3, whatever its
                // current flag or print state. This method does not call
                // m_blnCanInvalidApplicationByExcuteID, so a caller that needs the print check
                // must run it first.
                IDataParameter[] objDataParas = null;
                clsHRPTableService objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(1, ref objDataParas);
                objDataParas[0].Value = p_objApplOrderVO.m_strOrderExcuteID;        //医嘱执行单号
                
                long lngRowsAffected = 0;

                long lngRes = objService.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objDataParas);

                // The result depends only on lngRes; a non-positive value returns false with an
                // empty message.
                if (lngRes > 0)
                {
                    blnRes = true;
                }

            }
            catch (Exception e)
            {
                blnRes = false;
                p_strErrorMsg = "作废医嘱对应检验申请单失败！\r\n" + e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }

            return blnRes;
        }

        /// <summary>
        /// 获取检验结果
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strInPatientNO">住院号码</param>
        /// <param name="p_strInHjalririaDate">入科时间</param>
        /// <param name="p_strOutHjalririaDate">出科时间</param>
        /// <param name="p_objResultArr">结果记录</param>
        /// <returns>是否成功</returns>
        public bool m_blnGetPatientReport(string p_strHjalririaID, string p_strInPatientNO, string p_strInHjalririaDate, string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            p_objResultArr = null;
            bool blnRes = false;
            return true;
        }

        /// <summary>
        /// 获取体检项目结果
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strRegNo">体检号</param>
        /// <param name="p_strApplyID">申请ID</param>
        /// <param name="p_ResultArr">结果记录</param>
        /// <returns>是否成功</returns>
        public bool m_blnGetPEReportData(string p_strHjalririaID, string p_strRegNo, string p_strApplyID, out clsPEItemResult_VO[] p_ResultArr)
        {
            p_ResultArr = null;
            return true;
        }

        public bool m_blnIsAllSendLisOrder(clsInfChargeStatus_VO[] p_ArrInfChargeStatus, enmHjalriria p_enumHjalriria, out clsInfChargeStatus_VO[] p_OrderID, LisPatientType p_objPatientType, out string p_strErrorMsg, string p_strListOrderName)
        {
            p_OrderID = null;
            p_strErrorMsg = "";
            bool blnRes = false;
            long lngRes = 0;
            // A null array returns false at once, with an empty message and p_OrderID null.
            if (p_ArrInfChargeStatus == null || p_ArrInfChargeStatus.Length < 0)
                return blnRes;

            clsHRPTableService objService = null;

            try
            {
                // The query is left open here and completed below with an IN list and closing
                // brackets. It returns every source item linked to any application that also has
                // an active (status 1) link from the given source system for one of the requested
                // items. The rows therefore describe whole applications, not just the requested
                // items.
                string strSQL = @"select b.sourceitemid_vchr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = ?
                                and a.application_id_chr=b.application_id_chr  ";

                string strSysFrom_int = "";
                // The source-system code comes from the patient type: inpatient gives 2,
                // outpatient gives 1 and any other type gives 4.
                switch (p_objPatientType)
                {
                    case LisPatientType.Inpatient:
                        strSysFrom_int = "2";
                        break;
                    case LisPatientType.Outpatient:
                        strSysFrom_int = "1";
                        break;
                    default:
                        strSysFrom_int = "4";
                        break;
                }

                IDataParameter[] objPars = null;

                objService = new clsHRPTableService();
                // One parameter is created for the system code plus one per item, bound by
                // position: index 0 holds the code and index i+1 holds item i.
                objService.CreateDatabaseParameter(p_ArrInfChargeStatus.Length + 1, ref objPars);

                string strSql = " and a.sourceitemid_vchr in (";
                objPars[0].Value = strSysFrom_int;
                int index = 0;

                for (int i = 0; i < p_ArrInfChargeStatus.Length; i++)
                {
                    index++;
                    objPars[index].Value = p_ArrInfChargeStatus[i].m_strSourceitemid_vchr;
                    strSql += "?,";
                }

                // Example with three items: the tail becomes " and a.sourceitemid_vchr in
                // (?,?,?))", where the last bracket closes the exists subquery opened in the base
                // query.
                strSQL = strSQL + strSql.TrimEnd(',') + "))";

                DataTable dt = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dt, objPars);

                // No rows, or a non-positive result, returns false with no message and p_OrderID
                // null.
                if (lngRes <= 0 || dt == null || dt.Rows.Count < 1)
                    return blnRes;

                #region Addit
                int applItemCount = 0;

                bool isOGTT = false;
                // Only an exact match of the order name with the glucose tolerance literal takes
                // the OGTT path; otherwise the expected count is simply the number of requested
                // items.
                if (!string.IsNullOrEmpty(p_strListOrderName) && p_strListOrderName == "口服葡萄糖耐量试验")
                {
                    // For OGTT, the expected count is the number of check items in the apply unit
                    // whose name contains the order name. The unit subquery is compared with '=',
                    // so it must yield a single unit, and a database error here ends in the catch
                    // block.
                    strSQL = @"select b.check_item_name_vchr,b.check_item_id_chr from t_aid_lis_apply_unit_detail a,t_bse_lis_check_item b
                           where a.check_item_id_chr = b.check_item_id_chr
                           and a.apply_unit_id_chr = 
                            (select t.apply_unit_id_chr  from t_aid_lis_apply_unit t 
                              where t.apply_unit_name_vchr like ?)
                             order by a.print_seq_int asc";

                    DataTable objDT = null;
                    objPars = null;
                    objService = new clsHRPTableService();
                    objService.CreateDatabaseParameter(1, ref objPars);
                    objPars[0].Value = "%" + p_strListOrderName + "%";
                    lngRes = objService.lngGetDataTableWithParameters(strSQL, ref objDT, objPars);
                    // A failed lookup returns false; a null table leaves the expected count at 0.
                    if (!(lngRes > 0))
                        return blnRes;
                    if (objDT != null)
                        applItemCount = objDT.Rows.Count;
                    isOGTT = true;
                }
                else
                    applItemCount = p_ArrInfChargeStatus.Length;

                #endregion


                int sendCount = dt.Rows.Count;
                // The OGTT path compares counts only and returns at once without filling p_OrderID
                // or a message, e.g. 3 unit items against 3 linked rows gives true and 3 against 2
                // gives false.
                if (isOGTT)
                {
                    if (applItemCount == sendCount)
                        return true;
                    else
                    {
                        return false;
                    }
                }

                // The other paths compare ids as strings and trim only the database value.
                // errOrderId collects the unmatched ids joined by commas, and they are split back
                // into p_OrderID entries that carry only m_strSourceitemid_vchr.
                string errOrderId = "";
                bool isFind = false;
                // With more requested items than linked rows, each requested id absent from the
                // rows is reported, e.g. A, B, C against rows A, B yields p_OrderID [C] and false.
                // If every requested id is found, as with duplicate requests, the result stays
                // false with no message.
                if (applItemCount > sendCount)
                {
                    for (int i = 0; i < applItemCount; i++)
                    {
                        isFind = false;
                        for (int j = 0; j < sendCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            errOrderId += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    if (!String.IsNullOrEmpty(errOrderId))
                    {
                        blnRes = false;

                        //初始化
                        errOrderId = errOrderId.TrimEnd(',');
                        string[] strTemp = errOrderId.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[strTemp.Length];
                        for (int i = 0; i < strTemp.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTemp[i];
                        }
                        p_strErrorMsg = "当前检验医嘱多于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";    //错误信息
                    }
                }
                else if (applItemCount == sendCount)
                {
                    // With equal counts, the result is true only when every requested id appears
                    // in the rows; otherwise the missing ids are reported, e.g. A, B against rows
                    // A, D yields [B].
                    for (int i = 0; i < applItemCount; i++)
                    {
                        isFind = false;
                        for (int j = 0; j < sendCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            errOrderId += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    if (!String.IsNullOrEmpty(errOrderId))
                    {
                        blnRes = false;

                        //初始化
                        errOrderId = errOrderId.TrimEnd(',');
                        string[] strTemp = errOrderId.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[strTemp.Length];
                        for (int i = 0; i < strTemp.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTemp[i];
                        }
                        p_strErrorMsg = "当前检验医嘱和检验申请关联表中医嘱数量相等，内容不一致!";    //错误信息
                    }
                    else
                        blnRes = true;
                }
                else if (applItemCount < sendCount)
                {
                    // With fewer requested items than linked rows, requested ids missing from the
                    // rows are collected first, then row ids missing from the request. Example: A,
                    // B against rows A, B, D yields [D]. When nothing is missing, as with
                    // duplicate rows, the result is still false with its own message, so this case
                    // never returns true.
                    for (int i = 0; i < applItemCount; i++)
                    {
                        isFind = false;
                        for (int j = 0; j < sendCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            errOrderId += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    for (int i = 0; i < sendCount; i++)
                    {
                        isFind = false;
                        for (int j = 0; j < applItemCount; j++)
                        {
                            if (dt.Rows[i]["sourceitemid_vchr"].ToString().Trim() == p_ArrInfChargeStatus[j].m_strSourceitemid_vchr)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            errOrderId += dt.Rows[i]["sourceitemid_vchr"].ToString().Trim() + ",";
                        }
                    }
                    if (!String.IsNullOrEmpty(errOrderId))
                    {
                        blnRes = false;

                        //初始化
                        errOrderId = errOrderId.TrimEnd(',');
                        string[] strTemp = errOrderId.Split(',');
                        p_OrderID = new clsInfChargeStatus_VO[strTemp.Length];
                        for (int i = 0; i < strTemp.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTemp[i];
                        }
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";    //错误信息
                    }
                    else
                    {
                        blnRes = false;
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱!";    //错误信息
                    }
                }
                else
                    blnRes = true;
            }
            catch (Exception ex)
            {
                // An exception is logged, not rethrown, and sets no message; the method returns
                // whatever blnRes held, which is false until the comparisons have finished.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                // The service object held at this point is disposed on each exit from the try
                // block, including the early returns.
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                }
            }
            return blnRes;
        }

        /// <summary>
        /// 根据申请单编号，取LIS中的多个子项目检验申请编号，主用于OGTT试验
        /// </summary>
        /// <param name="p_strApplyId"></param>
        /// <param name="p_strLisApplIDArr"></param>
        /// <param name="p_enumHjalriria"></param>
        /// <returns></returns>
        public long m_lngSelectOGTT_AppId(string p_strApplyId, out string[] p_strLisApplIDArr, enmHjalriria p_enumHjalriria)
        {
            p_strLisApplIDArr = null;
            long lngRes = 0;
            // An empty id returns 0 with a null array, and no query is run.
            if (string.IsNullOrEmpty(p_strApplyId)) return lngRes;
            clsHRPTableService objService = null;
            try
            {

                // Finds every link row that shares a source item with an active link of the given
                // application from source system 1, the outpatient code in m_blnIsAllSendLisOrder.
                // It lists their application ids in ascending order; the given id is among them
                // when its own link is active.
                string strSql = @"select b.sourceitemid_vchr,b.application_id_chr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = 1
                                and a.sourceitemid_vchr=b.sourceitemid_vchr 
                                and  a.application_id_chr = ? )
                        order by b.application_id_chr asc";

                //住院医嘱      --2
                //门诊医嘱       --1

                DataTable objDT = null;
                IDataParameter[] objPars = null;
                objService = new clsHRPTableService();

                objService.CreateDatabaseParameter(1, ref objPars);
                objPars[0].Value = p_strApplyId;

                lngRes = objService.lngGetDataTableWithParameters(strSql, ref objDT, objPars);
                // The array has one entry per returned row and stays null when nothing matches; an
                // application id is repeated if several rows carry it.
                if (lngRes > 0 && objDT != null && objDT.Rows.Count > 0)
                {
                    int n = objDT.Rows.Count;
                    p_strLisApplIDArr = new string[n];

                    for (int i = 0; i < n; i++)
                    {
                        p_strLisApplIDArr[i] = objDT.Rows[i]["application_id_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService.Dispose();
                    objService = null;
                    p_strApplyId = null;
                }
            }
            // Returns the data call's result, or 0 when the id was empty; after an exception
            // lngRes keeps the value it had, which is 0 if the query had not yet returned.
            return lngRes;
        }


        #endregion
    }
}
