/*
 * Stores and reads a resident's women's health records through a pooled COM+ middle-tier component
 * that requires a transaction. The records are base information, gynecological examinations,
 * gynecological history, single check records with their follow-up checks, health declarations,
 * and death proofs, all kept in t_cs_ tables. Every data method first passes the caller's
 * principal and its own name to m_lngCheckCallPrivilege. It then builds positional '?' SQL, fills
 * parameters from a clsHRPTableService in column order, and executes. Inserts take their key from
 * the shared seq_cs_public sequence and write status_int = 1; reads filter on status_int = 1, and
 * deletes only set it to 0. Results are longs, where values at or below zero mean failure, and
 * exceptions raised inside the try blocks are logged through clsLogText rather than rethrown.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 妇幼保健管理
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsWomenHealthServ : clsMiddleTierBase
    {
        /// <summary>
        /// Pooled instances are built through this parameterless constructor. The class declares no
        /// fields of its own, so an instance reused from the pool carries no state from one call to
        /// the next; everything a method needs is created locally and dropped when it returns.
        /// </summary>
        public clsWomenHealthServ()
            : base()
        {
        }

        /// <summary>
        /// 添加妇幼信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="m_intBase">插入行的ID</param>
        /// <param name="p_objWomenBaseInfoVo">妇幼基本信息值对象</param>
        [AutoComplete]
        public long m_lngInsertWomenHelthBaseInfo(IPrincipal p_objPrincipal, out int m_intBase, clsWomenHealthBaseInfo_VO p_objWomenBaseInfoVo)
        {
            // Inserts one women's base-information row and returns the new key through m_intBase.
            // The order is fixed: null check, privilege check, SQL text, 29 parameters, key from
            // seq_cs_public, positional binding, execute. The result is the execution code on
            // success, 0 for a null value object, or the privilege or sequence result when that
            // was at or below zero.
            long lngRes = 0;
            // An out parameter must be assigned on every path, so it starts at 0. It keeps 0
            // whenever the method leaves before the sequence call.
            m_intBase = 0;
            // A null value object is rejected before any privilege check or database work, and the
            // method returns 0.
            if (p_objWomenBaseInfoVo == null)
            {
                return lngRes;
            }

            // The SQL text is assigned inside the try block, after the privilege check has passed.
            string strSQL = null;
            
            try
            {
                // The privilege check is keyed by class name and method name. Any result at or
                // below zero is passed straight back to the caller as the refusal code.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertWomenHelthBaseInfo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Thirty columns are listed, but status_int is written as the literal 1, which
                // leaves 29 '?' placeholders. They bind purely by position, so the parameter array
                // must follow the column order exactly. status_int is column 25, so index 23 fills
                // firstcontraceptiontime_dat (column 24) and index 24 skips the literal to fill
                // contraception_vchr (column 26).
                strSQL = @"insert into t_cs_womenbaseinfo
  (seqid_int,
   inhabitantcode_chr,
   suncount_int,
   husbandname_vchr,
   husbandbirthdat_dat,
   husbandculture_int,
   husbandmarry_int,
   husbandhealth_int,
   daughterecount_int,
   menarcheage_int,
   mensescycle_vchr,
   duration_int,
   mensestotal_int,
   mensesache_int,
   lastmensesdate_dat,
   firstlayage_int,
   pregnancysum_int,
   fulltermsum_int,
   dystociasum_int,
   abortionsum_int,
   contraception_chr,
   anamnesis_vchr,
   sideeffect_vchr,
   firstcontraceptiontime_dat,
   status_int,
   contraception_vchr,
   miscarrysum_int,
   abortiontimes_int,
   odinopoeiatsum_int,
   lastpregnantage_int)
values
  (?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   1,
   ?,
   ?,
   ?,
   ?,
   ?)";

                // A fresh table service is created for each call. It is the object that both
                // creates the parameter array and executes the statement.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objDataParams = null;
                // Creates exactly as many parameters as there are placeholders. Adding a column
                // means raising this count and inserting a matching assignment at the right index,
                // otherwise every later value shifts onto the wrong column.
                objHRPTableService.CreateDatabaseParameter(29, out objDataParams);

                // The key comes from the shared seq_cs_public sequence rather than from the table.
                // It is written both into parameter 0 and into the caller's out value, so the
                // caller learns the id even before the insert runs.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_intBase);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                objDataParams[0].Value = m_intBase;
                objDataParams[1].Value = p_objWomenBaseInfoVo.m_strINHABITANTCODE_CHR;
                objDataParams[2].Value = p_objWomenBaseInfoVo.m_intSUNCOUNT_INT;
                objDataParams[3].Value = p_objWomenBaseInfoVo.m_strHUSBANDNAME_VCHR;
                // Date columns get their DbType set to DateTime before the value is assigned, so
                // the provider binds them as dates rather than inferring a type from the value.
                // The same pattern repeats at indexes 14 and 23, the other two date columns.
                objDataParams[4].DbType = System.Data.DbType.DateTime;
                objDataParams[4].Value = p_objWomenBaseInfoVo.m_datHUSBANDBIRTHDAT_DAT;
                objDataParams[5].Value = p_objWomenBaseInfoVo.m_intHUSBANDCULTURE_INT;
                objDataParams[6].Value = p_objWomenBaseInfoVo.m_intHUSBANDMARRY_INT;
                objDataParams[7].Value = p_objWomenBaseInfoVo.m_intHUSBANDHEALTH_INT;
                objDataParams[8].Value = p_objWomenBaseInfoVo.m_intDAUGHTERECOUNT_INT;
                objDataParams[9].Value = p_objWomenBaseInfoVo.m_intMENARCHEAGE_INT;
                objDataParams[10].Value = p_objWomenBaseInfoVo.m_strMENSESCYCLE_vchr;
                objDataParams[11].Value = p_objWomenBaseInfoVo.m_intDURATION_INT;
                objDataParams[12].Value = p_objWomenBaseInfoVo.m_intMENSESTOTAL_INT;
                objDataParams[13].Value = p_objWomenBaseInfoVo.m_intMENSESACHE_INT;
                objDataParams[14].DbType = System.Data.DbType.DateTime;
                objDataParams[14].Value = p_objWomenBaseInfoVo.m_datLASTMENSESDATE_DAT;
                objDataParams[15].Value = p_objWomenBaseInfoVo.m_intFIRSTLAYAGE_INT;
                objDataParams[16].Value = p_objWomenBaseInfoVo.m_intPREGNANCYSUM_INT;
                objDataParams[17].Value = p_objWomenBaseInfoVo.m_intFULLTERMSUM_INT;
                objDataParams[18].Value = p_objWomenBaseInfoVo.m_intDYSTOCIASUM_INT;
                objDataParams[19].Value = p_objWomenBaseInfoVo.m_intABORTIONSUM_INT;
                objDataParams[20].Value = p_objWomenBaseInfoVo.m_strCONTRACEPTION_CHR;
                objDataParams[21].Value = p_objWomenBaseInfoVo.m_strANAMNESIS_VCHR;
                objDataParams[22].Value = p_objWomenBaseInfoVo.m_strSIDEEFFECT_VCHR;
                objDataParams[23].DbType = System.Data.DbType.DateTime;
                objDataParams[23].Value = p_objWomenBaseInfoVo.m_datFIRSTCONTRACEPTIONTIME_DAT;
                objDataParams[24].Value = p_objWomenBaseInfoVo.m_strCONTRACEPTION_VCHR;
                objDataParams[25].Value = p_objWomenBaseInfoVo.m_intMiscarrytimes;
                objDataParams[26].Value = p_objWomenBaseInfoVo.m_intAbortiontimes;
                objDataParams[27].Value = p_objWomenBaseInfoVo.m_intOdinopoeiatimes;
                objDataParams[28].Value = p_objWomenBaseInfoVo.m_intLastPregnant;
                // The affected-row count is collected but never inspected. Success is judged only
                // by the code returned from lngExecuteParameterSQL.
                long m_lngRowAffected = 0;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, ref m_lngRowAffected, objDataParams); 
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and not rethrown. The method then returns
                // whatever lngRes held from the last call that completed, for example the
                // privilege or sequence result if the failure came afterwards.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                // Setting the parameter to null in finally only clears the local reference. The
                // caller's value object is unaffected.
                p_objWomenBaseInfoVo = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 插入妇检信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_lngSeqId">带出插入行的ID</param>
        /// <param name="p_objRecord">插入的VO</param>
        /// <returns> 大于0:成功;小于等于0:失败</returns>
        [AutoComplete()]
        public long m_lngInsertWomenExamineInfo(IPrincipal p_objPrincipal, out long p_lngSeqId, clsWomanExamineInfo_VO p_objRecord)
        {
            // Inserts one gynecological examination row and returns its key through p_lngSeqId.
            // This key is a long, while the other inserts in this class return int keys. The steps
            // mirror the base-information insert: null check, privilege check, 46 parameters, key
            // from seq_cs_public, positional binding, execute.
            long m_lngRes = 0;
            p_lngSeqId = 0;
            // A null record returns 0 with the out id left at 0, and neither the privilege check
            // nor the sequence is reached.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            try
            {
                // A refused privilege result is returned unchanged, and p_lngSeqId stays 0.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertWomenExamineInfo");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                
                // Forty-seven columns are listed, with status_int fixed at 1 in position 39, which
                // leaves 46 placeholders. Indexes before the literal are one less than the
                // column's position and those after it are two less. For example, index 37 binds
                // checkdate_dat (column 38), index 38 binds agestatus_int (column 40), and index
                // 45 binds entryperson_chr (column 47).
                String m_strSQL = @"insert into t_cs_womenexamineinfo
  (seqid_int,
   inhabitantcode_chr,
   nowsick_vchr,
   climactericage_int,
   symptom_chr,
   pudendumstatus_chr,
   pudendumremark_vchr,
   cuntfacade_chr,
   cuntremark_vchr,
   cuntsecretion_chr,
   cuntsecretioncount_int,
   cervicesstatus_chr,
   cervicesremark_vchr,
   uterusstation_int,
   uterussize_int,
   uterusregidity_int,
   uterusmove_int,
   uterusfacade_int,
   uteruspressache_int,
   accessoriesleft_chr,
   accessoriesleftremark_vchr,
   accessoriesright_chr,
   accessoriesrightremark_vchr,
   galactophoreleft_chr,
   galactophoreleftremark_vchr,
   galactophoreright_chr,
   galactophorerightremark_vchr,
   galactophorecheckresult_int,
   galcheckresultremark_vchr,
   assayresult_int,
   assayresultremark_vchr,
   advice_vchr,
   dealwith_vchr,
   cervicescellcheck_int,
   cervicescellcheckremark_vchr,
   firstdiagnose_vchr,
   docsign_chr,
   checkdate_dat,
   status_int,
   agestatus_int,
   uterusprolapse_chr,
   urinaryfistula_chr,
   b_ultrasonic_chr,
   b_ultrasonicremark_vchr,
   visitresult_chr,
   visitresultremark_vchr,entryperson_chr)
values
  (?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, 1, ?,
   ?, ?, ?, ?, ?,
   ?,?)";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                // The count 46 must stay equal to the number of '?' marks in the statement above.
                m_objHRPTableService.CreateDatabaseParameter(46, out m_objDataParams);

                // The parameters are built before the key is drawn, so a failed sequence call
                // returns its code without executing anything. In that case the out id holds
                // whatever the sequence call left in it.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                m_objDataParams[0].Value = p_lngSeqId;
                m_objDataParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[2].Value = p_objRecord.m_strNOWSICK_VCHR;
                m_objDataParams[3].Value = p_objRecord.m_intCLIMACTERICAGE_INT;
                m_objDataParams[4].Value = p_objRecord.m_strSYMPTOM_CHR;
                m_objDataParams[5].Value = p_objRecord.m_strPUDENDUMSTATUS_CHR;
                m_objDataParams[6].Value = p_objRecord.m_strPUDENDUMREMARK_VCHR;
                m_objDataParams[7].Value = p_objRecord.m_strCUNTFACADE_CHR;
                m_objDataParams[8].Value = p_objRecord.m_strCUNTREMARK_VCHR;
                m_objDataParams[9].Value = p_objRecord.m_strCUNTSECRETION_CHR;
                m_objDataParams[10].Value = p_objRecord.m_intCUNTSECRETIONCOUNT_INT;
                m_objDataParams[11].Value = p_objRecord.m_strCERVICESSTATUS_CHR;
                m_objDataParams[12].Value = p_objRecord.m_strCERVICESREMARK_VCHR;
                m_objDataParams[13].Value = p_objRecord.m_intUTERUSSTATION_INT;
                m_objDataParams[14].Value = p_objRecord.m_intUTERUSSIZE_INT;
                m_objDataParams[15].Value = p_objRecord.m_intUTERUSREGIDITY_INT;
                m_objDataParams[16].Value = p_objRecord.m_intUTERUSMOVE_INT;
                m_objDataParams[17].Value = p_objRecord.m_intUTERUSFACADE_INT;
                m_objDataParams[18].Value = p_objRecord.m_intUTERUSPRESSACHE_INT;
                m_objDataParams[19].Value = p_objRecord.m_strACCESSORIESLEFT_CHR;
                m_objDataParams[20].Value = p_objRecord.m_strACCESSORIESLEFTREMARK_VCHR;
                m_objDataParams[21].Value = p_objRecord.m_strACCESSORIESRIGHT_CHR;
                m_objDataParams[22].Value = p_objRecord.m_strACCESSORIESRIGHTREMARK_VCHR;
                m_objDataParams[23].Value = p_objRecord.m_strGALACTOPHORELEFT_CHR;
                m_objDataParams[24].Value = p_objRecord.m_strGALACTOPHORELEFTREMARK_VCHR;
                m_objDataParams[25].Value = p_objRecord.m_strGALACTOPHORERIGHT_CHR;
                m_objDataParams[26].Value = p_objRecord.m_strGALACTOPHORERIGHTREMARK_VCHR;
                m_objDataParams[27].Value = p_objRecord.m_intGALACTOPHORECHECKRESULT_INT;
                m_objDataParams[28].Value = p_objRecord.m_strGALCHECKRESULTREMARK_VCHR;
                m_objDataParams[29].Value = p_objRecord.m_intASSAYRESULT_INT;
                m_objDataParams[30].Value = p_objRecord.m_strASSAYRESULTREMARK_VCHR;
                m_objDataParams[31].Value = p_objRecord.m_strADVICE_VCHR;
                m_objDataParams[32].Value = p_objRecord.m_strDEALWITH_VCHR;
                m_objDataParams[33].Value = p_objRecord.m_intCERVICESCELLCHECK_INT;
                m_objDataParams[34].Value = p_objRecord.m_strCERVICESCELLCHECKREMARK_VCHR;
                m_objDataParams[35].Value = p_objRecord.m_strFIRSTDIAGNOSE_VCHR;
                m_objDataParams[36].Value = p_objRecord.m_strDOCSIGN_CHR;
                // The check date travels as a string in the value object. A null or empty string
                // binds a null value with no DbType set. Otherwise the string is parsed by
                // Convert.ToDateTime under the current culture, and a string it cannot parse
                // throws into the catch, so no row is written.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    m_objDataParams[37].Value = null;
                }
                else
                {
                    m_objDataParams[37].DbType = System.Data.DbType.DateTime;
                    m_objDataParams[37].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }
                m_objDataParams[38].Value = p_objRecord.m_intAGESTATUS_INT;
                m_objDataParams[39].Value = p_objRecord.m_struterusprolapse_CHR;
                m_objDataParams[40].Value = p_objRecord.m_urinaryfistula_CHR;
                m_objDataParams[41].Value = p_objRecord.m_strB_ULTRASONIC_CHR;
                m_objDataParams[42].Value = p_objRecord.m_strB_ULTRASONICREMARK_VCHR;
                m_objDataParams[43].Value = p_objRecord.m_strVISITRESULT_CHR;
                m_objDataParams[44].Value = p_objRecord.m_strVISITRESULTREMARK_VCHR;
                m_objDataParams[45].Value = p_objRecord.m_strEntryPersonID_chr;

                // The statement is executed once. Its code becomes the method's result, and the
                // row count is ignored.
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                // Clearing these locals has no effect on the database work, because the result
                // already sits in m_lngRes.
                m_objDataParams = null;
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                // Unlike most other inserts here, the catch resets both the result and the out id
                // to 0. After an exception the caller therefore gets neither a success code nor
                // the key that was drawn.
                m_lngRes = 0;
                p_lngSeqId = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Only the local reference is cleared. The caller still holds its record.
                p_objRecord = null;
            }
            return m_lngRes; 
        }
        
        /// <summary>
        /// 保存妇科病史
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="m_intCure">插入行的ID</param>
        /// <param name="p_objGynecologistVO">妇科病史值对象</param>
        [AutoComplete()]
        public long m_lngInserGynecologistInfo(IPrincipal p_objPrincipal, out int m_intCure, clsGynecologistInfo_VO p_objGynecologistVO)
        {
            // Inserts one gynecological-history row and returns the key through m_intCure. Eleven
            // columns are written, but status_int is the literal 1, so ten parameters are bound.
            long m_lngRes = 0;
            m_intCure = 0;
            string m_strSQL = null;
            // A null value object returns 0 before the privilege check.
            if (p_objGynecologistVO == null)
            {
                return m_lngRes;
            }
            try
            { 
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInserGynecologistInfo");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The ten placeholders bind in column order: the key, resident code, cure date,
                // sickness code, other sickness, cure method code, cure method text, remark,
                // doctor sign, and the entering person last.
                m_strSQL = @"
insert into t_cs_gynecologistinfo
  (seqid_int,
   inhabitantcode_chr,
   curedate_dat,
   sickname_int,
   othersick_vchr,

   curemethod_int,
   curemethod_vchr,
   remark_vchr,
   docsign_chr,
   status_int,entryperson_chr)
values
  (?,
   ?,
   ?,
   ?,
   ?,

   ?,
   ?,
   ?,
   ?,
   1,?)
";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                // Ten parameters are created, matching the ten '?' marks in the statement.
                m_objHRPTableService.CreateDatabaseParameter(10, out m_objDataParams);

                // The key is drawn from the same seq_cs_public sequence as every other insert in
                // this class.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_intCure);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                m_objDataParams[0].Value = m_intCure;
                m_objDataParams[1].Value = p_objGynecologistVO.m_strINHABITANTCODE_CHR;
                // curedate_dat is the only date column in this table, so it alone is given a
                // DateTime DbType.
                m_objDataParams[2].DbType = System.Data.DbType.DateTime;
                m_objDataParams[2].Value = p_objGynecologistVO.m_datCUREDATE_DAT;
                m_objDataParams[3].Value = p_objGynecologistVO.m_intSickName_int;
                m_objDataParams[4].Value = p_objGynecologistVO.m_strOTHERSICK_VCHR;
                m_objDataParams[5].Value = p_objGynecologistVO.m_intCUREMETHOD_INT;
                m_objDataParams[6].Value = p_objGynecologistVO.m_strCUREMETHOD_VCHR;
                m_objDataParams[7].Value = p_objGynecologistVO.m_strREMARK_CHR;
                m_objDataParams[8].Value = p_objGynecologistVO.m_strDOCSIGN_CHR;
                m_objDataParams[9].Value = p_objGynecologistVO.m_strEntryPersonID_chr;
                
                Int64 m_lngRowAffected = 0;
                // The execution code becomes the result, and the affected-row count is not
                // checked.
                m_lngRes= m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                // A logged exception leaves m_lngRes at its last value, which is the positive
                // sequence result if the failure came during binding or execution.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objGynecologistVO = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 保存健康申报
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="m_intHealth">插入行的ID</param>
        /// <param name="p_objDeclareVO">健康申报值对象</param>
        [AutoComplete()]
        public long m_lngInsertHealthDeclare(IPrincipal p_objPrincipal, out int m_intHealth, clsHealthDeclare_VO p_objDeclareVO)
        {
            // Inserts one health-declaration row and returns the key through m_intHealth. Nine
            // columns with status_int fixed at 1 leave eight placeholders, filled at indexes 0 to
            // 7 in column order, with entryperson_chr last.
            long m_lngRes = 0;
            m_intHealth = 0;
            string m_strSQL = null;
            // A null value object returns 0 before the privilege check.
            if (p_objDeclareVO == null)
            {
                return m_lngRes;
            }
            try
            { 
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertHealthDeclare");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                m_strSQL = @"
insert into t_cs_healthdeclare
  (seqid_int,
   inhabitantcode_chr,
   declaredate_dat,
   declarecontent_vchr,
   consultationcontent_vchr,
   docsign_chr,
   advicecontent_vchr,
   status_int,entryperson_chr)
values
  (?,
   ?,
   ?,
   ?,
   ?,

   ?,
   ?,
   1,?)
";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                // Eight parameters are created, matching the eight '?' marks in the statement.
                m_objHRPTableService.CreateDatabaseParameter(8, out m_objDataParams);

                // A sequence result at or below zero is returned as is, and nothing is inserted.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_intHealth);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                m_objDataParams[0].Value = m_intHealth;
                m_objDataParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                // declaredate_dat is bound as a DateTime using the value object's
                // m_strDECLAREDATE_DAT as given. Whatever type that member holds is handed to the
                // provider to be bound as a date.
                m_objDataParams[2].DbType = System.Data.DbType.DateTime;
                m_objDataParams[2].Value = p_objDeclareVO.m_strDECLAREDATE_DAT;
                m_objDataParams[3].Value = p_objDeclareVO.m_strDECLARECONTENT_VCHR;
                m_objDataParams[4].Value = p_objDeclareVO.m_strCONSULTATIONCONTENT_VCHR;
                m_objDataParams[5].Value = p_objDeclareVO.m_strDOCSIGN_CHR;
                m_objDataParams[6].Value = p_objDeclareVO.m_strADVICECONTENT_VCHR;
                m_objDataParams[7].Value = p_objDeclareVO.m_strEntryPersonID_chr;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                 
            }
            catch (Exception ex)
            {
                // The exception is logged, and the method returns the last value of m_lngRes.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objDeclareVO = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 查询妇幼基本信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_objDtResult">结果集</param>
        [AutoComplete()]
        public long m_lngSelectBaseInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, ref DataTable p_objDtResult)
        {
            // Reads the active base-information rows for one resident into the caller's table. Two
            // left joins on t_cs_dict, aliased a and b, add the dictionary id and name for
            // mensestotal_int and mensesache_int.
            string m_strSQL = null;
            long m_lngRes = 0;
            try
            {
                // A refused privilege returns before p_objDtResult is touched. Because the table
                // is passed by ref, the caller's table is left exactly as it was passed in.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSelectBaseInfo");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // There is no guard on the resident id, so an empty or null id is bound as given.
                // The left joins keep base rows whose codes have no dictionary entry, returning
                // null names for them. The aliases dictseqid_chra and dictname_vchrb let callers
                // tell the two lookups apart.
                m_strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.suncount_int,
       t.husbandname_vchr,
       t.husbandbirthdat_dat,
       t.husbandculture_int,
       t.husbandmarry_int,
       t.husbandhealth_int,
       t.daughterecount_int,
       t.menarcheage_int,
       t.mensescycle_vchr,
       t.duration_int,
       t.mensestotal_int,
       t.mensesache_int,
       t.lastmensesdate_dat,
       t.firstlayage_int,
       t.pregnancysum_int,
       t.fulltermsum_int,
       t.dystociasum_int,
       t.abortionsum_int,
       t.contraception_chr,
       t.anamnesis_vchr,
       t.sideeffect_vchr,
       t.miscarrysum_int,
       t.abortiontimes_int,
       t.odinopoeiatsum_int,
       t.lastpregnantage_int,
       t.firstcontraceptiontime_dat,
       t.contraception_vchr,
       a.dictseqid_chr dictseqid_chra,
       a.dictname_vchr dictname_vchra,
       b.dictseqid_chr dictseqid_chrb,
       b.dictname_vchr dictname_vchrb
  from t_cs_womenbaseinfo t
  left join t_cs_dict a on t.mensestotal_int = a.dictseqid_chr
  left join t_cs_dict b on t.mensesache_int = b.dictseqid_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?";

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objDataParams = null;
                // A single parameter is created for the one '?' in the WHERE clause.
                objHRPTableService.CreateDatabaseParameter(1, out objDataParams);
                objDataParams[0].Value = p_strInhabitantID;
                // The out argument replaces the caller's table with the query result. The table
                // service's return code becomes the method's result.
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out p_objDtResult, objDataParams);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, and the method returns the last value of
                // m_lngRes.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取妇检信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者身份</param>
        /// <param name="p_strInhabitantID">居民Id</param>
        /// <param name="p_objRecordArr">结果集</param>
        /// <returns>大于0:成功;小于等于0:失败</returns>
        [AutoComplete()]
        public long m_lngSelectWomenExamineInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsWomanExamineInfo_VO[] p_objRecordArr)
        {
            // Reads the active examination rows for one resident and converts each row into a
            // clsWomanExamineInfo_VO. The out array stays null when the id is empty, the privilege
            // is refused, the query does not succeed, or no rows are returned.
            long m_lngRes = 0;
            p_objRecordArr = null;
            // A null or empty resident id returns 0 with no query and no privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return m_lngRes;
            }

            string m_strSQL = null;
            try
            { 
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSelectWomenExamineInfo");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Six t_cs_dict joins, aliased a to f, resolve the six uterus code columns.
                // Employee table g gives the signing doctor, and subquery z gives the name of the
                // person who entered the record. Left joins keep examination rows whose codes or
                // employee ids have no match. Rows are ordered by checkdate_dat descending, newest
                // first.
                m_strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.nowsick_vchr,
       t.climactericage_int,
       t.symptom_chr,
       t.pudendumstatus_chr,
       t.pudendumremark_vchr,
       t.cuntfacade_chr,
       t.cuntremark_vchr,
       t.cuntsecretion_chr,
       t.cuntsecretioncount_int,
       t.cervicesstatus_chr,
       t.cervicesremark_vchr,
       t.uterusstation_int,
       t.uterussize_int,
       t.uterusregidity_int,
       t.uterusmove_int,
       t.uterusfacade_int,
       t.uteruspressache_int,
       t.accessoriesleft_chr,
       t.accessoriesleftremark_vchr,
       t.accessoriesright_chr,
       t.accessoriesrightremark_vchr,
       t.galactophoreleft_chr,
       t.galactophoreleftremark_vchr,
       t.galactophoreright_chr,
       t.galactophorerightremark_vchr,
       t.galactophorecheckresult_int,
       t.galcheckresultremark_vchr,
       t.assayresult_int,
       t.assayresultremark_vchr,
       t.advice_vchr,
       t.dealwith_vchr,
       t.cervicescellcheck_int,
       t.cervicescellcheckremark_vchr,
       t.firstdiagnose_vchr,
       t.docsign_chr,
       t.checkdate_dat,
       t.uterusprolapse_chr,
       t.urinaryfistula_chr,
       t.b_ultrasonic_chr,
       t.b_ultrasonicremark_vchr,
       t.visitresult_chr,
       t.visitresultremark_vchr,t.entryperson_chr,z.lastname_vchr as entrypersonname_vchr,
       a.dictseqid_chr dictseqid_chra,
       a.dictname_vchr dictname_vchra,
       b.dictseqid_chr dictseqid_chrb,
       b.dictname_vchr dictname_vchrb,
       c.dictseqid_chr dictseqid_chrc,
       c.dictname_vchr dictname_vchrc,
       d.dictseqid_chr dictseqid_chrd,
       d.dictname_vchr dictname_vchrd,
       e.dictseqid_chr dictseqid_chre,
       e.dictname_vchr dictname_vchre,
       f.dictseqid_chr dictseqid_chrf,
       f.dictname_vchr dictname_vchrf,
       g.empid_chr empid_chr,
       g.lastname_vchr lastname_vchr
  from t_cs_womenexamineinfo t
  left join t_cs_dict a on a.dictseqid_chr = t.uterusstation_int
  left join t_cs_dict b on b.dictseqid_chr = t.uterussize_int
  left join t_cs_dict c on c.dictseqid_chr = t.uterusregidity_int
  left join t_cs_dict d on d.dictseqid_chr = t.uterusmove_int
  left join t_cs_dict e on e.dictseqid_chr = t.uterusfacade_int
  left join t_cs_dict f on f.dictseqid_chr = t.uteruspressache_int
  left join t_bse_employee g on g.empid_chr = t.docsign_chr
  left join (select aa.empid_chr,aa.lastname_vchr from t_bse_employee aa) z on z.empid_chr = t.entryperson_chr 
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
 order by t.checkdate_dat desc";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                DataTable m_objDT = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_strInhabitantID;
                // The table is read into a local here, not into an out parameter, because the rows
                // are turned into value objects below.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out m_objDT, m_objDataParams);
                m_objDataParams = null;
                m_objHRPTableService = null;
                // The array is built only when the table exists, has rows, and the query reported
                // success. Its length equals the row count and row order is kept, so element 0 is
                // the latest examination.
                if (m_objDT != null && m_objDT.Rows.Count > 0 && m_lngRes > 0)
                {
                    int m_lngCount = m_objDT.Rows.Count;
                    p_objRecordArr = new clsWomanExamineInfo_VO[m_lngCount];
                    DataRow m_objDRow = null;
                    clsWomanExamineInfo_VO m_objEVo = null;
                    for (int i = 0; i < m_lngCount; i++)
                    { 
                        m_objDRow = m_objDT.Rows[i];
                        m_objEVo = new clsWomanExamineInfo_VO();
                        // The resident code is trimmed. Most other text columns are copied
                        // untrimmed, except the ultrasonic and visit fields further down.
                        m_objEVo.m_strINHABITANTCODE_CHR = m_objDRow["inhabitantcode_chr"].ToString().Trim();
                        // A null check date becomes an empty string. Otherwise the stored date is
                        // turned into a display string using the shown pattern, with a four-digit
                        // year and two-digit month and day.
                        m_objEVo.m_strCHECKDATE_DAT = m_objDRow["checkdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(m_objDRow["checkdate_dat"]).ToString("yyyy年MM月dd日");
                        // Nullable integer columns map DBNull to 0. A stored 0 and a missing value
                        // therefore look the same to the caller.
                        m_objEVo.m_intASSAYRESULT_INT = m_objDRow["assayresult_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["assayresult_int"]);
                        m_objEVo.m_intCERVICESCELLCHECK_INT = m_objDRow["cervicescellcheck_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["cervicescellcheck_int"]);
                        m_objEVo.m_intCLIMACTERICAGE_INT = m_objDRow["climactericage_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["climactericage_int"]);
                        m_objEVo.m_intCUNTSECRETIONCOUNT_INT = m_objDRow["cuntsecretioncount_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["cuntsecretioncount_int"]);
                        m_objEVo.m_intGALACTOPHORECHECKRESULT_INT = m_objDRow["galactophorecheckresult_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["galactophorecheckresult_int"]);
                        // seqid_int is read as Int64, which matches the long key that the
                        // examination insert returns.
                        m_objEVo.m_lngSEQID_int = m_objDRow["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(m_objDRow["seqid_int"]);
                        m_objEVo.m_strACCESSORIESLEFT_CHR = m_objDRow["accessoriesleft_chr"].ToString();
                        m_objEVo.m_strACCESSORIESLEFTREMARK_VCHR = m_objDRow["accessoriesleftremark_vchr"].ToString();
                        m_objEVo.m_strACCESSORIESRIGHT_CHR = m_objDRow["accessoriesright_chr"].ToString(); 
                        m_objEVo.m_strACCESSORIESRIGHTREMARK_VCHR = m_objDRow["accessoriesrightremark_vchr"].ToString(); 
                        m_objEVo.m_strADVICE_VCHR = m_objDRow["advice_vchr"].ToString();
                        m_objEVo.m_strASSAYRESULTREMARK_VCHR = m_objDRow["assayresultremark_vchr"].ToString();
                        m_objEVo.m_strCERVICESCELLCHECKREMARK_VCHR = m_objDRow["cervicescellcheckremark_vchr"].ToString();
                        m_objEVo.m_strCERVICESREMARK_VCHR = m_objDRow["cervicesremark_vchr"].ToString();
                        m_objEVo.m_strCERVICESSTATUS_CHR = m_objDRow["cervicesstatus_chr"].ToString();
                        m_objEVo.m_strCUNTFACADE_CHR = m_objDRow["cuntfacade_chr"].ToString();
                        m_objEVo.m_strCUNTREMARK_VCHR = m_objDRow["cuntremark_vchr"].ToString();
                        m_objEVo.m_strCUNTSECRETION_CHR = m_objDRow["cuntsecretion_chr"].ToString();
                        m_objEVo.m_strDEALWITH_VCHR = m_objDRow["dealwith_vchr"].ToString();
                        // The doctor's id is taken from the joined employee row (empid_chr), not
                        // from docsign_chr. A doctor sign with no matching employee therefore
                        // comes back as an empty string.
                        m_objEVo.m_strDOCSIGN_CHR = m_objDRow["empid_chr"].ToString();
                        m_objEVo.m_strFIRSTDIAGNOSE_VCHR = m_objDRow["firstdiagnose_vchr"].ToString();
                        m_objEVo.m_strGALACTOPHORELEFT_CHR = m_objDRow["galactophoreleft_chr"].ToString();
                        m_objEVo.m_strGALACTOPHORELEFTREMARK_VCHR = m_objDRow["galactophoreleftremark_vchr"].ToString();
                        m_objEVo.m_strGALACTOPHORERIGHT_CHR = m_objDRow["galactophoreright_chr"].ToString();
                        m_objEVo.m_strGALACTOPHORERIGHTREMARK_VCHR = m_objDRow["galactophorerightremark_vchr"].ToString();
                        m_objEVo.m_strGALCHECKRESULTREMARK_VCHR = m_objDRow["galcheckresultremark_vchr"].ToString();
                        m_objEVo.m_strNOWSICK_VCHR = m_objDRow["nowsick_vchr"].ToString();
                        m_objEVo.m_strPUDENDUMREMARK_VCHR = m_objDRow["pudendumremark_vchr"].ToString();
                        m_objEVo.m_strPUDENDUMSTATUS_CHR = m_objDRow["pudendumstatus_chr"].ToString();
                        m_objEVo.m_strSYMPTOM_CHR = m_objDRow["symptom_chr"].ToString();
                        m_objEVo.m_struterusprolapse_CHR = m_objDRow["uterusprolapse_chr"].ToString();
                        m_objEVo.m_urinaryfistula_CHR = m_objDRow["urinaryfistula_chr"].ToString();
                        // The string members for the uterus fields receive dictionary names from
                        // joins a to f, and the integer members below receive the joined
                        // dictionary ids. Both come back empty or 0 when the stored code has no
                        // dictionary entry, even if the examination row held a code.
                        m_objEVo.m_strUTERUSFACADE_INT = m_objDRow["dictname_vchre"].ToString();
                        m_objEVo.m_strUTERUSMOVE_INT = m_objDRow["dictname_vchrd"].ToString();
                        m_objEVo.m_strUTERUSPRESSACHE_INT = m_objDRow["dictname_vchrf"].ToString();
                        m_objEVo.m_strUTERUSREGIDITY_INT = m_objDRow["dictname_vchrc"].ToString();
                        m_objEVo.m_strUTERUSSIZE_INT = m_objDRow["dictname_vchrb"].ToString();
                        m_objEVo.m_strUTERUSSTATION_INT = m_objDRow["dictname_vchra"].ToString();
                        // Convert.ToInt32 on the dictionary id columns needs numeric content. A
                        // non-numeric id throws, the catch logs it, and array elements not yet
                        // filled stay null.
                        m_objEVo.m_intUTERUSMOVE_INT = m_objDRow["dictseqid_chrd"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chrd"]);
                        m_objEVo.m_intUTERUSPRESSACHE_INT = m_objDRow["dictseqid_chrf"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chrf"]);
                        m_objEVo.m_intUTERUSREGIDITY_INT = m_objDRow["dictseqid_chrc"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chrc"]);
                        m_objEVo.m_intUTERUSSIZE_INT = m_objDRow["dictseqid_chrb"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chrb"]);
                        m_objEVo.m_intUTERUSSTATION_INT = m_objDRow["dictseqid_chra"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chra"]);
                        m_objEVo.m_intUTERUSFACADE_INT = m_objDRow["dictseqid_chre"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDRow["dictseqid_chre"]);
                        // These four ultrasonic and visit fields are trimmed, unlike most of the
                        // other text columns.
                        m_objEVo.m_strB_ULTRASONIC_CHR = m_objDRow["b_ultrasonic_chr"].ToString().Trim();
                        m_objEVo.m_strB_ULTRASONICREMARK_VCHR = m_objDRow["b_ultrasonicremark_vchr"].ToString().Trim();
                        m_objEVo.m_strVISITRESULT_CHR = m_objDRow["visitresult_chr"].ToString().Trim();
                        m_objEVo.m_strVISITRESULTREMARK_VCHR = m_objDRow["visitresultremark_vchr"].ToString().Trim();
                        m_objEVo.m_strEntryPersonID_chr = m_objDRow["entryperson_chr"].ToString();
                        // The entering person's name comes from subquery z and is empty when that
                        // id has no employee row.
                        m_objEVo.m_strEntryPersonName_vchr = m_objDRow["entrypersonname_vchr"].ToString();
                        p_objRecordArr[i] = m_objEVo;
                   
                    }
                }

            }
            catch (Exception ex)
            {
                // A logged exception leaves m_lngRes at its last value. It also leaves the out
                // array as filled up to that point.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return m_lngRes;
    
        }
        
        /// <summary>
        /// 获取妇科病史
        /// </summary>
        /// <param name="p_objPrincipal">操作者身份</param>
        /// <param name="p_strInhabitantID">居民Id</param>
        /// <param name="p_objDT">结果集</param>
        /// <returns>大于0:成功;小于等于0:失败</returns>
        [AutoComplete()]
        public long m_lngSelectCureInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT)
        {
            // Returns the active gynecological-history rows for one resident as a raw table. The
            // table adds the signing doctor's name (join c), the entering person's name (subquery
            // z), and dictionary id and name pairs for sickname_int (a) and curemethod_int (b).
            long m_lngRes = 0;
            string m_strSQL = null;
            // The out table starts null and is replaced only by the query call, so a refused
            // privilege leaves it null.
            p_objDT = null;
            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSelectCureInfo");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The rows come back in no specified order, since the statement has no ORDER BY.
                m_strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.curedate_dat,
       t.othersick_vchr,
       t.sickname_int,
       t.curemethod_int,
       t.curemethod_vchr,
       t.remark_vchr,
       t.docsign_chr,t.entryperson_chr,z.lastname_vchr as entrypersonname_vchr,
       c.lastname_vchr lastname_vchr,
       a.dictseqid_chr dictseqid_chra,
       a.dictname_vchr dictname_vchra,
       b.dictseqid_chr dictseqid_chrb,
       b.dictname_vchr dictname_vchrb
  from t_cs_gynecologistinfo t
  left join t_cs_dict a on a.dictseqid_chr = t.sickname_int
  left join t_cs_dict b on b.dictseqid_chr = t.curemethod_int
  left join t_bse_employee c on c.empid_chr = t.docsign_chr
  left join (select aa.empid_chr,aa.lastname_vchr from t_bse_employee aa) z on z.empid_chr = t.entryperson_chr 
 where t.status_int = 1
   and t.inhabitantcode_chr = ?";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_strInhabitantID;
                // The result code of the table read is returned unchanged.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out p_objDT, m_objDataParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 查询单采检查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_objDT">结果集</param>
        [AutoComplete()]
        public long m_mthSelectSingleSick(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT)
        {
            // Returns the active single check records (t_cs_singletrailknud) for one resident.
            // Employee joins b and c supply the registering doctor's and the result-signing
            // doctor's names as lastname_vchrb and lastname_vchrc, and join a names
            // lastresult_int.
            long m_lngRes = 0;
            p_objDT = null;
            string m_strSQL = null;
            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_mthSelectSingleSick");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                m_strSQL = @"
select t.seqid_int,
       t.inhabitantcode_chr,
       t.tummainpour_vchr,
       t.examinestatus_vchr,
       t.diagnose_vchr,
       t.advice_vchr,
       t.registerdate_dat,
       t.registerdoctor_chr,
       t.lastresult_int,
       t.resultdocsign_chr,
       t.resultdate_dat,
       b.lastname_vchr lastname_vchrb,
       c.lastname_vchr lastname_vchrc,
       a.dictname_vchr dictname_vchra,
       a.dictseqid_chr dictseqid_chra
  from t_cs_singletrailknud t
  left join t_cs_dict a on a.dictseqid_chr = t.lastresult_int
  left join t_bse_employee b on b.empid_chr = t.registerdoctor_chr
  left join t_bse_employee c on c.empid_chr = t.resultdocsign_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_strInhabitantID;
                // The caller receives the joined table as is. No conversion into value objects
                // happens here.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out p_objDT, m_objDataParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 查询复查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_strID">单采记录seqid</param>
        /// <param name="p_objDT">结果集</param>
        [AutoComplete()]
        public long m_mthSelectFutherHealth(IPrincipal p_objPrincipal, string p_strID, out DataTable p_objDT)
        {
            // Returns the active follow-up checks that belong to one single check record. p_strID
            // is matched against sunseqid_int, which is the parent's seqid, not against a resident
            // code.
            long m_lngRes = 0;
            string m_strSQL = null;
            p_objDT = null;
            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_mthSelectFutherHealth");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The doctor's employee id comes back under the alias dictseqid_chra and the name
                // under lastname_vchr, so callers read the id through a column named like a
                // dictionary id.
                m_strSQL = @"
select t.seqid_int,
       t.sunseqid_int,
       t.inhabitantcode_chr,
       t.furtherdate_dat,
       t.publicsymptom_vchr,
       t.furtherexamine_vchr,
       t.cureadvice_vchr,
       t.doctorsign_chr,
       a.lastname_vchr lastname_vchr,
       a.empid_chr dictseqid_chra
  from t_cs_furthercheck t
  left join t_bse_employee a on a.empid_chr = t.doctorsign_chr
 where t.status_int = 1
   and t.sunseqid_int = ?";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                // The id is bound as the string the caller passed, with no conversion to a number
                // done here.
                m_objDataParams[0].Value = p_strID;
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out p_objDT, m_objDataParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 查询健康申报主表
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_objDT">结果集</param>
        [AutoComplete()]
        public long m_lngSelectHealth(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT)
        {
            // Returns the active health-declaration rows for a resident, with the signing doctor's
            // name and the entering person's name. Unlike the examination read, rows come back in
            // no specified order.
            long m_lngRes = 0;
            p_objDT = null;
            string m_strSQL = null;
            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSelectHealth");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                m_strSQL = @"
select t.seqid_int,
       t.inhabitantcode_chr,
       t.declaredate_dat,
       t.declarecontent_vchr,
       t.consultationcontent_vchr,
       t.docsign_chr,
       t.advicecontent_vchr,t.entryperson_chr,z.lastname_vchr as entrypersonname_vchr,
       a.lastname_vchr lastname_vchr
  from t_cs_healthdeclare t
left join t_bse_employee a on a.empid_chr = t.docsign_chr 
left join (select aa.empid_chr,aa.lastname_vchr from t_bse_employee aa) z on z.empid_chr = t.entryperson_chr 
where t.status_int=1 and t.inhabitantcode_chr=?
";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_strInhabitantID;
                // The out table is replaced by the query result. A refused privilege leaves it
                // null, as set above.
                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, out p_objDT, m_objDataParams);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 新增单采检查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="m_intSingle">插入行的ID</param>
        /// <param name="p_objSingleVo">值对象</param>
        [AutoComplete()]
        public long m_lngSingleSick(IPrincipal p_objPrincipal, out int m_intSingle, clsSINGLETRAILKNUD_VO p_objSingleVo)
        {
            // Inserts one single check record and returns its key through m_intSingle. That key is
            // what follow-up checks store in sunseqid_int, and what m_lngDelWomenSingle later
            // cascades on.
            long m_lngRes = 0;
            m_intSingle = 0;
            string m_strSQL = null;
            // A null value object returns 0 before the privilege check.
            if (p_objSingleVo == null)
            {
                return m_lngRes;
            }
            try
            { 
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSingleSick");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Twelve columns with status_int fixed at 1 in position 9 leave 11 placeholders.
                // Index 7 is registerdoctor_chr, and index 8 skips the literal to bind
                // lastresult_int. The two date columns sit at indexes 6 and 10.
                m_strSQL = @"
insert into t_cs_singletrailknud
  (seqid_int,
   inhabitantcode_chr,
   tummainpour_vchr,
   examinestatus_vchr,
   diagnose_vchr,

   advice_vchr,
   registerdate_dat,
   registerdoctor_chr,
   status_int,
   lastresult_int,

   resultdocsign_chr,
   resultdate_dat)
values
  (?,
   ?,
   ?,
   ?,
   ?,

   ?,
   ?,
   ?,
   1,
   ?,

   ?,
   ?)
";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(11, out m_objDataParams);

                // The sequence result decides whether the insert goes ahead. A value at or below
                // zero is returned unchanged.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_intSingle);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                m_objDataParams[0].Value = m_intSingle;
                m_objDataParams[1].Value = p_objSingleVo.m_strINHABITANTCODE_CHR;
                m_objDataParams[2].Value = p_objSingleVo.m_strTUMMAINPOUR_VCHR;
                m_objDataParams[3].Value = p_objSingleVo.m_strEXAMINESTATUS_VCHR;
                m_objDataParams[4].Value = p_objSingleVo.m_strDIAGNOSE_VCHR;
                m_objDataParams[5].Value = p_objSingleVo.m_strADVICE_VCHR;
                m_objDataParams[6].DbType = System.Data.DbType.DateTime;
                m_objDataParams[6].Value = p_objSingleVo.m_datREGISTERDATE_DAT;
                m_objDataParams[7].Value = p_objSingleVo.m_strREGISTERDOCTOR_CHR;
                m_objDataParams[8].Value = p_objSingleVo.m_intLASTRESULT_INT;
                m_objDataParams[9].Value = p_objSingleVo.m_strRESULTDOCSIGN_CHR;
                m_objDataParams[10].DbType = System.Data.DbType.DateTime;
                m_objDataParams[10].Value = p_objSingleVo.m_datRESULTDATE_DAT;

                Int64 m_lngRowAffected = 0;
                // The execution code becomes the result, and the affected-row count is not read.
                m_lngRes= m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objSingleVo = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 新增复查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSingleVo">复查值对象</param>
        [AutoComplete()]
        public long m_lngFutherSingleSick(IPrincipal p_objPrincipal, clsFURTHERCHECK_VO p_objSingleVo)
        {
            // Inserts one follow-up check under a single check record. The key is drawn into a
            // local and not returned, so callers learn only the result code. m_intSUNSEQID_INT is
            // what links the new row to its parent.
            long m_lngRes=0;
            if (p_objSingleVo == null)
            {
                // A null value object returns 0 before the privilege check.
                return m_lngRes;
            }
            string m_strSQL = null;

            try
            { 
                // The privilege check is made under the name m_lngSingleSick. Permission for this
                // method is therefore whatever governs adding single check records.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngSingleSick");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Nine columns, the last being the literal status 1, leave eight placeholders
                // filled at indexes 0 to 7.
                m_strSQL = @"
insert into t_cs_furthercheck
  (seqid_int,
   sunseqid_int,
   inhabitantcode_chr,
   furtherdate_dat,
   publicsymptom_vchr,
   furtherexamine_vchr,
   cureadvice_vchr,
   doctorsign_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, 1)";

                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(8, out m_objDataParams);
                // The key lives only in this local. The caller cannot read it back from this
                // method.
                int m_ObjSeqId=0;
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out m_ObjSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                m_objDataParams[0].Value = m_ObjSeqId;
                m_objDataParams[1].Value = p_objSingleVo.m_intSUNSEQID_INT;
                m_objDataParams[2].Value = p_objSingleVo.m_strINHABITANTCODE_CHR;
                m_objDataParams[3].DbType = System.Data.DbType.DateTime;
                m_objDataParams[3].Value = p_objSingleVo.m_datFURTHERDATE_DAT;
                m_objDataParams[4].Value = p_objSingleVo.m_strPUBLICSYMPTOM_VCHR;
                m_objDataParams[5].Value = p_objSingleVo.m_strFURTHEREXAMINE_VCHR;
                m_objDataParams[6].Value = p_objSingleVo.m_strCUREADVICE_VCHR;
                m_objDataParams[7].Value = p_objSingleVo.m_strDOCTORSIGN_CHR;

                Int64 m_lngRowAffected = 0;
                // The execution code is the method's result.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_objSingleVo = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 修改妇保基础信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">要修改到妇保信息</param>
        [AutoComplete]
        public long m_lngModifyWomenBase(IPrincipal p_objPrincipal, clsWomenHealthBaseInfo_VO p_objRecord)
        {
            // Overwrites all editable base-information columns of one active row, located by
            // m_intSEQID_INT, and stamps modify_dat with the database's sysdate. A refused
            // privilege or a null record returns -1, unlike the inserts, which return 0 for a null
            // object.
            long m_lngRes = 0;
            // The privilege check runs before the null test and outside the try block, so an
            // exception thrown by it is not caught here.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenBase");
            if (m_lngRes <= 0 || p_objRecord == null)
            {
                return -1;
            }
            // Twenty-eight SET placeholders plus the key in the WHERE make 29 parameters. There is
            // no seqid at the front, so each column's index is one lower than in the insert
            // (husbandbirthdat_dat is index 3 here and 4 there), and the key goes last at index
            // 28. Because of the status_int = 1 filter, a soft-deleted row is not updated.
            string m_strSQL = @"update t_cs_womenbaseinfo
   set inhabitantcode_chr         = ?,
       suncount_int               = ?,
       husbandname_vchr           = ?,
       husbandbirthdat_dat        = ?,
       husbandculture_int         = ?,
       husbandmarry_int           = ?,
       husbandhealth_int          = ?,
       daughterecount_int         = ?,
       menarcheage_int            = ?,
       mensescycle_vchr           = ?,
       duration_int               = ?,
       mensestotal_int            = ?,
       mensesache_int             = ?,
       lastmensesdate_dat         = ?,
       firstlayage_int            = ?,
       pregnancysum_int           = ?,
       fulltermsum_int            = ?,
       dystociasum_int            = ?,
       abortionsum_int            = ?,
       contraception_chr          = ?,
       anamnesis_vchr             = ?,
       sideeffect_vchr            = ?,
       firstcontraceptiontime_dat = ?,
       contraception_vchr         = ?,
       miscarrysum_int            = ?,
       abortiontimes_int          = ?,
       odinopoeiatsum_int         = ?,
       lastpregnantage_int        = ?,modify_dat = sysdate
 where seqid_int = ?
   and status_int = 1";

            try
            { 
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;


                // The parameter count must match the 29 placeholders, the 28 SET values plus the
                // key.
                m_objHRPTableService.CreateDatabaseParameter(29, out m_objDataParams);

                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].Value = p_objRecord.m_intSUNCOUNT_INT;
                m_objDataParams[2].Value = p_objRecord.m_strHUSBANDNAME_VCHR;
                m_objDataParams[3].DbType = System.Data.DbType.DateTime;
                m_objDataParams[3].Value = p_objRecord.m_datHUSBANDBIRTHDAT_DAT;
                m_objDataParams[4].Value = p_objRecord.m_intHUSBANDCULTURE_INT;
                m_objDataParams[5].Value = p_objRecord.m_intHUSBANDMARRY_INT;
                m_objDataParams[6].Value = p_objRecord.m_intHUSBANDHEALTH_INT;
                m_objDataParams[7].Value = p_objRecord.m_intDAUGHTERECOUNT_INT;
                m_objDataParams[8].Value = p_objRecord.m_intMENARCHEAGE_INT;
                m_objDataParams[9].Value = p_objRecord.m_strMENSESCYCLE_vchr;
                m_objDataParams[10].Value = p_objRecord.m_intDURATION_INT;
                m_objDataParams[11].Value = p_objRecord.m_intMENSESTOTAL_INT;
                m_objDataParams[12].Value = p_objRecord.m_intMENSESACHE_INT;
                m_objDataParams[13].DbType = System.Data.DbType.DateTime;
                m_objDataParams[13].Value = p_objRecord.m_datLASTMENSESDATE_DAT;
                m_objDataParams[14].Value = p_objRecord.m_intFIRSTLAYAGE_INT;
                m_objDataParams[15].Value = p_objRecord.m_intPREGNANCYSUM_INT;
                m_objDataParams[16].Value = p_objRecord.m_intFULLTERMSUM_INT;
                m_objDataParams[17].Value = p_objRecord.m_intDYSTOCIASUM_INT;
                m_objDataParams[18].Value = p_objRecord.m_intABORTIONSUM_INT;
                m_objDataParams[19].Value = p_objRecord.m_strCONTRACEPTION_CHR;
                m_objDataParams[20].Value = p_objRecord.m_strANAMNESIS_VCHR;
                m_objDataParams[21].Value = p_objRecord.m_strSIDEEFFECT_VCHR;
                m_objDataParams[22].DbType = System.Data.DbType.DateTime;
                m_objDataParams[22].Value = p_objRecord.m_datFIRSTCONTRACEPTIONTIME_DAT;
                m_objDataParams[23].Value = p_objRecord.m_strCONTRACEPTION_VCHR;
                m_objDataParams[24].Value = p_objRecord.m_intMiscarrytimes;
                m_objDataParams[25].Value = p_objRecord.m_intAbortiontimes;
                m_objDataParams[26].Value = p_objRecord.m_intOdinopoeiatimes;
                m_objDataParams[27].Value = p_objRecord.m_intLastPregnant;
                // The key is bound last because the WHERE clause comes after the SET list in the
                // statement.
                m_objDataParams[28].Value = p_objRecord.m_intSEQID_INT;


                Int64 m_lngRowAffected = 0;
                // A key that matches no row, for example a wrong or soft-deleted one, gets no
                // special handling. The row count is ignored and the execution code is returned as
                // is.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                // A logged exception leaves m_lngRes at the positive privilege result.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }


            return m_lngRes;
        }

        /// <summary>
        /// 修改妇检信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">要修改到妇检记录</param>
        [AutoComplete()]
        public long m_lngModifyWomenExamine(IPrincipal p_objPrincipal, clsWomanExamineInfo_VO p_objRecord)
        {
            // Overwrites one active examination row located by m_lngSEQID_int. A null record
            // returns 0 before the privilege check, unlike the base-information update, which
            // returns -1.
            long m_lngRes = 0;
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

             // A refused privilege result is returned unchanged.
             m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenExamine");
             if (m_lngRes <= 0)
             {
                 return m_lngRes;
             }
            // Forty-five SET placeholders plus the key make 46 parameters. There is no leading
            // seqid and no literal status in the SET list, so each SET column's index is its
            // position minus one, and the key is index 45. entryperson_chr is overwritten with
            // whatever the record carries, and modify_dat is set by the database.
            String m_strSQL = @"update t_cs_womenexamineinfo
   set inhabitantcode_chr           = ?,
       nowsick_vchr                 = ?,
       climactericage_int           = ?,
       symptom_chr                  = ?,
       pudendumstatus_chr           = ?,
       pudendumremark_vchr          = ?,
       cuntfacade_chr               = ?,
       cuntremark_vchr              = ?,
       cuntsecretion_chr            = ?,
       cuntsecretioncount_int       = ?,
       cervicesstatus_chr           = ?,
       cervicesremark_vchr          = ?,
       uterusstation_int            = ?,
       uterussize_int               = ?,
       uterusregidity_int           = ?,
       uterusmove_int               = ?,
       uterusfacade_int             = ?,
       uteruspressache_int          = ?,
       accessoriesleft_chr          = ?,
       accessoriesleftremark_vchr   = ?,
       accessoriesright_chr         = ?,
       accessoriesrightremark_vchr  = ?,
       galactophoreleft_chr         = ?,
       galactophoreleftremark_vchr  = ?,
       galactophoreright_chr        = ?,
       galactophorerightremark_vchr = ?,
       galactophorecheckresult_int  = ?,
       galcheckresultremark_vchr    = ?,
       assayresult_int              = ?,
       assayresultremark_vchr       = ?,
       advice_vchr                  = ?,
       dealwith_vchr                = ?,
       cervicescellcheck_int        = ?,
       cervicescellcheckremark_vchr = ?,
       firstdiagnose_vchr           = ?,
       docsign_chr                  = ?,
       checkdate_dat                = ?,
       agestatus_int                = ?,
       uterusprolapse_chr           = ?,
       urinaryfistula_chr           = ?,
       b_ultrasonic_chr             = ?,
       b_ultrasonicremark_vchr      = ?,
       visitresult_chr              = ?,
       visitresultremark_vchr       = ?,
       entryperson_chr              = ? ,modify_dat = sysdate
 where seqid_int = ?
   and status_int = 1";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;

                m_objHRPTableService.CreateDatabaseParameter(46, out m_objDataParams);

                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].Value = p_objRecord.m_strNOWSICK_VCHR;
                m_objDataParams[2].Value = p_objRecord.m_intCLIMACTERICAGE_INT;
                m_objDataParams[3].Value = p_objRecord.m_strSYMPTOM_CHR;
                m_objDataParams[4].Value = p_objRecord.m_strPUDENDUMSTATUS_CHR;
                m_objDataParams[5].Value = p_objRecord.m_strPUDENDUMREMARK_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strCUNTFACADE_CHR;
                m_objDataParams[7].Value = p_objRecord.m_strCUNTREMARK_VCHR;
                m_objDataParams[8].Value = p_objRecord.m_strCUNTSECRETION_CHR;
                m_objDataParams[9].Value = p_objRecord.m_intCUNTSECRETIONCOUNT_INT;
                m_objDataParams[10].Value = p_objRecord.m_strCERVICESSTATUS_CHR;
                m_objDataParams[11].Value = p_objRecord.m_strCERVICESREMARK_VCHR;
                m_objDataParams[12].Value = p_objRecord.m_intUTERUSSTATION_INT;
                m_objDataParams[13].Value = p_objRecord.m_intUTERUSSIZE_INT;
                m_objDataParams[14].Value = p_objRecord.m_intUTERUSREGIDITY_INT;
                m_objDataParams[15].Value = p_objRecord.m_intUTERUSMOVE_INT;
                m_objDataParams[16].Value = p_objRecord.m_intUTERUSFACADE_INT;
                m_objDataParams[17].Value = p_objRecord.m_intUTERUSPRESSACHE_INT;
                m_objDataParams[18].Value = p_objRecord.m_strACCESSORIESLEFT_CHR;
                m_objDataParams[19].Value = p_objRecord.m_strACCESSORIESLEFTREMARK_VCHR;
                m_objDataParams[20].Value = p_objRecord.m_strACCESSORIESRIGHT_CHR;
                m_objDataParams[21].Value = p_objRecord.m_strACCESSORIESRIGHTREMARK_VCHR;
                m_objDataParams[22].Value = p_objRecord.m_strGALACTOPHORELEFT_CHR;
                m_objDataParams[23].Value = p_objRecord.m_strGALACTOPHORELEFTREMARK_VCHR;
                m_objDataParams[24].Value = p_objRecord.m_strGALACTOPHORERIGHT_CHR;
                m_objDataParams[25].Value = p_objRecord.m_strGALACTOPHORERIGHTREMARK_VCHR;
                m_objDataParams[26].Value = p_objRecord.m_intGALACTOPHORECHECKRESULT_INT;
                m_objDataParams[27].Value = p_objRecord.m_strGALCHECKRESULTREMARK_VCHR;
                m_objDataParams[28].Value = p_objRecord.m_intASSAYRESULT_INT;
                m_objDataParams[29].Value = p_objRecord.m_strASSAYRESULTREMARK_VCHR;
                m_objDataParams[30].Value = p_objRecord.m_strADVICE_VCHR;
                m_objDataParams[31].Value = p_objRecord.m_strDEALWITH_VCHR;
                m_objDataParams[32].Value = p_objRecord.m_intCERVICESCELLCHECK_INT;
                m_objDataParams[33].Value = p_objRecord.m_strCERVICESCELLCHECKREMARK_VCHR;
                m_objDataParams[34].Value = p_objRecord.m_strFIRSTDIAGNOSE_VCHR;
                m_objDataParams[35].Value = p_objRecord.m_strDOCSIGN_CHR;

                // The date uses the same string handling as the insert. An empty string binds
                // null; otherwise Convert.ToDateTime parses it, and a string it cannot parse
                // throws into the catch before anything executes.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    m_objDataParams[36].Value = null;
                }
                else
                {
                    m_objDataParams[36].DbType = System.Data.DbType.DateTime;
                    m_objDataParams[36].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                }
                m_objDataParams[37].Value = p_objRecord.m_intAGESTATUS_INT;
                m_objDataParams[38].Value = p_objRecord.m_struterusprolapse_CHR;
                m_objDataParams[39].Value = p_objRecord.m_urinaryfistula_CHR;

                m_objDataParams[40].Value = p_objRecord.m_strB_ULTRASONIC_CHR;
                m_objDataParams[41].Value = p_objRecord.m_strB_ULTRASONICREMARK_VCHR;
                m_objDataParams[42].Value = p_objRecord.m_strVISITRESULT_CHR;
                m_objDataParams[43].Value = p_objRecord.m_strVISITRESULTREMARK_VCHR;
                m_objDataParams[44].Value = p_objRecord.m_strEntryPersonID_chr;
                m_objDataParams[45].Value = p_objRecord.m_lngSEQID_int;
                Int64 m_lngRowAffected = 0;
                // The update runs once, and the row count is not checked.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                m_objHRPTableService = null;
                m_objDataParams = null;

            }
            catch (Exception ex)
            {
                // The catch forces the result to 0, so an exception is reported as a failure.
                m_lngRes = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }
        
        /// <summary>
        /// 修改妇科病史基本信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">要修改到妇科病史记录</param>
        [AutoComplete()]
        public long m_lngModifyWomenCure(IPrincipal p_objPrincipal, clsGynecologistInfo_VO p_objRecord)
        {
            // Updates one active gynecological-history row by m_intSEQID_INT, rewriting nine
            // columns and modify_dat. It binds ten parameters, with the key at index 9.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenCure");
            // The privilege check comes first. Either a refusal or a null record returns -1.
            if (m_lngRes <= 0 || p_objRecord == null)
            {
                return -1;
            }
            string m_strSQL = @"
            update t_cs_gynecologistinfo
   set 
       inhabitantcode_chr = ?,
       curedate_dat = ?,
       sickname_int = ?,
       othersick_vchr = ?,
       curemethod_int = ?,
       curemethod_vchr = ?,
       remark_vchr = ?,
       docsign_chr = ?,
       entryperson_chr = ? ,modify_dat = sysdate
 where seqid_int = ? and status_int = 1
            ";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;

                // The date at index 1 is the only parameter that gets an explicit DbType.
                m_objHRPTableService.CreateDatabaseParameter(10, out m_objDataParams);
                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].DbType = System.Data.DbType.DateTime;
                m_objDataParams[1].Value = p_objRecord.m_datCUREDATE_DAT;
                m_objDataParams[2].Value = p_objRecord.m_intSickName_int;
                m_objDataParams[3].Value = p_objRecord.m_strOTHERSICK_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_intCUREMETHOD_INT;
                m_objDataParams[5].Value = p_objRecord.m_strCUREMETHOD_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strREMARK_CHR;
                m_objDataParams[7].Value = p_objRecord.m_strDOCSIGN_CHR;
                m_objDataParams[8].Value = p_objRecord.m_strEntryPersonID_chr;
                m_objDataParams[9].Value = p_objRecord.m_intSEQID_INT;

                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                // The execution code is returned directly from inside the try block.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);

            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 修改单采检查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">要修改到记录</param>
        [AutoComplete()]
        public long m_lngModifyWomenSingle(IPrincipal p_objPrincipal, clsSINGLETRAILKNUD_VO p_objRecord)
        {
            // Updates one active single check record. Ten SET placeholders plus the key give 11
            // parameters, with the dates at indexes 5 and 9 and the key at index 10.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenSingle");
            // A refused privilege or a null record returns -1.
            if (m_lngRes <= 0 || p_objRecord == null)
            {
                return -1;
            }
            string m_strSQL = @"update t_cs_singletrailknud
   set inhabitantcode_chr = ?,
       tummainpour_vchr   = ?,
       examinestatus_vchr = ?,
       diagnose_vchr      = ?,
       advice_vchr        = ?,
       registerdate_dat   = ?,
       registerdoctor_chr = ?,
       lastresult_int     = ?,
       resultdocsign_chr  = ?,
       resultdate_dat     = ?,modify_dat = sysdate
 where seqid_int = ?
   and status_int = 1";

            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;


                m_objHRPTableService.CreateDatabaseParameter(11, out m_objDataParams);

                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].Value = p_objRecord.m_strTUMMAINPOUR_VCHR;
                m_objDataParams[2].Value = p_objRecord.m_strEXAMINESTATUS_VCHR;
                m_objDataParams[3].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_strADVICE_VCHR;
                m_objDataParams[5].DbType = System.Data.DbType.DateTime;
                m_objDataParams[5].Value = p_objRecord.m_datREGISTERDATE_DAT;
                m_objDataParams[6].Value = p_objRecord.m_strREGISTERDOCTOR_CHR;
                m_objDataParams[7].Value = p_objRecord.m_intLASTRESULT_INT;
                m_objDataParams[8].Value = p_objRecord.m_strRESULTDOCSIGN_CHR;
                m_objDataParams[9].DbType = System.Data.DbType.DateTime;
                m_objDataParams[9].Value = p_objRecord.m_datRESULTDATE_DAT;
                m_objDataParams[10].Value = p_objRecord.m_intSEQID_INT;

                Int64 m_lngRowAffected = 0;
                // Rows with status_int 0 are not touched, because of the status filter in the
                // WHERE clause.
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 修改复查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">要修改到复查记录</param>
        [AutoComplete()]
        public long m_lngModifyWomenFutherChecked(IPrincipal p_objPrincipal, clsFURTHERCHECK_VO p_objRecord)
        {
            // Updates one follow-up check by key, including its parent link sunseqid_int, so a
            // follow-up can be moved to another single check record.
            long m_lngRes = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }
             m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenFutherChecked");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // Unlike the other updates, status_int is itself a placeholder and the WHERE has
                // no status filter. Parameter 7 is fixed to 1, so calling this on a soft-deleted
                // follow-up check makes it active again.
                string m_strSQL = @"update t_cs_furthercheck
   set sunseqid_int        = ?,
       inhabitantcode_chr  = ?,
       furtherdate_dat     = ?,
       publicsymptom_vchr  = ?,
       furtherexamine_vchr = ?,
       cureadvice_vchr     = ?,
       doctorsign_chr      = ?,
       status_int          = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(9, out m_objDataParams); 
                
                m_objDataParams[0].Value = p_objRecord.m_intSUNSEQID_INT;
                m_objDataParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[2].DbType = System.Data.DbType.DateTime;
                m_objDataParams[2].Value = p_objRecord.m_datFURTHERDATE_DAT;
                m_objDataParams[3].Value = p_objRecord.m_strPUBLICSYMPTOM_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_strFURTHEREXAMINE_VCHR;
                m_objDataParams[5].Value = p_objRecord.m_strCUREADVICE_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strDOCTORSIGN_CHR;
                // The value 1 is bound here instead of being taken from the record, so the
                // record's own status never reaches the table.
                m_objDataParams[7].Value = 1;
                m_objDataParams[8].Value = p_objRecord.m_intSEQID_INT;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                m_objHRPTableService = null;
                m_objDataParams = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Only the local reference is cleared.
                p_objRecord = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 修改健康申报记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objRecord">修改到记录</param>
        [AutoComplete()]
        public long m_lngModifyWomenHealth(IPrincipal p_objPrincipal, clsHealthDeclare_VO p_objRecord)
        {
            // Updates one active health-declaration row with eight parameters: the date at index 1
            // and the key at index 7.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngModifyWomenHealth");
            // A refused privilege or a null record returns -1.
            if (m_lngRes <= 0 || p_objRecord == null)
            {
                return -1;
            }
            string m_strSQL = @"
            update t_cs_healthdeclare
   set 
       inhabitantcode_chr = ?,
       declaredate_dat = ?,
       declarecontent_vchr = ?,
       consultationcontent_vchr = ?,
       docsign_chr = ?,
       advicecontent_vchr = ?,
       entryperson_chr = ? ,modify_dat = sysdate
 where seqid_int = ? and status_int = 1
            ";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;

                m_objHRPTableService.CreateDatabaseParameter(8, out m_objDataParams);

                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].DbType = System.Data.DbType.DateTime;
                // The declare date is bound as a DateTime from the string-named member, the same
                // way as in the insert.
                m_objDataParams[1].Value = p_objRecord.m_strDECLAREDATE_DAT;
                m_objDataParams[2].Value = p_objRecord.m_strDECLARECONTENT_VCHR;
                m_objDataParams[3].Value = p_objRecord.m_strCONSULTATIONCONTENT_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_strDOCSIGN_CHR;
                m_objDataParams[5].Value = p_objRecord.m_strADVICECONTENT_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strEntryPersonID_chr;
                m_objDataParams[7].Value = p_objRecord.m_intSEQID_INT;

                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 删除妇幼基本信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">删除的id</param>
        [AutoComplete()]
        public long m_lngDelWomenBase(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes a base-information row by setting status_int to 0 and stamping
            // modify_dat. The row stays in the table, but it drops out of every read here, because
            // those all filter on status_int = 1. A refused privilege or a key at or below zero
            // returns -1.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenBase");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            // The WHERE has no status filter, so deleting an already deleted row just rewrites
            // status 0 and the timestamp.
            string m_strSQL = @"update t_cs_womenbaseinfo set  status_int=0,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                 m_lngRes=m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        ///删除妇检信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">删除Id</param>
        [AutoComplete()]
        public long m_lngDelWomenExamine(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes one examination row. The rules are the same as for base information: -1
            // for a refused privilege or a key at or below zero, and status 0 with a new
            // modify_dat otherwise.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenExamine");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            string m_strSQL = @"update t_cs_womenexamineinfo set status_int=0,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 删除妇科病史信息
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">Seqid</param>
        [AutoComplete()]
        public long m_lngDelWomenCure(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes one gynecological-history row, with the same guard and return rules as
            // the other deletes.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenCure");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            string m_strSQL = @"update t_cs_gynecologistinfo set status_int = 0,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 删除单采检查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">Seqid</param>
        [AutoComplete()]
        public long m_lngDelWomenSingle(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes a single check record and then every follow-up check attached to it.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenSingle");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            string m_strSQL = @"update t_cs_singletrailknud set status_int = 0,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                m_objDataParams[0].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                // The cascade runs only if the first update reported success, and its code
                // replaces m_lngRes, so the caller sees the result of the follow-up deletion. That
                // inner call makes its own privilege check under m_lngDelFutherCheckedBySingle. A
                // caller refused there gets a failure code even though the parent row has already
                // been updated.
                if (m_lngRes > 0)
                {
                    m_lngRes=m_lngDelFutherCheckedBySingle(p_objPrincipal, p_objSeqID);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 删除复查记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">Seqid</param>
        [AutoComplete()]
        public long m_lngDelWomenFutherChecked(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes one follow-up check by its own key. Status 0 is passed as parameter 0
            // rather than written literally.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenFutherChecked");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            // As with the other deletes, no status filter is applied, so the call can be repeated
            // on a row that is already deleted.
            string m_strSQL = @"update t_cs_furthercheck set status_int = ?,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objDataParams);
                m_objDataParams[0].Value = 0;
                m_objDataParams[1].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                m_objDataParams = null;
                m_objHRPTableService = null;

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除复查记录通过单采
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqId">单采Seqid</param>
        [AutoComplete()]
        public long m_lngDelFutherCheckedBySingle(IPrincipal p_objPrincipal, int p_objSeqId)
        {
            // Soft-deletes every follow-up check whose sunseqid_int equals the given single check
            // key. A key at or below zero returns 0 before the privilege check.
            long m_lngRes = 0;
            if (p_objSeqId <= 0)
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelFutherCheckedBySingle");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            string m_strSQL = null;
            
            try
            {
                // Matching on sunseqid_int, the parent's key, lets one statement mark any number
                // of follow-up rows.
                m_strSQL = @"update t_cs_furthercheck set status_int = ?,modify_dat = sysdate where sunseqid_int = ?";
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objDataParams);
                m_objDataParams[0].Value = 0;
                m_objDataParams[1].Value = p_objSeqId;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
                m_objHRPTableService = null;
                m_objDataParams = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            return m_lngRes;
        }
        
        /// <summary>
        /// 删除健康申报记录
        /// </summary>
        /// <param name="p_objPrincipal">操作者的身份</param>
        /// <param name="p_objSeqID">Seqid</param>
        [AutoComplete()]
        public long m_lngDelWomenHealth(IPrincipal p_objPrincipal, int p_objSeqID)
        {
            // Soft-deletes one health-declaration row. It returns -1 for a refused privilege or a
            // key at or below zero.
            long m_lngRes = 0;
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngDelWomenHealth");
            if (m_lngRes <= 0 || p_objSeqID <= 0)
            {
                return -1;
            }
            string m_strSQL = @"update t_cs_healthdeclare set status_int = ?,modify_dat = sysdate where seqid_int = ?";
            try
            {
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objDataParams);
                m_objDataParams[0].Value = 0;
                m_objDataParams[1].Value = p_objSeqID;
                Int64 m_lngRowAffected = 0;
                m_lngRes = m_objHRPTableService.lngExecuteParameterSQL(m_strSQL, ref m_lngRowAffected, m_objDataParams);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return m_lngRes;
        }

        #region 个人死亡证明
        /// <summary>
        /// 保存个人死亡信息
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInhabitantdieProve(IPrincipal p_objPrincipal, out int p_strRecordID, clsInhabitantdieProveVO p_objRecord)
        {
            // Saves a death proof in two steps. First it inserts into t_cs_inhabitantdieprove with
            // a key from seq_cs_public. Then, only if that succeeds, it writes the death date onto
            // the resident's active t_cs_inhabitantrecord_new row and sets archivesstatus_int to
            // 1. The returned code is that of the second statement.
            long lngRes = 0;
            p_strRecordID = 0;
            // A null record returns -1 before any privilege check, and the out id stays 0.
            if (p_objRecord == null)
            {
                return -1;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertInhabitantdieProve");
            // A refused privilege is mapped to -1 rather than passed through.
            if (lngRes <= 0) { return -1; }
            // One table service instance is used for both statements. It is disposed only when the
            // try block runs to its end.
            clsHRPTableService m_objHRPTableService = new clsHRPTableService();

            // Twenty-nine columns with status_int fixed at 1 in position 26 leave 28 placeholders.
            // Index 24 is statseqid_vchr, and index 25 skips the literal to firsticdcode_vchr.
            // reportdate_dat at index 17 is the only bound date.
            string strSQL = @"insert into t_cs_inhabitantdieprove
                          (seqid_int,
                           inhabitantcode_chr,
                           dieaddress_int,
                           permanentaddress_vchr,
                           relationername_vchr,

                           beforedieinwhere_vchr,
                           leaddiereasonsaaa_vchr,
                           leadaaasickbbb_vchr,
                           leadbbbsickorsituaction_vchr,
                           ortherleadtodiereason_vchr,

                           leadaaadate_vchr,
                           leadbbbdate_vchr,
                           leadcccdate_vchr,
                           leadothersickdate_vchr,
                           highdiagnoseorg_int,

                           highaccording_int,
                           docsign_chr,
                           reportdate_dat,
                           reportorg_vchr,
                           diereason_vchr,

                           icdcode_vchr,
                           statid_vchr,
                           marreason_vchr,
                           ecode_vchr,
                           statseqid_vchr,

                           status_int,
                           firsticdcode_vchr,
                           secondicdcode_vchr,
                           thirdicdcode_vchr)
                        values
                          (?,?,?,?,?, ?,?,?,?,?, ?,?,?,?,?, ?,?,?,?,?, ?,?,?,?,?,1,?,?,?)";
            try
            {
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(28, out m_objDataParams);
                // The key is drawn after the parameters are created. A failed sequence call
                // returns its code directly.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_strRecordID);


                if (lngRes <= 0)
                {
                    return lngRes;
                }
                m_objDataParams[0].Value = p_strRecordID;
                m_objDataParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[2].Value = p_objRecord.m_intDieaddress_int;
                m_objDataParams[3].Value = p_objRecord.m_strPERMANENTADDRESS_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_strRELATIONERNAME_VCHR;

                m_objDataParams[5].Value = p_objRecord.m_strBEFOREDIEINWHERE_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strLEADDIEREASONSAAA_VCHR;
                m_objDataParams[7].Value = p_objRecord.m_strLEADAAASICKBBB_VCHR;
                m_objDataParams[8].Value = p_objRecord.m_strLEADBBBSICKORSITUACTION_VCHR;
                m_objDataParams[9].Value = p_objRecord.m_strORTHERLEADTODIEREASON_VCHR;

                m_objDataParams[10].Value = p_objRecord.m_strLEADAAADATE_VCHR;
                m_objDataParams[11].Value = p_objRecord.m_strLEADBBBDATE_VCHR;
                m_objDataParams[12].Value = p_objRecord.m_strLEADCCCDATE_VCHR;
                m_objDataParams[13].Value = p_objRecord.m_strLEADOTHERSICKDATE_VCHR;
                m_objDataParams[14].Value = p_objRecord.m_intHIGHDIAGNOSEORG_INT;

                m_objDataParams[15].Value = p_objRecord.m_intHIGHACCORDING_INT;
                m_objDataParams[16].Value = p_objRecord.m_strDOCSIGN_CHR;
                m_objDataParams[17].DbType = System.Data.DbType.DateTime;
                m_objDataParams[17].Value = p_objRecord.m_datREPORTDATE_DAT;
                m_objDataParams[18].Value = p_objRecord.m_strREPORTORG_VCHR;
                m_objDataParams[19].Value = p_objRecord.m_strDIEREASON_VCHR;

                m_objDataParams[20].Value = p_objRecord.m_strICDCODE_VCHR;
                m_objDataParams[21].Value = p_objRecord.m_strSTATID_VCHR;
                m_objDataParams[22].Value = p_objRecord.m_strMARREASON_VCHR;
                m_objDataParams[23].Value = p_objRecord.m_strECODE_VCHR;
                m_objDataParams[24].Value = p_objRecord.m_strSTATSEQID_VCHR;

                m_objDataParams[25].Value = p_objRecord.m_strFIRSTICDCODE_VCHR;
                m_objDataParams[26].Value = p_objRecord.m_strSECONDICDCODE_VCHR;
                m_objDataParams[27].Value = p_objRecord.m_strTHIRDICDCODE_VCHR;

                // The row count is reused for both statements, and its value is never read.
                long m_lngRowAffected = -1;
                lngRes = m_objHRPTableService.lngExecuteParameterSQL(strSQL, ref m_lngRowAffected, m_objDataParams);
                // Stopping here on a failed insert means the resident record's death date is
                // written only after a proof row has been inserted.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The resident update selects rows by inhabitantcode_chr with status_int = 1.
                // m_datDieDate is not stored in the proof table itself, only on this record.
                strSQL = @"update t_cs_inhabitantrecord_new i
                         set i.deathdate_dat = ?,
                         i.archivesstatus_int =1
                        where i.status_int = 1 and i.inhabitantcode_chr = ?";
                // The parameter array is recreated with two entries for the second statement.
                m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objDataParams);
                m_objDataParams[0].DbType = System.Data.DbType.DateTime;
                m_objDataParams[0].Value = p_objRecord.m_datDieDate;
                m_objDataParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                lngRes = m_objHRPTableService.lngExecuteParameterSQL(strSQL, ref m_lngRowAffected, m_objDataParams);

                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                // A logged exception returns the last value of lngRes, which can be the first
                // statement's success code if the second one threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
          /// <summary>
          /// AutoComplete makes COM+ vote to commit when the method returns normally and to abort
          /// when an exception escapes. Exceptions caught inside the try block therefore still end
          /// in a normal return.
          /// </summary>
          [AutoComplete()]
        public long m_lngUpdateInhabitantdieProve(IPrincipal p_objPrincipal, clsInhabitantdieProveVO p_objRecord ) 
        {
            // Updates an active death proof by m_intSeqid_int, then rewrites the resident's death
            // date. Unlike the insert, it does not touch archivesstatus_int.
            long lngRes = 0;
            // A null record or a key equal to 0 returns -1 before the privilege check. Only zero
            // is tested, so a negative key reaches the database.
            if (p_objRecord == null || p_objRecord.m_intSeqid_int == 0)
            {
                return -1;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdateInhabitantdieProve");
            if (lngRes <= 0) { return -1; }
            clsHRPTableService m_objHRPTableService = new clsHRPTableService();

            // Twenty-seven SET placeholders plus the key make 28 parameters. With no leading key
            // and no literal, each SET column's index is its position minus one, so reportdate_dat
            // is index 16 and the key is index 27.
            String strSQL = @"update t_cs_inhabitantdieprove
                               set inhabitantcode_chr = ?,
                                   dieaddress_int = ?,
                                   permanentaddress_vchr = ?,
                                   relationername_vchr = ?,
                                   beforedieinwhere_vchr = ?,

                                   leaddiereasonsaaa_vchr = ?,
                                   leadaaasickbbb_vchr = ?,
                                   leadbbbsickorsituaction_vchr = ?,
                                   ortherleadtodiereason_vchr = ?,
                                   leadaaadate_vchr = ?,

                                   leadbbbdate_vchr = ?,
                                   leadcccdate_vchr = ?,
                                   leadothersickdate_vchr = ?,
                                   highdiagnoseorg_int = ?,
                                   highaccording_int = ?,

                                   docsign_chr = ?,
                                   reportdate_dat = ?,
                                   reportorg_vchr = ?,
                                   diereason_vchr = ?,
                                   icdcode_vchr = ?,

                                   statid_vchr = ?,
                                   marreason_vchr = ?,
                                   ecode_vchr = ?,
                                   statseqid_vchr = ?,
                                   firsticdcode_vchr = ?,
                                   secondicdcode_vchr = ?,
                                   thirdicdcode_vchr = ?,modify_dat = sysdate
                             where status_int = 1 and seqid_int = ?";
            try
            {
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(28, out m_objDataParams);
                m_objDataParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                m_objDataParams[1].Value = p_objRecord.m_intDieaddress_int;
                m_objDataParams[2].Value = p_objRecord.m_strPERMANENTADDRESS_VCHR;
                m_objDataParams[3].Value = p_objRecord.m_strRELATIONERNAME_VCHR;
                m_objDataParams[4].Value = p_objRecord.m_strBEFOREDIEINWHERE_VCHR;

                m_objDataParams[5].Value = p_objRecord.m_strLEADDIEREASONSAAA_VCHR;
                m_objDataParams[6].Value = p_objRecord.m_strLEADAAASICKBBB_VCHR;
                m_objDataParams[7].Value = p_objRecord.m_strLEADBBBSICKORSITUACTION_VCHR;
                m_objDataParams[8].Value = p_objRecord.m_strORTHERLEADTODIEREASON_VCHR;
                m_objDataParams[9].Value = p_objRecord.m_strLEADAAADATE_VCHR;

                m_objDataParams[10].Value = p_objRecord.m_strLEADBBBDATE_VCHR;
                m_objDataParams[11].Value = p_objRecord.m_strLEADCCCDATE_VCHR;
                m_objDataParams[12].Value = p_objRecord.m_strLEADOTHERSICKDATE_VCHR;
                m_objDataParams[13].Value = p_objRecord.m_intHIGHDIAGNOSEORG_INT;
                m_objDataParams[14].Value = p_objRecord.m_intHIGHACCORDING_INT;

                m_objDataParams[15].Value = p_objRecord.m_strDOCSIGN_CHR;
                m_objDataParams[16].DbType = System.Data.DbType.DateTime;
                m_objDataParams[16].Value = p_objRecord.m_datREPORTDATE_DAT;
                m_objDataParams[17].Value = p_objRecord.m_strREPORTORG_VCHR;
                m_objDataParams[18].Value = p_objRecord.m_strDIEREASON_VCHR;
                m_objDataParams[19].Value = p_objRecord.m_strICDCODE_VCHR;

                m_objDataParams[20].Value = p_objRecord.m_strSTATID_VCHR;
                m_objDataParams[21].Value = p_objRecord.m_strMARREASON_VCHR;
                m_objDataParams[22].Value = p_objRecord.m_strECODE_VCHR;
                m_objDataParams[23].Value = p_objRecord.m_strSTATSEQID_VCHR;
                m_objDataParams[24].Value = p_objRecord.m_strFIRSTICDCODE_VCHR;
                m_objDataParams[25].Value = p_objRecord.m_strSECONDICDCODE_VCHR;
                m_objDataParams[26].Value = p_objRecord.m_strTHIRDICDCODE_VCHR;
                m_objDataParams[27].Value = p_objRecord.m_intSeqid_int;

                long m_lngRowAffected = -1;
                lngRes = m_objHRPTableService.lngExecuteParameterSQL(strSQL, ref m_lngRowAffected, m_objDataParams);
                // If the proof update does not succeed, the resident's death date is left
                // unchanged.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the death date is rewritten, on every active resident row with this code.
                strSQL = @"update t_cs_inhabitantrecord_new i
                         set i.deathdate_dat = ?
                        where i.status_int = 1 and i.inhabitantcode_chr = ?";
                m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(2, out m_objDataParams);
                m_objDataParams[0].DbType = System.Data.DbType.DateTime;
                m_objDataParams[0].Value = p_objRecord.m_datDieDate;
                m_objDataParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                lngRes = m_objHRPTableService.lngExecuteParameterSQL(strSQL, ref m_lngRowAffected, m_objDataParams);

                // The service is disposed only when both statements have run without an exception.
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
          [AutoComplete()]
        public long m_lngGetInhabitantDieInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode , out clsInhabitantdieProveVO p_objVO)
        {
            // Reads the active death proof of one resident into a single value object. It adds the
            // doctor's name and the dictionary names for the three coded columns. p_objVO stays
            // null when the code is empty, the privilege is refused, the query does not succeed,
            // or nothing is found.
            p_objVO = null;
             long lngRes = 0;
            // A null or empty code returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngGetInhabitantDieInfo");
            if (lngRes <= 0) { return lngRes;}
            string strSQL = @"select d.seqid_int,d.inhabitantcode_chr,d.dieaddress_int,d.permanentaddress_vchr,d.relationername_vchr,
                                d.beforedieinwhere_vchr,d.leaddiereasonsaaa_vchr,d.leadaaasickbbb_vchr,d.leadbbbsickorsituaction_vchr,
                                d.ortherleadtodiereason_vchr,d.leadaaadate_vchr,d.leadbbbdate_vchr,d.leadcccdate_vchr,d.leadothersickdate_vchr,
                                d.highdiagnoseorg_int,d.highaccording_int,d.docsign_chr,d.reportdate_dat,d.reportorg_vchr,d.diereason_vchr,
                                d.icdcode_vchr,d.statid_vchr,d.marreason_vchr,d.ecode_vchr,d.statseqid_vchr,d.status_int,d.firsticdcode_vchr,
                                d.secondicdcode_vchr,d.thirdicdcode_vchr,e.lastname_vchr,t1.dictname_vchr as dieaddress_vchr,
                                t2.dictname_vchr as highdiagnoseorg_vchr,t3.dictname_vchr as highaccording_vchr
                            from t_cs_inhabitantdieprove d  left outer join t_bse_employee e on d.docsign_chr=e.empid_chr
                                 left outer join t_cs_dict t1 on d.dieaddress_int=t1.dictseqid_chr 
                                 left outer join t_cs_dict t2 on d.highdiagnoseorg_int=t2.dictseqid_chr 
                                 left outer join t_cs_dict t3 on d.highaccording_int=t3.dictseqid_chr 
                           where d.status_int = 1 and d.inhabitantcode_chr = ?";
            clsHRPTableService m_objHRPTableService = null;
            try
            {
                m_objHRPTableService = new clsHRPTableService();
                                          
                IDataParameter[] m_objDataParams = null;
                m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                // The code is trimmed before binding, so spaces around the caller's value do not
                // block a match.
                m_objDataParams[0].Value = p_strInhabitantCode.Trim();
                DataTable m_objDataTable = null;

                lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out m_objDataTable, m_objDataParams);

                // The service is released before the rows are read, because the data table is
                // already filled.
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                m_objDataParams = null;

                // A positive result with at least one row is needed before the value object is
                // created. Only the first row is used.
                if (lngRes > 0 && m_objDataTable.Rows.Count > 0)
                {
                    p_objVO = new clsInhabitantdieProveVO();
                    DataRow m_objDataRow = m_objDataTable.Rows[0];
                    // seqid_int is converted without a DBNull test, unlike the other numeric
                    // columns here, which map DBNull to 0.
                    p_objVO.m_intSeqid_int = Convert.ToInt32(m_objDataRow["seqid_int"]);
                    p_objVO.m_strINHABITANTCODE_CHR = m_objDataRow["inhabitantcode_chr"].ToString().Trim();
                    p_objVO.m_intSTATUS_INT = m_objDataRow["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDataRow["status_int"]);
                    p_objVO.m_intDieaddress_int = m_objDataRow["dieaddress_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDataRow["dieaddress_int"]);
                    p_objVO.m_strPERMANENTADDRESS_VCHR = m_objDataRow["permanentaddress_vchr"].ToString().Trim();
                    p_objVO.m_strRELATIONERNAME_VCHR = m_objDataRow["relationername_vchr"].ToString().Trim();
                    p_objVO.m_strBEFOREDIEINWHERE_VCHR = m_objDataRow["beforedieinwhere_vchr"].ToString().Trim();

                    p_objVO.m_strLEADDIEREASONSAAA_VCHR = m_objDataRow["leaddiereasonsaaa_vchr"].ToString().Trim();
                    p_objVO.m_strLEADAAASICKBBB_VCHR = m_objDataRow["leadaaasickbbb_vchr"].ToString().Trim();
                    p_objVO.m_strLEADBBBSICKORSITUACTION_VCHR = m_objDataRow["leadbbbsickorsituaction_vchr"].ToString().Trim();
                    p_objVO.m_strORTHERLEADTODIEREASON_VCHR = m_objDataRow["ortherleadtodiereason_vchr"].ToString().Trim();
                    p_objVO.m_strLEADAAADATE_VCHR = m_objDataRow["leadaaadate_vchr"].ToString().Trim();

                    p_objVO.m_strLEADBBBDATE_VCHR = m_objDataRow["leadbbbdate_vchr"].ToString().Trim();
                    p_objVO.m_strLEADCCCDATE_VCHR = m_objDataRow["leadcccdate_vchr"].ToString().Trim();
                    p_objVO.m_strLEADOTHERSICKDATE_VCHR = m_objDataRow["leadothersickdate_vchr"].ToString().Trim();
                    p_objVO.m_intHIGHDIAGNOSEORG_INT = m_objDataRow["highdiagnoseorg_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDataRow["highdiagnoseorg_int"]);
                    p_objVO.m_intHIGHACCORDING_INT = m_objDataRow["highaccording_int"] == DBNull.Value ? 0 : Convert.ToInt32(m_objDataRow["highaccording_int"]);


                    p_objVO.m_strDOCSIGN_CHR = m_objDataRow["docsign_chr"].ToString().Trim();
                    // A null report date becomes DateTime.MinValue, which callers can test for as
                    // "no date".
                    p_objVO.m_datREPORTDATE_DAT = m_objDataRow["reportdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(m_objDataRow["reportdate_dat"]);
                    p_objVO.m_strREPORTORG_VCHR = m_objDataRow["reportorg_vchr"].ToString().Trim();
                    p_objVO.m_strDIEREASON_VCHR = m_objDataRow["diereason_vchr"].ToString().Trim();
                    p_objVO.m_strICDCODE_VCHR = m_objDataRow["icdcode_vchr"].ToString().Trim();


                    p_objVO.m_strSTATID_VCHR = m_objDataRow["statid_vchr"].ToString().Trim();
                    p_objVO.m_strMARREASON_VCHR = m_objDataRow["marreason_vchr"].ToString().Trim();
                    p_objVO.m_strECODE_VCHR = m_objDataRow["ecode_vchr"].ToString().Trim();
                    p_objVO.m_strSTATSEQID_VCHR = m_objDataRow["statseqid_vchr"].ToString().Trim();
                    p_objVO.m_strFIRSTICDCODE_VCHR = m_objDataRow["firsticdcode_vchr"].ToString().Trim();


                    p_objVO.m_strSECONDICDCODE_VCHR = m_objDataRow["secondicdcode_vchr"].ToString().Trim();
                    p_objVO.m_strTHIRDICDCODE_VCHR = m_objDataRow["thirdicdcode_vchr"].ToString().Trim();

                    // m_strDOCSIGN receives the doctor's name from the employee join, while
                    // m_strDOCSIGN_CHR above keeps the raw id. The three string members ending in
                    // _int receive dictionary names, not codes.
                    p_objVO.m_strDOCSIGN = m_objDataRow["lastname_vchr"].ToString().Trim();
                    p_objVO.m_strDieaddress_int = m_objDataRow["dieaddress_vchr"].ToString().Trim();
                    p_objVO.m_strHIGHDIAGNOSEORG_INT = m_objDataRow["highdiagnoseorg_vchr"].ToString().Trim();
                    p_objVO.m_strHIGHACCORDING_INT = m_objDataRow["highaccording_vchr"].ToString().Trim();
                }
                 
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Nulling the parameters in finally clears only the local copies. Neither the
                // caller's principal nor its string is affected.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
          [AutoComplete()]
        public long m_lngGetInhabitantDeathInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode ,out clsInhabitantdieProveVO[] p_objVO)
        {
            // Builds an array of death-proof value objects for one resident. It adds personal
            // details from t_cs_inhabitantrecord_history and the death date from
            // t_cs_inhabitantrecord_new. Every field is copied as trimmed text, so dates arrive as
            // culture-formatted strings and DBNull arrives as an empty string.
            p_objVO = null;
            long lngRes = 0;
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngGetInhabitantDeathInfo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // t4 is joined on the proof's resident code, and t5 on t4's code. Because these
                // are left joins, several history rows for one resident give several result rows,
                // and each becomes its own array element.
                String strSQL = @"select t4.name_vchr,t4.sex_vchr,t4.married_chr,t4.idcard_chr,t4.race_vchr,t4.culture_vchr,t4.employer_vchr,t4.occupation_vchr,t4.birth_dat,t5.deathdate_dat,d.seqid_int,d.inhabitantcode_chr,d.dieaddress_int,d.permanentaddress_vchr,d.relationername_vchr,
                                d.beforedieinwhere_vchr,d.leaddiereasonsaaa_vchr,d.leadaaasickbbb_vchr,d.leadbbbsickorsituaction_vchr,
                                d.ortherleadtodiereason_vchr,d.leadaaadate_vchr,d.leadbbbdate_vchr,d.leadcccdate_vchr,d.leadothersickdate_vchr,
                                d.highdiagnoseorg_int,d.highaccording_int,d.docsign_chr,d.reportdate_dat,d.reportorg_vchr,d.diereason_vchr,
                                d.icdcode_vchr,d.statid_vchr,d.marreason_vchr,d.ecode_vchr,d.statseqid_vchr,d.status_int,d.firsticdcode_vchr,
                                d.secondicdcode_vchr,d.thirdicdcode_vchr,e.lastname_vchr,t1.dictname_vchr as dieaddress_vchr,
                                t2.dictname_vchr as highdiagnoseorg_vchr,t3.dictname_vchr as highaccording_vchr
                            from t_cs_inhabitantdieprove d  left outer join t_bse_employee e on d.docsign_chr=e.empid_chr
                                 left outer join t_cs_dict t1 on d.dieaddress_int=t1.dictseqid_chr 
                                 left outer join t_cs_dict t2 on d.highdiagnoseorg_int=t2.dictseqid_chr 
                                 left outer join t_cs_dict t3 on d.highaccording_int=t3.dictseqid_chr
                                 left outer join t_cs_inhabitantrecord_history t4 on d.inhabitantcode_chr= t4.inhabitantcode_chr 
                                 left outer join t_cs_inhabitantrecord_new t5 on t5.inhabitantcode_chr= t4.inhabitantcode_chr 
                                 
                           where d.status_int = 1 and d.inhabitantcode_chr = ?";
                clsHRPTableService m_objHRPTableService = new clsHRPTableService();
                IDataParameter[] m_objDataParams = null;
                DataTable m_objDataTable = null;
                // An empty code skips the query. lngRes keeps the positive privilege result and
                // the table stays null, so the method returns that value with p_objVO null.
                if (p_strInhabitantCode != "")
                {
                    m_objHRPTableService.CreateDatabaseParameter(1, out m_objDataParams);
                    m_objDataParams[0].Value = p_strInhabitantCode.ToString();
                    lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out m_objDataTable, m_objDataParams);
                }
                // The service is disposed whether or not the query ran.
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                // The array is created only for a successful, non-empty result. Its length is the
                // number of joined rows.
                if (lngRes > 0 && m_objDataTable!=null && m_objDataTable.Rows.Count >0)
                {
                   
                    p_objVO = new clsInhabitantdieProveVO[m_objDataTable.Rows.Count];
                    DataRow m_objDataRow = null;
                    for (int i = 0; i < m_objDataTable.Rows.Count; i++)
                    {
                        m_objDataRow = m_objDataTable.Rows[i];
                        p_objVO[i] = new clsInhabitantdieProveVO();
                        p_objVO[i].m_strName = m_objDataRow["name_vchr"].ToString().Trim();
                        p_objVO[i].m_strSex = m_objDataRow["sex_vchr"].ToString().Trim();
                        p_objVO[i].m_strMarried = m_objDataRow["married_chr"].ToString().Trim();
                        p_objVO[i].m_strIDCard = m_objDataRow["idcard_chr"].ToString().Trim();
                        p_objVO[i].m_strRacr = m_objDataRow["race_vchr"].ToString().Trim();
                        p_objVO[i].m_strCulture = m_objDataRow["culture_vchr"].ToString().Trim();
                        p_objVO[i].m_strEmployer = m_objDataRow["employer_vchr"].ToString().Trim();
                        p_objVO[i].m_strOccupation = m_objDataRow["occupation_vchr"].ToString().Trim();
                        p_objVO[i].m_strBirth = m_objDataRow["birth_dat"].ToString().Trim();
                        // The death date comes from the resident record t5 and is stored as text.
                        p_objVO[i].m_datDeathDate = m_objDataRow["deathdate_dat"].ToString().Trim();

                        // Coded columns are returned here only as dictionary names. Neither
                        // m_intSeqid_int nor the resident code is filled, unlike in
                        // m_lngGetInhabitantDieInfo.
                        p_objVO[i].m_strDieaddress_int = m_objDataRow["dieaddress_vchr"].ToString().Trim();
                        p_objVO[i].m_strRELATIONERNAME_VCHR = m_objDataRow["relationername_vchr"].ToString().Trim();
                        p_objVO[i].m_strBEFOREDIEINWHERE_VCHR = m_objDataRow["beforedieinwhere_vchr"].ToString().Trim();
                        p_objVO[i].m_strPERMANENTADDRESS_VCHR = m_objDataRow["permanentaddress_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADDIEREASONSAAA_VCHR = m_objDataRow["leaddiereasonsaaa_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADAAASICKBBB_VCHR = m_objDataRow["leadaaasickbbb_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADBBBSICKORSITUACTION_VCHR = m_objDataRow["leadbbbsickorsituaction_vchr"].ToString().Trim();
                        p_objVO[i].m_strORTHERLEADTODIEREASON_VCHR = m_objDataRow["ortherleadtodiereason_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADAAADATE_VCHR = m_objDataRow["leadaaadate_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADBBBDATE_VCHR = m_objDataRow["leadbbbdate_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADCCCDATE_VCHR = m_objDataRow["leadcccdate_vchr"].ToString().Trim();
                        p_objVO[i].m_strLEADOTHERSICKDATE_VCHR = m_objDataRow["leadothersickdate_vchr"].ToString().Trim();
                        p_objVO[i].m_strFIRSTICDCODE_VCHR = m_objDataRow["firsticdcode_vchr"].ToString().Trim();
                        p_objVO[i].m_strSECONDICDCODE_VCHR = m_objDataRow["secondicdcode_vchr"].ToString().Trim();
                        p_objVO[i].m_strTHIRDICDCODE_VCHR = m_objDataRow["thirdicdcode_vchr"].ToString().Trim();
                        p_objVO[i].m_strHIGHDIAGNOSEORG_INT = m_objDataRow["highdiagnoseorg_vchr"].ToString().Trim();
                        p_objVO[i].m_strHIGHACCORDING_INT = m_objDataRow["highaccording_vchr"].ToString().Trim();
                        // reportdate_dat goes into m_datREPORTDATE_VCHR as text, whereas the
                        // single-record read fills m_datREPORTDATE_DAT with a DateTime.
                        p_objVO[i].m_datREPORTDATE_VCHR = m_objDataRow["reportdate_dat"].ToString().Trim();
                        p_objVO[i].m_strDOCSIGN = m_objDataRow["lastname_vchr"].ToString().Trim();
                        p_objVO[i].m_strDIEREASON_VCHR = m_objDataRow["diereason_vchr"].ToString().Trim();
                        p_objVO[i].m_strICDCODE_VCHR = m_objDataRow["icdcode_vchr"].ToString().Trim();
                        p_objVO[i].m_strSTATID_VCHR = m_objDataRow["statid_vchr"].ToString().Trim();
                        p_objVO[i].m_strMARREASON_VCHR = m_objDataRow["marreason_vchr"].ToString().Trim();
                        p_objVO[i].m_strECODE_VCHR = m_objDataRow["ecode_vchr"].ToString().Trim();
                        p_objVO[i].m_strSTATSEQID_VCHR = m_objDataRow["statseqid_vchr"].ToString().Trim();
                    }
                }
               
            }
            catch (Exception ex)
            {
                // A logged exception returns the last value of lngRes, along with whatever part of
                // the array was already filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        #endregion
    }
}
