/*
 * Records inpatient transfers, prepayments, patient states, identity numbers, admission flags and
 * newborn registrations, and looks up nurse-unit departments, all through clsHRPTableService with
 * positional "?" parameters and a hjalririaid_chr filter on every statement. Every public method
 * except m_lngUpdateTransferVO first runs m_lngCheckCallPrivilege and returns -1 when that result
 * is negative. Sequence values and the current time come from clsHISBeInHjalririaNoTransation_Svc,
 * and the same timestamp is reused for every row written in one call. m_lngBabyRegister chains
 * several registration helpers, then m_lngAddTransFast and m_lngAddNewPatientPayNO, in one
 * transaction context. Write failures call ContextUtil.SetAbort, and most methods return the last
 * database result as a long code.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : clsMiddleTierBase
    {
        #region 转科管理
        /// <summary>
        /// 通过调转出科室保存调转信息
        /// </summary>
        /// <param name="p_objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public clsT_Opr_Bih_Transfer_VO m_objUpdateTransferVO(clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID)
        {
            // The VO passed in is changed in place and returned. No privilege check runs here, so
            // the caller only gets the same object back, with or without a new source department.
            clsHRPTableService objSvc = new clsHRPTableService();
            // Only transfer detail rows whose type_int is not 0 count. Their target department
            // becomes the source of the next transfer for this registration.
            string SQL = "select targetdeptid_vchr from t_opr_bih_transferdetail where registerid_vchr = ? and type_int !=0 and hjalririaid_chr=? ";
            DataTable dt = new DataTable();
            long lngRes = 0;
            IDataParameter[] objParams = null;
            objSvc.CreateDatabaseParameter(2, ref objParams);
            objParams[0].Value = objPatientVO.m_strREGISTERID_CHR;
            objParams[1].Value = p_strHjalririaID;
            try
            {
                // The VO is changed only when the read succeeds and returns at least one row. With
                // several matching rows and no ORDER BY, the first row the database returns wins.
                lngRes = objSvc.lngGetDataTableWithParameters(SQL, ref dt, objParams);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    objPatientVO.m_strSOURCEDEPTID_CHR = dt.Rows[0]["targetdeptid_vchr"].ToString();//调转源
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so a failed read looks to the caller
                // exactly like an empty result: the VO comes back with its source department
                // untouched.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                //关闭数据库连接
                objSvc.Dispose(); objSvc = null;
            }
            return objPatientVO;
        }

        /// <summary>
        /// 快速转科
        /// </summary>
        ///<param name="p_objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddTransFast(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, bool NewFlag, string p_strHjalririaID)
        {
            // lngRes carries the privilege result, then each insert's result in turn. A caller
            // sees only the value of the last statement that ran.
            long lngRes = 0;
            string strTransferId = "";

            #region 权限控制
            
            //测试权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddTransFast");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion

            // objSvc performs the inserts. objHis supplies the transfer sequence value, the
            // current time and, after the first insert, the doctor's group lookup, so it has to
            // stay alive until the end of the try block.
            clsHRPTableService objSvc = new clsHRPTableService();
            clsHISBeInHjalririaNoTransation_Svc objHis = new clsHISBeInHjalririaNoTransation_Svc();
            strTransferId = objHis.m_lngGetNextSeq(p_objPrincipal, "seq_opr_bih_transfer", p_strHjalririaID);
            // The default ToString and the later Convert.ToDateTime both use the current culture,
            // so the same moment, cut to whole seconds, is written to both tables.
            String p_strSystemDate = objHis.m_dtGetCurrentDateTime().ToString();
            // This gives a 12-character key, for example sequence value "4711" becomes
            // "000000004711". A value already 12 or more characters long is left as it is.
            strTransferId = strTransferId.PadLeft(12, '0');
            if (lngRes < 0)
            {
                return lngRes;
            }
            // The thirteen placeholders bind by position, so the column list and the objParams
            // indexes 0 to 12 must stay in the same order.
            string SQL = @"insert into t_opr_bih_transfer
  (transferid_chr,
   sourcedeptid_chr,
   sourceareaid_chr,
   sourcebedid_chr,
   targetdeptid_chr,
   targetareaid_chr,
   targetbedid_chr,
   type_int,
   des_vchr,
   operatorid_chr,
   registerid_chr,
   modify_dat,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
            try
            {
                long lnghandle = -1;
                IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(13, ref objParams);
                objParams[0].Value = strTransferId;
                objParams[1].Value = p_objRecord.m_strSOURCEDEPTID_CHR;
                objParams[2].Value = p_objRecord.m_strSOURCEAREAID_CHR;
                objParams[3].Value = p_objRecord.m_strSOURCEBEDID_CHR;
                objParams[4].Value = p_objRecord.m_strTARGETDEPTID_CHR;
                objParams[5].Value = p_objRecord.m_strTARGETAREAID_CHR;
                objParams[6].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[7].Value = p_objRecord.m_intTYPE_INT;
                objParams[8].Value = p_objRecord.m_strDES_VCHR;
                objParams[9].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[10].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[11].Value = Convert.ToDateTime(p_strSystemDate);
                objParams[12].Value = p_strHjalririaID;
                lngRes = objSvc.lngExecuteParameterSQL(SQL, ref lnghandle, objParams);

                // A non-positive insert result only marks the context for abort. Execution goes
                // on, so the group lookup and the optional second insert still run.
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                }
                #region 增加上级医师
                string strGroupID = "";
                DataTable m_dtbGroup;
                // The doctor's group is the GROUPID_CHR of the first row found. With no row or a
                // failed lookup, an empty string is stored as doctorgroupid_chr.
                long lngGroupRes = objHis.m_lngGetGroupbyEmpID(p_objPrincipal, p_objRecord.m_strDoctorID, out m_dtbGroup, p_strHjalririaID);
                if (lngGroupRes > 0 && m_dtbGroup.Rows.Count > 0)
                {
                    strGroupID = m_dtbGroup.Rows[0]["GROUPID_CHR"].ToString();
                }

                // Only NewFlag true adds the t_opr_bih_inpatienttransfer row. m_lngBabyRegister
                // passes false, so a newborn registration writes only the transfer row.
                if (NewFlag)
                {
                    // The key is built in SQL. lpad zero-fills the sequence value to 18
                    // characters, so 52 becomes "000000000000000052", and only the six remaining
                    // values are bound.
                    SQL = @"insert into t_opr_bih_inpatienttransfer
  (transferid_int,
   registerid_chr,
   doctorid_chr,
   doctorgroupid_chr,
   status_int,
   modifydate_dat,hjalririaid_chr)
values
  (lpad(seq_inpatienttransfer.nextval, 18, 0), ?, ?, ?, ?, ?,?)";
                    // The parameter array is recreated with six entries. The status and date
                    // parameters get an explicit DbType before their values are set.
                    objSvc.CreateDatabaseParameter(6, ref objParams);
                    objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParams[1].Value = p_objRecord.m_strDoctorID;
                    objParams[2].Value = strGroupID;
                    objParams[3].DbType = System.Data.DbType.Int16;
                    objParams[3].Value = 3;//转科类型
                    objParams[4].DbType = System.Data.DbType.DateTime;
                    objParams[4].Value = Convert.ToDateTime(p_strSystemDate);
                    objParams[5].Value = p_strHjalririaID;
                    lngRes = objSvc.lngExecuteParameterSQL(SQL, ref lnghandle, objParams);

                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
                #endregion

                //关闭数据库连接
                objSvc.Dispose(); objSvc = null;
                objHis.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from the inserts or lookups is logged in detail, the context is
                // marked for abort, and -1 is returned.
                clsLogText objlogText = new clsLogText();
                objlogText.LogDetailError(ex, true);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objSvc = null;
                objHis = null;
            }
            // The returned code comes from the last step that ran. When NewFlag is false, that
            // step is the transfer insert, not the group lookup. After an exception it is -1.
            return lngRes;
        }
        #endregion
        #region 住院费用
        /// <summary>
        /// 增加预交款信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strRecordID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewPrePay(IPrincipal p_objPrincipal, clsT_opr_bih_prepay_VO p_objRecord, out string p_strRecordID, string p_strHjalririaID)
        {
            // The privilege check is made under the name clsBIHChargeSvc, so permissions for this
            // call are looked up under that class name, not this one.
            long m_lngRes = 0;
            p_strRecordID = "";

            #region 权限控制
            //测试权限
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHChargeSvc", "m_lngAddNewPrePay");
            if (m_lngRes < 0)
            {
                return -1L;
            }
            #endregion

            //取下一个应缴款流水号
            clsHISBeInHjalririaNoTransation_Svc objSvc = new clsHISBeInHjalririaNoTransation_Svc();
            // The sequence lookup, the time lookup and the parameter read below sit outside the
            // try block. Their exceptions reach the caller instead of becoming -1.
            p_strRecordID = objSvc.m_lngGetNextSeq(p_objPrincipal, "seq_prepayid", p_strHjalririaID);
            objSvc = null;
            // The prepay id is padded to 12 characters, for example "905" becomes "000000000905".
            // It is in the out parameter before the insert runs, so the caller holds an id even
            // when the insert fails.
            p_strRecordID = p_strRecordID.PadLeft(12, '0');

            //先取系统当前时间
            clsHISBeInHjalririaNoTransation_Svc objHis = new clsHISBeInHjalririaNoTransation_Svc();
            // The time is formatted as "yyyy-MM-dd HH:mm:ss" and later read back with
            // DateTime.Parse for create_dat, which keeps whole seconds only.
            string p_strSystemDate = objHis.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objHis.Dispose();
            objHis = null;

            string strSQL = string.Empty;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // System parameter 1006 decides the shape of the insert. The return code of the read
            // is ignored; only whether a row came back matters.
            strSQL = "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr = '1006' and a.hjalririaid_chr=?";
            DataTable dt = new DataTable();
            string flag = string.Empty;
            IDataParameter[] objParmParams = null;
            objHRPSvc.CreateDatabaseParameter(1, ref objParmParams);
            objParmParams[0].Value = p_strHjalririaID;
            objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParmParams);
            if (dt.Rows.Count > 0)
            {
                // The value is trimmed before comparing. A missing row leaves flag empty, and that
                // takes the 20-column branch.
                flag = dt.Rows[0][0].ToString().Trim();
            }
            #region 参数
            IDataParameter[] objParams = null;
            // Only an exact "00001" picks the form that also stores paymentname_chr from
            // m_strPayName. Every other value, including empty, uses the shorter insert.
            if (flag == "00001")
            {
                strSQL = @"insert into t_opr_bih_prepay
  (prepayid_chr,
   patientid_chr,
   registerid_chr,
   liner_int,
   paytype_int,
   cuycate_int,
   money_dec,
   prepayinv_vchr,
   areaid_chr,
   des_vchr,
   creatorid_chr,
   create_dat,
   status_int,
   isclear_int,
   pressno_vchr,
   uptype_int,
   patientname_chr,
   areaname_vchr,
   balanceflag_int,paymentname_chr,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,?)";
                // The count must match the 21 placeholders. paymentname_chr sits just before
                // hjalririaid_chr.
                objHRPSvc.CreateDatabaseParameter(21, ref objParams);
                {
                    // Indexes 0 to 18 are bound the same way in both branches. Only the tail
                    // differs, so a new column must be added to both statements and both arrays.
                    objParams[0].Value = p_strRecordID;
                    objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                    objParams[2].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParams[3].Value = p_objRecord.m_intLINER_INT;
                    objParams[4].Value = p_objRecord.m_intPAYTYPE_INT;
                    objParams[5].Value = p_objRecord.m_intCUYCATE_INT;
                    objParams[6].Value = p_objRecord.m_dblMONEY_DEC;
                    objParams[7].Value = p_objRecord.m_strPREPAYINV_VCHR;
                    objParams[8].Value = p_objRecord.m_strAREAID_CHR;
                    objParams[9].Value = p_objRecord.m_strDES_VCHR;
                    objParams[10].Value = p_objRecord.m_strCREATORID_CHR;
                    // create_dat is the server time fetched above, not a time taken from the VO.
                    objParams[11].Value = DateTime.Parse(p_strSystemDate);

                    objParams[12].Value = p_objRecord.m_intSTATUS_INT;
                    objParams[13].Value = p_objRecord.m_intISCLEAR_INT;
                    objParams[14].Value = p_objRecord.m_strPRESSNO_VCHR;
                    objParams[15].Value = p_objRecord.m_intUPTYPE_INT;
                    objParams[16].Value = p_objRecord.m_strPatientName;
                    objParams[17].Value = p_objRecord.m_strAreaName;
                    objParams[18].Value = p_objRecord.m_intBALANCEFLAG_INT;
                    objParams[19].Value = p_objRecord.m_strPayName;
                    objParams[20].Value = p_strHjalririaID;
                }
            }
            else
            {
                strSQL = @"insert into t_opr_bih_prepay
  (prepayid_chr,
   patientid_chr,
   registerid_chr,
   liner_int,
   paytype_int,
   cuycate_int,
   money_dec,
   prepayinv_vchr,
   areaid_chr,
   des_vchr,
   creatorid_chr,
   create_dat,
   status_int,
   isclear_int,
   pressno_vchr,
   uptype_int,
   patientname_chr,
   areaname_vchr,
   balanceflag_int,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                // The count must match the 20 placeholders. Here hjalririaid_chr is the last
                // parameter.
                objHRPSvc.CreateDatabaseParameter(20, ref objParams);
                {
                    objParams[0].Value = p_strRecordID;
                    objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                    objParams[2].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParams[3].Value = p_objRecord.m_intLINER_INT;
                    objParams[4].Value = p_objRecord.m_intPAYTYPE_INT;
                    objParams[5].Value = p_objRecord.m_intCUYCATE_INT;
                    objParams[6].Value = p_objRecord.m_dblMONEY_DEC;
                    objParams[7].Value = p_objRecord.m_strPREPAYINV_VCHR;
                    objParams[8].Value = p_objRecord.m_strAREAID_CHR;
                    objParams[9].Value = p_objRecord.m_strDES_VCHR;
                    objParams[10].Value = p_objRecord.m_strCREATORID_CHR;
                    objParams[11].Value = DateTime.Parse(p_strSystemDate);

                    objParams[12].Value = p_objRecord.m_intSTATUS_INT;
                    objParams[13].Value = p_objRecord.m_intISCLEAR_INT;
                    objParams[14].Value = p_objRecord.m_strPRESSNO_VCHR;
                    objParams[15].Value = p_objRecord.m_intUPTYPE_INT;
                    objParams[16].Value = p_objRecord.m_strPatientName;
                    objParams[17].Value = p_objRecord.m_strAreaName;
                    objParams[18].Value = p_objRecord.m_intBALANCEFLAG_INT;
                    objParams[19].Value = p_strHjalririaID;
                }
            }
            #endregion
            long lngRowsAffected;
            #region 可能抛出异常
            //数据库操作
            try
            {
                lngRowsAffected = 0;
                // If this throws, -1 is returned.
                m_lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);
                // The service is disposed only on the normal path, after the execute returns.
                objHRPSvc.Dispose(); objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                m_lngRes = -1;
            }
            #endregion
            // The privilege result has been overwritten, so this is the insert's return code, or
            // -1 after an exception.
            return m_lngRes;
        }
        #endregion

        /// <summary>
        /// 保存新增病人状态表
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_objRecord">病人状态vo</param>
        /// <returns>0：INSERT成功；-1：失败</returns>
        [AutoComplete]
        public long AddNewPatientState(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID)
        {
            long m_lngRes = 0;
            #region 权限控制

            //测试权限
            m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "AddNewPatientState");
            if (m_lngRes < 0)
            {
                return -1;
            }
            #endregion
            // seqid_int comes from seq_patientstate and active_dat from the database's sysdate.
            // Only four values are bound, and the state time is the database clock, not the
            // helper's time service.
            string strSQL = @"insert into t_opr_bih_patientstate
  (seqid_int, registerid_chr, state_int, active_dat, operatorid_chr,hjalririaid_chr)
values
  (seq_patientstate.nextval, ?, ?, sysdate, ?,?)";
            try
            {
                // The service is created inside the try block, so a failure while constructing it
                // is also logged and turned into -1.
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                // The state value is stored as given by m_intSTATE_INT. No check is made on its
                // range here.
                objParams[1].Value = p_objRecord.m_intSTATE_INT;
                objParams[2].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[3].Value = p_strHjalririaID;
                long lngRowsAffected = 0;
                m_lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngRowsAffected, objParams);
                objSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                m_lngRes = -1;
            }
            // This returns the execute result. After an exception it returns -1 instead.
            return m_lngRes;
        }

        /// <summary>
        /// 增加或修改病人身份对应证件信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewPatientPayNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayTypeID, string p_strNO, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngSqlres = 0;
            #region 权限控制
            //测试权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddNewPatientPayNO");
            if (lngRes < 0)
            {
                return -1;
            }

            #endregion
            try
            {
                // The delete followed by the insert keeps exactly one identity number per patient,
                // pay type and hjalriria. Deleting zero rows is normal the first time a number is
                // stored.
                string SQL = "delete from t_bse_patientidentityno where patientid_chr = ? and paytypeid_chr = ? and hjalririaid_chr=? ";
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strPayTypeID;
                objParams[2].Value = p_strHjalririaID;
                // The delete's return code is overwritten by the insert's, so only the insert
                // result reaches the caller.
                lngRes = objSvc.lngExecuteParameterSQL(SQL, ref lngSqlres, objParams);

                // p_strNO is stored as idno_vchr under the same patient, pay type and hjalriria
                // keys that the delete used.
                SQL = @"insert into t_bse_patientidentityno(patientid_chr, paytypeid_chr, idno_vchr,hjalririaid_chr) values(?, ?, ?,?)";
                objSvc.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strPatientID;
                objParams[1].Value = p_strPayTypeID;
                objParams[2].Value = p_strNO;
                objParams[3].Value =p_strHjalririaID;
                lngRes = objSvc.lngExecuteParameterSQL(SQL, ref lngSqlres, objParams);
                objSvc.Dispose(); objSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // After an exception, SetAbort votes against the surrounding COM+ transaction.
                // That is what keeps a delete from standing without its replacement insert, and
                // the method returns -1.
                ContextUtil.SetAbort();
                lngRes = -1;

            }
            return lngRes;

        }

        /// <summary>
        /// 将入院登记的申请更新为已入院
        /// </summary>
        /// <param name="p_strMZIApplyID">入院申请ID</param>
        /// <param name="p_strRegisterID">入院登记ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateApplyInfo(IPrincipal p_objPrincipal, string p_strMZIApplyID, string m_strMODIFY_DAT, string p_strHjalririaID)
        {
            long lngRes = 0;
            #region 权限控制
            //测试权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngUpdateApplyInfo");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion
            long lngSqlRes = 0;
            clsHRPTableService objSvc = new clsHRPTableService();
            // The apply row gets registerflag_int = 1 and an inpatient date. The date text is
            // converted by to_date, so m_strMODIFY_DAT must use the yyyy-mm-dd hh24:mi:ss layout,
            // or the statement fails.
            string strSQL = @"update t_opr_inhjalririaapply a
                               set a.registerflag_int = 1, a.inpatient_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             where a.applyid_chr = ? and a.hjalririaid_chr=? ";
            IDataParameter[] objParams = null;
            objSvc.CreateDatabaseParameter(3, ref objParams);
            objParams[0].Value = m_strMODIFY_DAT;
            objParams[1].Value = p_strMZIApplyID;
            objParams[2].Value = p_strHjalririaID;
            try
            {
                // No row count is checked, so an apply id that matches nothing is not treated as
                // an error here.
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngSqlRes, objParams);
            }
            catch (Exception objEx)
            {

                // After a logged exception, lngRes still holds the non-negative privilege result,
                // and that value is returned.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);

            }
            finally
            {
                objSvc.Dispose(); objSvc = null;
            }
            return lngRes;
        }
        #region 婴儿服务
        #region 事务
        /// <summary>
        /// 婴儿病人登记的事务处理
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objPatientVO"></param>
        /// <param name="objBIHVO"></param>
        /// <param name="p_strResterID"></param>
        /// <param name="p_strPatientId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngBabyRegister(System.Security.Principal.IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, out string p_strResterID, out string p_strPatientId, string p_strHjalririaID)
        {
            // Both out values start as null, so an early return leaves the caller with null ids.
            p_strResterID = null;
            p_strPatientId = null;
            long lngRes = 0;

            #region 权限控制
            //测试权限
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBihRegisterSvc", "m_lngBabyRegister");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion

            //先取系统当前时间
            clsHISBeInHjalririaNoTransation_Svc objHis = new clsHISBeInHjalririaNoTransation_Svc();
            // A single server timestamp is copied into the modify, in-area and inpatient dates, so
            // all three agree to the second.
            objBIHVO.m_strMODIFY_DAT = objHis.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objHis.Dispose(); objHis = null;
            objBIHVO.m_strINAREADATE_DAT = objBIHVO.m_strMODIFY_DAT;
            objBIHVO.m_strINPATIENT_DAT = objBIHVO.m_strMODIFY_DAT;
            string strSQL = "";
            // The patient base record is created first, because the later steps need the new
            // patient id. A non-positive result throws, and with AutoComplete the exception aborts
            // the transaction.
            lngRes = m_lngPatientBaseInfoRegist(p_objPrincipal, objPatientVO, true, out p_strPatientId, ref strSQL, p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("保存婴儿基本资料失败！");
            }
            // The new patient id is copied into both VOs, so the registration row and the identity
            // number row refer to the same patient.
            objPatientVO.m_strPATIENTID_CHR = p_strPatientId;
            objBIHVO.m_strPATIENTID_CHR = p_strPatientId;
            // If creating the registration fails, the method returns -3 after SetAbort instead of
            // throwing. This is the only step whose failure gives the caller a return code rather
            // than an exception.
            lngRes = m_lngAddNewRegisterByInpatientID(p_objPrincipal, out p_strResterID, objBIHVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                ContextUtil.SetAbort();
                return -3;
            }
            // The new register id goes into the registration VO and into the patient VO's patient
            // id field. Married status and patient relation are blanked before the detail row is
            // written from that VO.
            objBIHVO.m_strREGISTERID_CHR = p_strResterID;
            objPatientVO.m_strPATIENTID_CHR = p_strResterID;
            objPatientVO.m_strMARRIED_CHR = "";
            objPatientVO.m_strPATIENTRELATION_VCHR = "";
            lngRes = m_lngAddRegisterDetail(p_objPrincipal, objPatientVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                ContextUtil.SetAbort();
                throw new Exception("新增入院登记病人基本信息时失败！");
            }
            // The link between the new registration and the medical record system is added next.
            // Any result below 1 aborts and throws.
            lngRes = m_lngAddNewHisEmrRrelation(p_objPrincipal, objBIHVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                ContextUtil.SetAbort();
                throw new Exception("新增住院号关系记录时失败！");
            }
            clsT_Opr_Bih_Transfer_VO objTransferVO;
            // The transfer VO is built from the filled registration VO, so it carries the newly
            // generated register id.
            m_mthCreatTransferVO(objBIHVO, out objTransferVO, p_strHjalririaID);
            // This is a direct call on the same object, so it runs in the current transaction
            // context and its SetAbort affects this registration. With NewFlag false its result is
            // the transfer insert's result.
            lngRes = m_lngAddTransFast(p_objPrincipal, objTransferVO, false, p_strHjalririaID);
            if (lngRes < 1)
            {
                ContextUtil.SetAbort();
                throw new Exception("增加调转信息失败！");
            }
            // The stored identity number is objPatientVO.m_strCompanyID, filed under the
            // registration's pay type and the new patient id. An earlier number for that pair is
            // replaced.
            lngRes = m_lngAddNewPatientPayNO(p_objPrincipal, p_strPatientId, objBIHVO.m_strPAYTYPEID_CHR, objPatientVO.m_strCompanyID, p_strHjalririaID);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                throw new Exception("添加病人身份对应号表失败！");
            }
            // On success the caller gets the identity number step's return code.
            return lngRes;
        }
        #endregion
        #endregion
        #region 护士配置

        /// <summary>
        /// Maps a nurse unit id to a department id and name from the first active mapping row. Both
        /// outputs stay empty when nothing is found.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptIDbyNurseID(IPrincipal p_objPrincipal, string p_strNurseID, out string p_strDeptID, out string p_strDeptName, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_strDeptID = string.Empty;
            p_strDeptName = string.Empty;
            //权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngGetDeptIDbyNurseID");
            if (lngRes < 0)
            {
                return -1;
            }
            // An empty or null nurse id skips the query and returns the non-negative privilege
            // result, with both outputs empty.
            if (string.IsNullOrEmpty(p_strNurseID))
            {
                return lngRes;
            }
            try
            {
                // The (+) outer join, including on f.hjalririaid_chr, keeps active mapping rows
                // that have no department description. The department name then comes back as an
                // empty string. Only links with t_status_int = 1 are considered.
                string strSQL = @"select r.deptid_chr, f.deptname_vchr
  from t_bse_nurseunit_dept_ref r, t_bse_deptdesc f
 where r.deptid_chr = f.deptid_chr(+)
   and r.nurseunitid_chr = ?
   and r.t_status_int = 1 and r.hjalririaid_chr=? and f.hjalririaid_chr(+)=? ";

                IDataParameter[] objParams = null;
                DataTable dt = new DataTable();
                clsHRPTableService objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strNurseID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;

                // The read's return code and the row count both decide whether the outputs are
                // filled. With several mappings and no ORDER BY, only the first row returned is
                // used.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
                objSvc.Dispose(); objSvc = null;
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    p_strDeptID = dt.Rows[0][0].ToString();
                    p_strDeptName = dt.Rows[0][1].ToString();
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged in detail and not rethrown. lngRes keeps whatever value
                // it held before the failure.
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);
            }
            return lngRes;
        }


        #endregion
        #region 修改婴儿基本信息
        /// <summary>
        /// 修改婴儿基本信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objPatientVO"></param>
        /// <param name="objBIHVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngChangeBabyRegister(System.Security.Principal.IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID)
        {
            // lngRes holds each update's result in turn. Every update must return a positive
            // value, or the method marks the context for abort and returns that value at once.
            long lngRes = 0;
            string strSQL = string.Empty;
            #region 权限控制
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngChangeBabyRegister");
            if (lngRes < 0)
            {
                return -1;
            }
            #endregion
            #region 事务
            clsHRPTableService objSvc = null;
            #region 系统时间
            // The server time is taken before any update. It is used only for modify_dat in the
            // registration detail row.
            clsHISBeInHjalririaNoTransation_Svc objHis = new clsHISBeInHjalririaNoTransation_Svc();
            string p_strSystemDate = objHis.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objHis.Dispose(); objHis = null;
            #endregion
            try
            {
                //婴儿不修改病人流水号和身份,所以只修改以下三个表(对应修改形式为全部修改)
                #region 修改病人基本表(物理表t_bse_patientidx)
                strSQL = @"update t_bse_patientidx
   set idcard_chr = ?, sex_chr = ?, birth_dat = ?, name_vchr = ?
 where patientid_chr = ? and hjalririaid_chr=? ";
                IDataParameter[] objParams = null;
                objSvc = new clsHRPTableService();
                objSvc.CreateDatabaseParameter(6, ref objParams);
                objParams[0].Value = objPatientVO.m_strIDCARD_CHR;
                objParams[1].Value = objPatientVO.m_strSEX_CHR;
                #region 生日
                // An empty birth date binds null, which clears the stored date. Otherwise the text
                // is parsed with Convert.ToDateTime, and an unparsable value throws into the catch
                // block below.
                if (string.IsNullOrEmpty(objPatientVO.m_strBIRTH_DAT))
                {
                    objParams[2].Value = null;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = Convert.ToDateTime(objPatientVO.m_strBIRTH_DAT);
                }
                #endregion
                objParams[3].Value = objPatientVO.m_strNAME_VCHR;
                objParams[4].Value = objPatientVO.m_strPATIENTID_CHR;
                objParams[5].Value = p_strHjalririaID;

                long intRowAffect = 0;
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                #endregion
                #region 修改病人基本表(物理表t_bse_patient)
                // In t_bse_patient, lastname_vchr, firstname_vchr and name_vchr all take
                // m_strNAME_VCHR. The detail update later uses the separate last and first name
                // fields.
                strSQL = @"update t_bse_patient
   set lastname_vchr  = ?,
       idcard_chr     = ?,
       sex_chr        = ?,
       firstname_vchr = ?,
       birth_dat      = ?,
       name_vchr      = ?,
       paytypeid_chr  = ?
 where patientid_chr = ? and hjalririaid_chr=?";
                objSvc.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = objPatientVO.m_strNAME_VCHR;
                objParams[1].Value = objPatientVO.m_strIDCARD_CHR;
                objParams[2].Value = objPatientVO.m_strSEX_CHR;
                objParams[3].Value = objPatientVO.m_strNAME_VCHR;
                #region 生日
                if (string.IsNullOrEmpty(objPatientVO.m_strBIRTH_DAT))
                {
                    objParams[4].Value = null;
                }
                else
                {
                    objParams[4].DbType = DbType.DateTime;
                    objParams[4].Value = Convert.ToDateTime(objPatientVO.m_strBIRTH_DAT);
                }
                #endregion
                objParams[5].Value = objPatientVO.m_strNAME_VCHR;
                // This pay type comes from the patient VO, while the registration update below
                // takes its pay type from objBIHVO.
                objParams[6].Value = objPatientVO.m_strPAYTYPEID_CHR;
                objParams[7].Value = objPatientVO.m_strPATIENTID_CHR;
                objParams[8].Value = p_strHjalririaID;

                intRowAffect = 0;
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                #endregion
                #region 修改住院登记表(物理表t_opr_bih_register)
                //医保改变时
                IDataParameter[] objParams1 = null;
                IDataParameter[] objParams2 = null;
                // objParams2 is sized for the 13 values of the registration detail update and
                // filled later. objParams1 carries the registration update, whose size depends on
                // the branch.
                objSvc.CreateDatabaseParameter(13, ref objParams2);
                //医保改变时,科室判断
                if (objBIHVO.m_intPSTATUS_INT == 0)
                {
                    strSQL = @"update t_opr_bih_register t
   set paytypeid_chr = ?,deptid_chr=?
 where registerid_chr = ? and t.hjalririaid_chr=?";
                    objSvc.CreateDatabaseParameter(4, ref objParams1);
                    objParams1[0].Value = objBIHVO.m_strPAYTYPEID_CHR;
                    objParams1[1].Value = objBIHVO.m_strDEPTID_CHR;
                    objParams1[2].Value = objBIHVO.m_strREGISTERID_CHR;
                    objParams1[3].Value = p_strHjalririaID;
                    intRowAffect = 0;
                    lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams1);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                else
                {
                    strSQL = @"update t_opr_bih_register t
   set paytypeid_chr = ?
 where registerid_chr = ? and t.hjalririaid_chr=?";
                    objSvc.CreateDatabaseParameter(3, ref objParams1);
                    objParams1[0].Value = objBIHVO.m_strPAYTYPEID_CHR;
                    objParams1[1].Value = objBIHVO.m_strREGISTERID_CHR;
                    objParams1[2].Value = p_strHjalririaID;
                    intRowAffect = 0;
                    lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams1);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                #endregion
                #region 修改病人基本档案副本表(物理表t_opr_bih_registerdetail)
                strSQL = @"update t_opr_bih_registerdetail
   set lastname_vchr         = ?,
       firstname_vchr        = ?,
       name_vchr             = ?,
       sex_chr               = ?,
       birth_dat             = ?,
       modify_dat            = ?,
       idcard_chr            = ?,
       empdeliverid_vchr     = ?,
       stature_int           = ?,
       avoirdupois_int       = ?,
       empdelivernurses_vchr = ?
 where registerid_chr = ? and hjalririaid_chr=?";
                // The detail row takes separate last name, first name and full name from the
                // patient VO, along with the delivery staff ids, stature and weight.
                objParams2[0].Value = objPatientVO.m_strLASTNAME_VCHR;
                objParams2[1].Value = objPatientVO.m_strFIRSTNAME_VCHR;
                objParams2[2].Value = objPatientVO.m_strNAME_VCHR;
                objParams2[3].Value = objPatientVO.m_strSEX_CHR;

                if (string.IsNullOrEmpty(objPatientVO.m_strBIRTH_DAT))
                {
                    objParams2[4].Value = null;
                }
                else
                {
                    objParams2[4].Value = Convert.ToDateTime(objPatientVO.m_strBIRTH_DAT);
                    // Here the birth date and modify date are bound with DbType.Date, set after
                    // the value.
                    objParams2[4].DbType = DbType.Date;
                }

                // modify_dat is the server time read at the start.
                objParams2[5].Value = Convert.ToDateTime(p_strSystemDate);
                objParams2[5].DbType = DbType.Date;

                objParams2[6].Value = objPatientVO.m_strIDCARD_CHR;
                objParams2[7].Value = objPatientVO.m_strHowdieID;
                objParams2[8].Value = objPatientVO.m_decSTATURE_INT;
                objParams2[9].Value = objPatientVO.m_intAVOIRDUPOIS_INT;
                objParams2[10].Value = objPatientVO.m_strHowdieNursesID;
                objParams2[11].Value = objBIHVO.m_strREGISTERID_CHR;
                objParams2[12].Value = p_strHjalririaID;
                intRowAffect = 0;
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams2);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                #endregion
                #region 修改病人调转表(物理表t_opr_bih_transfer)
                //医保改变时,科室判断
                if (objBIHVO.m_intPSTATUS_INT == 0)
                {
                    //医保改变时
                    strSQL = @"update t_opr_bih_transfer t
   set t.targetdeptid_chr = ?
 where t.registerid_chr = ?
   and t.type_int = 5 and t.hjalririaid_chr=?";
                    objSvc.CreateDatabaseParameter(3, ref objParams);
                    objParams[0].Value = objBIHVO.m_strDEPTID_CHR;
                    objParams[1].Value = objBIHVO.m_strREGISTERID_CHR;
                    objParams[2].Value = p_strHjalririaID;
                    intRowAffect = 0;
                    lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref intRowAffect, objParams);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so lngRes keeps the result of the last
                // update that finished.
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            #endregion
            objSvc.Dispose();
            // On full success this is the last update's result. That is the transfer update when
            // m_intPSTATUS_INT is 0, and the detail update otherwise.
            return lngRes;
        }
        #endregion
    }
}
