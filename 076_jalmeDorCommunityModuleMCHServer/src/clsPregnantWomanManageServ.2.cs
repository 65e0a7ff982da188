/*
 * Reads a resident's maternal and newborn health records for one pregnancy and hands them to
 * callers, either as a filled value object or as a raw DataTable. Every method takes the same two
 * keys, a resident code and a pregnancy number. Each binds them in that order to the two
 * positional placeholders of its query and keeps only rows whose status_int is 1. Most methods
 * first ask the base class to check the caller's privilege and pass its result straight back when
 * it is zero or less. Errors are logged through clsLogText and not rethrown, so callers see
 * failure only through the long return value and a null or empty output.
 */
using System;

using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
namespace jalmeDor.CommunityModule_MCHServer
{
        /// <summary>
        /// <p>Title:clsPregnantWomanManageSrv</p>
        /// <p>Description:孕妇管理</p>
        /// <p>version: v1.0.0 </p>
        /// </summary>
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase 
    {
        /// <summary>
        /// The AutoComplete attribute makes the COM+ context vote to commit when the method returns
        /// normally and to abort when it throws. Because the catch below swallows exceptions, this
        /// method returns normally even after a failure.
        /// </summary>
        [AutoComplete]
        public long lngGetParturitionrecord(out clsParturitionrecord_VO objVOPar, string p_strNHABITANTCODE_CHR,int p_intNo)
        {
            // The value object is created up front so the out parameter is always assigned. It is
            // replaced by null further down when no matching row is found.
            objVOPar = new clsParturitionrecord_VO();
            long lngRes = 0;
            // The two question marks are positional: the resident code must be bound first and the
            // pregnancy number second, matching the parameter array filled below.
            string strSQL = @"select seqid_int,
       inhabitantcode_chr,
       pregnancyno_int,
       parturitiondate_dat,
       pregnancyweek_int,
       accoucheunit_int,
       midwife_chr,
       cloniccontractionstdate_dat,
       caulrupturedate_dat,
       caulrupture_chr,
       uterinescoopsplay_dat,
       fetusparturition_dat,
       placentaparturition_dat,
       totallabor_dat,
       parturitionmode_int,
       fetusposition_int,
       placentaintegrity_chr,
       perineumstate_int,
       puerperastate_int,
       parturitionmedication_vchr,
       intrapartumhemorrhage_int,
       postpartumhemorrhage_int,
       postpartumsystolicpr_int,
       postpartumdiastolicpr_int,
       parturitioncomplication_chr,
       neonatalnumber_int,
       changehostdate_dat,
       cause_vchr,
       status_int,
       parturitionmodesec_chr,
       pagcomplication_vchr
  from t_cs_parturitionrecord
 where inhabitantcode_chr = ?
   and pregnancyno_int = ?
   and status_int = 1";
            try
            {
                // A new clsHRPTableService is created on every call; no service instance is shared
                // between the methods of this class.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The array is sized to the two placeholders, so adding a condition to the query
                // means raising this count and binding the new slot in the same position.
                objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strNHABITANTCODE_CHR;
                objParam[1].Value = p_intNo;
                DataTable objDT = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref objDT, objParam);
                int iRow = objDT.Rows.Count;
                DataRow objDR = null;
                // Only the first row is mapped, so other active records with the same resident and
                // pregnancy number are ignored. The query's result code must also be positive; a
                // zero or negative code still yields null even if rows came back.
                if (lngRes > 0 && iRow >= 1)
                {
                    objDR = objDT.Rows[0];
                    // seqid_int, parturitiondate_dat and status_int are parsed without a DBNull
                    // check, so a null in any of them makes Parse throw into the catch block
                    // below.
                    objVOPar.m_intSEQID_INT = int.Parse(objDR["seqid_int"].ToString());
                    objVOPar.m_strINHABITANTCODE_CHR = objDR["inhabitantcode_chr"].ToString();
                    // Nullable numeric and date columns are guarded one by one, and a DBNull
                    // column leaves the matching field at the value object's default. For example,
                    // a null accoucheunit_int leaves m_intACCOUCHEUNIT_INT untouched.
                    if (objDR["pregnancyno_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPREGNANCYNO_INT = int.Parse(objDR["pregnancyno_int"].ToString());
                    }
                    objVOPar.m_strPARTURITIONDATE_DAT = DateTime.Parse(objDR["parturitiondate_dat"].ToString());

                    // The pregnancy week is stored as text. DBNull.ToString returns an empty
                    // string, so a missing week becomes empty instead of failing.
                    objVOPar.m_strPREGNANCYWEEK_VCHR = objDR["pregnancyweek_int"].ToString();
                    if (objDR["accoucheunit_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intACCOUCHEUNIT_INT = int.Parse(objDR["accoucheunit_int"].ToString());
                    }
                    objVOPar.m_strMIDWIFE = objDR["midwife_chr"].ToString();

                    if (objDR["cloniccontractionstdate_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strCLONICCONTRACTIONSTDATE_DAT = DateTime.Parse(objDR["cloniccontractionstdate_dat"].ToString());
                    }
                    if (objDR["caulrupturedate_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strCAULRUPTUREDATE_DAT = DateTime.Parse(objDR["caulrupturedate_dat"].ToString());
                    }
                    objVOPar.m_strCAULRUPTURE_CHR = objDR["caulrupture_chr"].ToString();
                    if (objDR["uterinescoopsplay_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strUTERINESCOOPSPLAY_DAT = DateTime.Parse(objDR["uterinescoopsplay_dat"].ToString());
                    }
                    if (objDR["fetusparturition_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strFETUSPARTURITION_DAT = DateTime.Parse(objDR["fetusparturition_dat"].ToString());
                    }
                    if (objDR["placentaparturition_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strPLACENTAPARTURITION_DAT = DateTime.Parse(objDR["placentaparturition_dat"].ToString());
                    }
                    if (objDR["totallabor_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strTOTALLABOR_DAT= DateTime.Parse(objDR["totallabor_dat"].ToString());
                    }
                    if (objDR["parturitionmode_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPARTURITIONMODE_INT = int.Parse(objDR["parturitionmode_int"].ToString());
                    }
                    if (objDR["fetusposition_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intFETUSPOSITION_INT = int.Parse(objDR["fetusposition_int"].ToString());
                    }
                    objVOPar.m_strPLACENTAINTEGRITY = objDR["placentaintegrity_chr"].ToString();
                    if (objDR["perineumstate_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPERINEUMSTATE_INT = int.Parse(objDR["perineumstate_int"].ToString());
                    }
                    if (objDR["puerperastate_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPUERPERASTATE_INT = int.Parse(objDR["puerperastate_int"].ToString());
                    }
                    // This text column is checked for DBNull even though ToString would already
                    // give an empty string, so a null here leaves the field at its default rather
                    // than overwriting it.
                    if (objDR["parturitionmedication_vchr"] != System.DBNull.Value)
                    {
                        objVOPar.m_strPARTURITIONMEDICATION_CHR = objDR["parturitionmedication_vchr"].ToString();
                    }
                    if (objDR["intrapartumhemorrhage_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intINTRAPARTUMHEMORRHAGE = int.Parse(objDR["intrapartumhemorrhage_int"].ToString());
                    }
                    if (objDR["postpartumhemorrhage_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPOSTPARTUMHEMORRHAGE = int.Parse(objDR["postpartumhemorrhage_int"].ToString());
                    }
                    if (objDR["postpartumsystolicpr_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPOSTPARTUMSYSTOLICPR_INT = int.Parse(objDR["postpartumsystolicpr_int"].ToString());
                    }
                    if (objDR["postpartumdiastolicpr_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intPOSTPARTUMDIASTOLICPR_INT = int.Parse(objDR["postpartumdiastolicpr_int"].ToString());
                    }
                    objVOPar.m_strPARTURITIONCOMPLICATION_CHR = objDR["parturitioncomplication_chr"].ToString();
                    if (objDR["neonatalnumber_int"] != System.DBNull.Value)
                    {
                        objVOPar.m_intNEONATALNUMBER_INT = int.Parse(objDR["neonatalnumber_int"].ToString());
                    }
                    if (objDR["changehostdate_dat"] != System.DBNull.Value)
                    {
                        objVOPar.m_strCHANGEHOSTDATE_DAT = DateTime.Parse(objDR["changehostdate_dat"].ToString());
                    }
                    objVOPar.m_strCAUSE_CHR = objDR["cause_vchr"].ToString();
                    // status_int is read back although the query only matches status 1, so a found
                    // record always has m_intSTATUS equal to 1.
                    objVOPar.m_intSTATUS = int.Parse(objDR["status_int"].ToString());
                    objVOPar.m_strPARTURITIONMODEsec_CHR = objDR["parturitionmodesec_chr"].ToString();
                    objVOPar.m_strPagCOMPLICATION_VCHR = objDR["pagcomplication_vchr"].ToString();
                }
                else
                {
                    // A null out value is how callers tell "no active record" apart from a found
                    // one. The return code may still be positive here when the query ran but
                    // matched nothing.
                    objVOPar = null;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. lngRes keeps its last value, which is 0
                // if the query call itself threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the newborns recorded for one pregnancy. The out table starts as null and stays
        /// null when the privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_mthGetNewBaby(IPrincipal p_objPrincipal, string p_strID,int p_intID, out DataTable p_objDT)
        {
            long lngRes = 0;
            string strSQL = null;
            p_objDT = null;
            try
            {
                // A privilege result of zero or less is returned unchanged without running the
                // query.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_mthGetNewBaby");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The CASE turns the stored survival code into display text: '0' becomes 存活, and
                // every other value becomes 死亡. A null also falls to ELSE, because null compared
                // with '0' is not true. The alias keeps the original column name, so callers
                // reading survivalstate_vchr get the text.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.neonatalsex_int,
       t.bodyweight_int,
       t.infantometer_int,
       case
         when t.survivalstate_vchr = '0' then
          '存活'
         else
          '死亡'
       end as survivalstate_vchr,
       t.status_int,
       t.neonatalnumb_int
  from t_cs_neonatalstate t
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strID;
                p_objParam[1].Value = p_intID;
                // The table comes back through the ref argument, and the service's result code is
                // returned as is.
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }


        /// <summary>
        /// 取宝宝顺序号的index对应值
        /// </summary>
        /// <param name="p_objPrincipal">当前登录者</param>
        /// <param name="p_strInhabitantCode">个人ID</param>
        /// <param name="p_intPregnancySeq">第几次妊娠</param>
        /// <param name="p_intBabyNoArr">返回宝宝顺序号数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBabySeqNumber(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregnancySeq, out int[] p_intBabyNoArr)
        {
            // The array stays null unless at least one row is found, so callers must check for
            // null before reading it.
            p_intBabyNoArr = null;
            long lngRes = 0;
            // An empty resident code or a pregnancy number of zero or less returns 0 before the
            // privilege check, so no database call is made for them.
            if (string.IsNullOrEmpty(p_strInhabitantCode) || p_intPregnancySeq <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngGetBabySeqNumber");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Only the newborn sequence number is selected. The query has no ORDER BY, so
                // array positions follow whatever order the database returns the rows in.
                string strCsql = @"select t.neonatalnumb_int
  from t_cs_neonatalstate t
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objSqlPms = null;
                objHRP.CreateDatabaseParameter(2, ref objSqlPms);
                objSqlPms[0].Value = p_strInhabitantCode;
                objSqlPms[1].Value = p_intPregnancySeq;
                DataTable objDt = null;
                lngRes = objHRP.lngGetDataTableWithParameters(strCsql, ref objDt, objSqlPms);
                objSqlPms = null;
                objHRP = null;
                // The array length equals the row count, and a row whose number is DBNull leaves
                // its slot at the int default of 0. For example, rows 1, null and 2 give {1, 0,
                // 2}.
                if (lngRes > 0 && objDt != null && objDt.Rows.Count > 0)
                {
                    p_intBabyNoArr = new int[objDt.Rows.Count];
                    DataRow objDr = null;
                    for (int i = 0; i < p_intBabyNoArr.Length; i++)
                    {
                        objDr = objDt.Rows[i];
                        if (objDr[0] != DBNull.Value)
                        {
                            p_intBabyNoArr[i] = Convert.ToInt32(objDr[0]);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown. lngRes then holds the query's code, or
                // still holds the positive privilege result if the query call itself threw.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            return lngRes;

        }

        /// <summary>
        /// Returns newborn visit rows for one pregnancy, with each coded observation joined to its
        /// dictionary entry so a grid can show both names and ids.
        /// </summary>
        [AutoComplete]
        public long m_mthInitBabyDgv(IPrincipal p_objPrincipal,string p_strID, int p_intID, out DataTable p_objDT)
        {
            long lngRes = 0;
            string strSQL = null;
            p_objDT = null;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_mthInitBabyDgv");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Each coded column is joined to its own alias of t_cs_dict. The left outer joins
                // keep a visit whose code has no dictionary entry, and that name and id come back
                // null. The decode shows the employee's last name when one is found and otherwise
                // falls back to the stored interviewer code, since Oracle's decode treats null as
                // matching null.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.interviewdate_dat,
       t.birthdays_int,
       t.temperature_int,
       t.bodyweight_int,
       t.generalsituation_vchr,
       t.cry_vchr,
       t.sleep_vchr,
       t.suckcapacity_vchr,
       t.complexion_int,
       t.skin_int,
       t.umbilicalregion_int,
       t.bowelsnumb_int,
       t.bowelsquale_int,
       t.urine_int,
       t.feedingpatterns_chr,
       t.feedingsituation_int,
       t.guidancetreatment_vchr,
       t.interviewer_chr,
       a.dictname_vchr complexion_name,
       a.dictseqid_chr complexion_id,
       b.dictname_vchr skin_name,
       b.dictseqid_chr skin_id,
       c.dictname_vchr umbilicalregion_name,
       c.dictseqid_chr umbilicalregion_id,
       d.dictname_vchr bowelsquale_name,
       d.dictseqid_chr bowelsquale_id,
       e.dictname_vchr urine_name,
       e.dictseqid_chr urine_id,
       f.dictname_vchr feedingsituation_name,
       f.dictseqid_chr feedingsituation_id,
       g.empid_chr empid_chr,
       decode(g.lastname_vchr,null,t.interviewer_chr,g.lastname_vchr) lastname_vchr
  from t_cs_neonatalinterview t
  left outer join t_cs_dict a on a.dictseqid_chr = t.complexion_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.skin_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.umbilicalregion_int
  left outer join t_cs_dict d on d.dictseqid_chr = t.bowelsquale_int
  left outer join t_cs_dict e on e.dictseqid_chr = t.urine_int
  left outer join t_cs_dict f on f.dictseqid_chr = t.feedingsituation_int
  left outer join t_bse_employee g on g.empid_chr = t.interviewer_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strID;
                p_objParam[1].Value = p_intID;
                // The service fills p_objDT through the ref argument, and its result code is
                // passed back unchanged.
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }
        
        /// <summary>
        /// Fetches postpartum visit rows for one pregnancy into a table supplied by the caller.
        /// Unlike most methods here, it takes no principal and makes no privilege check.
        /// </summary>
        [AutoComplete()]
        public long lngGetPostpartuminterview(ref DataTable dtResult, string p_strNHABITANTCODE_CHR,int p_intID)
        {
            long lngRes = 0;
            // docsign is the interviewer's last name when t_bse_employee has a matching row with a
            // name, and the raw interviewer code otherwise. The left join keeps visits whose
            // interviewer is not an employee.
            string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.interviewdate_dat,
       t.postpartuday_int,
       t.complaintsymptom_vchr,
       t.msystolicpr_int,
       t.mdiastolicpr_int,
       t.temperature_int,
       t.breast_vchr,
       t.milksecretion_vchr,
       t.uterineretraction_vchr,
       t.perineum_vchr,
       t.abdominalwound_vchr,
       t.uterina_vchr,
       t.guidancetreatment_vchr,
       t.interviewer_chr,
       decode(a.lastname_vchr,null,t.interviewer_chr,a.lastname_vchr) docsign
  from t_cs_postpartuminterview t
  left join t_bse_employee a on a.empid_chr = t.interviewer_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
            try
            {                
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                objParam[0].Value = p_strNHABITANTCODE_CHR;
                objParam[1].Value = p_intID;
                // dtResult is passed by ref, so the caller's table reference is what the service
                // fills. The return code stays 0 if the call throws.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtResult, objParam);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        ///42天新生儿Datagridview
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strID"></param>
        /// <param name="p_intID"></param>
        /// <param name="p_objDT"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_mth42BabyView(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT)
        {
            long lngRes = 0;
            string strSQL = null;


            // The out table is set to null first so it is assigned on every path, including the
            // early return after the privilege check.
            p_objDT = null;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_mth42BabyView");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Rows come from the 42-day postpartum newborn table. complexion_int is joined to
                // t_cs_dict to add its dictionary id and name, which are null when no entry
                // matches.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.neonatalnumb_int,
       t.bodyweight_int,
       t.infantometer_int,
       t.complexion_int,
       t.spirit_vchr,
       t.suckcapacity_vchr,
       t.childname_vchr,
       a.dictseqid_chr complexion_id,
       a.dictname_vchr complexion_name
  from t_cs_postpartum42day_neonatal t
  left join t_cs_dict a on a.dictseqid_chr = t.complexion_int
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strID;
                p_objParam[1].Value = p_intID;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the first active high-risk case record for one pregnancy into a
        /// clsFirstHighDangerVo. The out object stays null when the check fails, no row matches or
        /// the query throws.
        /// </summary>
        [AutoComplete]
        public long m_mthInitHighDangerAfterSelect(IPrincipal p_objPrincipal, string p_strInhabitantID, int p_intID, out clsFirstHighDangerVo objExamineInfoVo)
        {
            long lngRes = 0;
            string strSQL = null;
            objExamineInfoVo = null;

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_mthInitHighDangerAfterSelect");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Three aliases of t_bse_employee resolve the three signature columns, and each
                // decode shows the employee name when found and the stored code otherwise. The
                // third name keeps the plain alias lastname_vchr, which the mapping below reads
                // into m_strDOCIDIOGRAPH1.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.determinatedate_dat,
       t.pregnancyweek_int,
       t.highriskfactor_int,
       t.mark_int,
       t.fistrecdisposal_vchr,
       t.idiograph_chr,
       t.outpatientprognosis_vchr,
       t.docidiograph_chr,
       t.admissiondisposal_vchr,
       t.admissiondiagnose_vchr,
       t.leavehjalriria_vchr,
       t.leavehjalririadiagnose_vchr,
       t.docidiograph1_chr,
       t.pregnancyno_int,
       b.empid_chr empid_chrb,
       decode(b.lastname_vchr,null,t.idiograph_chr,b.lastname_vchr) lastname_vchrb,
       c.empid_chr empid_chrc,
       decode(c.lastname_vchr,null,t.docidiograph_chr,c.lastname_vchr) lastname_vchrc,
       d.empid_chr empid_chrd,
       decode(d.lastname_vchr,null,t.docidiograph1_chr,d.lastname_vchr) lastname_vchr
  from t_cs_highriskcase t
  left join t_bse_employee b on b.empid_chr = t.idiograph_chr
  left join t_bse_employee c on c.empid_chr = t.docidiograph_chr
  left join t_bse_employee d on d.empid_chr = t.docidiograph1_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParam = null;
                // The table is local: unlike the grid methods, only the mapped value object leaves
                // this method.
                DataTable p_objDT = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strInhabitantID;
                p_objParam[1].Value = p_intID;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);

                // Only Rows[0] is mapped, and lngRes must also be positive, so a non-positive code
                // with rows still leaves the out object null.
                if (p_objDT != null && p_objDT.Rows.Count > 0 && lngRes > 0)
                {
                    objExamineInfoVo = new clsFirstHighDangerVo();
                    DataRow p_objDR = null;
                    p_objDR = p_objDT.Rows[0];

                    DateTime objDateTime = DateTime.MinValue;
                    // A missing or unreadable date becomes DateTime.MinValue. A DBNull value turns
                    // into an empty string, which fails TryParse and takes the else branch.
                    if (DateTime.TryParse(p_objDR["determinatedate_dat"].ToString(), out objDateTime))
                    {
                        objExamineInfoVo.m_datDETERMINATEDATE_DAT = objDateTime;
                    }
                    else
                    {
                        objExamineInfoVo.m_datDETERMINATEDATE_DAT = DateTime.MinValue;
                    }

                    // Empty strings, which DBNull produces, are skipped so that Convert.ToSingle
                    // only sees real numbers. The score is stored as a float in m_fltMARK_INT.
                    if (p_objDR["mark_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_fltMARK_INT = Convert.ToSingle(p_objDR["mark_int"].ToString());
                    }

                    // The high-risk factor and pregnancy week are copied as text, so a null column
                    // becomes an empty string.
                    objExamineInfoVo.m_strHIGHRISKFACTOR = p_objDR["highriskfactor_int"].ToString();
                    objExamineInfoVo.m_strPREGNANCYWEEK_VCHR = p_objDR["pregnancyweek_int"].ToString();

                    if (p_objDR["seqid_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_intSEQID_INT = Convert.ToInt32(p_objDR["seqid_int"].ToString());
                    }
                    objExamineInfoVo.m_strADMISSIONDIAGNOSE_VCHR = p_objDR["admissiondiagnose_vchr"].ToString();
                    objExamineInfoVo.m_strADMISSIONDISPOSAL_VCHR = p_objDR["admissiondisposal_vchr"].ToString();
                    // Each signature is split into two fields. The _CHR fields get the id from the
                    // joined employee row, which is empty when no employee matched. The plain
                    // fields get the decoded display name.
                    objExamineInfoVo.m_strIDIOGRAPH = p_objDR["lastname_vchrb"].ToString();
                    objExamineInfoVo.m_strIDIOGRAPH_CHR = p_objDR["empid_chrb"].ToString();
                    objExamineInfoVo.m_strDOCIDIOGRAPH_CHR = p_objDR["empid_chrc"].ToString();
                    objExamineInfoVo.m_strDOCIDIOGRAPH = p_objDR["lastname_vchrc"].ToString();
                    objExamineInfoVo.m_strFISTRECDISPOSAL_VCHR = p_objDR["fistrecdisposal_vchr"].ToString();
                    objExamineInfoVo.m_strDOCIDIOGRAPH1_CHR = p_objDR["empid_chrd"].ToString();
                    objExamineInfoVo.m_strDOCIDIOGRAPH1 = p_objDR["lastname_vchr"].ToString();
                    objExamineInfoVo.m_strINHABITANTCODE_CHR = p_objDR["inhabitantcode_chr"].ToString();
                    objExamineInfoVo.m_strLEAVEHJALRIRIA_VCHR = p_objDR["leavehjalriria_vchr"].ToString();
                    objExamineInfoVo.m_strLEAVEHJALRIRIADIAGNOSE_VCHR = p_objDR["leavehjalririadiagnose_vchr"].ToString();
                    objExamineInfoVo.m_strOUTPATIENTPROGNOSIS_VCHR = p_objDR["outpatientprognosis_vchr"].ToString();
                }

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns all active high-risk revisit rows for one pregnancy as a table for a grid, with
        /// the signing employee's name resolved.
        /// </summary>
        [AutoComplete]
        public long m_mthHighDangerDgv(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT)
        {
            long lngRes = 0;
            string strSQL = null;
            p_objDT = null;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_mthHighDangerDgv");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                 // The decode falls back to the stored idiograph_chr when no employee with a name
                 // matches. The signer column is therefore filled unless that stored code is
                 // itself null.
                 strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.examinationdate_dat,
       t.examinationdisposal_vchr,
       t.reservationdate_dat,
       t.idiograph_chr,
       t.highriskfactor_int,
       t.pregnancyno_int,
       t.mark_int,
       a.empid_chr empid_chr,
       decode(a.lastname_vchr,null,t.idiograph_chr,a.lastname_vchr) lastname_vchr
  from t_cs_highrisk_revisit t
  left join t_bse_employee a on a.empid_chr = t.idiograph_chr
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();

                IDataParameter[] p_objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strID;
                p_objParam[1].Value = p_intID;
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the active abnormal-outcome rows for one pregnancy, with the coded lywm
        /// complication, death cause and death place columns turned into dictionary ids and names.
        /// </summary>
        [AutoComplete]
        public long m_mthAnomalyDgv(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT)
        {
            long lngRes = 0;
            string strSQL = null;
            p_objDT = null;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_mthAnomalyDgv");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Each coded lywm column is joined to its own alias of t_cs_dict. The left joins
                // keep rows whose code is null or unknown, with null id and name. The free-text
                // lywmdeathcause_vchr is returned next to the coded cause.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.neonatalcomplication_chr,
       t.neonataldeathdate,
       t.neonataldeathdiagnose_vchr,
       t.lywmcomplication_int,
       t.lywmdeathdate_dat,
       t.lywmdeathcause_int,
       t.lywmdeathcause_vchr,
       t.lywmdeathplace_int,
       a.dictseqid_chr lywmcomplication_id,
       a.dictname_vchr lywmcomplication_name,
       b.dictseqid_chr lywmdeathcause_id,
       b.dictname_vchr lywmdeathcause_name,
       c.dictseqid_chr lywmdeathplace_id,
       c.dictname_vchr lywmdeathplace_name
  from t_cs_anomalysituation t
  left join t_cs_dict a on a.dictseqid_chr = t.lywmcomplication_int
  left join t_cs_dict b on b.dictseqid_chr = t.lywmdeathcause_int
  left join t_cs_dict c on c.dictseqid_chr = t.lywmdeathplace_int
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";
                clsHRPTableService p_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParam = null;
                p_objHRPSvc.CreateDatabaseParameter(2, ref p_objParam);
                p_objParam[0].Value = p_strID;
                p_objParam[1].Value = p_intID;
                // The table comes back through the ref argument, and the service's code is
                // returned unchanged. A thrown exception is logged here instead of reaching the
                // caller.
                lngRes = p_objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_objDT, p_objParam);

            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            return lngRes;
        }



    }
}
