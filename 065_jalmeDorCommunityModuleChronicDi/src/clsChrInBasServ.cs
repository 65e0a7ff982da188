/*
 * Reads and writes community chronic-disease data: resident base details joined from the
 * inhabitant record and patient tables, chronic-disease main records, and syndrome records with
 * their history rows. Every public method follows one pattern: reject empty input with 0, check
 * the caller's privilege through m_lngCheckCallPrivilege, run a positional-parameter (?) SQL
 * statement through a new clsHRPTableService, then map the DataTable rows into value objects. Each
 * method returns a long status, and the code treats only positive values as success. The save
 * methods first take ids from clsPublicRecordServ sequences, then insert the main row and a
 * history row that carries the same id.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    [ObjectPooling(Enabled = true), Transaction(TransactionOption.Required)]
    public partial class clsChrInBasServ : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete has COM+ vote to commit the class-level required transaction when the
        /// method returns without throwing, and to abort when it throws. This method catches its
        /// own exceptions, so errors reach the caller only through the return value and the log.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChrInBasInfo p_objRecord)
        {
            // The output is cleared first so every early return hands back null. An empty
            // inhabitant code returns 0 without touching the database.
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            try
            {
                // A privilege result of zero or less is returned unchanged, before any SQL runs.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetInhBaseInfo");
                if (lngRes <= 0) return lngRes;

                //SQL
                string strSql = @"select t.inhabitantcode_chr,
                                   t.familycode_chr,
                                   p.lastname_vchr as inhabitantname_vchr,
                                   p.birth_dat as birthdate_dat,
                                   p.homephone_vchr as fixphone_vchr,
                                   (t.addressprovince_vchr || t.addresscity_vchr ||
                                   t.addresscounty_vchr || t.addressvillage_vchr ||
                                   t.addresshamlet_vchr || t.addressdoorplate_vchr ||
                                   t.doorplatenum_vchr) as linkaddress_vchr,
                                   t.patientid_chr,
                                   t.patientcardid_chr,
                                   t.archivesstatus_int,
                                   p.sex_chr as sex
                              from t_cs_inhabitantrecord_new t
                             inner join t_bse_patient p
                                on t.patientid_chr = p.patientid_chr
                               and (p.status_int = 1 or p.status_int = -1)
                             where t.status_int = 1
                               and t.inhabitantcode_chr = ?                           
                              ";
                // The query keeps patient rows with status 1 or -1 but only inhabitant records
                // with status 1. It builds the address by joining seven address parts of the
                // inhabitant record, from province down to house number, with the SQL || operator.
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                // CreateDatabaseParameter fills objPars with the requested number of parameters,
                // which bind in order to the ? placeholders; here there is one, for the inhabitant
                // code.
                clsTable.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitantId;

                DataTable dtbResult = null;

                // The table service is disposed right after the query because the rows are already
                // held in dtbResult; lngRes carries the query status into the check below.
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                objPars = null;
                clsTable.Dispose();
                clsTable = null;

                // A positive status with no rows still leaves p_objRecord null while returning
                // that positive status, so callers must check the record as well as the return
                // value.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsChrInBasInfo();
                    DataRow dr = null;
                    // Only the first row is read. The query has no ORDER BY, so if several records
                    // match, the database's row order decides which one is used.
                    dr = dtbResult.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();
                    
                    if (dr["birthdate_dat"] != DBNull.Value)
                    {
                        // The date is written with a fixed year-month-day pattern, e.g. 1980-03-05
                        // becomes 1980年03月05日; a null birth date becomes an empty string.
                        p_objRecord.m_strBirthday = Convert.ToDateTime(dr["birthdate_dat"]).ToString("yyyy年MM月dd日");
                    }
                    else
                    {
                        p_objRecord.m_strBirthday = "";
                    }
                    p_objRecord.m_strPhoneNum = dr["fixphone_vchr"].ToString();
                    p_objRecord.m_strSex = dr["sex"].ToString();
                    p_objRecord.m_strAddress = dr["linkaddress_vchr"].ToString();
                    p_objRecord.m_strPatientId = dr["patientid_chr"].ToString();
                    p_objRecord.m_strPatientCard = dr["patientcardid_chr"].ToString();
                    // Convert.ToInt32 throws on a DBNull archive status. The catch below logs it,
                    // and the caller still receives the record created above with the fields set
                    // so far, together with the positive query status.
                    p_objRecord.m_intArchivesStatus = Convert.ToInt32(dr["archivesstatus_int"]);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. lngRes keeps the last value it held, so
                // the caller sees the privilege or query status from before the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Setting the parameter to null clears only the method's local copy; the caller's
                // string is unaffected.
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up the same resident details by patient id instead of inhabitant code, and also
        /// fills the ID card, occupation and culture fields.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhBaseInfoByID(IPrincipal p_objPrincipal, string p_strPatientId, out clsChrInBasInfo p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPatientId)) return lngRes;
            try
            {
                // The privilege is checked under the name m_lngGetInhBaseInfo, so the same
                // permission entry allows or denies both this lookup and the code-based one.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetInhBaseInfo");
                if (lngRes <= 0) return lngRes;

                //SQL
                string strSql = @"select t.inhabitantcode_chr,
                       t.familycode_chr,t.culture_vchr,t.patientid_chr,t.archivesstatus_int,
                       t.addressprovince_vchr || t.addresscity_vchr || t.addresscounty_vchr || t.addressvillage_vchr || t.addresshamlet_vchr || t.addressdoorplate_vchr as homeaddress_vchr,
                       b.lastname_vchr,
                       b.sex_chr,
                       b.homephone_vchr,
                       b.homeaddress_vchr,
                       b.birth_dat,b.idcard_chr,b.occupation_vchr,c.patientcardid_chr
                  from t_cs_inhabitantrecord_new t,
                       t_bse_patient b,t_bse_patientcard c
                 where t.patientid_chr = b.patientid_chr
                   and b.patientid_chr = c.patientid_chr
                   and (b.status_int = 1 or b.status_int = -1)
                   and t.status_int =1
                   and b.patientid_chr = ?  ";


                // The query above also joins the patient card table, so a patient with several
                // cards yields several rows. Only the first of these rows is mapped below, in
                // whatever order the database returns them.
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strPatientId;

                DataTable dtbResult = null;

                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                objPars = null;
                clsTable.Dispose();
                clsTable = null;

                // Mapping follows m_lngGetInhBaseInfo but reads the patient-table column names
                // (lastname_vchr, sex_chr, homephone_vchr, birth_dat) directly instead of aliases.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsChrInBasInfo();
                    DataRow dr = null;
                    dr = dtbResult.Rows[0];
                    p_objRecord.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                    p_objRecord.m_strInhabitantName = dr["lastname_vchr"].ToString();
                    p_objRecord.m_strFamilyCode = dr["familycode_chr"].ToString();

                    if (dr["birth_dat"] != DBNull.Value)
                    {
                        p_objRecord.m_strBirthday = Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy年MM月dd日");
                    }
                    else
                    {
                        p_objRecord.m_strBirthday = "";
                    }
                    p_objRecord.m_strPhoneNum = dr["homephone_vchr"].ToString();
                    p_objRecord.m_strSex = dr["sex_chr"].ToString();
                    p_objRecord.m_strAddress = dr["homeaddress_vchr"].ToString();
                    p_objRecord.m_strPatientId = dr["patientid_chr"].ToString();
                    p_objRecord.m_strPatientCard = dr["patientcardid_chr"].ToString();
                    // Among the lookups here, only this one fills ID card, occupation and culture.
                    p_objRecord.m_strIDCard = dr["idcard_chr"].ToString();
                    p_objRecord.m_strOccupation = dr["occupation_vchr"].ToString();
                    p_objRecord.m_strCulture = dr["culture_vchr"].ToString();

                    p_objRecord.m_intArchivesStatus = Convert.ToInt32(dr["archivesstatus_int"]);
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
                p_strPatientId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// This overload searches by a code or name prefix and returns every match instead of a
        /// single record.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strIdOrName, out clsChrInBasInfo[] p_objResultArr)
        {
            p_objResultArr = null;
            
            long lngRes = 0;
            // An empty search string returns 0 with a null array, so it cannot be used to list all
            // residents.
            if (string.IsNullOrEmpty(p_strIdOrName)) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetInhBaseInfo");
                if (lngRes <= 0) return lngRes;

                //SQL
                string strSql = @"select t.inhabitantcode_chr,
                       t.familycode_chr,
                       b.lastname_vchr,
                       b.sex_chr,
                       b.homephone_vchr,
                       b.homeaddress_vchr,
                       b.birth_dat,
                       t.patientid_chr,
                       t.patientcardid_chr,t.archivesstatus_int
                  from t_cs_inhabitantrecord_new t,t_bse_patient b
                 where t.patientid_chr = b.patientid_chr and
                       t.status_int = 1 and
                       t.death_int = 0 and 
                       t.inhabitantcode_chr is not null
                   and (t.inhabitantcode_chr like ? or b.lastname_vchr like ?)";
                // The query searches only residents with death_int = 0 and a non-null inhabitant
                // code. Unlike the single-record lookups, it does not filter on patient status.
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(2, out objPars);
                // Both placeholders get the same prefix pattern, so the text can match the start
                // of either the code or the surname column: an input of Wang becomes Wang%. Any %
                // or _ in the input also acts as a wildcard.
                objPars[0].Value = p_strIdOrName + "%";
                objPars[1].Value = p_strIdOrName + "%";
                DataTable dtbResult = null;
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                clsTable.Dispose();
                clsTable = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The array is sized to the row count, so index i of the result matches row i
                    // of the query; with no rows the output stays null.
                    p_objResultArr = new clsChrInBasInfo[dtbResult.Rows.Count];
                    DataRow dr = null;
                    clsChrInBasInfo objTemp = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dr = dtbResult.Rows[i];

                        objTemp = new clsChrInBasInfo();
                        objTemp.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                        objTemp.m_strInhabitantName = dr["lastname_vchr"].ToString();
                        objTemp.m_strFamilyCode = dr["familycode_chr"].ToString();
                        if (dr["birth_dat"] != DBNull.Value)
                        {
                            objTemp.m_strBirthday = Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy年MM月dd日");
                        }
                        else
                        {
                            objTemp.m_strBirthday = "";
                        }
                        objTemp.m_strPhoneNum = dr["homephone_vchr"].ToString();
                        objTemp.m_strSex = dr["sex_chr"].ToString();
                        objTemp.m_strAddress = dr["homeaddress_vchr"].ToString();
                        objTemp.m_strPatientId = dr["patientid_chr"].ToString();
                        objTemp.m_strPatientCard = dr["patientcardid_chr"].ToString();
                        objTemp.m_intArchivesStatus = Convert.ToInt32(dr["archivesstatus_int"]);
                        p_objResultArr[i] = objTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_strIdOrName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Searches a different inhabitant table for a substring of the resident name and returns
        /// all matches.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhBaseInfoArr(IPrincipal p_objPrincipal, string p_strName, out clsChrInBasInfo[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strName)) return lngRes;
            try
            {
                // This lookup uses the m_lngGetInhBaseInfo privilege entry, like the other
                // resident lookups.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetInhBaseInfo");
                if (lngRes <= 0) return lngRes;

                //SQL
                string strSql = @"select t.inhabitantcode_chr,
                               t.familycode_chr,
                               t.inhabitantname_vchr,
                               t.sex_int,
                               t.birthdate_dat,
                               t.fixphone_vchr,
                               t.linkaddress_vchr,
                               t.patientid_chr,
                               t.patientcardid_chr,
                               a.dictname_vchr sex
                          from t_cs_inhabitantrecord t
                          left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
                         where t.status_int = 1
                           and t.death_int = 1
                           and t.moveout_int = 1
                           and t.inhabitantname_vchr like ?";
                // The query above reads t_cs_inhabitantrecord instead of the _new table and keeps
                // only rows whose status, death and move-out flags are all 1. A left join turns
                // the numeric sex code into its dictionary name, so an unmatched code gives a null
                // name.
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(1, out objPars);
                // The name is wrapped in % on both sides, which gives a contains match: Li becomes
                // %Li% and finds any name with Li anywhere in it.
                objPars[0].Value = "%" + p_strName + "%";
                DataTable dtbResult = null;
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                clsTable.Dispose();
                clsTable = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsChrInBasInfo[dtbResult.Rows.Count];
                    DataRow dr = null;
                    clsChrInBasInfo objTemp = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dr = dtbResult.Rows[i];

                        objTemp = new clsChrInBasInfo();
                        objTemp.m_strInhabitantID = dr["inhabitantcode_chr"].ToString();
                        objTemp.m_strInhabitantName = dr["inhabitantname_vchr"].ToString();
                        objTemp.m_strFamilyCode = dr["familycode_chr"].ToString();
                        if (dr["birthdate_dat"] != DBNull.Value)
                        {
                            objTemp.m_strBirthday = Convert.ToDateTime(dr["birthdate_dat"]).ToString("yyyy年MM月dd日");
                        }
                        else
                        {
                            objTemp.m_strBirthday = "";
                        }
                        objTemp.m_strPhoneNum = dr["fixphone_vchr"].ToString();
                        // A missing dictionary entry comes back as DBNull, which ToString turns
                        // into an empty string.
                        objTemp.m_strSex = dr["sex"].ToString();
                        objTemp.m_strAddress = dr["linkaddress_vchr"].ToString();
                        objTemp.m_strPatientId = dr["patientid_chr"].ToString();
                        // This query does not select the archive status, so m_intArchivesStatus
                        // keeps the value object's default.
                        objTemp.m_strPatientCard = dr["patientcardid_chr"].ToString();

                        p_objResultArr[i] = objTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_strName = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one resident's active chronic-disease records, highest sequence id first, each
        /// with its disease name taken from the dictionary.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChroniceMain(IPrincipal p_objPrincipal, string p_strInhabitant, out clsChroniceMain_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strInhabitant)) return lngRes;

            // Here the privilege check is outside the try block, so an exception it throws reaches
            // the caller instead of being logged.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetChroniceMain");
            if (lngRes <= 0) return lngRes;
            try
            {
                //SQL
                string strSql = @"select t.seqid_int,
                               t.inhabitantid_chr,
                               t.chroniceid_int,
                               t.chronicemintype_int,
                               t.startdate_dat,
                               t.currentstate_int,
                               t.relatedisease_vchr,
                               t.medicineid_chr,
                               t.syndrome_int,
                               t.syndate_dat,
                               t.status_int,
                               a.dictname_vchr chroniceid
                          from t_cs_chronicemain t
                          left outer join t_cs_dict a on a.dictseqid_chr = t.chroniceid_int
                         where t.status_int = 1
                           and t.inhabitantid_chr = ?
                         order by t.seqid_int desc";
                // The query above returns only rows with status 1. It resolves the disease id to a
                // display name through a left join and sorts by descending seqid_int.
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitant;
                DataTable dtbResult = null;
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                clsTable.Dispose();
                clsTable = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow dr = null;
                    clsChroniceMain_VO objChronice = null;
                    p_objRecordArr = new clsChroniceMain_VO[dtbResult.Rows.Count];
                    // Each nullable numeric column falls back to 0 and each nullable date to an
                    // empty string, so the value objects never hold DBNull.
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dr = dtbResult.Rows[i];
                        objChronice = new clsChroniceMain_VO();
                        objChronice.m_lngSeqId = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        objChronice.m_strINHABITANTID_CHR = dr["inhabitantid_chr"].ToString();
                        objChronice.m_lngChroniceId_int = dr["chroniceid_int"] != DBNull.Value ? Convert.ToInt64(dr["chroniceid_int"]) : 0;
                        objChronice.m_strChroniceminType_CHR = dr["chronicemintype_int"].ToString();
                        // Dates use the same text form as the resident lookups, e.g. 2019年11月02日.
                        objChronice.m_strSTARTDATE_DAT = dr["startdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["startdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        objChronice.m_lngCurrentState_int = dr["currentstate_int"] != DBNull.Value ? Convert.ToInt64(dr["currentstate_int"]) : 0;
                        // The related-disease text is trimmed of surrounding whitespace; the other
                        // text columns are copied unchanged.
                        objChronice.m_strRelateDIsease_vchr = dr["relatedisease_vchr"].ToString().Trim();
                        // The medicine id column is stored in the field named
                        // m_strMEDICINEName_CHR.
                        objChronice.m_strMEDICINEName_CHR = dr["medicineid_chr"].ToString();
                        objChronice.m_lngSyndrome_int = dr["syndrome_int"] != DBNull.Value ? Convert.ToInt64(dr["syndrome_int"]) : 0;
                        objChronice.m_strSYNDATE_DAT = dr["syndate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["syndate_dat"]).ToString("yyyy年MM月dd日") : "";
                        // Status is set to 1 without reading the column because the query returns
                        // only rows with status 1.
                        objChronice.m_intSTATUS_INT = 1;
                        objChronice.m_strChronice = dr["chroniceid"].ToString();

                        p_objRecordArr[i] = objChronice;
                    }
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
                p_strInhabitant = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one resident's active syndrome rows as value objects.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, out clsChroniceSyndromeVO[] p_objChroniceSyndromeArr)
        {
            p_objChroniceSyndromeArr = null;
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strInhabitant)) return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetChroniceSyndrome");
            if (lngRes <= 0) return lngRes;
            try
            {
                // The query matches on inhabitantid_vchr, the syndrome table's resident key, and
                // keeps only rows with status 1. It sets no order.
                string strSql = @"select t.seqid_int,
                               t.inhabitantid_vchr,
                               t.chroniceid_int,
                               t.syndrome_int,
                               t.syndate_dat
                          from t_cs_chronicesyndrome t
                         where t.inhabitantid_vchr = ?
                           and t.status_int = 1";
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitant;
                DataTable dtbResult = null;
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                clsTable.Dispose();
                clsTable = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    DataRow dr = null;
                    clsChroniceSyndromeVO objTemp = null;
                    p_objChroniceSyndromeArr = new clsChroniceSyndromeVO[dtbResult.Rows.Count];
                    // j caches the array length, which equals the row count.
                    for (int i = 0, j = p_objChroniceSyndromeArr.Length; i < j; i++)
                    {
                        objTemp = new clsChroniceSyndromeVO();
                        dr = dtbResult.Rows[i];
                        // Numeric columns are converted by parsing their text form with
                        // long.Parse, and null values become 0.
                        objTemp.m_lngSEQID_INT = dr["seqid_int"] != DBNull.Value ? long.Parse(dr["seqid_int"].ToString()) : 0;
                        objTemp.m_strINHABITANTID_VCHR = dr["inhabitantid_vchr"].ToString();
                        objTemp.m_lngCHRONICEID_INT = dr["chroniceid_int"] != DBNull.Value ? long.Parse(dr["chroniceid_int"].ToString()) : 0;
                        objTemp.m_lngSYNDROME_INT = dr["syndrome_int"] != DBNull.Value ? long.Parse(dr["syndrome_int"].ToString()) : 0;
                        // The date keeps the value's default ToString text instead of the
                        // yyyy年MM月dd日 pattern used for chronic main records, so its format follows
                        // the server's current culture.
                        objTemp.m_strSYNDATE_DAT = dr["syndate_dat"] != DBNull.Value ? dr["syndate_dat"].ToString() : "";
                        p_objChroniceSyndromeArr[i] = objTemp;
                    }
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
                p_strInhabitant = null;
            }
            return lngRes;
        }

        /// <summary>
        /// This overload returns the same syndrome rows as a raw DataTable instead of value
        /// objects.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, out DataTable p_dtbResult)
        {
            // The output starts as an empty table, so an empty id or a refused privilege gives the
            // caller an empty DataTable instead of null.
            p_dtbResult = new DataTable();
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strInhabitant)) return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetChroniceSyndrome");
            if (lngRes <= 0) return lngRes;
            try
            {
                string strSql = @"select t.seqid_int,
                               t.inhabitantid_vchr,
                               t.chroniceid_int,
                               t.syndrome_int,
                               t.syndate_dat
                          from t_cs_chronicesyndrome t
                         where t.inhabitantid_vchr = ?
                           and t.status_int = 1";
                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                clsTable.CreateDatabaseParameter(1, out objPars);
                objPars[0].Value = p_strInhabitant;
                DataTable dtbResult = null;
                lngRes = clsTable.lngGetDataTableWithParameters(strSql, out dtbResult, objPars);
                // The output is replaced by the table the service returned, with the column names
                // from the select above.
                p_dtbResult = dtbResult;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                p_strInhabitant = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one chronic-disease main record and a matching history row, and hands back the
        /// new sequence id.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord, out long p_lngSeqId)
        {
            p_lngSeqId = 0;
            long lngRes = 0;

            // A null record returns 0 and leaves p_lngSeqId at 0.
            if (p_objRecord == null) return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngSaveChroniceMain");
            if (lngRes <= 0) return lngRes;
            try
            {
                //SQL
                string strSql = @"insert into t_cs_chronicemain
                              (seqid_int,inhabitantid_chr,chroniceid_int,chronicemintype_int,
                                startdate_dat,currentstate_int,relatedisease_vchr,medicineid_chr,syndrome_int,
                                syndate_dat,status_int)
                              values
                              (?, ?, ?, ?,
                               ?, ?, ?, ?, ?,
                               ?, ?)";

                clsHRPTableService clsTable = new clsHRPTableService();
                IDataParameter[] objPars = null;
                // The id is taken from clsPublicRecordServ before any insert. If that call fails,
                // its status is returned and nothing is written.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
                if (lngRes <= 0) return lngRes;

                // There are eleven parameters, one per ? in the insert, filled in column order.
                clsTable.CreateDatabaseParameter(11, out objPars);
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objPars[2].Value = p_objRecord.m_lngChroniceId_int;
                objPars[3].Value = p_objRecord.m_strChroniceminType_CHR;
                // An empty start date is sent as a null value. A non-empty one is parsed with
                // Convert.ToDateTime in the server's current culture, and a string that cannot be
                // parsed throws, which the catch below logs.
                if (!string.IsNullOrEmpty(p_objRecord.m_strSTARTDATE_DAT))
                {
                    objPars[4].DbType = DbType.DateTime;
                    objPars[4].Value = Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                }
                else
                {
                    objPars[4].Value = null;
                }
                objPars[5].Value = p_objRecord.m_lngCurrentState_int;
                objPars[6].Value = p_objRecord.m_strRelateDIsease_vchr;
                objPars[7].Value = p_objRecord.m_strMEDICINEName_CHR;
                objPars[8].Value = p_objRecord.m_lngSyndrome_int;
                if (!string.IsNullOrEmpty(p_objRecord.m_strSYNDATE_DAT))
                {
                    objPars[9].DbType = DbType.DateTime;
                    objPars[9].Value = Convert.ToDateTime(p_objRecord.m_strSYNDATE_DAT);
                }
                else
                {
                    objPars[9].Value = null;
                }
                // Status is written as 1, so m_lngGetChroniceMain, which reads only status 1 rows,
                // will return the new row.
                objPars[10].Value = 1;

                long lngRowsAffected = -1;

                lngRes = clsTable.lngExecuteParameterSQL(strSql, out lngRowsAffected, objPars);
                // If the main insert fails, the history row is skipped and the failing status is
                // returned.
                if (lngRes <= 0) { clsTable.Dispose(); return lngRes; }

                // The history row reuses the same sequence id and adds the operator id. It has no
                // current state, syndrome or status column.
                strSql = @"insert into t_cs_chronicemain_history
                  (seqid_int,
                   inhabitantid_chr,
                   chroniceid_int,
                   chronicemintype_int,
                   startdate_dat,
                   relatedisease_vchr,
                   medicineid_chr,
                   operatorid_chr)
                values
                  (?, ?, ?, ?, ?, ?, ?, ?)";
                objPars = null;
                // A new eight-entry parameter array is created for the history insert, using the
                // same table service.
                clsTable.CreateDatabaseParameter(8, out objPars);
                objPars[0].Value = p_lngSeqId;
                objPars[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objPars[2].Value = p_objRecord.m_lngChroniceId_int;
                objPars[3].Value = p_objRecord.m_strChroniceminType_CHR;
                if (!string.IsNullOrEmpty(p_objRecord.m_strSTARTDATE_DAT))
                {
                    objPars[4].DbType = DbType.DateTime;
                    objPars[4].Value = Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                }
                else
                {
                    objPars[4].Value = null;
                }
                objPars[5].Value = p_objRecord.m_strRelateDIsease_vchr;
                objPars[6].Value = p_objRecord.m_strMEDICINEName_CHR;
                objPars[7].Value = p_objRecord.m_strOperatorID_chr;

                // The method's final status is the status of the history insert. Both inserts run
                // under the COM+ transaction that the class requires.
                lngRes = clsTable.lngExecuteParameterSQL(strSql, out lngRowsAffected, objPars);
                clsTable.Dispose();
                clsTable = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a batch of syndrome rows and their history rows, and returns the sequence id
        /// assigned to each item.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr, out long[] p_lngSeqIdArr)
        {
            p_lngSeqIdArr = null;
            long lngRes = 0;

            // The privilege check runs before the input array is examined.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngSaveChroniceSyndrome");
            if (lngRes <= 0) return lngRes;
            try
            {
                //SQL
                string strSql = @"insert into t_cs_chronicesyndrome
                              (seqid_int,inhabitantid_vchr,chroniceid_int,syndrome_int,syndate_dat,status_int)
                              values
                              (?, ?, ?, ?, ?, 1)";
                //Get Seqs
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objChroniceSyndromeArr.Length, out p_lngSeqIdArr);
                // One id per input item comes from the seq_cs_public sequence, and
                // p_lngSeqIdArr[i] belongs to p_objChroniceSyndromeArr[i]. If that call fails,
                // nothing is inserted. status_int is fixed to 1 in the SQL itself, so only five
                // parameters are bound.
                if (lngRes <= 0) return lngRes;

                clsHRPTableService clsTable = new clsHRPTableService();
                // There is one DbType per ? placeholder, in the same order as the columns in the
                // insert.
                DbType[] dbtTypeArr = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.DateTime };
                // Values are stored by column: objParsValueArr[k] holds parameter k for every
                // item. With two syndromes, objParsValueArr[0] is {id0, id1} and
                // objParsValueArr[1] holds the two resident ids, so item i's values sit at index i
                // of each inner array.
                object[][] objParsValueArr = new object[5][];
                int l = objParsValueArr.Length;
                for (int i = 0; i < l; i++)
                {
                    objParsValueArr[i] = new object[p_objChroniceSyndromeArr.Length];
                }
                clsChroniceSyndromeVO objTemp = null;
                int intCount = p_objChroniceSyndromeArr.Length;
                for (int i = 0; i < intCount; i++)
                {
                    objTemp = (clsChroniceSyndromeVO)p_objChroniceSyndromeArr[i];
                    objParsValueArr[0][i] = p_lngSeqIdArr[i];
                    objParsValueArr[1][i] = objTemp.m_strINHABITANTID_VCHR;
                    objParsValueArr[2][i] = Convert.ToInt64(objTemp.m_lngCHRONICEID_INT);
                    objParsValueArr[3][i] = Convert.ToInt64(objTemp.m_lngSYNDROME_INT);
                    // An empty syndrome date becomes null; any other value is parsed with
                    // Convert.ToDateTime in the current culture.
                    if (string.IsNullOrEmpty(objTemp.m_strSYNDATE_DAT))
                    {
                        objParsValueArr[4][i] = null;
                    }
                    else
                    {
                        objParsValueArr[4][i] = Convert.ToDateTime(objTemp.m_strSYNDATE_DAT);
                    }
                }
                lngRes = clsTable.m_lngSaveArrayWithParameters(strSql, objParsValueArr, dbtTypeArr);
                // If the main batch fails, the history batch is skipped and the failing status is
                // returned.
                if (lngRes <= 0) { clsTable.Dispose(); return lngRes; }

                // The history batch reuses the same ids and adds each item's operator id as a
                // sixth column.
                strSql = @"insert into t_cs_chronicesyndrome_history
                  (seqid_int,
                   inhabitantid_vchr,
                   chroniceid_int,
                   syndrome_int,
                   syndate_dat,
                   operatorid_chr)
                values
                  (?, ?, ?, ?, ?, ?)";
                dbtTypeArr = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.DateTime, DbType.String };
               
                // A new six-column value array is built because the history insert binds one more
                // parameter than the main insert.
                objParsValueArr = new object[6][];
                l = objParsValueArr.Length;
                for (int i = 0; i < l; i++)
                {
                    objParsValueArr[i] = new object[p_objChroniceSyndromeArr.Length];
                }
                objTemp = null;
                for (int i = 0; i < intCount; i++)
                {
                    objTemp = (clsChroniceSyndromeVO)p_objChroniceSyndromeArr[i];
                    objParsValueArr[0][i] = p_lngSeqIdArr[i];
                    objParsValueArr[1][i] = objTemp.m_strINHABITANTID_VCHR;
                    objParsValueArr[2][i] = Convert.ToInt64(objTemp.m_lngCHRONICEID_INT);
                    objParsValueArr[3][i] = Convert.ToInt64(objTemp.m_lngSYNDROME_INT);
                    if (string.IsNullOrEmpty(objTemp.m_strSYNDATE_DAT))
                    {
                        objParsValueArr[4][i] = null;
                    }
                    else
                    {
                        objParsValueArr[4][i] = Convert.ToDateTime(objTemp.m_strSYNDATE_DAT);
                    }
                    objParsValueArr[5][i] = objTemp.m_strOPERATORID_CHR;
                }
                // The returned status is the status of the history batch.
                lngRes = clsTable.m_lngSaveArrayWithParameters(strSql, objParsValueArr, dbtTypeArr);

                //Dispose
                clsTable.Dispose();
                clsTable = null;

                //Dispose
                objParsValueArr = null;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, including one from a null input array or
                // an unparsable date. When that happens, p_lngSeqIdArr may already hold the ids
                // that were drawn.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }
            finally
            {
                // Clearing the parameters affects only the method's local references.
                p_objPrincipal = null;
                p_objChroniceSyndromeArr = null;
            }
            return lngRes;
        }
    }
}
