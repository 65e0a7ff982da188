/*
 * Reads, creates, updates and deletes a pregnant woman's main health-management record and reads
 * the health-check rows attached to it, as a pooled COM+ component whose methods all run in a
 * required transaction and complete it automatically on return. Every public method first asks the
 * base class whether the caller may run it, then builds positional "?" SQL through
 * clsHRPTableService, where parameter order must match placeholder order. Reading the main record
 * also loads its check rows through the check-record method at the end of the file. Insert and
 * update each write the main row and then append a snapshot row under the same sequence id to a
 * history table. Delete runs a fixed chain of dependent removals and then marks the main row
 * inactive with status 0, which the status = 1 filter in the read query then excludes.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// clsPregnantManageServ ่ฟ่ฝๆๅก๏ผๅจ็ฎก็
    /// </summary>
    [ObjectPooling(true)]   //ๅฏน่ฑกๆฑ ๅ
    [Transaction(TransactionOption.Required)]
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        #region ๅจ็ฎก็ๅปบๆกฃ่ฎฐๅฝ ๅฅๅบท้ๆฅ่
        /// <summary>
        /// ่ทๅๆๅญๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
        /// </summary>
        /// <param name="p_objPrincipal">่ง่ฒ่ฎพ็ฝฎๆฅๅฃ</param>
        /// <param name="p_strInhabitantId">ๅฑๆฐ็ผๅท</param>
        /// <param name="p_intPregCount">ๅจๅฆๆฌกๆฐ</param>
        /// <param name="p_objRecord">ๅฅๅบท้ๆฅ่่ฎฐๅฝ</param>
        /// <param name="p_dtbCheckRecord">ไบๆน้ๆฅ่ฎฐๅฝ้</param>
        /// <returns>1๏ผๆๅ๏ผ0ๆฒกๆๆฐๆฎ๏ผ-1ๅผๅธธ</returns>
        [AutoComplete]
        public long m_lngGetPregManageMain(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantId, int p_intPregCount,
            out clsPregnantMain_VO p_objRecord, out DataTable p_dtbCheckRecord)
        {
            // Both outputs are cleared first, so every early return leaves the caller with null
            // for the record and for the check table.
            p_dtbCheckRecord = null;
            p_objRecord = null;
            long lngRes = 0;
            // An empty or null inhabitant id returns 0 before the privilege check runs, so no
            // database call is made.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            //ๆ้ช่ฐ็จๆญค่ฟ่กๆฌๆนๆณๆไฝๆฏๅฆๅ่ฎธ
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetPregManageMain");
            // Unlike the other methods here, which pass the privilege result through, this one
            // turns any non-positive privilege result into -1.
            if (lngRes <= 0)
            {
                return -1;
            }
            try
            {
                //ๆฅ่ฏขๆๅญๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
                string strSQL = @"select seqid_int,
       inhabitantid_vchr,
       pregnantcount_int,
       birthcount_int,
       lastyjdate_dat,
       willbirthdate_dat,
       firthcheck_dat,
       firthcheckweek_vchr,
       pregnantcode_vchr,
       hmrecord_vchr,
       imrecord_chr,
       otherimrecord_vchr,
       isburecord_chr,
       burecord_vchr,
       pregsyndrome_vchr,
       pregcombin_vchr,
       stature_int,
       heart_vchr,
       lung_vchr,
       hematin1_dat,
       rhematin1_int,
       hematin2_dat,
       rhematin2_int,
       hematin3_dat,
       rhematin3_int,
       highdangercode_vchr,
       highdangerunit_vchr,
       pregteachcode_vchr,
       pregteachunit_vchr,
       recorder_vchr,
       status
  from t_cs_pregnantmain
 where status = 1
   and inhabitantid_vchr = ? and pregnantcount_int = ?";
                // The query uses positional "?" placeholders, so arrPar[0] binds the inhabitant id
                // and arrPar[1] the pregnancy count, in that order.
                clsHRPTableService objHRPSER = new clsHRPTableService();
                IDataParameter[] arrPar = null;
                objHRPSER.CreateDatabaseParameter(2, out arrPar);

                arrPar[0].Value = p_strInhabitantId;
                arrPar[1].Value = p_intPregCount;
                DataTable p_dtbResult = null;  
                lngRes = objHRPSER.lngGetDataTableWithParameters(strSQL, out p_dtbResult, arrPar);
                arrPar = null;
                objHRPSER = null;

                // Only the first returned row is mapped into the value object. If several active
                // rows share the same inhabitant id and pregnancy count, the others are ignored.
                // With no rows, p_objRecord stays null and the query's own result is returned.
                if (lngRes > 0 && p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsPregnantMain_VO();
                    clsDateChange.m_mthChangeDRToVO(p_dtbResult.Rows[0], ref p_objRecord);

                    // The check-record call replaces lngRes, so when a main record is found, the
                    // method returns the check-record result. That call can return 0 or less while
                    // p_objRecord is already filled, so callers must not read a non-positive
                    // result as meaning no record was found.
                    lngRes = m_lngGetPregMainCheckRecord(p_objPrincipal, p_objRecord.m_lngSeqId_int, out p_dtbCheckRecord);
                }
                                        
            }
            catch (Exception e)
            {
                //Cๅฑ้่ฏฏๅผๅธฎๅฉๅฏน่ฑก
                clsLogText objLogger = new clsLogText();
                // The exception is only logged. lngRes keeps whatever value it had when the
                // exception was thrown, and the outputs keep whatever had been assigned to them by
                // then.
                objLogger.LogError(e);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// ๆๅ ๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
        /// </summary>
        /// <param name="p_objPrincipal">่ง่ฒ่ฎพ็ฝฎๆฅๅฃ</param>
        /// <param name="p_objRecord">ๅฅๅบท้ๆฅ่่ฎฐๅฝ</param>
        /// <returns>1๏ผๆๅ๏ผ0ๅคฑ่ดฅ๏ผ-1ๅผๅธธ</returns>
        [AutoComplete]
        public long m_lngInsertPregManageMain(System.Security.Principal.IPrincipal p_objPrincipal, clsPregnantMain_VO p_objRecord, out long p_lngSeqId)
        {
            // The out sequence id is 0 on the null-record and privilege-failure exits. After the
            // sequence is drawn, it keeps the drawn value even if a later insert fails.
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            //ๆ้ช่ฐ็จๆญค่ฟ่กๆฌๆนๆณๆไฝๆฏๅฆๅ่ฎธ
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregManageMain");
            // A non-positive privilege result is returned unchanged, and nothing is written.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                //ๆๅ ๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
                string strSQL = @"insert into t_cs_pregnantmain
  (seqid_int,
   inhabitantid_vchr,
   pregnantcount_int,
   birthcount_int,
   lastyjdate_dat,
   willbirthdate_dat,
   firthcheck_dat,
   firthcheckweek_vchr,
   pregnantcode_vchr,
   hmrecord_vchr,
   imrecord_chr,
   otherimrecord_vchr,
   isburecord_chr,
   burecord_vchr,
   pregsyndrome_vchr,
   pregcombin_vchr,
   stature_int,
   heart_vchr,
   lung_vchr,
   hematin1_dat,
   rhematin1_int,
   hematin2_dat,
   rhematin2_int,
   hematin3_dat,
   rhematin3_int,
   highdangercode_vchr,
   highdangerunit_vchr,
   pregteachcode_vchr,
   pregteachunit_vchr,
   recorder_vchr,
   status)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                
                // The new key comes from the "seq_cs_public" sequence before any insert. If
                // drawing it fails, the method returns without calling SetAbort, because nothing
                // has been written yet.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objHRPSER = new clsHRPTableService();
                IDataParameter[] arrPar = null;
                // There are 31 parameters for the 31 columns. Index i binds the i-th column in the
                // insert list, running from seqid_int at 0 to status at 30.
                objHRPSER.CreateDatabaseParameter(31, out arrPar);

                arrPar[0].Value = p_lngSeqId;
                arrPar[1].Value = p_objRecord.m_strINHABITANTID_VCHR;
                arrPar[2].Value = p_objRecord.m_intPREGNANTCOUNT_INT;
                arrPar[3].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                // Each date field arrives as a string. An empty or null string binds null.
                // Otherwise the parameter is typed DateTime and the string goes through
                // DateTime.Parse, which follows the current culture and throws on text it cannot
                // read. That exception lands in the catch block, which aborts the transaction and
                // returns -1.
                if (string.IsNullOrEmpty(p_objRecord.m_strLASTYJDATE_DAT))
                {
                    arrPar[4].Value = null;
                }
                else 
                {
                    arrPar[4].DbType = DbType.DateTime;
                    arrPar[4].Value = DateTime.Parse(p_objRecord.m_strLASTYJDATE_DAT); 
                }
                // The expected-birth date follows the same empty-to-null rule as the other date
                // strings.
                if (string.IsNullOrEmpty(p_objRecord.m_strWillBIRTHDATE_DAT))
                {
                    arrPar[5].Value = null;
                }
                else
                {
                    
                    arrPar[5].DbType = DbType.DateTime;
                    arrPar[5].Value = DateTime.Parse(p_objRecord.m_strWillBIRTHDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRTHCHECK_DAT))
                {
                    arrPar[6].Value = null;
                }
                else 
                {
                    arrPar[6].DbType = DbType.DateTime;
                    arrPar[6].Value = DateTime.Parse(p_objRecord.m_strFIRTHCHECK_DAT); 
                }
                arrPar[7].Value = p_objRecord.m_strFIRTHCHECKWEEK_VCHR;
                arrPar[8].Value = p_objRecord.m_strPREGNANTCODE_VCHR;
                arrPar[9].Value = p_objRecord.m_strHMRECORD_VCHR;
                arrPar[10].Value = p_objRecord.m_strIMRECORD_CHR;
                arrPar[11].Value = p_objRecord.m_strOTHERIMRECORD_VCHR;
                arrPar[12].Value = p_objRecord.m_strISBURECORD_CHR;
                arrPar[13].Value = p_objRecord.m_strBURECORD_VCHR;
                arrPar[14].Value = p_objRecord.m_strPREGSYNDROME_VCHR;
                arrPar[15].Value = p_objRecord.m_strPREGCOMBIN_VCHR;
                arrPar[16].Value = p_objRecord.m_dblSTATURE_INT;
                arrPar[17].Value = p_objRecord.m_strHEART_VCHR;
                arrPar[18].Value = p_objRecord.m_strLUNG_VCHR;
                // The three hematin date and value pairs take indexes 19–24 in alternating order
                // (date, value, date, value, date, value), matching the column list.
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN1_DAT))
                {
                    arrPar[19].Value = null;
                }
                else 
                {
                    arrPar[19].DbType = DbType.DateTime;
                    arrPar[19].Value = DateTime.Parse(p_objRecord.m_strHEMATIN1_DAT); 
                }
                arrPar[20].Value = p_objRecord.m_dblRHEMATIN1_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN2_DAT))
                {
                    arrPar[21].Value = null;
                }
                else
                {
                    arrPar[21].DbType = DbType.DateTime;
                    arrPar[21].Value = DateTime.Parse(p_objRecord.m_strHEMATIN2_DAT);
                }
                arrPar[22].Value = p_objRecord.m_dblRHEMATIN2_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN3_DAT))
                {
                    arrPar[23].Value = null;
                }
                else 
                {
                    arrPar[23].DbType = DbType.DateTime;
                    arrPar[23].Value = DateTime.Parse(p_objRecord.m_strHEMATIN3_DAT); 
                }
                arrPar[24].Value = p_objRecord.m_dblRHEMATIN3_INT;
                arrPar[25].Value = p_objRecord.m_strHIGHDANGERCODE_VCHR;
                arrPar[26].Value = p_objRecord.m_strHIGHDANGERUNIT_VCHR;
                arrPar[27].Value = p_objRecord.m_strPREGTEACHCODE_VCHR;
                arrPar[28].Value = p_objRecord.m_strPREGTEACHUNIT_VCHR;
                arrPar[29].Value = p_objRecord.m_strRECORDER_VCHR;
                // Status 1 is what makes the new row visible to the status = 1 filter in
                // m_lngGetPregManageMain.
                arrPar[30].Value = 1;
                
                long lngReValue = 0;
                // If this insert fails, the transaction is rolled back and its result is returned.
                // Otherwise lngRes is replaced by the history insert's result below, so the
                // value returned is that of the history insert.
                lngRes = objHRPSER.lngExecuteParameterSQL(strSQL,out lngReValue, arrPar);
                if (lngRes <= 0)
                {
                    // SetAbort marks the COM+ transaction for rollback, so nothing from this call
                    // is committed.
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                //ๆๅ ๅฅๅบทๆกฃๆกๆๅฉๅฒๆฐๆฎๅบ
                strSQL = @"insert into t_cs_pregnantmain_history
  (seqid_int,
   inhabitantid_vchr,
   pregnantcount_int,
   birthcount_int,
   lastyjdate_dat,
   willbirthdate_dat,
   firthcheck_dat,
   firthcheckweek_vchr,
   pregnantcode_vchr,
   hmrecord_vchr,
   imrecord_chr,
   otherimrecord_vchr,
   isburecord_chr,
   burecord_vchr,
   pregsyndrome_vchr,
   pregcombin_vchr,
   stature_int,
   heart_vchr,
   lung_vchr,
   hematin1_dat,
   rhematin1_int,
   hematin2_dat,
   rhematin2_int,
   hematin3_dat,
   rhematin3_int,
   highdangercode_vchr,
   highdangerunit_vchr,
   pregteachcode_vchr,
   pregteachunit_vchr,
   recorder_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                arrPar = null;
                // The history table has no status column, so it gets 30 parameters. Indexes 0–29
                // hold the same values as the main insert, with the same sequence id, which links
                // the history row to the main row.
                objHRPSER.CreateDatabaseParameter(30, out arrPar);

                arrPar[0].Value = p_lngSeqId;
                arrPar[1].Value = p_objRecord.m_strINHABITANTID_VCHR;
                arrPar[2].Value = p_objRecord.m_intPREGNANTCOUNT_INT;
                arrPar[3].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                // The date conversions are repeated, not reused from the first parameter array,
                // because a fresh array was just created.
                if (string.IsNullOrEmpty(p_objRecord.m_strLASTYJDATE_DAT))
                {
                    arrPar[4].Value = null;
                }
                else
                {
                    arrPar[4].DbType = DbType.DateTime;
                    arrPar[4].Value = DateTime.Parse(p_objRecord.m_strLASTYJDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strWillBIRTHDATE_DAT))
                {
                    arrPar[5].Value = null;
                }
                else
                {
                    
                    arrPar[5].DbType = DbType.DateTime;
                    arrPar[5].Value = DateTime.Parse(p_objRecord.m_strWillBIRTHDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRTHCHECK_DAT))
                {
                    arrPar[6].Value = null;
                }
                else
                {
                    arrPar[6].DbType = DbType.DateTime;
                    arrPar[6].Value = DateTime.Parse(p_objRecord.m_strFIRTHCHECK_DAT);
                }
                arrPar[7].Value = p_objRecord.m_strFIRTHCHECKWEEK_VCHR;
                arrPar[8].Value = p_objRecord.m_strPREGNANTCODE_VCHR;
                arrPar[9].Value = p_objRecord.m_strHMRECORD_VCHR;
                arrPar[10].Value = p_objRecord.m_strIMRECORD_CHR;
                arrPar[11].Value = p_objRecord.m_strOTHERIMRECORD_VCHR;
                arrPar[12].Value = p_objRecord.m_strISBURECORD_CHR;
                arrPar[13].Value = p_objRecord.m_strBURECORD_VCHR;
                arrPar[14].Value = p_objRecord.m_strPREGSYNDROME_VCHR;
                arrPar[15].Value = p_objRecord.m_strPREGCOMBIN_VCHR;
                arrPar[16].Value = p_objRecord.m_dblSTATURE_INT;
                arrPar[17].Value = p_objRecord.m_strHEART_VCHR;
                arrPar[18].Value = p_objRecord.m_strLUNG_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN1_DAT))
                {
                    arrPar[19].Value = null;
                }
                else
                {
                    arrPar[19].DbType = DbType.DateTime;
                    arrPar[19].Value = DateTime.Parse(p_objRecord.m_strHEMATIN1_DAT);
                }
                arrPar[20].Value = p_objRecord.m_dblRHEMATIN1_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN2_DAT))
                {
                    arrPar[21].Value = null;
                }
                else
                {
                    arrPar[21].DbType = DbType.DateTime;
                    arrPar[21].Value = DateTime.Parse(p_objRecord.m_strHEMATIN2_DAT);
                }
                arrPar[22].Value = p_objRecord.m_dblRHEMATIN2_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN3_DAT))
                {
                    arrPar[23].Value = null;
                }
                else
                {
                    arrPar[23].DbType = DbType.DateTime;
                    arrPar[23].Value = DateTime.Parse(p_objRecord.m_strHEMATIN3_DAT);
                }
                arrPar[24].Value = p_objRecord.m_dblRHEMATIN3_INT;
                arrPar[25].Value = p_objRecord.m_strHIGHDANGERCODE_VCHR;
                arrPar[26].Value = p_objRecord.m_strHIGHDANGERUNIT_VCHR;
                arrPar[27].Value = p_objRecord.m_strPREGTEACHCODE_VCHR;
                arrPar[28].Value = p_objRecord.m_strPREGTEACHUNIT_VCHR;
                arrPar[29].Value = p_objRecord.m_strRECORDER_VCHR;

                // The history insert's result becomes the method's return value.
                lngRes = objHRPSER.lngExecuteParameterSQL(strSQL, out lngReValue, arrPar);

                objHRPSER = null;
                arrPar = null;

            }
            catch (Exception e)
            {
                //Cๅฑ้่ฏฏๅผๅธฎๅฉๅฏน่ฑก
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e);
                objLogger = null;
                // Any exception, including a failed date parse or a failed database call, aborts
                // the transaction and returns -1, even if the main insert had already succeeded.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally 
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// ๅทๆฐๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
        /// </summary>
        /// <param name="p_objPrincipal">่ง่ฒ่ฎพ็ฝฎๆฅๅฃ</param>
        /// <param name="p_objRecord">ๅฅๅบท้ๆฅ่่ฎฐๅฝ</param>
        /// <returns>1๏ผๆๅ๏ผ0ๅคฑ่ดฅ๏ผ-1ๅผๅธธ</returns>
        [AutoComplete]
        public long m_lngUpdatePregManageMain(System.Security.Principal.IPrincipal p_objPrincipal, clsPregnantMain_VO p_objRecord)
        {
            // A null record returns 0 without a privilege check.
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            //ๆ้ช่ฐ็จๆญค่ฟ่กๆฌๆนๆณๆไฝๆฏๅฆๅ่ฎธ
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregManageMain");
            // A non-positive privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                //ๅทๆฐๅฅๅบท้ๆฅ่่ฎฐๅฝ
                 string strSQL = @"update t_cs_pregnantmain
   set inhabitantid_vchr   = ?,
       pregnantcount_int   = ?,
       birthcount_int      = ?,
       lastyjdate_dat      = ?,
       willbirthdate_dat   = ?,
       firthcheck_dat      = ?,
       firthcheckweek_vchr = ?,
       pregnantcode_vchr   = ?,
       hmrecord_vchr       = ?,
       imrecord_chr        = ?,
       otherimrecord_vchr  = ?,
       isburecord_chr      = ?,
       burecord_vchr       = ?,
       pregsyndrome_vchr   = ?,
       pregcombin_vchr     = ?,
       stature_int         = ?,
       heart_vchr          = ?,
       lung_vchr           = ?,
       hematin1_dat        = ?,
       rhematin1_int       = ?,
       hematin2_dat        = ?,
       rhematin2_int       = ?,
       hematin3_dat        = ?,
       rhematin3_int       = ?,
       highdangercode_vchr = ?,
       highdangerunit_vchr = ?,
       pregteachcode_vchr  = ?,
       pregteachunit_vchr  = ?,
       recorder_vchr       = ?,
       status              = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPSER = new clsHRPTableService();
                IDataParameter[] arrPar = null;
                // The indexes are shifted by one from the insert because the key is bound last, at
                // index 30, for the where clause. For example, the inhabitant id is at index 0
                // here but at index 1 in the insert.
                objHRPSER.CreateDatabaseParameter(31, out arrPar);

                arrPar[0].Value = p_objRecord.m_strINHABITANTID_VCHR;
                arrPar[1].Value = p_objRecord.m_intPREGNANTCOUNT_INT;
                arrPar[2].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                // Each date uses the same rule as the insert: an empty string binds null, and
                // anything else is parsed with DateTime.Parse, which throws into the catch block
                // on unreadable text.
                if (string.IsNullOrEmpty(p_objRecord.m_strLASTYJDATE_DAT))
                {
                    arrPar[3].Value = null;
                }
                else 
                {
                    arrPar[3].DbType = DbType.DateTime;
                    arrPar[3].Value = DateTime.Parse(p_objRecord.m_strLASTYJDATE_DAT); 
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strWillBIRTHDATE_DAT))
                {
                    arrPar[4].Value = null;
                }
                else
                {
                    arrPar[4].DbType = DbType.DateTime;
                    arrPar[4].Value = DateTime.Parse(p_objRecord.m_strWillBIRTHDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRTHCHECK_DAT))
                {
                    arrPar[5].Value = null;
                }
                else 
                {
                    arrPar[5].DbType = DbType.DateTime;
                    arrPar[5].Value = DateTime.Parse(p_objRecord.m_strFIRTHCHECK_DAT); 
                }
                arrPar[6].Value = p_objRecord.m_strFIRTHCHECKWEEK_VCHR;
                arrPar[7].Value = p_objRecord.m_strPREGNANTCODE_VCHR;
                arrPar[8].Value = p_objRecord.m_strHMRECORD_VCHR;
                arrPar[9].Value = p_objRecord.m_strIMRECORD_CHR;
                arrPar[10].Value = p_objRecord.m_strOTHERIMRECORD_VCHR;
                arrPar[11].Value = p_objRecord.m_strISBURECORD_CHR;
                arrPar[12].Value = p_objRecord.m_strBURECORD_VCHR;
                arrPar[13].Value = p_objRecord.m_strPREGSYNDROME_VCHR;
                arrPar[14].Value = p_objRecord.m_strPREGCOMBIN_VCHR;
                arrPar[15].Value = p_objRecord.m_dblSTATURE_INT;
                arrPar[16].Value = p_objRecord.m_strHEART_VCHR;
                arrPar[17].Value = p_objRecord.m_strLUNG_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN1_DAT))
                {
                    arrPar[18].Value = null;
                }
                else 
                {
                    arrPar[18].DbType = DbType.DateTime;
                    arrPar[18].Value = DateTime.Parse(p_objRecord.m_strHEMATIN1_DAT); 
                }
                arrPar[19].Value = p_objRecord.m_dblRHEMATIN1_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN2_DAT))
                {
                    arrPar[20].Value = null;
                }
                else 
                {
                    arrPar[20].DbType = DbType.DateTime;
                    arrPar[20].Value = DateTime.Parse(p_objRecord.m_strHEMATIN2_DAT); 
                }
                arrPar[21].Value = p_objRecord.m_dblRHEMATIN2_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN3_DAT))
                {
                    arrPar[22].Value = null;
                }
                else 
                {
                    arrPar[22].DbType = DbType.DateTime;
                    arrPar[22].Value = DateTime.Parse(p_objRecord.m_strHEMATIN3_DAT); 
                }
                arrPar[23].Value = p_objRecord.m_dblRHEMATIN3_INT;
                arrPar[24].Value = p_objRecord.m_strHIGHDANGERCODE_VCHR;
                arrPar[25].Value = p_objRecord.m_strHIGHDANGERUNIT_VCHR;
                arrPar[26].Value = p_objRecord.m_strPREGTEACHCODE_VCHR;
                arrPar[27].Value = p_objRecord.m_strPREGTEACHUNIT_VCHR;
                arrPar[28].Value = p_objRecord.m_strRECORDER_VCHR;
                // Because status is always bound to 1, updating a row that m_lngDelPregManageMain
                // had set to status 0 makes it visible to the read query again.
                arrPar[29].Value = 1;
                // This last parameter fills the where seqid_int = ? placeholder, so m_lngSeqId_int
                // must hold the key of an existing main row.
                arrPar[30].Value = p_objRecord.m_lngSeqId_int;
                
                long lngReValue = 0;
                lngRes = objHRPSER.lngExecuteParameterSQL(strSQL,out lngReValue, arrPar);
                if (lngRes <= 0)
                {
                    // A non-positive result from the update aborts the transaction and skips the
                    // history write.
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                //ๆๅ ๅฅๅบทๆกฃๆกๆๅฉๅฒๆฐๆฎๅบ
                strSQL = @"insert into t_cs_pregnantmain_history
  (seqid_int,
   inhabitantid_vchr,
   pregnantcount_int,
   birthcount_int,
   lastyjdate_dat,
   willbirthdate_dat,
   firthcheck_dat,
   firthcheckweek_vchr,
   pregnantcode_vchr,
   hmrecord_vchr,
   imrecord_chr,
   otherimrecord_vchr,
   isburecord_chr,
   burecord_vchr,
   pregsyndrome_vchr,
   pregcombin_vchr,
   stature_int,
   heart_vchr,
   lung_vchr,
   hematin1_dat,
   rhematin1_int,
   hematin2_dat,
   rhematin2_int,
   hematin3_dat,
   rhematin3_int,
   highdangercode_vchr,
   highdangerunit_vchr,
   pregteachcode_vchr,
   pregteachunit_vchr,
   recorder_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                arrPar = null;
                // The history row reuses the record's existing sequence id, so every successful
                // update adds another history row under the same key, holding the values just
                // saved.
                objHRPSER.CreateDatabaseParameter(30, out arrPar);

                arrPar[0].Value = p_objRecord.m_lngSeqId_int;
                arrPar[1].Value = p_objRecord.m_strINHABITANTID_VCHR;
                arrPar[2].Value = p_objRecord.m_intPREGNANTCOUNT_INT;
                arrPar[3].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                // These conversions repeat the update's date handling for the history parameter
                // array, which is indexed like the insert's, with the key at 0.
                if (string.IsNullOrEmpty(p_objRecord.m_strLASTYJDATE_DAT))
                {
                    arrPar[4].Value = null;
                }
                else
                {
                    arrPar[4].DbType = DbType.DateTime;
                    arrPar[4].Value = DateTime.Parse(p_objRecord.m_strLASTYJDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strWillBIRTHDATE_DAT))
                {
                    arrPar[5].Value = null;
                }
                else
                {
                    arrPar[5].DbType = DbType.DateTime;
                    arrPar[5].Value = DateTime.Parse(p_objRecord.m_strWillBIRTHDATE_DAT);
                }
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRTHCHECK_DAT))
                {
                    arrPar[6].Value = null;
                }
                else
                {
                    arrPar[6].DbType = DbType.DateTime;
                    arrPar[6].Value = DateTime.Parse(p_objRecord.m_strFIRTHCHECK_DAT);
                }
                arrPar[7].Value = p_objRecord.m_strFIRTHCHECKWEEK_VCHR;
                arrPar[8].Value = p_objRecord.m_strPREGNANTCODE_VCHR;
                arrPar[9].Value = p_objRecord.m_strHMRECORD_VCHR;
                arrPar[10].Value = p_objRecord.m_strIMRECORD_CHR;
                arrPar[11].Value = p_objRecord.m_strOTHERIMRECORD_VCHR;
                arrPar[12].Value = p_objRecord.m_strISBURECORD_CHR;
                arrPar[13].Value = p_objRecord.m_strBURECORD_VCHR;
                arrPar[14].Value = p_objRecord.m_strPREGSYNDROME_VCHR;
                arrPar[15].Value = p_objRecord.m_strPREGCOMBIN_VCHR;
                arrPar[16].Value = p_objRecord.m_dblSTATURE_INT;
                arrPar[17].Value = p_objRecord.m_strHEART_VCHR;
                arrPar[18].Value = p_objRecord.m_strLUNG_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN1_DAT))
                {
                    arrPar[19].Value = null;
                }
                else
                {
                    arrPar[19].DbType = DbType.DateTime;
                    arrPar[19].Value = DateTime.Parse(p_objRecord.m_strHEMATIN1_DAT);
                }
                arrPar[20].Value = p_objRecord.m_dblRHEMATIN1_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN2_DAT))
                {
                    arrPar[21].Value = null;
                }
                else
                {
                    arrPar[21].DbType = DbType.DateTime;
                    arrPar[21].Value = DateTime.Parse(p_objRecord.m_strHEMATIN2_DAT);
                }
                arrPar[22].Value = p_objRecord.m_dblRHEMATIN2_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strHEMATIN3_DAT))
                {
                    arrPar[23].Value = null;
                }
                else
                {
                    arrPar[23].DbType = DbType.DateTime;
                    arrPar[23].Value = DateTime.Parse(p_objRecord.m_strHEMATIN3_DAT);
                }
                arrPar[24].Value = p_objRecord.m_dblRHEMATIN3_INT;
                arrPar[25].Value = p_objRecord.m_strHIGHDANGERCODE_VCHR;
                arrPar[26].Value = p_objRecord.m_strHIGHDANGERUNIT_VCHR;
                arrPar[27].Value = p_objRecord.m_strPREGTEACHCODE_VCHR;
                arrPar[28].Value = p_objRecord.m_strPREGTEACHUNIT_VCHR;
                arrPar[29].Value = p_objRecord.m_strRECORDER_VCHR;

                // The history insert's result becomes the method's return value.
                lngRes = objHRPSER.lngExecuteParameterSQL(strSQL, out lngReValue, arrPar);

                objHRPSER = null;
                arrPar = null;

            }
            catch (Exception e)
            {
                //Cๅฑ้่ฏฏๅผๅธฎๅฉๅฏน่ฑก
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e);
                objLogger = null;
                // Any exception aborts the transaction, so neither the update nor the history row
                // is committed, and -1 is returned.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// ๅ ้คๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
        /// </summary>
        /// <param name="p_objPrincipal">่ง่ฒ่ฎพ็ฝฎๆฅๅฃ</param>
        /// <param name="p_lngSeqId">ๅบๅGUID</param>
        /// <returns>1๏ผๆๅ๏ผ0ๅคฑ่ดฅ๏ผ-1ๅผๅธธ</returns>
        [AutoComplete]
        public long m_lngDelPregManageMain(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // A key of zero or less returns 0 before any privilege check or database work.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }

            //ๆ้ช่ฐ็จๆญค่ฟ่กๆฌๆนๆณๆไฝๆฏๅฆๅ่ฎธ
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregManageMain");
            // A non-positive privilege result is returned before any dependent removal runs.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            //ๅ ้ค42ๅคไบง้ชๅฟ่ฎฐๅฝ
            lngRes = m_lngDelChildPostPartum42(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            // This removal follows the same abort-and-return rule as the one before it.
            lngRes = m_lngDelPregPostPartum42(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๅบงๆๅฎๆๅฟ่ฎฐๅฝ
            lngRes = m_lngDelChildPostPartumByFK(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คไบง้ชๅฟ่ฎฐๅฝ
            lngRes = m_lngDelPregPostPartumByFK(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๅ จ็จๆดพๅบ่ฎฐๅฝ
            lngRes = m_lngDelParturitionCase(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๅ ็่ฏๅฎ่ฎฐๅฝ
            lngRes = m_lngDelConfinementCheck(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๅญๆๆฃๆฅ่ฎฐๅฝ
            lngRes = m_lngDelPregBodyCheck(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๆฌๆฌก็่ฐ่ฎฐๅฝ
            lngRes = m_lngDelCurPregInfo(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            //ๅ ้คๆๅฅๅบทๆฃๆฅ่ฎฐๅฝ
            lngRes = m_lngDelPregMainCheckByFK(p_objPrincipal, p_lngSeqId);
            if (lngRes <= 0)
            {
                ContextUtil.SetAbort();
                return lngRes;
            }

            // The main row is not physically deleted. Its status is set to 0, so the status = 1
            // filter in m_lngGetPregManageMain no longer finds it.
            try
            {
                //ๅ ้คๅฅณๅฅๅบท้ๆฅ่่ฎฐๅฝ
                string strSQL = "update t_cs_pregnantmain set status = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPSER = new clsHRPTableService();
                IDataParameter[] arrPar = null;
                objHRPSER.CreateDatabaseParameter(2, out arrPar);

                // Index 0 binds the new status (0), and index 1 binds the key used in the where
                // clause.
                arrPar[0].Value = 0;
                arrPar[1].Value = p_lngSeqId;

                long lngReValue = -1;
                lngRes = objHRPSER.lngExecuteParameterSQL(strSQL,out lngReValue, arrPar);
                objHRPSER = null;
                arrPar = null;

            }
            catch (Exception e)
            {
                //Cๅฑ้่ฏฏๅผๅธฎๅฉๅฏน่ฑก
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e);
                objLogger = null;
                // An exception here aborts the whole transaction, including the dependent removals
                // already done, and returns -1.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            return lngRes;
        }
        #endregion

        #region ๆๅๅฅๅบทๆฃๆฅ่ฎฐๅฝ

        /// <summary>
        /// ่ทๅๆๅฅๅบทๆฃๆฅ่ฎฐๅฝๆฐๆฎ้
        /// </summary>
        /// <param name="p_objPrincipal">่ง่ฒ่ฎพ็ฝฎๆฅๅฃ</param>
        /// <param name="p_lngMainSeqId">ๅฅณๅฅๅฅๅบท้ๆฅ่ๅบๅๅท</param>
        /// <param name="p_dtResult">ๆๅฅๅบทๆฃๆฅ่ฎฐๅฝๆฐๆฎ้</param>
        /// <returns>1๏ผๆๅ๏ผ0ๆฒกๆๆฐๆฎ๏ผ-1ๅผๅธธ</returns>
        [AutoComplete]
        public long m_lngGetPregMainCheckRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtResult)
        {
            // The output table is cleared first, so the early returns leave it null.
            p_dtResult = null;
            long lngRes = 0;
            // A main sequence id of zero or less returns 0 without a query. This also happens when
            // m_lngGetPregManageMain passes in a record whose key was never filled.
            if (p_lngMainSeqId <= 0)
            {
                return lngRes;
            }

            //ๆ้ช่ฐ็จๆญค่ฟ่กๆฌๆนๆณๆไฝๆฏๅฆๅ่ฎธ
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetPregMainCheckRecord");
            // A non-positive privilege result is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Only active check rows (status_int = 1) for the given main record are returned,
                // oldest check date first. The left outer join adds the checker's last name from
                // the employee table. A check row whose checker has no employee match is still
                // returned, with lastname_vchr null.
                string strSQL = @"select t.seqid_int,
       t.mainseqid_int,
       t.pregweek_vchr,
       t.bloodpressure_vchr,
       t.avoirdupois_vchr,
       t.venterbottom_vchr,
       t.abdomensize_vchr,
       t.embryoheart_vchr,
       t.embryoloca_vchr,
       t.especialcase_vchr,
       t.checkeder_chr,
       t.checkunit_vchr,
       t.status_int,
       t.checkeddate_dat,
       t.bloodpressure2_vchr,
       a.lastname_vchr
  from t_cs_pregmaincheck t
  left outer join t_bse_employee a on a.empid_chr = t.checkeder_chr
 where t.mainseqid_int = ? and t.status_int = 1 order by t.checkeddate_dat";
                clsHRPTableService objHRPSER = new clsHRPTableService();
                IDataParameter[] arrPar = null;
                objHRPSER.CreateDatabaseParameter(1, out arrPar);

                // The single placeholder binds the main record's sequence id.
                arrPar[0].Value = p_lngMainSeqId;
                lngRes = objHRPSER.lngGetDataTableWithParameters(strSQL, out p_dtResult, arrPar);

                // Unlike the other methods, which only drop the reference, this one disposes the
                // table service after the query.
                objHRPSER.Dispose();
            }
            catch (Exception e)
            {
                //Cๅฑ้่ฏฏๅผๅธฎๅฉๅฏน่ฑก
                clsLogText objLogger = new clsLogText();
                // A query failure is only logged. The returned value is what lngRes held when the
                // exception was thrown, which can still be the positive privilege result.
                objLogger.LogError(e);
                objLogger = null;
            }
            return lngRes;
        }
        #endregion

    }

}
