/*
 * Server-side data access for infectious-disease reports and their support tables, run as a pooled
 * COM+ component whose methods each need a transaction. Each method builds parameterized SQL with
 * positional ? placeholders, asks clsHRPTableService for a parameter array of matching size, fills
 * it in placeholder order, runs it, and returns the helper's long result code. Rejected input
 * returns 0 without touching the database, and caught exceptions are logged rather than thrown.
 * Reports take ids from the seq_cs_public sequence, are deleted by setting status_int, and are
 * chained through link rows in t_cs_infectioncon. Every statement filters or stamps rows with the
 * hjalriria id passed in, and dictionary, alias and configuration reads supply display names,
 * aliases and per-infection form lists.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor;
using System.Data;
using jalmeDor.CommunitySystemVO;
using System.EnterpriseServices;
namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Transaction Required enlists each call in a COM+ transaction, joining the caller's if there
    /// is one, and ObjectPooling lets COM+ reuse instances; the class declares no fields of its
    /// own, and each method creates its own clsHRPTableService. With AutoComplete, COM+ commits a
    /// method's work when it returns normally and aborts it when an exception leaves the method.
    /// These methods catch and log their exceptions, so callers learn of failure from the returned
    /// code and the out values.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInfectionRecordServ : Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Inserts a new report under a new sequence id. Returns 0 for a null record; otherwise it
        /// returns the result code of the sequence call or of the insert, and 0 when the save throws.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveReport(System.Security.Principal.IPrincipal objPrincipal, jalmeDor.CommunitySystemVO.clsInfectionRecord_VO p_objRecord, out long p_lngSeqId, string p_strHjalririaid)
        {
            // p_lngSeqId is set to 0 first, so a null record or a failed sequence call leaves the
            // caller holding 0. Once the sequence call succeeds, p_lngSeqId keeps the new id even
            // if the insert fails afterwards, because the catch below does not reset it.
            p_lngSeqId = 0;
            long m_lngRes = 0;
            // A null record returns 0 before any statement is built and before a sequence number
            // is taken.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }
            try 
	        {	        
		        // The column list has 44 entries and the VALUES list has 44 placeholders, four
		        // rows of ten plus four. Adding or removing a column means changing both lists,
		        // the count passed to CreateDatabaseParameter and every parameter index after that
		        // column, all together.
		        string m_strSQL = ""
                                + "insert into t_cs_infectionreport t\r\n"
                                + "  (seqid_int,\r\n"
                                + "   reportcode_chr,\r\n"
                                + "   reporttype_int,\r\n"
                                + "   patientname_vchr,\r\n"
                                + "   patientparentname_vchr,\r\n"
                                + "   idcard_vchr,\r\n"
                                + "   birthdate_dat,\r\n"
                                + "   workplace_vchr,\r\n"
                                + "   patientlinkphone_vchr,\r\n"
                                + "   patientbeyond_int,\r\n"
                                + "   patientaddressprovice_vchr,\r\n"
                                + "   patientcareer_int,\r\n"
                                + "   illtype1_int,\r\n"
                                + "   illtype2_int,\r\n"
                                + "   illdate_dat,\r\n"
                                + "   examinedate_dat,\r\n"
                                + "   diedate_dat,\r\n"
                                + "   infectiontype_int,\r\n"
                                + "   illname_vchr,\r\n"
                                + "   backcard_vchr,\r\n"
                                + "   repordorganize_vchr,\r\n"
                                + "   hosptiallinkphone_vchar,\r\n"
                                + "   reportdoctor_chr,\r\n"
                                + "   reportdate_dat,\r\n"
                                + "   remark_vchr,\r\n"
                                + "   status_int,\r\n"
                                + "   infectioncontent_int,\r\n"
                                + "   patientid_chr,\r\n"
                                + "   reporthaschecked_int,\r\n"
                                + "   patientsex_int,\r\n"
                                + "   patientaddresscity_vchr,\r\n"
                                + "   patientaddresscounty_vchr,\r\n"
                                + "   patientaddresstown_vchr,\r\n"
                                + "   patientaddressvillage_vchr,\r\n"
                                + "   patientaddressroad_vchr,\r\n"
                                + "   infectionnode_int,\r\n"
                                + "   deseaseicd_vchr,\r\n"
                                + "   recorddate_dat,\r\n"
                                + "   correctreportid_int,\r\n"
                                + "   correctdate_dat,\r\n"
                                + "   modifyid_chr,\r\n"
                                + "   modifydate_dat,\r\n"
                                + "   opfurtherdiag_int,hjalririaid_chr\r\n"
                                + ")\r\n"
                                + "values\r\n"
                                + "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n"
                                + "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n"
                                + "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n"
                                + "   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n"
                                + "   ?, ?, ?,?)";
                // The helper object is created per call and is used for the sequence, the
                // parameters and the insert, so all three go through the same service instance.
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();

                //创建参数数组
                IDataParameter[] m_objParams = null;
                // The helper fills m_objParams with 44 parameter objects. Their positions decide
                // which placeholder each one binds, so index n feeds the (n+1)th question mark in
                // the text, and the assignments below must keep that order.
                m_objHRP.CreateDatabaseParameter(44, ref m_objParams);

                // The new id comes from the seq_cs_public sequence, which
                // m_lngSaveNotInfectionRecord also draws from, so both tables take ids from one
                // shared series. A result of zero or less is returned as is, before any insert
                // runs.
                m_lngRes = m_objHRP.m_lngGetSequences("seq_cs_public", ref p_lngSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Index 0 receives the sequence value just fetched, the same number the caller
                // gets back through p_lngSeqId.
                m_objParams[0].Value = p_lngSeqId; //序列号ID
                m_objParams[1].Value = p_objRecord.m_strReportCode_chr;
                m_objParams[2].Value = p_objRecord.m_intReportType_int;
                m_objParams[3].Value = p_objRecord.m_strPatientName_vchr;
                m_objParams[4].Value = p_objRecord.m_strPatientParentName_vchr;
                m_objParams[5].Value = p_objRecord.m_strIdCard_vchr;
                // Each date parameter is typed DbType.DateTime before its value is set; the
                // non-date parameters are left as the helper created them and carry the VO values
                // directly.
                m_objParams[6].DbType = System.Data.DbType.DateTime;
                m_objParams[6].Value = p_objRecord.m_dtmBirthday_dat;
                m_objParams[7].Value = p_objRecord.m_strWorkPlace_vchr;
                m_objParams[8].Value = p_objRecord.m_strPatientLinkPhone_vchr;
                m_objParams[9].Value = p_objRecord.m_intPatientBeyond_int;
                m_objParams[10].Value = p_objRecord.m_strPatientAddressProvice_vchr;
                m_objParams[11].Value = p_objRecord.m_intPatientCareer_int;
                m_objParams[12].Value = p_objRecord.m_intIllType1_int;
                m_objParams[13].Value = p_objRecord.m_intIllType2_int;
                m_objParams[14].DbType = System.Data.DbType.DateTime;
                m_objParams[14].Value = p_objRecord.m_dtmIllDate_dat;
                m_objParams[15].DbType = System.Data.DbType.DateTime;
                m_objParams[15].Value = p_objRecord.m_dtmExamineDate_dat;
                m_objParams[16].DbType = System.Data.DbType.DateTime;
                m_objParams[16].Value = p_objRecord.m_dtmDieDate_dat;
                m_objParams[17].Value = p_objRecord.m_intInfectionType_int;
                m_objParams[18].Value = p_objRecord.m_strIllName_vchr;
                m_objParams[19].Value = p_objRecord.m_strBackCard_vchr;
                m_objParams[20].Value = p_objRecord.m_strRepordOrganize_vchr;
                m_objParams[21].Value = p_objRecord.m_strHosptialLinkPhone_vchar;
                m_objParams[22].Value = p_objRecord.m_strReportDoctor_chr;
                m_objParams[23].DbType = System.Data.DbType.DateTime;
                m_objParams[23].Value = p_objRecord.m_dtmReportdate_dat;
                m_objParams[24].Value = p_objRecord.m_strReMark_vchr;
                m_objParams[25].Value = p_objRecord.m_intStatus_int;
                m_objParams[26].Value = p_objRecord.m_intInfectioncontent_int;
                m_objParams[27].Value = p_objRecord.m_strPatientID_chr;
                m_objParams[28].Value = p_objRecord.m_intReportHasChecked_int;
                m_objParams[29].Value = p_objRecord.m_intPatientSex_int;
                m_objParams[30].Value = p_objRecord.m_strPatientAddressCity_vchr;
                m_objParams[31].Value = p_objRecord.m_strPatientAddressCounty_vchr;
                m_objParams[32].Value = p_objRecord.m_strPatientAddressTown_vchr;
                m_objParams[33].Value = p_objRecord.m_strPatientAddressVillage_vchr;
                m_objParams[34].Value = p_objRecord.m_strPatientAddressRoad_vchr;
                m_objParams[35].Value = p_objRecord.m_intInfectionNode_int;
                m_objParams[36].Value = p_objRecord.m_strInfectionICD;
                m_objParams[37].DbType = System.Data.DbType.DateTime;
                // The record date arrives as text and is parsed with Convert.ToDateTime under the
                // current culture. A null string yields DateTime.MinValue, while an empty or
                // unparsable string throws, which the catch below turns into a return of 0 with no
                // row inserted.
                m_objParams[37].Value = Convert.ToDateTime(p_objRecord.m_strRecordDate_dat);
                // A correcting-report id of 0 stands for none and is written as null; any other
                // value, such as 512, is stored unchanged in correctreportid_int.
                if (p_objRecord.m_lngCorrectReportid_int == 0)
                {
                    m_objParams[38].Value = null;
                }
                else
                {
                    m_objParams[38].Value = p_objRecord.m_lngCorrectReportid_int;
                }
                // An empty or null correction date also becomes null. Only non-empty text is typed
                // as a date and parsed, and text that does not parse throws, which abandons the
                // insert through the catch.
                if (string.IsNullOrEmpty(p_objRecord.m_strCorrectDate_dat))
                {
                    m_objParams[39].Value = null;
                }
                else
                {
                    m_objParams[39].DbType = System.Data.DbType.DateTime;
                    m_objParams[39].Value = Convert.ToDateTime(p_objRecord.m_strCorrectDate_dat);
                }
                m_objParams[40].Value = p_objRecord.m_strModifyID;
                // The modify date follows the same rule as the correction date: empty or null
                // becomes null, anything else is parsed as a date.
                if (string.IsNullOrEmpty(p_objRecord.m_strModifyDate))
                {
                    m_objParams[41].Value = null;
                }
                else
                {
                    m_objParams[41].DbType = System.Data.DbType.DateTime;
                    m_objParams[41].Value = Convert.ToDateTime(p_objRecord.m_strModifyDate);
                }
                // The further-diagnosis flag fills index 42, the second-to-last column in the
                // insert list.
                m_objParams[42].Value = p_objRecord.m_intOPFurtherDiag;
                // The hjalriria id goes last, matching hjalririaid_chr, the last column.
                m_objParams[43].Value = p_strHjalririaid;
                long m_lngAffect = 0;
                // The helper's return code becomes the method's result; whatever it writes into
                // m_lngAffect is not read here.
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                m_objHRP.Dispose();
                m_objHRP = null;
	        }
	        catch (Exception ex)
	        {	
		        // Any exception, whether from parsing a date string or from the database, is
		        // logged and sets the result to 0.
		        new Pub.Utility.clsLogText().LogError(ex);
		        m_lngRes = 0;
	        }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference;
                // the caller's record object is not changed.
                p_objRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Overwrites an existing report of this hjalriria, found by m_lngSeqId_int. A null VO
        /// returns 0 without touching the database.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateReport(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInfectionRecord_VO p_objclsInfectRecord, string p_strHjalririaid)
        {
            long m_lngRes = 0;
            // A null VO returns 0 before any statement is built or any database call is made.
            if (p_objclsInfectRecord == null)
            {
                return m_lngRes;
            }
            try
            {
                // This statement leaves seqid_int, deseaseicd_vchr, recorddate_dat and
                // hjalririaid_chr as they were inserted. Every other inserted column is overwritten
                // with whatever the VO holds.
                string m_strSQL = ""
                                + "update t_cs_infectionreport\r\n"
                                + "   set reportcode_chr             = ?,\r\n"
                                + "       reporttype_int             = ?,\r\n"
                                + "       patientname_vchr           = ?,\r\n"
                                + "       patientparentname_vchr     = ?,\r\n"
                                + "       idcard_vchr                = ?,\r\n"
                                + "       birthdate_dat              = ?,\r\n"
                                + "       workplace_vchr             = ?,\r\n"
                                + "       patientlinkphone_vchr      = ?,\r\n"
                                + "       patientbeyond_int          = ?,\r\n"
                                + "       patientaddressprovice_vchr = ?,\r\n"
                                + "       patientcareer_int          = ?,\r\n"
                                + "       illtype1_int               = ?,\r\n"
                                + "       illtype2_int               = ?,\r\n"
                                + "       illdate_dat                = ?,\r\n"
                                + "       examinedate_dat            = ?,\r\n"
                                + "       diedate_dat                = ?,\r\n"
                                + "       infectiontype_int          = ?,\r\n"
                                + "       illname_vchr               = ?,\r\n"
                                + "       backcard_vchr              = ?,\r\n"
                                + "       repordorganize_vchr        = ?,\r\n"
                                + "       hosptiallinkphone_vchar    = ?,\r\n"
                                + "       reportdoctor_chr           = ?,\r\n"
                                + "       reportdate_dat             = ?,\r\n"
                                + "       remark_vchr                = ?,\r\n"
                                + "       status_int                 = ?,\r\n"
                                + "       infectioncontent_int       = ?,\r\n"
                                + "       patientid_chr              = ?,\r\n"
                                + "       reporthaschecked_int       = ?,\r\n"
                                + "       patientsex_int             = ?,\r\n"
                                + "       patientaddresscity_vchr    = ?,\r\n"
                                + "       patientaddresscounty_vchr  = ?,\r\n"
                                + "       patientaddresstown_vchr    = ?,\r\n"
                                + "       patientaddressvillage_vchr = ?,\r\n"
                                + "       patientaddressroad_vchr    = ?,\r\n"
                                + "       infectionnode_int          = ?,\r\n"
                                + "       correctreportid_int        = ?,\r\n"
                                + "       correctdate_dat            = ?,\r\n"
                                + "       modifyid_chr               = ?,\r\n"
                                + "       modifydate_dat             = ?,\r\n"
                                + "       opfurtherdiag_int          = ?\r\n"
                                + " where seqid_int = ?\r\n"
                                + "and hjalririaid_chr = ?";
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();

                //创建参数数组
                System.Data.IDataParameter[] m_objParams = null;
                // 42 = 40 SET values, then seqid_int and hjalririaid_chr for the WHERE clause.
                m_objHRP.CreateDatabaseParameter(42, ref m_objParams);
                // Parameter indexes follow the SET list, so each field sits one position lower
                // than in m_lngSaveReport, which opens with seqid_int. For example, the report
                // code is index 1 there and index 0 here, and the birth date moves from 6 to 5.
                m_objParams[0].Value = p_objclsInfectRecord.m_strReportCode_chr;
                m_objParams[1].Value = p_objclsInfectRecord.m_intReportType_int;
                m_objParams[2].Value = p_objclsInfectRecord.m_strPatientName_vchr;
                m_objParams[3].Value = p_objclsInfectRecord.m_strPatientParentName_vchr;
                m_objParams[4].Value = p_objclsInfectRecord.m_strIdCard_vchr;
                m_objParams[5].DbType = System.Data.DbType.DateTime;
                m_objParams[5].Value = p_objclsInfectRecord.m_dtmBirthday_dat;
                m_objParams[6].Value = p_objclsInfectRecord.m_strWorkPlace_vchr;
                m_objParams[7].Value = p_objclsInfectRecord.m_strPatientLinkPhone_vchr;
                m_objParams[8].Value = p_objclsInfectRecord.m_intPatientBeyond_int;
                m_objParams[9].Value = p_objclsInfectRecord.m_strPatientAddressProvice_vchr;
                m_objParams[10].Value = p_objclsInfectRecord.m_intPatientCareer_int;
                m_objParams[11].Value = p_objclsInfectRecord.m_intIllType1_int;
                m_objParams[12].Value = p_objclsInfectRecord.m_intIllType2_int;
                m_objParams[13].DbType = System.Data.DbType.DateTime;
                m_objParams[13].Value = p_objclsInfectRecord.m_dtmIllDate_dat;
                m_objParams[14].DbType = System.Data.DbType.DateTime;
                m_objParams[14].Value = p_objclsInfectRecord.m_dtmExamineDate_dat;
                m_objParams[15].DbType = System.Data.DbType.DateTime;
                m_objParams[15].Value = p_objclsInfectRecord.m_dtmDieDate_dat;
                m_objParams[16].Value = p_objclsInfectRecord.m_intInfectionType_int;
                m_objParams[17].Value = p_objclsInfectRecord.m_strIllName_vchr;
                m_objParams[18].Value = p_objclsInfectRecord.m_strBackCard_vchr;
                m_objParams[19].Value = p_objclsInfectRecord.m_strRepordOrganize_vchr;
                m_objParams[20].Value = p_objclsInfectRecord.m_strHosptialLinkPhone_vchar;
                m_objParams[21].Value = p_objclsInfectRecord.m_strReportDoctor_chr;
                m_objParams[22].DbType = System.Data.DbType.DateTime;
                m_objParams[22].Value = p_objclsInfectRecord.m_dtmReportdate_dat;
                m_objParams[23].Value = p_objclsInfectRecord.m_strReMark_vchr;
                m_objParams[24].Value = p_objclsInfectRecord.m_intStatus_int;
                m_objParams[25].Value = p_objclsInfectRecord.m_intInfectioncontent_int;
                m_objParams[26].Value = p_objclsInfectRecord.m_strPatientID_chr;
                m_objParams[27].Value = p_objclsInfectRecord.m_intReportHasChecked_int;
                m_objParams[28].Value = p_objclsInfectRecord.m_intPatientSex_int;
                m_objParams[29].Value = p_objclsInfectRecord.m_strPatientAddressCity_vchr;
                m_objParams[30].Value = p_objclsInfectRecord.m_strPatientAddressCounty_vchr;
                m_objParams[31].Value = p_objclsInfectRecord.m_strPatientAddressTown_vchr;
                m_objParams[32].Value = p_objclsInfectRecord.m_strPatientAddressVillage_vchr;
                m_objParams[33].Value = p_objclsInfectRecord.m_strPatientAddressRoad_vchr;
                m_objParams[34].Value = p_objclsInfectRecord.m_intInfectionNode_int;
                // As in the insert, a correcting-report id of 0 means none and is written as null.
                if (p_objclsInfectRecord.m_lngCorrectReportid_int == 0)
                {
                    m_objParams[35].Value = null;
                }
                else
                {
                    m_objParams[35].Value = p_objclsInfectRecord.m_lngCorrectReportid_int;
                }
                // Empty correction and modify dates become null and non-empty ones are parsed as
                // dates. A string that does not parse throws before the update runs, so the row
                // stays unchanged and the result stays 0.
                if (string.IsNullOrEmpty(p_objclsInfectRecord.m_strCorrectDate_dat))
                {
                    m_objParams[36].Value = null;
                }
                else
                {
                    m_objParams[36].DbType = System.Data.DbType.DateTime;
                    m_objParams[36].Value = Convert.ToDateTime(p_objclsInfectRecord.m_strCorrectDate_dat);
                }
                // The modifier id is written as given, including null or empty, since only the
                // dates are checked.
                m_objParams[37].Value = p_objclsInfectRecord.m_strModifyID;
                if (string.IsNullOrEmpty(p_objclsInfectRecord.m_strModifyDate))
                {
                    m_objParams[38].Value = null;
                }
                else
                {
                    m_objParams[38].DbType = System.Data.DbType.DateTime;
                    m_objParams[38].Value = Convert.ToDateTime(p_objclsInfectRecord.m_strModifyDate);
                }
                m_objParams[39].Value = p_objclsInfectRecord.m_intOPFurtherDiag;
                // The row is found by sequence id and hjalriria together. An id belonging to
                // another hjalriria matches no row, and the update changes nothing.
                m_objParams[40].Value = p_objclsInfectRecord.m_lngSeqId_int;
                m_objParams[41].Value = p_strHjalririaid;
                long m_lngAffect = 0;
                // The helper's return code is passed back unchanged as the method's result.
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                m_objHRP.Dispose();
            }
            catch (Exception ex)
            {
                // A logged exception leaves m_lngRes at what it held, which is 0 unless the
                // statement had already run.
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_objclsInfectRecord = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Deletes reports by setting status_int to 0, so the rows stay in the table. All given ids
        /// go into one statement, limited to the given hjalriria.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelInfectionRecords(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr, string p_strHjalririaid)
        {
            long m_lngRes = 0;
            // A null or empty id array returns 0 with no database call.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length < 1)
            {
                return m_lngRes;
            }
            try
            {
                StringBuilder m_collSQL = new StringBuilder(64);
                m_collSQL.Append(""
                                    + "update t_cs_infectionreport set status_int = ? where hjalririaid_chr = ? \r\n"
                                    + "and ");


                // The loop opens a parenthesis before the first id, joins the rest with or, and
                // closes it after the last. Example: ids {7, 9} give and (seqid_int = ?  or
                // seqid_int = ?) with parameters [0, hjalriria, 7, 9]. A single id gets both the
                // opening and the closing on the same pass, giving (seqid_int = ? ). The
                // parentheses keep the or list inside the hjalriria condition.
                int m_intLen = p_lngSeqIdArr.Length;
                for (int i = 0; i < m_intLen; i++)
                {
                    if (i == 0)
                    {
                        m_collSQL.Append("(seqid_int = ? ");
                    }
                    else
                    {
                        m_collSQL.Append(" or seqid_int = ?");
                    }
                    if (i == m_intLen - 1)
                    {
                        m_collSQL.Append(")");
                    }

                }

                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                // The count is the id count plus two, because the new status and the hjalriria id
                // come before the id list in the text; the status written is 0 and the ids fill
                // index 2 onward.
                m_objHRP.CreateDatabaseParameter(m_intLen + 2, ref m_objParams);
                m_objParams[0].Value = 0;
                m_objParams[1].Value = p_strHjalririaid;
                for (int i = 0; i < m_intLen; i++)
                {
                    m_objParams[i + 2].Value = p_lngSeqIdArr[i];
                }
                long m_lngResAffect = 0;
                // The built text is trimmed and run once, so all listed reports change in one
                // statement.
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_collSQL.ToString().Trim(), ref m_lngResAffect, m_objParams);

                m_objHRP = null;
                m_objParams = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                //释放资源
                p_lngSeqIdArr = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Sets correctreportid_int on one report of the given hjalriria and stamps modifydate_dat
        /// with the database's sysdate, so the modify time comes from the database clock.
        /// </summary>
        [AutoComplete()]
        public long m_lngCurrentReport(System.Security.Principal.IPrincipal objPrincipal, long p_lngSeqId, long p_lngNeedCurrentId, string p_strHjalririaid)
        {
            long m_lngRes = 0;

            // Both ids must be positive; otherwise 0 is returned and no statement runs.
            if ((p_lngSeqId <= 0) || (p_lngNeedCurrentId <= 0))
            {
                return m_lngRes;
            }
            try
            {

                // Three placeholders: the correction id, the sequence id of the row to change, and
                // the hjalriria id.
                string m_strSQL = "update t_cs_infectionreport set correctreportid_int = ?,modifydate_dat = sysdate where seqid_int = ? and hjalririaid_chr = ?";
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                //创建参数数组
                System.Data.IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(3, ref m_objParams);
                m_objParams[0].Value = p_lngSeqId;
                m_objParams[1].Value = p_lngNeedCurrentId;
                m_objParams[2].Value = p_strHjalririaid;
                long m_lngAffect = 0;
                // The helper's return code is returned; on an exception it stays 0 unless the
                // statement had already run.
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                m_objHRP.Dispose();
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            return m_lngRes;
        }

        /// <summary>
        /// Lists this hjalriria's reports with status_int 1 and reporthaschecked_int 0, oldest
        /// report date first. Dictionary and employee lookups supply the display names.
        /// </summary>
        [AutoComplete()]
        public long m_lngAuditingReport(System.Security.Principal.IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            // The out array starts as null and stays null unless the query returns rows.
            long m_lngRes = 0;
            p_objRecordArr = null;

            try
            {
                // Each lookup joins its own copy of t_cs_dict, aliased a to e, for sex, career,
                // infection type, infection and node codes, and f joins t_bse_employee for the
                // reporting doctor. Every join matches on both the code and the hjalriria, and the
                // list is sorted by report date.
                string m_strSQL = ""
                                + "\r\n"
                                + "select t.seqid_int,\r\n"
                                + "       t.reportcode_chr,\r\n"
                                + "       t.reporttype_int,\r\n"
                                + "       t.patientname_vchr,\r\n"
                                + "       t.patientparentname_vchr,\r\n"
                                + "       t.idcard_vchr,\r\n"
                                + "       t.birthdate_dat,\r\n"
                                + "       t.workplace_vchr,\r\n"
                                + "       t.patientlinkphone_vchr,\r\n"
                                + "       t.patientbeyond_int,\r\n"
                                + "       t.patientaddressprovice_vchr,\r\n"
                                + "       t.illtype1_int,\r\n"
                                + "       t.illtype2_int,\r\n"
                                + "       t.illdate_dat,\r\n"
                                + "       t.examinedate_dat,\r\n"
                                + "       t.diedate_dat,\r\n"
                                + "       t.illname_vchr,\r\n"
                                + "       t.backcard_vchr,\r\n"
                                + "       t.repordorganize_vchr,\r\n"
                                + "       t.hosptiallinkphone_vchar,\r\n"
                                + "       t.reportdate_dat,\r\n"
                                + "       t.remark_vchr,\r\n"
                                + "       t.status_int,\r\n"
                                + "       t.patientid_chr,\r\n"
                                + "       t.reporthaschecked_int,\r\n"
                                + "       t.patientaddresscity_vchr,\r\n"
                                + "       t.patientaddresscounty_vchr,\r\n"
                                + "       t.patientaddresstown_vchr,\r\n"
                                + "       t.patientaddressvillage_vchr,\r\n"
                                + "       t.patientaddressroad_vchr,\r\n"
                                + "\r\n"
                                + "       a.dictseqid_chr sexid,\r\n"
                                + "       a.dictname_vchr sexname,\r\n"
                                + "       b.dictseqid_chr patientcareerid,\r\n"
                                + "       b.dictname_vchr patientcareername,\r\n"
                                + "       c.dictseqid_chr infectiontypeid,\r\n"
                                + "       c.dictname_vchr infectiontypename,\r\n"
                                + "       d.dictseqid_chr infectionid,\r\n"
                                + "       d.dictname_vchr infectionname,\r\n"
                                + "       e.dictseqid_chr infectionnodeid,\r\n"
                                + "       e.dictname_vchr infectionnodename,\r\n"
                                + "       f.empid_chr     empid,\r\n"
                                + "       f.lastname_vchr empname\r\n"
                                + "  from t_cs_infectionreport t \r\n"
                                + "  left outer join t_cs_dict a on t.patientsex_int=a.dictseqid_chr and a.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "  left outer join t_cs_dict b on t.patientcareer_int = b.dictseqid_chr and b.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "  left outer join t_cs_dict c on t.infectiontype_int = c.dictseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "  left outer join t_cs_dict d on t.infectioncontent_int=d.dictseqid_chr and d.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "  left outer join t_cs_dict e on t.infectionnode_int=e.dictseqid_chr and e.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "  left outer join t_bse_employee f on t.reportdoctor_chr = f.empid_chr and f.hjalririaid_chr = t.hjalririaid_chr\r\n"
                                + "where t.status_int=1 \r\nand t.reporthaschecked_int=0 \r\n"
                                + "and t.hjalririaid_chr = ?\r\n"
                                + "and a.hjalririaid_chr = ?\r\n"
                                + "and b.hjalririaid_chr = ?\r\n"
                                + "and c.hjalririaid_chr = ?\r\n"
                                + "and d.hjalririaid_chr = ?\r\n"
                                + "and e.hjalririaid_chr = ?\r\n"
                                + "and f.hjalririaid_chr = ?\r\n"
                                + "order by t.reportdate_dat";

                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(7, ref m_objParams);
                // All seven placeholders take the hjalriria id.
                for (int i = 0; i < 7; i++)
                {
                    m_objParams[i].Value = p_strHjalririaid;
                }
                DataTable m_dtbResult = null;
                // The helper fills m_dtbResult and returns a code; both are checked before any row
                // is read.
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult, m_objParams);

                // Rows are converted only when the query succeeded and returned at least one row.
                // Otherwise p_objRecordArr stays null, so a caller must check for null as well as
                // for the result code.
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0 && m_lngRes > 0)
                {
                    p_objRecordArr = new clsInfectionRecord_VO[m_dtbResult.Rows.Count];
                    DataRow m_dwrRow = null;
                    clsInfectionRecord_VO m_objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        m_dwrRow = m_dtbResult.Rows[i];
                        m_objRecord = new clsInfectionRecord_VO();
                        // Null dates become DateTime.MinValue and null numbers become 0, so the VO
                        // never holds DBNull; string columns go through ToString, which turns
                        // DBNull into an empty string.
                        m_objRecord.m_dtmBirthday_dat = m_dwrRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(m_dwrRow["birthdate_dat"]) : DateTime.MinValue;
                        m_objRecord.m_dtmDieDate_dat = m_dwrRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(m_dwrRow["diedate_dat"]) : DateTime.MinValue;
                        m_objRecord.m_dtmExamineDate_dat = m_dwrRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(m_dwrRow["examinedate_dat"]) : DateTime.MinValue;
                        m_objRecord.m_dtmIllDate_dat = m_dwrRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(m_dwrRow["illdate_dat"]) : DateTime.MinValue;
                        m_objRecord.m_dtmReportdate_dat = m_dwrRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(m_dwrRow["reportdate_dat"]) : DateTime.MinValue; ;
                        m_objRecord.m_intIllType1_int = m_dwrRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["illtype1_int"]) : 0;
                        m_objRecord.m_intIllType2_int = m_dwrRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["illtype2_int"]) : 0;
                        // The infection type, infection, node, career and sex ids are read from
                        // the joined dictionary columns, not from the report's own columns.
                        m_objRecord.m_intInfectionType_int = m_dwrRow["infectiontypeid"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["infectiontypeid"]) : 0;
                        m_objRecord.m_strInfectionType = m_dwrRow["infectiontypename"].ToString();
                        m_objRecord.m_intInfectioncontent_int = m_dwrRow["infectionid"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["infectionid"]) : 0;
                        m_objRecord.m_strInfectioncontent = m_dwrRow["infectionname"].ToString();
                        m_objRecord.m_intInfectionNode_int = m_dwrRow["infectionnodeid"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["infectionnodeid"]) : 0;
                        m_objRecord.m_strInfectioncontent = m_dwrRow["infectionnodename"].ToString();
                        m_objRecord.m_intPatientBeyond_int = m_dwrRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["patientbeyond_int"]) : 0;
                        m_objRecord.m_intPatientCareer_int = m_dwrRow["patientcareerid"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["patientcareerid"]) : 0;
                        m_objRecord.m_strPatientCareer = m_dwrRow["patientcareername"].ToString();
                        m_objRecord.m_intPatientSex_int = m_dwrRow["sexid"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["sexid"]) : 0;
                        m_objRecord.m_strPatientSex = m_dwrRow["sexname"].ToString();
                        m_objRecord.m_intReportHasChecked_int = m_dwrRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["reporthaschecked_int"]) : 0;
                        m_objRecord.m_intReportType_int = m_dwrRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["reporttype_int"]) : 0;
                        m_objRecord.m_intStatus_int = m_dwrRow["status_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["status_int"]) : 0;
                        m_objRecord.m_lngSeqId_int = m_dwrRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(m_dwrRow["seqid_int"]) : 0;
                        // Plain text columns are copied without trimming, so any padding stored in
                        // the database reaches the VO.
                        m_objRecord.m_strBackCard_vchr = m_dwrRow["backcard_vchr"].ToString();
                        m_objRecord.m_strHosptialLinkPhone_vchar = m_dwrRow["hosptiallinkphone_vchar"].ToString();
                        m_objRecord.m_strIdCard_vchr = m_dwrRow["idcard_vchr"].ToString();
                        m_objRecord.m_strIllName_vchr = m_dwrRow["illname_vchr"].ToString();
                        m_objRecord.m_strPatientAddressCity_vchr = m_dwrRow["patientaddresscity_vchr"].ToString();
                        m_objRecord.m_strPatientAddressCounty_vchr = m_dwrRow["patientaddresscounty_vchr"].ToString();
                        m_objRecord.m_strPatientAddressProvice_vchr = m_dwrRow["patientaddressprovice_vchr"].ToString();
                        m_objRecord.m_strPatientAddressRoad_vchr = m_dwrRow["patientaddressroad_vchr"].ToString();
                        m_objRecord.m_strPatientAddressTown_vchr = m_dwrRow["patientaddresstown_vchr"].ToString();
                        m_objRecord.m_strPatientAddressVillage_vchr = m_dwrRow["patientaddressvillage_vchr"].ToString();
                        m_objRecord.m_strPatientID_chr = m_dwrRow["patientid_chr"].ToString();
                        m_objRecord.m_strPatientLinkPhone_vchr = m_dwrRow["patientlinkphone_vchr"].ToString();
                        m_objRecord.m_strPatientName_vchr = m_dwrRow["patientname_vchr"].ToString();
                        m_objRecord.m_strPatientParentName_vchr = m_dwrRow["patientparentname_vchr"].ToString();
                        m_objRecord.m_strReMark_vchr = m_dwrRow["remark_vchr"].ToString();
                        m_objRecord.m_strRepordOrganize_vchr = m_dwrRow["repordorganize_vchr"].ToString();
                        m_objRecord.m_strReportCode_chr = m_dwrRow["reportcode_chr"].ToString();
                        // The doctor id and name both come from the employee join, so the id is
                        // empid from t_bse_employee rather than reportdoctor_chr itself.
                        m_objRecord.m_strReportDoctor_chr = m_dwrRow["empid"].ToString();
                        m_objRecord.m_strReportDoctorName = m_dwrRow["empname"].ToString();
                        m_objRecord.m_strWorkPlace_vchr = m_dwrRow["workplace_vchr"].ToString();
                        // Fields this query does not select, such as the correction id, correction
                        // date, modifier, modify date, record date and ICD code, keep the VO's
                        // defaults.
                        p_objRecordArr[i] = m_objRecord;
                    }
                }
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);

            }
            return m_lngRes;
        }

        /// <summary>
        /// Adds one t_cs_infectioncon row linking preseqid_int to bacseqid_int for this hjalriria.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveCommitID(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngPreSeqId, long p_lngBacSeqId, string p_strHjalririaid)
        {
            // The result stays 0 unless the insert runs and the helper reports a code.
            long m_lngRes = 0;
            // Both ids must be positive; otherwise 0 is returned and nothing is inserted. The
            // method does not look for an existing link before inserting.
            if (p_lngPreSeqId <= 0 || p_lngBacSeqId <= 0)
            {
                return m_lngRes;
            }
            try
            {

                // The three placeholders take the earlier report id, the later report id and the
                // hjalriria id, in that order.
                string m_strSQL = ""
                                + "insert into t_cs_infectioncon (preseqid_int, bacseqid_int,hjalririaid_chr) values (?, ?,?)";
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();

                //创建参数数组
                IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(3, ref m_objParams);
                m_objParams[0].Value = p_lngPreSeqId; //序列号ID
                m_objParams[1].Value = p_lngBacSeqId;
                m_objParams[2].Value = p_strHjalririaid;
                long m_lngAffect = 0;
                // The helper's code is returned as the result; an exception leaves it at 0 unless
                // the insert had already run.
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                m_objParams = null;
                m_objHRP.Dispose();
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            return m_lngRes;
        }
        /// <summary>
        /// Moves an existing link in t_cs_infectioncon. Type chooses which end of the link is
        /// matched, and Type 2 also marks a report afterwards. Both ids must be positive, or
        /// nothing runs and 0 is returned.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateCommitID(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngPreSeqId, long p_lngBacSeqId, string p_strHjalririaid,int Type = 1)
        {
            long m_lngRes = 0;
            if (p_lngPreSeqId <= 0 || p_lngBacSeqId <= 0)
            {
                return m_lngRes;
            }
            try
            {
                string m_strSQL;
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();

                //创建参数数组
                IDataParameter[] m_objParams = null;
                // Any Type other than 2, including the default 1, takes this branch. It finds the
                // link whose preseqid_int equals p_lngPreSeqId and points its bacseqid_int at
                // p_lngBacSeqId. Example: pre 100, bac 205 turns link (100, x) into (100, 205);
                // preseqid_int is rewritten with the same value it already had.
                if (Type != 2)
                {
                   m_strSQL = ""
                                + "update t_cs_infectioncon\r\n"
                                + "   set preseqid_int = ?, bacseqid_int = ?\r\n"
                                + " where preseqid_int = ?\r\n"
                                + "and hjalririaid_chr = ?";
                    m_objHRP.CreateDatabaseParameter(4, ref m_objParams);
                    m_objParams[0].Value = p_lngPreSeqId;
                    m_objParams[1].Value = p_lngBacSeqId;
                    m_objParams[2].Value = p_lngPreSeqId;
                    m_objParams[3].Value = p_strHjalririaid;
                }
                else
                {
                    // Type 2 finds the link whose bacseqid_int equals p_lngPreSeqId and replaces
                    // that end with p_lngBacSeqId. Example: pre 100, bac 205 turns link (y, 100)
                    // into (y, 205).
                    m_strSQL = ""
                                + "update t_cs_infectioncon\r\n"
                                + "   set bacseqid_int = ?\r\n"
                                + " where bacseqid_int = ?\r\n"
                                + "and hjalririaid_chr = ?";
                    m_objHRP.CreateDatabaseParameter(3, ref m_objParams);
                    m_objParams[0].Value = p_lngBacSeqId;;
                    m_objParams[1].Value = p_lngPreSeqId;
                    m_objParams[2].Value = p_strHjalririaid;
                }
               

                long m_lngAffect = 0;
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                // For Type 2 a second statement runs whatever the first one returned, and its code
                // replaces the first, so the method reports only the status update.
                if(Type == 2)
                {
                    // Report p_lngPreSeqId of this hjalriria gets status_int 2. In the Type 2
                    // example above, report 100 is marked after its link moves to 205.
                    m_strSQL = @"update t_cs_infectionreport set status_int = 2 where seqid_int = ?
                                and hjalririaid_chr = ? ";
                    m_objParams = null;
                    m_objHRP.CreateDatabaseParameter(2, ref m_objParams);
                    m_objParams[0].Value = p_lngPreSeqId;
                    m_objParams[1].Value = p_strHjalririaid;
                    m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                }
                m_objParams = null;
                m_objHRP.Dispose();
                m_objHRP = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            return m_lngRes;
        }
        /// <summary>
        /// For each configured form of an infection, sets status_int to 0 on rows of that form's
        /// table that belong to the patient, were recorded on the given date, hold the given status
        /// and belong to the given hjalriria.
        /// </summary>
        [AutoComplete()]
        public long m_lngDelAdditionRecords(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInfectionConfig_VO[] p_objConfigArr, string p_strPatientId, string p_strRecordDate, int p_intStatus, string p_strHjalririaid)
        {
            long m_lngRes = 0;
            // The config array, patient id and record date are required; a null or empty one
            // returns 0 with no database call.
            if (p_objConfigArr == null || p_objConfigArr.Length < 1 || string.IsNullOrEmpty(p_strPatientId) || string.IsNullOrEmpty(p_strRecordDate))
            {
                return m_lngRes;
            }
            string m_strSQL = string.Empty;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                long m_lngAffect = 0;
                // i holds the array length and n walks the configs in array order, so statements
                // run in the order the configs were given.
                for (int i = p_objConfigArr.Length, n = 0; n < i; n++)
                {
                    // The namespace strings, as m_lngGetInfectionConfig loads them into
                    // m_strnamespace_vchr, pick the table to update. The match is exact, so a
                    // namespace with different spelling or case fits no case.
                    switch (p_objConfigArr[n].m_strnamespace_vchr)
                    {
                        case "com.obsania.jalmeDor.CommunityModule.frmSTDRecord":
                            m_strSQL = @"update t_cs_infectionstd a
   set a.status_int = 0
 where a.patientid_chr = ?
   and a.recorddate_dat = ?
   and a.status_int = ?
   and a.hjalririaid_chr = ? ";
                            break;
                        case "com.obsania.jalmeDor.CommunityModule.frmVirusHepatitisRecord":
                            m_strSQL = @"update t_cs_virushepatitis b
   set b.status_int = 0
 where b.patientid_chr = ?
   and b.recorddate_dat = ?
   and b.status_int = ?
    and b.hjalririaid_chr = ? ";
                            break;
                        case "com.obsania.jalmeDor.CommunityModule.frmVirusHeptitisResearch":
                            m_strSQL = @"update t_cs_singlevirushepatitis c
   set c.status_int = 0
 where c.patientid_chr = ?
   and c.recorddate_dat = ?
   and c.status_int = ?
   and c.hjalririaid_chr = ? ";
                            break;
                        case "com.obsania.jalmeDor.CommunityModule.frmDoubtMeaslesResearch":
                            // The measles and lockjaw forms both target t_cs_doubthivesreport and
                            // match its recorddate1_dat column instead of recorddate_dat.
                            m_strSQL = @"update t_cs_doubthivesreport d
   set d.status_int = 0
 where d.patientid_chr = ?
   and d.recorddate1_dat = ?
   and d.status_int = ?
    and d.hjalririaid_chr = ? ";
                            break;
                        case "com.obsania.jalmeDor.CommunityModule.frmLockjaw":
                            m_strSQL = @"update t_cs_doubthivesreport d
   set d.status_int = 0
 where d.patientid_chr = ?
   and d.recorddate1_dat = ?
   and d.status_int = ?
    and d.hjalririaid_chr = ? ";
                            break;
                    }
                    // A statement runs only when m_strSQL holds text.
                    if (!string.IsNullOrEmpty(m_strSQL))
                    {
                        // A fresh four-parameter array is built for each statement, and the record
                        // date is parsed on every pass. An unparsable date throws at the first
                        // statement, before any update has run.
                        m_objHRP.CreateDatabaseParameter(4, ref m_objParams);
                        m_objParams[0].Value = p_strPatientId;
                        m_objParams[1].DbType = System.Data.DbType.DateTime;
                        m_objParams[1].Value = Convert.ToDateTime(p_strRecordDate);
                        m_objParams[2].Value = p_intStatus;
                        m_objParams[3].Value =p_strHjalririaid;
                        // m_lngRes keeps only the last statement's code; earlier codes are
                        // overwritten.
                        m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                    }
                }
                m_objParams = null;
                m_objHRP = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                //释放资源
                p_objConfigArr = null;
                p_strPatientId = null;
                p_strRecordDate = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Returns the dictionary rows of up to four kinds, with all their descendants, for this
        /// hjalriria.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetBaseInfo(System.Security.Principal.IPrincipal p_objPrincipal, int dictkind1, int dictkind2, int dictkind3, int dictkind4, out DataTable p_dtResult, string p_strHjalririaid)
        {
            // p_dtResult starts as null, so a call that fails before the helper assigns it hands
            // the caller null.
            p_dtResult = null; long m_lngRes = 0;
            try
            {
                // This is an Oracle hierarchical query. Rows whose dictkind_chr equals any of the
                // four kinds start the walk. Then each row whose dictkind_chr equals an already
                // found row's dictseqid_chr is added, to any depth. Oracle applies this WHERE
                // after the walk, so the hjalriria filter trims the output, not the path. Example:
                // kinds 10, 20, 20, 20 return rows of kind 10 or 20 plus all their descendants. A
                // kind given twice adds nothing, because START WITH joins the kinds with OR.
                string m_strSQL = ""
                                + "select\r\n"
                                + "       t.dictseqid_chr,\r\n"
                                + "       t.pycode_chr,\r\n"
                                + "       t.dictname_vchr,\r\n"
                                + "       t.dictkind_chr,\r\n"
                                + "       t.dictdefinecode_vchr\r\n"
                                + "  from t_cs_dict t\r\n"
                                + "where t.hjalririaid_chr = ?\r\n"
                                + "connect by prior t.dictseqid_chr = t.dictkind_chr\r\n"
                                + " start with t.dictkind_chr = ?\r\n"
                                + "         or t.dictkind_chr = ?\r\n"
                                + "         or t.dictkind_chr = ?\r\n"
                                + "         or t.dictkind_chr = ?\r\n"
                                + " order by dictseqid_chr ";
                IDataParameter[] m_objParams = null;
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                m_objHRP.CreateDatabaseParameter(5, ref m_objParams);
                // Binding is positional in text order. The hjalriria placeholder comes before START
                // WITH, so it takes index 0 and the kinds take 1 to 4.
                m_objParams[0].Value = p_strHjalririaid;
                m_objParams[1].Value = dictkind1;
                m_objParams[2].Value = dictkind2;
                m_objParams[3].Value = dictkind3;
                m_objParams[4].Value = dictkind4;

                // The helper writes the table straight into the out parameter and returns its code
                // as the method's result.
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_strSQL, ref p_dtResult, m_objParams);
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            return m_lngRes;
        }

        /// <summary>
        /// Loads the active configuration rows (status_int 1) for one infection type as VOs, in
        /// oprorder_int order; m_lngDelAdditionRecords later reads their namespaces to pick tables.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetInfectionConfig(System.Security.Principal.IPrincipal p_objPrincipal, int p_intInfectionId, out jalmeDor.CommunitySystemVO.clsInfectionConfig_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long m_lngRes = 0;
            // A non-positive infection id returns 0 and leaves the array null.
            if (p_intInfectionId <= 0)
            {
                return m_lngRes;
            }
            try
            {
                // The two placeholders take the infection type id and then the hjalriria id.
                string m_strSQL = ""
                                + "select t.dllname_vchr,\r\n"
                                + "       t.namespace_vchr,\r\n"
                                + "       t.methodname_vchr,\r\n"
                                + "       t.operaname_vchr\r\n"
                                + "  from t_cs_infectionconfig t\r\n"
                                + " where t.status_int = 1\r\n"
                                + "   and t.infectiontypeid_int = ?\r\n"
                                + "and t.hjalririaid_chr = ?\r\n"
                                + " order by t.oprorder_int asc";

                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(2, ref m_objParams);
                m_objParams[0].Value = p_intInfectionId;
                m_objParams[1].Value = p_strHjalririaid;
                DataTable m_dtbResult = null;
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult, m_objParams);
                m_objParams = null;
                // The array is built only when the query succeeded and returned rows; otherwise it
                // stays null.
                if (m_lngRes > 0 && m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    int m_intRowCount = m_dtbResult.Rows.Count;
                    p_objRecordArr = new clsInfectionConfig_VO[m_intRowCount];
                    DataRow m_dtrRow = null;
                    clsInfectionConfig_VO m_objInfectionConfig = null;
                    for (int i = 0; i < m_intRowCount; i++)
                    {
                        m_dtrRow = m_dtbResult.Rows[i];
                        m_objInfectionConfig = new clsInfectionConfig_VO();
                        // All four text fields are trimmed, so padded values in the table compare
                        // equal to the namespace literals used elsewhere.
                        m_objInfectionConfig.m_strdllname_vchr = m_dtrRow["dllname_vchr"].ToString().Trim();
                        m_objInfectionConfig.m_strnamespace_vchr = m_dtrRow["namespace_vchr"].ToString().Trim();
                        m_objInfectionConfig.m_strmethodname_vchr = m_dtrRow["methodname_vchr"].ToString().Trim();
                        m_objInfectionConfig.m_stroperaname_vchr = m_dtrRow["operaname_vchr"].ToString().Trim();
                        p_objRecordArr[i] = m_objInfectionConfig;
                    }
                }
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            return m_lngRes;
        }

        /// <summary>
        /// Returns every alias of this hjalriria, together with a display name built from the
        /// dictionary.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetInfectionAlias(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaid)
        {
            // The table starts as null and stays null if the helper does not assign it.
            p_dtResult = null; long m_lngRes = 0;
            // A dictionary id below 1000 shows only its own name; from 1000 up the name is
            // prefixed with the parent entry's name, found by joining b on a.dictkind_chr.
            // Example: id 1203 named Y whose parent is named X shows as X-Y, while id 12 shows
            // only its own name.
            string m_strSQL = ""
                            + "select t.infectionid,\r\n"
                            + "       t.aliasname,\r\n"
                            + "       t.diseasetype,\r\n"
                            + "       case\r\n"
                            + "         when a.dictseqid_chr < 1000 then\r\n"
                            + "          a.dictname_vchr\r\n"
                            + "         else\r\n"
                            + "          b.dictname_vchr || '-' || a.dictname_vchr\r\n"
                            + "       end as infectionname\r\n"
                            + "  from t_cs_infectalias t\r\n"
                            + "  left outer join t_cs_dict a on a.dictseqid_chr = t.infectionid\r\n"
                            + "                             and a.status_int = 1\r\n"
                            + "  left outer join t_cs_dict b on a.dictkind_chr = b.dictseqid_chr\r\n"
                            + "                             and a.status_int = 1\r\n"
                            + "     where a.hjalririaid_chr = b.hjalririaid_chr\r\n"
                            + "      and  t.hjalririaid_chr = a.hjalririaid_chr\r\n"
                            + "    and t.hjalririaid_chr = ?\r\n"
                            + "    and a.hjalririaid_chr = ?";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                // The same hjalriria id binds both placeholders.
                m_objHRP.CreateDatabaseParameter(2, ref m_objParams);
                m_objParams[0].Value = p_strHjalririaid;
                m_objParams[1].Value = p_strHjalririaid;

                //获取数据表
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_strSQL, ref p_dtResult, m_objParams);
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_objPrincipal = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Fetches the alias rows of a set of infection ids with their ICD codes from
        /// t_cs_infectionicd, and returns them as VOs.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetInfectionAlias(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngInfectionIDArr, out jalmeDor.CommunitySystemVO.clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long m_lngRes = 0;
            // A null or empty id array returns 0 and leaves the array null.
            if (p_lngInfectionIDArr == null || p_lngInfectionIDArr.Length == 0)
            {
                return m_lngRes;
            }
            System.Text.StringBuilder m_collSQL = new StringBuilder(128);
            m_collSQL.Append("select t.infectionid, t.aliasname, t.diseasetype, a.icdcode_vchr\r\n"
                            + "  from t_cs_infectalias t\r\n"
                            + "  left outer join t_cs_infectionicd a on a.infectiondesease_int = t.infectionid and a.hjalririaid_chr = t.hjalririaid_chr\r\n"
                            + " where t.hjalririaid_chr = ?\r\n"
                            + "and a.hjalririaid_chr = ?");
            // The or list is wrapped in parentheses so it stays inside the hjalriria conditions.
            // One id gives and (t.infectionid = ?), and each further id adds or t.infectionid = ?
            // before the closing parenthesis.
            for (int i = 0; i < p_lngInfectionIDArr.Length; i++)
            {
                if (i == 0)
                {
                    m_collSQL.Append("\r\n" + "    and (t.infectionid = ?");
                }
                else
                {
                    m_collSQL.Append("\r\n" + "    or t.infectionid = ?");
                }
                if (i == p_lngInfectionIDArr.Length - 1)
                {
                    m_collSQL.Append(")");
                }
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                // The parameter layout follows placeholder order in the text: the hjalriria twice,
                // then the ids from index 2. Example: ids {5, 8, 9} give
                // [hjalriria, hjalriria, 5, 8, 9], five parameters.
                m_objHRP.CreateDatabaseParameter(p_lngInfectionIDArr.Length + 2, ref m_objParams);
                m_objParams[0].Value = p_strHjalririaid;
                m_objParams[1].Value = p_strHjalririaid;
                for (int i = 0; i < p_lngInfectionIDArr.Length; i++)
                {
                    m_objParams[i + 2].Value = p_lngInfectionIDArr[i];
                }
                DataTable m_dtbResult = null;
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_collSQL.ToString(), ref m_dtbResult, m_objParams);
                // The VO array is built only when the query succeeded and returned rows; otherwise
                // it stays null.
                if (m_lngRes > 0 && m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    int m_intRowCount = m_dtbResult.Rows.Count;
                    p_objRecordArr = new clsInfectionAlias_VO[m_intRowCount];
                    DataRow m_dtrRow = null;
                    clsInfectionAlias_VO m_objInfectionAlias = null;
                    for (int i = 0; i < m_intRowCount; i++)
                    {
                        m_dtrRow = m_dtbResult.Rows[i];
                        m_objInfectionAlias = new clsInfectionAlias_VO();
                        // Null ids become 0, and ToString turns null text into an empty string.
                        m_objInfectionAlias.m_lngInfectionID = m_dtrRow["infectionid"] != DBNull.Value ? Convert.ToInt64(m_dtrRow["infectionid"]) : 0;
                        m_objInfectionAlias.m_strAliasType = m_dtrRow["diseasetype"].ToString().Trim();
                        m_objInfectionAlias.m_strInfectionAlias = m_dtrRow["aliasname"].ToString().Trim();
                        m_objInfectionAlias.m_strIcdCode = m_dtrRow["icdcode_vchr"].ToString();
                        // An empty ICD code is left as is and any other is trimmed, so a code made
                        // only of spaces becomes empty.
                        if (m_objInfectionAlias.m_strIcdCode != string.Empty)
                        {
                            m_objInfectionAlias.m_strIcdCode = m_objInfectionAlias.m_strIcdCode.Trim();
                        }
                        p_objRecordArr[i] = m_objInfectionAlias;
                    }
                }
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_objPrincipal = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Inserts one alias row per element, all under the same hjalriria, in a single batched
        /// call.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveInfectionAlias(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            // The result stays 0 unless the helper runs and returns a code.
            long m_lngRes = 0;
            // A null or empty array returns 0 without a database call.
            if (p_objRecordArr == null || p_objRecordArr.Length == 0)
            {
                return m_lngRes;
            }
            // The four placeholders take id, alias name, disease type and hjalriria, in the same
            // order as the columns of m_objValues below.
            string m_strSQL = "insert into t_cs_infectalias\r\n"
                            + "  (infectionid, aliasname, diseasetype,hjalririaid_chr)\r\n"
                            + "values\r\n"
                            + "  (?, ?, ?,?)";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                // Values are laid out by column: m_objValues[c][r] is column c of alias r, and
                // m_arrDbType[c] gives that column's type. Example: two aliases give four arrays
                // of length two, the last holding the hjalriria id twice.
                DbType[] m_arrDbType = { DbType.Int32, DbType.String, DbType.String, DbType.String };
                object[][] m_objValues = new object[4][];
                for (int i = 0; i < m_objValues.Length; i++)
                {
                    m_objValues[i] = new object[p_objRecordArr.Length];
                }
                clsInfectionAlias_VO m_objInfectionAlias = null;
                // A null element throws here, before m_lngSaveArrayWithParameters runs, so the
                // exception is logged and no alias is saved.
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    m_objInfectionAlias = p_objRecordArr[i];
                    m_objValues[0][i] = m_objInfectionAlias.m_lngInfectionID;
                    m_objValues[1][i] = m_objInfectionAlias.m_strInfectionAlias;
                    m_objValues[2][i] = m_objInfectionAlias.m_strAliasType;
                    m_objValues[3][i] = p_strHjalririaid;
                }
                // One call hands the statement, the value grid and the types to the helper, and
                // its code becomes the result.
                m_lngRes = m_objHRP.m_lngSaveArrayWithParameters(m_strSQL, m_objValues, m_arrDbType);
                m_objHRP.Dispose();
                m_objHRP = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }

        [AutoComplete()]
        public long m_lngDelInfectionAlias(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            // The result stays 0 unless the helper runs and returns a code.
            long m_lngRes = 0;
            if (p_objRecordArr == null || p_objRecordArr.Length == 0)
            {
                return m_lngRes;
            }
            // Rows match on id, alias name and hjalriria. diseasetype is not part of the match, so
            // every alias row with that id and name is removed, whatever its type.
            string m_strSQL = "delete t_cs_infectalias\r\n"
                            + " where infectionid = ?\r\n"
                            + "   and aliasname = ?\r\n"
                            + "   and hjalririaid_chr = ? ";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                // This uses the same column-major layout as m_lngSaveInfectionAlias, with three
                // columns: id, alias name, hjalriria.
                DbType[] m_arrDbType = { DbType.Int32, DbType.String, DbType.String };
                object[][] m_objValues = new object[3][];
                for (int i = 0; i < m_objValues.Length; i++)
                {
                    m_objValues[i] = new object[p_objRecordArr.Length];
                }
                clsInfectionAlias_VO m_objInfectionAlias = null;
                // A null element throws before the helper runs, so the exception is logged and no
                // alias is deleted.
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    m_objInfectionAlias = p_objRecordArr[i];
                    m_objValues[0][i] = m_objInfectionAlias.m_lngInfectionID;
                    m_objValues[1][i] = m_objInfectionAlias.m_strInfectionAlias;
                    m_objValues[2][i] = p_strHjalririaid;
                }
                // The statement and the three-column grid go to the helper in one call, and its
                // code is returned.
                m_lngRes = m_objHRP.m_lngSaveArrayWithParameters(m_strSQL, m_objValues, m_arrDbType);
                m_objHRP.Dispose();
                m_objHRP = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_objRecordArr = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// Inserts one t_cs_notinfectionrecord row under a new id from seq_cs_public. The new id is
        /// not passed back to the caller.
        /// </summary>
        [AutoComplete()]
        public long m_lngSaveNotInfectionRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsNotInfection_VO p_objNotInfectionVO, string p_strHjalririaid)
        {
            // A null VO returns 0 before any database work.
            if (p_objNotInfectionVO == null)
            {
                return 0;
            }
            long m_lngRes = 0;
            try
            {

                string m_strSQL = "insert into t_cs_notinfectionrecord\r\n"
                                + "  (seqid_int,\r\n"
                                + "   patientid_chr,\r\n"
                                + "   recorddate_dat,\r\n"
                                + "   reportdoctor_chr,\r\n"
                                + "   infectionid_int,\r\n"
                                + "   diagnoses_vchr,\r\n"
                                + "   status_int,hjalririaid_chr)\r\n"
                                + "values\r\n"
                                + "  (?, ?, ?, ?, ?, ?, ?,?)";
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();

                //创建参数数组
                IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(8, ref m_objParams);
                long m_lngSeqId = 0;
                // A sequence code of zero or less is returned as is, and no row is inserted.
                m_lngRes = m_objHRP.m_lngGetSequences("seq_cs_public", ref m_lngSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                m_objParams[0].Value = m_lngSeqId; //序列号ID
                m_objParams[1].Value = p_objNotInfectionVO.m_strPatientID;
                m_objParams[2].DbType = System.Data.DbType.DateTime;
                // The record date on this VO is already a DateTime, so no string parsing happens
                // here, unlike the report insert.
                m_objParams[2].Value = p_objNotInfectionVO.m_dtmRecordDate;
                m_objParams[3].Value = p_objNotInfectionVO.m_strReportDoctor;
                m_objParams[4].Value = p_objNotInfectionVO.m_intInfectionID;
                m_objParams[5].Value = p_objNotInfectionVO.m_strDiagnoses;
                m_objParams[6].Value = p_objNotInfectionVO.m_intStatus;
                m_objParams[7].Value = p_strHjalririaid;
                // The helper's code replaces m_lngRes; an exception sets the result to 0 in the
                // catch.
                long m_lngAffect = -1;
                m_lngRes = m_objHRP.lngExecuteParameterSQL(m_strSQL, ref m_lngAffect, m_objParams);
                m_objHRP.Dispose();
                m_objHRP = null;

            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
                m_lngRes = 0;
            }
            finally
            {
                //释放资源
                p_objPrincipal = null;
                p_objNotInfectionVO = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Reads a record date for a patient's reports of one infection. The type may match either
        /// infectioncontent_int or infectionnode_int, and the inner join keeps only reports that
        /// appear as bacseqid_int in a t_cs_infectioncon link.
        /// </summary>
        public long m_lngGetFirstRecordDate(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPatientId, int p_intInfectionType, out DateTime p_dtFirstRecordDate, string p_strHjalririaid)
        {
            p_dtFirstRecordDate = DateTime.MinValue; long m_lngRes = 0;
            try
            {
                // Four placeholders: patient id, the infection type twice for the two sides of the
                // or, and the hjalriria id.
                string m_strSQL = @"select t.recorddate_dat
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int
 where t.patientid_chr = ?
   and (t.infectioncontent_int = ? or t.infectionnode_int = ?)
and t.hjalririaid_chr = ? ";
                jalmeDor.Base.HRPService.clsHRPTableService m_objHRP = new Base.HRPService.clsHRPTableService();
                IDataParameter[] m_objParams = null;
                m_objHRP.CreateDatabaseParameter(4, ref m_objParams);
                // The same infection type value binds both placeholders of the or condition.
                m_objParams[0].Value = p_strPatientId;
                m_objParams[1].Value = p_intInfectionType;
                m_objParams[2].Value = p_intInfectionType;
                m_objParams[3].Value = p_strHjalririaid;
                DataTable m_dtbResult = null;
                m_lngRes = m_objHRP.lngGetDataTableWithParameters(m_strSQL, ref m_dtbResult, m_objParams);
                m_objParams = null;
                m_objHRP.Dispose(); m_strSQL = null;
                // On a failed query or an empty result the date stays DateTime.MinValue and the
                // code is returned as is.
                if (m_lngRes <= 0 || m_dtbResult == null || m_dtbResult.Rows.Count == 0)
                {
                    return m_lngRes;
                }
                object m_objTemp = m_dtbResult.Rows[0][0];
                // The first column of row 0 gives the date; a null value there also yields
                // DateTime.MinValue.
                p_dtFirstRecordDate = m_objTemp == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(m_objTemp);
                m_objTemp = null;
                m_dtbResult = null;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex);
            }
            finally
            {
                p_strPatientId = null;
            }
            return m_lngRes;
        }
    }
}
