/*
 * Maintains inpatient registration and bed data: it overwrites a registration's personal details,
 * adds, edits and deletes bed rows, and arranges a bed for a registered patient. Each public
 * method first runs m_lngCheckCallPrivilege and returns -1 when that result is negative, before
 * any database work. It then fills positional '?' parameters from value objects through
 * clsHRPTableService. Every statement either filters on or stores the hjalriria ID. The two
 * m_lngArrangeBed overloads run a chain of statements; each step throws when it matches no row,
 * and their catch calls ContextUtil.SetAbort so the shared COM+ transaction is aborted rather than
 * committed.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using System.Data;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : clsMiddleTierBase
    {
        #region 信息转移
        /// <summary>
        /// Overwrites the personal details on the registerdetail row matched by registration ID and
        /// hjalriria ID. The class is pooled and requires a COM+ transaction, so every statement in
        /// a call joins one transaction, and [AutoComplete] votes to commit when the method returns
        /// normally.
        /// </summary>
        [AutoComplete]
        public long m_lngModifyRegisterDetial(IPrincipal p_objPrincipal, string p_strRegisterID, clsPatient_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The class and method names passed here are the keys the privilege check looks up, so
            // renaming the method without updating this string changes which privilege is checked.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngModifyRegisterDetial");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSQL = "";

            // Parameters bind by position, so the order of the '?' markers here must match the
            // objParams indexes below. The operator and modify-date lines are commented out with
            // --, so those two columns are never written, and the 43-parameter count leaves out
            // their two '?' markers.
            strSQL = "update t_opr_bih_registerdetail\r\n   set lastname_vchr               = ?,\r\n       idcard_chr                  = ?,\r\n       married_chr                 = ?,\r\n       birthplace_vchr             = ?,\r\n       homeaddress_vchr            = ?,\r\n       sex_chr                     = ?,\r\n       nationality_vchr            = ?,\r\n       firstname_vchr              = ?,\r\n       birth_dat                   = ?,\r\n       race_vchr                   = ?,\r\n       nativeplace_vchr            = ?,\r\n       occupation_vchr             = ?,\r\n       name_vchr                   = ?,\r\n       homephone_vchr              = ?,\r\n       officephone_vchr            = ?,\r\n       insuranceid_vchr            = ?,\r\n       mobile_chr                  = ?,\r\n       officeaddress_vchr          = ?,\r\n       employer_vchr               = ?,\r\n       officepc_vchr               = ?,\r\n       homepc_chr                  = ?,\r\n       email_vchr                  = ?,\r\n       contactpersonfirstname_vchr = ?,\r\n       contactpersonlastname_vchr  = ?,\r\n       contactpersonaddress_vchr   = ?,\r\n       contactpersonphone_vchr     = ?,\r\n       contactpersonpc_chr         = ?,\r\n       patientrelation_vchr        = ?,\r\n       firstdate_dat               = ?,\r\n       isemployee_int              = ?,\r\n       status_int                  = ?,\r\n       --operatorid_chr              = ?,\r\n       -- modify_dat                  = ?,\r\n       govcard_chr                 = ?,\r\n       bloodtype_chr               = ?,\r\n       ifallergic_int              = ?,\r\n       allergicdesc_vchr           = ?,\r\n       insuredtotalmoney_mny       = ?,\r\n       insuredpaymoney_mny         = ?,\r\n       insuredpaytime_int          = ?,\r\n       residenceplace_vchr         = ?,\r\n       empdeptid_vchr              = ?,\r\n       lianxirendizhi = ?\r\n where registerid_chr = ? and hjalririaid_chr=? ";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // 41 SET values plus the two WHERE keys give 43; adding or removing a column means
                // changing this count and shifting every later index.
                objHRPSvc.CreateDatabaseParameter(43, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[3].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[4].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[5].Value = p_objRecord.m_strSEX_CHR;
                objParams[6].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[7].Value = p_objRecord.m_strFIRSTNAME_VCHR;
                // Convert.ToDateTime parses the string with the current culture; text it cannot
                // parse throws FormatException, which lands in the catch and returns -1 before the
                // update runs.
                objParams[8].Value = Convert.ToDateTime(p_objRecord.m_strBIRTH_DAT);
                objParams[9].Value = p_objRecord.m_strRACE_VCHR;
                objParams[10].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[11].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[12].Value = p_objRecord.m_strNAME_VCHR;
                objParams[13].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[14].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[15].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[16].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[17].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[18].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[19].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[20].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[21].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[22].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[23].Value = p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[27].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                objParams[28].Value = Convert.ToDateTime(p_objRecord.m_strFIRSTDATE_DAT);
                objParams[29].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[30].Value = p_objRecord.m_intSTATUS_INT;
                // The parameter is typed clsPatient_VO but these four fields are read through a
                // cast to clsPatientVO. If the runtime object is not a clsPatientVO, an
                // InvalidCastException goes to the catch and nothing is updated.
                objParams[31].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR;
                objParams[32].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strBLOODTYPE_CHR;
                objParams[33].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_intIFALLERGIC_INT;
                objParams[34].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strALLERGICDESC_VCHR;
                objParams[35].Value = p_objRecord.m_decInsuredMoney;
                objParams[36].Value = p_objRecord.m_decInsuredPayMoney;
                objParams[37].Value = p_objRecord.m_decInsuredPayTime;
                objParams[38].Value = p_objRecord.m_strResidencePlace;
                objParams[39].Value = p_objRecord.m_strCompanyID;
                objParams[40].Value = p_objRecord.m_strLianxirenDizhiCP;
                // The two keys come last because the WHERE clause follows the SET list; only a row
                // matching both the registration ID and the hjalriria ID is changed.
                objParams[41].Value = p_strRegisterID;
                objParams[42].Value = p_strHjalririaID;
                // The out value is written into lngRes and becomes the method's result; the
                // bed-arrangement methods treat this out value as an affected-row count, so 0 here
                // means no row matched the two keys.
                objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
            }
            catch (Exception e)
            {
                // This catch does not call ContextUtil.SetAbort, so the method still returns
                // normally, with -1, and the caller must check the result.
                lngRes = -1;
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }

            return lngRes;
        }
        #endregion

        #region 床位
        /// <summary>
        /// 增加床位
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewBed(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The out parameter is set first so it has a value even when the privilege check or ID
            // generation returns early.
            p_strRecordID = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddNewBed");
            if (lngRes < 0)
            {
                return -1;
            }


            clsHRPTableService objHRPServ = new clsHRPTableService();

            lngRes = 0;

            // The new key comes from the table service's ID generator for T_BSE_BED.BEDID_CHR and
            // is handed back through p_strRecordID. A negative result is returned unchanged and
            // the insert is skipped.
            lngRes = objHRPServ.m_lngGenerateNewID("T_BSE_BED", "BEDID_CHR", out p_strRecordID);
            if (lngRes < 0) return lngRes;

            string strSQL;
            // The bed is inserted with whatever status, area and rates the caller supplies; no
            // default status is applied here.
            strSQL = "insert into t_bse_bed\r\n                                        (bedid_chr, areaid_chr, code_chr, status_int, rate_mny, sex_int,\r\n                                         category_int, airrate_mny, chargeitemid_chr, airchargeitemid_chr,hjalririaid_chr\r\n                                        )\r\n                                 values (?, ?, ?, ?, ?, ?,\r\n                                         ?, ?, ?, ?,?\r\n                                        )";
            try
            {
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(11, out objParams);
                // The generated ID, not any ID on p_objRecord, becomes the primary key of the new
                // row.
                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strAREAID_CHR;
                objParams[2].Value = p_objRecord.m_strCODE_CHR;
                objParams[3].Value = p_objRecord.m_intSTATUS_INT;
                objParams[4].Value = p_objRecord.m_dblRATE_MNY;
                objParams[5].Value = p_objRecord.m_intSEX_INT;
                objParams[6].Value = p_objRecord.m_intCATEGORY_INT;
                objParams[7].Value = p_objRecord.m_dblAIRRATE_MNY;
                objParams[8].Value = p_objRecord.m_strCHARGEITEMID_CHR;
                objParams[9].Value = p_objRecord.m_str_AIRCHARGEITEMID_CHR;
                objParams[10].Value = p_strHjalririaID;
                // As in the other methods, the out value of the execute call becomes the return
                // value.
                objHRPServ.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception e)
            {
                // If the insert fails after the ID was generated, p_strRecordID still holds that
                // ID while the result is -1, so callers must check the result before using the ID.
                lngRes = -1;
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }

            return lngRes;
        }

        /// <summary>
        /// 修改床位
        /// </summary>
        [AutoComplete]
        public long m_lngModefyBedByID(IPrincipal p_objPrincipal, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngModefyBedByID");
            if (lngRes < 0)
            {
                return -1;
            }


            clsHRPTableService objHRPServ = new clsHRPTableService();

            lngRes = 0;

            string strSQL;
            // Only code, sex, category, the two rates and the two charge items change; area,
            // status and the registration bound to the bed are left as they are, so this cannot
            // free or occupy a bed.
            strSQL = "update t_bse_bed\r\n   set code_chr = ?,\r\n       sex_int = ?,\r\n       category_int = ?,\r\n       rate_mny = ?,\r\n       airrate_mny = ?,\r\n       chargeitemid_chr = ?,\r\n       airchargeitemid_chr = ?\r\n where bedid_chr = ? and hjalririaid_chr=? ";
            try
            {
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_objRecord.m_strCODE_CHR;
                objParams[1].Value = p_objRecord.m_intSEX_INT;
                objParams[2].Value = p_objRecord.m_intCATEGORY_INT;
                objParams[3].Value = p_objRecord.m_dblRATE_MNY;
                objParams[4].Value = p_objRecord.m_dblAIRRATE_MNY;
                objParams[5].Value = p_objRecord.m_strCHARGEITEMID_CHR;
                objParams[6].Value = p_objRecord.m_str_AIRCHARGEITEMID_CHR;
                // The bed is found by the ID carried inside the record together with the hjalriria
                // ID; the caller must fill m_strBEDID_CHR.
                objParams[7].Value = p_objRecord.m_strBEDID_CHR;
                objParams[8].Value = p_strHjalririaID;
                objHRPServ.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }

            return lngRes;
        }

        /// <summary>
        /// 删除床位：只有空床才能被删除
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteBedInfoByByBedID(IPrincipal p_objPrincipal, string p_Bedid_chr, string p_strHjalririaID)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngDeleteBedInfoByByBedID");
            if (lngRes < 0)
            {
                return -1;
            }


            clsHRPTableService objHRPServ = new clsHRPTableService();

            // The status_int = 1 filter makes the delete conditional. For example, a bed at status
            // 2, as set by m_lngArrangeBed, matches no row and the method returns 0 rather than an
            // error.
            string strSQL = "delete from t_bse_bed\r\n      where bedid_chr = ? and status_int = 1 and hjalririaid_chr=?";
            try
            {
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_Bedid_chr;
                objParams[1].Value = p_strHjalririaID;
                // The out value passed back is what tells the caller whether a row was removed,
                // since a refused delete does not throw.
                objHRPServ.lngExecuteParameterSQL(strSQL, out lngRes, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception e)
            {
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }

            return lngRes;
        }

        /// <summary>
        /// 安排床位
        /// </summary>
        [AutoComplete]
        public long m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngArrangeBed");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHISBeInHjalririaNoTransation_Svc objSvc = new clsHISBeInHjalririaNoTransation_Svc();
            string strTimeNow;
            // The current time is read from clsHISBeInHjalririaNoTransation_Svc and turned into
            // text with the default format, then parsed back with Convert.ToDateTime below. The
            // round trip drops fractions of a second, and one value is reused so the transfer row
            // and the register row get the same timestamp.
            strTimeNow = objSvc.m_dtGetCurrentDateTime().ToString();
            objSvc.Dispose();

            string strSQL = string.Empty;
            // The status filter (1 or 6) makes this update claim the bed. If the bed is in any
            // other status, or is not in this hjalriria, no row matches. The check below then
            // throws before any transfer or register row is touched.
            strSQL = @"update t_bse_bed t1
                               set t1.areaid_chr = ?,
                                   t1.status_int = 2, 
                                   t1.bihregisterid_chr = ?
                             where (t1.status_int = 1 or t1.status_int = 6)
                               and t1.bedid_chr = ? and t1.hjalririaid_chr=?
                            ";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();

                // lngRowsProcessed receives the affected-row count of each statement; every guard
                // below tests it right after its own statement, before it is overwritten.
                long lngRowsProcessed = 0;
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;//(在入院彻底确定之前)把病区暂时放在床位上表示
                objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_strHjalririaID;
                // lngRes gets the execute call's return value here, while the row count arrives in
                // lngRowsProcessed.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                if (lngRowsProcessed < 1) throw new Exception("床位被占用！");

                // Only transfer rows of type 3, 4 or 5 that have no target bed yet are filled in.
                // For example, a second call for the same registration finds targetbedid_chr
                // already set, matches 0 rows and throws, so the bed claimed above is aborted with
                // it.
                strSQL = @"update t_opr_bih_transfer
                               set targetdeptid_chr = ?,
                                   targetareaid_chr = ?,
                                   targetbedid_chr  = ?,
                                   operatorid_chr   = ?
                             where registerid_chr = ?
                               and type_int in (3, 4, 5)
                               and targetbedid_chr is null  and hjalririaid_chr=?
                            ";

                // A fresh parameter array is created for each statement, because the count and
                // order differ from one statement to the next.
                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
                objParams[1].Value = p_objRecord.m_strTARGETAREAID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[4].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[5].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                if (lngRowsProcessed < 1) throw new Exception("可能已经安排床位！");

                string strGroupID = "";
                DataTable objTable = new DataTable();
                clsHISBeInHjalririaNoTransation_Svc objHSvc = new clsHISBeInHjalririaNoTransation_Svc();
                // The doctor group is looked up by m_strDES_VCHR, the same value stored as the
                // doctor ID in the insert below.
                lngRes = objHSvc.m_lngGetGroupbyEmpID(p_objPrincipal, p_objRecord.m_strDES_VCHR, out objTable,p_strHjalririaID);
                objHSvc.Dispose();
                // When the lookup fails or finds no row, strGroupID stays empty and an empty group
                // is stored rather than aborting.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    strGroupID = objTable.Rows[0]["GROUPID_CHR"].ToString();
                }

                // The transfer ID is the next value of seq_inpatienttransfer, left-padded with
                // zeros to 18 characters, so sequence value 42 becomes sixteen zeros followed by
                // 42.
                strSQL = @"insert into t_opr_bih_inpatienttransfer
                                (transferid_int, registerid_chr, doctorid_chr,
                                 doctorgroupid_chr, status_int, modifydate_dat,hjalririaid_chr)
                         values (lpad(seq_inpatienttransfer.nextval,18,0),?, ?, ?,
                                 ?, ? ,?)";
                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[1].Value = p_objRecord.m_strDES_VCHR;
                objParams[2].Value = strGroupID;
                // The DbType is set before the value so the status goes to the database as a
                // 16-bit integer rather than the parameter's default type.
                objParams[3].DbType = DbType.Int16;
                objParams[3].Value = 1;
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = Convert.ToDateTime(strTimeNow);
                objParams[5].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                // This guard tests the execute call's return value rather than lngRowsProcessed,
                // so it depends on that return being 1 or more on a successful insert.
                if (lngRes < 1) throw new Exception("可能已经安排床位！");

                // The register row changes only while status_int is 1 and pstatus_int is 0;
                // setting pstatus_int to 1 here means a repeat call matches nothing and throws,
                // aborting every earlier step in this call.
                strSQL = @"update t_opr_bih_register
   set deptid_chr     = ?,
       areaid_chr     = ?,
       bedid_chr      = ?,
       pstatus_int    = 1,
       casedoctor_chr = ?,
       inareadate_dat = ?,
       newinflags_int = 1
 where status_int = 1
   and pstatus_int = 0
   and registerid_chr = ? and hjalririaid_chr=?";

                objHRPSvc.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
                objParams[1].Value = p_objRecord.m_strTARGETAREAID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_objRecord.m_strDES_VCHR;
                objParams[4].Value = Convert.ToDateTime(strTimeNow);
                objParams[5].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[6].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                if (lngRowsProcessed < 1) throw new Exception("该病人可能已经安排床位！");




                // The table service is disposed only after the last statement, because the same
                // instance runs all four statements.
                objHRPSvc.Dispose();
                objHRPSvc = null;


            }
            catch (Exception e)
            {
                // The error is logged, the transaction is aborted and -1 is returned.
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }


        /// <summary>
        /// 安排床位
        /// </summary>
        [AutoComplete]
        public long m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, clsT_Opr_Bih_Register_VO p_objRegisterVO, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngArrangeBed");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHISBeInHjalririaNoTransation_Svc objSvc = new clsHISBeInHjalririaNoTransation_Svc();

            // Here the time is formatted as yyyy-MM-dd HH:mm:ss before being parsed back, so the
            // value does not depend on the default format but still drops fractions of a second.
            string strTimeNow = objSvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objSvc.Dispose();
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                string strSQL = "";

                long lngRowsProcessed = 0;
                IDataParameter[] objParams = null;

                //修改床位状态
                strSQL = @"update t_bse_bed t1
                               set t1.areaid_chr = ?,
                                   t1.status_int = 2, 
                                   t1.bihregisterid_chr = ?
                             where (t1.status_int = 1 or t1.status_int = 6)
                               and t1.bedid_chr = ? and t1.hjalririaid_chr=?";
                // The bed claim works as in the other overload: it only matches a bed at status 1
                // or 6, moves it to status 2 and binds the registration ID to it.
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;//(在入院彻底确定之前)把病区暂时放在床位上表示
                objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                // A bed that is taken, missing or in another hjalriria stops the whole arrangement
                // here, before any transfer or register row is written.
                if (lngRowsProcessed < 1) throw new Exception("修改床位表失败！");

                //查询组别
                string strGroupID = "";
                DataTable objTable = new DataTable();
                clsHISBeInHjalririaNoTransation_Svc objHSvc = new clsHISBeInHjalririaNoTransation_Svc();
                // In this overload the group is looked up by the case doctor from p_objRegisterVO
                // rather than by m_strDES_VCHR; an empty group is used when nothing is found.
                lngRes = objHSvc.m_lngGetGroupbyEmpID(p_objPrincipal, p_objRegisterVO.m_strCASEDOCTOR_CHR, out objTable, p_strHjalririaID);
                objHSvc = null;
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    strGroupID = objTable.Rows[0]["groupid_chr"].ToString();
                }

                //更新调转表中的记录
                strSQL = @"update t_opr_bih_transfer
                               set targetdeptid_chr  = ?,
                                   targetareaid_chr  = ?,
                                   targetbedid_chr   = ?,
                                   operatorid_chr    = ?,
                                   doctorid_chr      = ?,
                                   doctorgroupid_chr = ?
                             where registerid_chr = ?
                               and type_int in (3, 4, 5)
                               and targetbedid_chr is null  and hjalririaid_chr=?
                            ";

                // Besides the target location and operator, this update also writes the case
                // doctor and the group, so there are eight parameters instead of six.
                objHRPSvc.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
                objParams[1].Value = p_objRecord.m_strTARGETAREAID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[4].Value = p_objRegisterVO.m_strCASEDOCTOR_CHR;
                objParams[5].Value = strGroupID;
                objParams[6].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[7].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                // As in the other overload, a registration whose type 3, 4 or 5 transfer row
                // already has a target bed matches nothing and throws.
                if (lngRowsProcessed < 1) throw new Exception("可能已经安排床位！");


                //增加调转详细处理
                strSQL = @"insert into t_opr_bih_inpatienttransfer
  (transferid_int,
   registerid_chr,
   doctorid_chr,
   doctorgroupid_chr,
   status_int,
   modifydate_dat,hjalririaid_chr)
values
  (lpad(seq_inpatienttransfer.nextval, 18, 0), ?, ?, ?, ?, ?,?)";
                // The insert matches the other overload, but the doctor is the case doctor and the
                // status is sent as a 32-bit integer.
                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[1].Value = p_objRegisterVO.m_strCASEDOCTOR_CHR;
                objParams[2].Value = strGroupID;
                objParams[3].DbType = DbType.Int32;
                objParams[3].Value = 1;
                objParams[4].DbType = DbType.DateTime;
                objParams[4].Value = Convert.ToDateTime(strTimeNow);
                objParams[5].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                // This guard also tests the execute call's return value, not lngRowsProcessed.
                if (lngRes < 1) throw new Exception("可能已经安排床位！");

                clsBIHCommonInfo_Svc objBIHSvc = new clsBIHCommonInfo_Svc();

                // A transfer type of 1 takes the branch that copies the source location from an
                // earlier detail row; any other type writes a detail with empty source fields.
                if (p_objRecord.m_intTYPE_INT == 1)
                {
                    //急诊转住院，增加4类
                    strSQL = @"select b.sourcedeptid_vchr, b.sourceareaid_vchr, b.sourcebedid_vchr
  from t_opr_bih_transferdetail b
 where b.transferid_vchr =
       (select max(a.transferid_vchr) as transferid_vchr
          from t_opr_bih_transferdetail a
         where a.type_int = 4
           and a.registerid_vchr = ?  and a.hjalririaid_chr=?)  and b.hjalririaid_chr=?";
                    // The hjalriria ID is bound twice because both the subquery and the outer
                    // query filter on it.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;

                    DataTable objTableEmer = new DataTable();
                    // The subquery picks the largest transferid_vchr among type 4 detail rows of
                    // this registration, and the outer query reads that row's source department,
                    // area and bed.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTableEmer, objParams);

                    string strSourceDeptID = string.Empty;
                    string strSourceAreaID = string.Empty;
                    string strSourceBedID = string.Empty;

                    // When no such row exists, or a column is NULL, the matching source value
                    // stays an empty string and is saved as such.
                    if (objTableEmer.Rows.Count > 0)
                    {
                        if (objTableEmer.Rows[0]["sourcedeptid_vchr"] != DBNull.Value)
                        {
                            strSourceDeptID = objTableEmer.Rows[0]["sourcedeptid_vchr"].ToString();
                        }

                        if(objTableEmer.Rows[0]["sourceareaid_vchr"] != DBNull.Value)
                        {
                            strSourceAreaID = objTableEmer.Rows[0]["sourceareaid_vchr"].ToString();
                        }

                        if(objTableEmer.Rows[0]["sourcebedid_vchr"] != DBNull.Value)
                        {
                            strSourceBedID = objTableEmer.Rows[0]["sourcebedid_vchr"].ToString();
                        }
                    }

                    // The detail is saved with type 5 and a null principal. m_strHisInpatientDate
                    // is parsed with Convert.ToDateTime, so an unparsable date throws and aborts
                    // the transaction.
                    lngRes = objBIHSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, 5, p_objRecord.m_strOPERATORID_CHR,
                        strSourceDeptID, strSourceAreaID, strSourceBedID, p_objRecord.m_strTARGETDEPTID_CHR, p_objRecord.m_strTARGETAREAID_CHR,
                        p_objRecord.m_strTARGETBEDID_CHR, Convert.ToDateTime(p_objRecord.m_strHisInpatientDate), string.Empty, p_strHjalririaID);
                }
                else
                {
                    // Without an earlier location, the detail is saved with type 2 and empty
                    // source department, area and bed.
                    lngRes = objBIHSvc.m_lngSaveTransferDetail(null, p_objRecord.m_strREGISTERID_CHR, 2, p_objRecord.m_strOPERATORID_CHR,
                        string.Empty, string.Empty, string.Empty, p_objRecord.m_strTARGETDEPTID_CHR, p_objRecord.m_strTARGETAREAID_CHR,
                        p_objRecord.m_strTARGETBEDID_CHR, Convert.ToDateTime(p_objRecord.m_strHisInpatientDate), string.Empty, p_strHjalririaID);
                }
                objBIHSvc.Dispose();
                objBIHSvc = null;

                // Only a negative result from m_lngSaveTransferDetail counts as failure here; zero
                // passes.
                if (lngRes < 0)
                {
                    throw new Exception("新增调转详细信息失败！");
                }

                //更新病人表信息
                strSQL = @"update t_opr_bih_register
   set deptid_chr     = ?,
       areaid_chr     = ?,
       bedid_chr      = ?,
       pstatus_int    = 1,
       casedoctor_chr = ?,
       inareadate_dat = ?,
       state_int      = ?,
       nursing_class  = ?,
       newinflags_int = 1
 where status_int = 1
   and pstatus_int = 0
   and registerid_chr = ?  and hjalririaid_chr=?";

                // Unlike the other overload, inareadate_dat comes from the HIS inpatient date
                // instead of the server time, and the state and nursing class from p_objRegisterVO
                // are written too.
                objHRPSvc.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_objRecord.m_strTARGETDEPTID_CHR;
                objParams[1].Value = p_objRecord.m_strTARGETAREAID_CHR;
                objParams[2].Value = p_objRecord.m_strTARGETBEDID_CHR;
                objParams[3].Value = p_objRegisterVO.m_strCASEDOCTOR_CHR;
                objParams[4].Value = Convert.ToDateTime(p_objRecord.m_strHisInpatientDate);
                objParams[5].Value = p_objRegisterVO.m_intSTATE_INT;
                objParams[6].Value = p_objRegisterVO.m_intNursingClass;
                objParams[7].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[8].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                // The same status_int = 1 and pstatus_int = 0 filter as the other overload makes a
                // repeat arrangement for the registration fail here.
                if (lngRowsProcessed < 1) throw new Exception("该病人可能已经安排床位！");

                //更新病人详细表信息

                strSQL = @"update t_opr_bih_registerdetail t
   set t.avoirdupois_int = ?
 where t.registerid_chr = ?  and t.hjalririaid_chr=?";

                // The weight is sent as a 32-bit integer; the registerdetail row must exist, or
                // the arrangement is aborted.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].DbType = DbType.Int32;
                objParams[0].Value = p_objRegisterVO.m_intWeight;
                objParams[1].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                if (lngRowsProcessed < 1) throw new Exception("该病人写入体重信息失败！");


                // Only charge rows that still have no doctor are filled, so doctors already on
                // charges are kept. The ID column gets the case doctor while the name column gets
                // m_strDES_VCHR.
                strSQL = @"update t_opr_bih_patientcharge a
   set a.doctorid_chr = ?, a.doctor_vchr = ?
 where a.doctorid_chr is null
   and a.registerid_chr = ?  and a.hjalririaid_chr=?";

                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_objRegisterVO.m_strCASEDOCTOR_CHR;
                objParams[1].Value = p_objRecord.m_strDES_VCHR;
                objParams[2].Value = p_objRecord.m_strREGISTERID_CHR;
                objParams[3].Value = p_strHjalririaID;

                // No row-count check follows, so a registration with no such charges still
                // succeeds.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsProcessed, objParams);

                //更新病情信息
                if (p_objRegisterVO.m_intSTATE_INT != 0)
                {
                    // A state of 0 skips ModifyPatientState; any other value must make it return 1
                    // or more, or the arrangement is aborted.
                    lngRes = ModifyPatientState(p_objPrincipal, p_objRegisterVO, p_strHjalririaID);
                    if (lngRes < 1) throw new Exception("修改病情记录失败！");
                }

                //更新护理记录
                if (p_objRegisterVO.m_strNurseOrderdic != null && p_objRegisterVO.m_strNurseOrderdic != "")
                {
                    // The nursing record is written only when m_strNurseOrderdic is non-empty,
                    // using kind "1"; the diet call below uses kind "2" with m_strEatOrderdic.
                    lngRes = ModifyPatientNurse(p_objPrincipal, "1", p_objRegisterVO, p_strHjalririaID);
                    if (lngRes < 1) throw new Exception("修改护理信息失败！");
                }

                //更新饮食记录
                if (p_objRegisterVO.m_strEatOrderdic != null && p_objRegisterVO.m_strEatOrderdic != "")
                {
                    // A result below 1 from the diet update aborts all earlier steps, including
                    // the bed claim.
                    lngRes = ModifyPatientNurse(p_objPrincipal, "2", p_objRegisterVO, p_strHjalririaID);
                    if (lngRes < 1) throw new Exception("修改饮食信息失败！");
                }

                // Disposal happens only after every step has passed its guard, since all steps
                // share this one table service instance.
                objHRPSvc.Dispose();
                objHRPSvc = null;


            }
            catch (Exception e)
            {
                // The error is logged, the transaction is aborted and -1 is returned.
                string str = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }
        #endregion
    }
}
