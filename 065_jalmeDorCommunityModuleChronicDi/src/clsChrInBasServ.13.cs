/*
 * Reads, adds, edits and deactivates medication rows kept per inhabitant in two tables,
 * t_cs_hypertensionrecord_drug (the GXY methods) and t_cs_diabetesvisitrecord_drug (the TNB
 * methods), and also lists outpatient prescription lines whose case history carries a given
 * diagnosis. Each public method follows the same order: it checks the caller's privilege, builds a
 * positional-parameter SQL statement, runs it through a short-lived clsHRPTableService, then maps
 * rows to or from clsVisitRecordDrugVO. Rows are never physically removed; status_int = 1 marks a
 * live row and the delete methods set it to 0, so every read and update here also filters on
 * status_int = 1. Inserts draw the per-drug key seqdrugid_int from a database sequence through
 * clsPublicRecordServ.m_lngGetSequence and hand it back to the caller. Failures are reported
 * through the returned Int64 code, and exceptions are logged and swallowed rather than rethrown.
 */
using System;
using System.Data;

using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;
namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : clsMiddleTierBase
    {

        #region 高血压常用药

        /// <summary>
        /// 获取全部高血压常用药
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strINHABITANTCODE_CHR"></param>
        /// <param name="p_objVisitRecordDrugVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetAllGXYVisitRecordDrug(IPrincipal p_objPrincipal, String p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            // lngRes carries the status code through the whole method: first the privilege-check
            // result, then the query result, and it is what the method finally returns.
            long lngRes = 0;
            // The out array is cleared before the privilege check so that a refused call or a
            // failed query hands back null rather than leaving it unassigned.
            p_objVisitRecordDrugVOArr = null;
            // The class and method names are passed as plain strings; the check is keyed on these
            // literals, so renaming the method without updating the string changes which privilege
            // entry is consulted.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetAllGXYVisitRecordDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Only live rows (status_int = 1) for one inhabitant are read, ordered by seqid_int
            // and then seqdrugid_int, so all drugs belonging to the same seqid_int come back next
            // to each other in creation order of their sequence keys.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_hypertensionrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.status_int = 1
                                  order by seqid_int,seqdrugid_int";

            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One positional parameter is created to fill the single ? in the WHERE clause;
                // parameters bind by position, so their order must match the order of the
                // placeholders.
                objHRPTableSvc.CreateDatabaseParameter(1, out objParams);
                // The inhabitant code is trimmed so trailing spaces from the caller do not break
                // the equality match; a null code throws here, the catch logs it, and the method
                // returns the positive privilege-check value with a null array.
                objParams[0].Value = p_strINHABITANTCODE_CHR.Trim();

                DataTable dtbResult = null;
                // The privilege value in lngRes is overwritten by the query's status code; only a
                // positive value is treated as a successful read below.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                // When the query reports failure the out array stays null as set at the start.
                if (lngRes > 0)
                {
                    Int32 intDtbCnt = dtbResult.Rows.Count;
                    if (intDtbCnt > 0)
                    {
                        // The array is sized exactly to the row count, and element i corresponds
                        // to row i, so the SQL ordering is preserved in the result.
                        p_objVisitRecordDrugVOArr = new clsVisitRecordDrugVO[intDtbCnt];

                        DataRow dtrResult = null;
                        clsVisitRecordDrugVO objVisitRecordDrugVO = null;
                        for (int i = 0; i < intDtbCnt; i++)
                        {
                            dtrResult = dtbResult.Rows[i];
                            objVisitRecordDrugVO = new clsVisitRecordDrugVO();


                            // Numeric columns that are DBNull become 0; Convert.ToInt32 is used
                            // even for the fields named lng, so a stored value beyond the Int32
                            // range throws an OverflowException, which the catch logs.
                            objVisitRecordDrugVO.m_lngseqid_int = dtrResult["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqid_int"]);
                            // Text columns use ToString, which turns DBNull into an empty string,
                            // so text fields are never null in the returned objects.
                            objVisitRecordDrugVO.m_strInhabitantCode_chr = dtrResult["inhabitantcode_chr"].ToString();
                            objVisitRecordDrugVO.m_intstatus_int = dtrResult["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["status_int"]);
                            objVisitRecordDrugVO.m_lngseqdrugid_int = dtrResult["seqdrugid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqdrugid_int"]);
                            objVisitRecordDrugVO.m_strdrugname_vchr = dtrResult["drugname_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupfrequency_vchr = dtrResult["drupfrequency_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupdoseunit_vchr = dtrResult["drupdoseunit_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrugdoseones_vchr = dtrResult["drugdoseones_vchr"].ToString();
                            // The column name drugdosetotal_vhcr is spelled this way in the SQL,
                            // in the row lookup and in the VO field; all three must stay in step
                            // or the lookup throws.
                            objVisitRecordDrugVO.m_strdrugdosetotal_vhcr = dtrResult["drugdosetotal_vhcr"].ToString();
                            objVisitRecordDrugVO.m_strdruguseage_vchr = dtrResult["druguseage_vchr"].ToString();
                            objVisitRecordDrugVO.m_intdrugreactions_int = dtrResult["drugreactions_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["drugreactions_int"]);
                            objVisitRecordDrugVO.m_strdrugreactions_vchr = dtrResult["drugreactions_vchr"].ToString();
                            // The column drugdate_vchr is copied into m_strdate_vchr, the same
                            // field the outpatient query fills with its formatted date.
                            objVisitRecordDrugVO.m_strdate_vchr = dtrResult["drugdate_vchr"].ToString();

                            p_objVisitRecordDrugVOArr[i] = objVisitRecordDrugVO;
                        }
                    }
                    else
                    {
                        // Zero matching rows produce null rather than an empty array, so callers
                        // must test for null before reading the result.
                        p_objVisitRecordDrugVOArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed; lngRes keeps whatever it held when the
                // exception occurred, so a positive code can come back alongside a null or partly
                // filled array.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // These are by-value parameters, so setting them to null only clears the method's
                // local copies; the caller's objects are unaffected.
                p_objPrincipal = null;
                p_strINHABITANTCODE_CHR = null;
            }
            return lngRes;
        }

        #endregion

        #region 糖尿病常用药
        /// <summary>
        /// 获取全部糖尿病常用药
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strINHABITANTCODE_CHR"></param>
        /// <param name="p_objVisitRecordDrugVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetAllTNBVisitRecordDrug(IPrincipal p_objPrincipal, String p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            long lngRes = 0;
            // Works exactly like m_lngGetAllGXYVisitRecordDrug, with the out array cleared first
            // so a refused call yields null.
            p_objVisitRecordDrugVOArr = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetAllTNBVisitRecordDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Identical column list, filter and ordering to the GXY read, but against
            // t_cs_diabetesvisitrecord_drug, so both tables must keep the same column names for
            // the shared mapping to work.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_diabetesvisitrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.status_int = 1
                                  order by seqid_int,seqdrugid_int";

            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strINHABITANTCODE_CHR.Trim();

                DataTable dtbResult = null;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                // A failed query leaves the array null; success with rows fills it in query order.
                if (lngRes > 0)
                {
                    Int32 intDtbCnt = dtbResult.Rows.Count;
                    if (intDtbCnt > 0)
                    {
                        p_objVisitRecordDrugVOArr = new clsVisitRecordDrugVO[intDtbCnt];

                        DataRow dtrResult = null;
                        clsVisitRecordDrugVO objVisitRecordDrugVO = null;
                        for (int i = 0; i < intDtbCnt; i++)
                        {
                            dtrResult = dtbResult.Rows[i];
                            objVisitRecordDrugVO = new clsVisitRecordDrugVO();


                            objVisitRecordDrugVO.m_lngseqid_int = dtrResult["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqid_int"]);
                            objVisitRecordDrugVO.m_strInhabitantCode_chr = dtrResult["inhabitantcode_chr"].ToString();
                            objVisitRecordDrugVO.m_intstatus_int = dtrResult["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["status_int"]);
                            objVisitRecordDrugVO.m_lngseqdrugid_int = dtrResult["seqdrugid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqdrugid_int"]);
                            objVisitRecordDrugVO.m_strdrugname_vchr = dtrResult["drugname_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupfrequency_vchr = dtrResult["drupfrequency_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupdoseunit_vchr = dtrResult["drupdoseunit_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrugdoseones_vchr = dtrResult["drugdoseones_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrugdosetotal_vhcr = dtrResult["drugdosetotal_vhcr"].ToString();
                            objVisitRecordDrugVO.m_strdruguseage_vchr = dtrResult["druguseage_vchr"].ToString();
                            objVisitRecordDrugVO.m_intdrugreactions_int = dtrResult["drugreactions_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["drugreactions_int"]);
                            objVisitRecordDrugVO.m_strdrugreactions_vchr = dtrResult["drugreactions_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdate_vchr = dtrResult["drugdate_vchr"].ToString();

                            p_objVisitRecordDrugVOArr[i] = objVisitRecordDrugVO;
                        }
                    }
                    else
                    {
                        // As with the GXY read, an empty result is reported as null, not as a
                        // zero-length array.
                        p_objVisitRecordDrugVOArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strINHABITANTCODE_CHR = null;
            }
            // Returns the query status, or the privilege status if the check refused the call.
            return lngRes;
        }
        #endregion

        #region 获取门诊药物名称集合
        /// <summary>
        /// 获取门诊药物名称集合
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_objMZEidtDrugArr"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetMZEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsVisitRecordDrugVO[] p_objMZEidtDrugArr,string p_strType)
        {
            // Unlike the read methods above, the array here is a ref parameter and is not reset at
            // the start, so on a refused privilege check or a failed query the caller's array
            // comes back exactly as it was passed in.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetMZEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Joins an inhabitant (c) to that patient's outpatient prescriptions (b), then to case
            // histories (d) whose diag_vchr equals the second parameter exactly and whose id
            // equals the prescription id, and returns the prescription detail lines (a); the WHERE
            // conditions on b and d turn the outer joins into effective inner joins, so only
            // prescriptions with a matching diagnosis are returned.
            string strSql = @"select 
a.outpatrecipeid_chr,
a.itemname_vchr,
a.desc_vchr,
a.dosage_dec,
a.dosageunit_chr 
from t_opr_outpatientpwmrecipede a 
left outer join t_cs_inhabitantrecord_new c on c.inhabitantcode_chr = ? 
left outer join t_opr_outpatientrecipe b on b.patientid_chr = c.patientid_chr 
left outer join t_opr_outpatientcasehis d on d.diag_vchr = ? and b.outpatrecipeid_chr=d.casehisid_chr 
where a.outpatrecipeid_chr = b.outpatrecipeid_chr and d.casehisid_chr is not null";
            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional parameters: the first is the inhabitant code, the second is the
                // diagnosis text compared against diag_vchr.
                objHRPTableSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantCode.Trim();
                // The type code picks the diagnosis text by exact, case-sensitive comparison:
                // "GXY" gives "高血压", "TNB" gives "糖尿病", "GXB" gives "冠心病", "NCZ" gives "脑卒中" and
                // "ZL" gives "肿瘤"; any other code assigns nothing to the second parameter.
                if (p_strType == "GXY")
                {
                    objParams[1].Value = "高血压";
                }
                else if (p_strType == "TNB")
                {
                    objParams[1].Value = "糖尿病";
                }
                else if (p_strType == "GXB")
                {
                    objParams[1].Value = "冠心病";
                }
                else if (p_strType == "NCZ")
                {
                    objParams[1].Value = "脑卒中";
                }
                else if (p_strType == "ZL")
                {
                    objParams[1].Value = "肿瘤";
                }
                DataTable dtbResult = null;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                if (lngRes > 0)
                {
                    // Each returned row becomes one clsVisitRecordDrugVO; an empty result sets the
                    // ref array to null below.
                    int intDtbCnt = dtbResult.Rows.Count;
                    if (intDtbCnt > 0)
                    {
                        p_objMZEidtDrugArr = new clsVisitRecordDrugVO[intDtbCnt];

                        DataRow dtrResult = null;
                        clsVisitRecordDrugVO objMZEidtDrugVO = null;
                        for (int i = 0; i < intDtbCnt; i++)
                        {
                            dtrResult = dtbResult.Rows[i];
                            objMZEidtDrugVO = new clsVisitRecordDrugVO();

                            // Only name, dose unit, dose and usage text are filled; the sequence
                            // ids, status, frequency, total dose and reaction fields keep the VO's
                            // defaults because the outpatient tables do not supply them.
                            objMZEidtDrugVO.m_strdrugname_vchr = dtrResult["itemname_vchr"].ToString();  //药品名称
                            objMZEidtDrugVO.m_strdrupdoseunit_vchr = dtrResult["dosageunit_chr"].ToString(); //剂量单位
                            objMZEidtDrugVO.m_strdrugdoseones_vchr = dtrResult["dosage_dec"].ToString(); //剂量
                            objMZEidtDrugVO.m_strdruguseage_vchr = dtrResult["desc_vchr"].ToString(); //药物使用说明
                            // m_intIsMZDrug = 1 marks the object as coming from an outpatient
                            // prescription rather than from the two drug tables, which the read
                            // methods above never set.
                            objMZEidtDrugVO.m_intIsMZDrug = 1;
                            string strdate = string.Empty;
                            string strYear = string.Empty;
                            string strMonth = string.Empty;
                            string strDay = string.Empty;
                            // The display date is cut from the prescription id itself, which must
                            // start with eight characters in year, month, day order.
                            strdate = dtrResult["outpatrecipeid_chr"].ToString();
                            // For example an id beginning "12345678" yields "1234年", then "56月",
                            // then "78日", joined as "1234年56月78日"; an id shorter than eight
                            // characters makes Substring throw, and the catch logs it.
                            strYear = strdate.Substring(0, 4) + "年";
                            strMonth = strdate.Substring(4, 2) + "月";
                            strDay = strdate.Substring(6, 2) + "日";
                            strdate = strYear + strMonth + strDay;
                            // The formatted text goes into m_strdate_vchr, the same field the
                            // drug-table reads fill from drugdate_vchr, so callers can show both
                            // kinds of rows in one list.
                            objMZEidtDrugVO.m_strdate_vchr = strdate;

                            p_objMZEidtDrugArr[i] = objMZEidtDrugVO;
                        }
                    }
                    else
                    {
                        // No matching prescription lines sets the caller's array to null,
                        // replacing whatever was passed in.
                        p_objMZEidtDrugArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; the array may already have been
                // replaced and partly filled when it occurs.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Clearing these by-value parameters affects only local copies, not the caller.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        #endregion

        #region 高血压个案录用药
        /// <summary>
        /// 添加高血压个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objAddEditDrug"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngAddGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out Int64 p_lngSeqid)
        {
            long lngRes = 0;
            // p_lngSeqid is zero unless the insert succeeds, so a zero value tells the caller no
            // new row id was issued.
            p_lngSeqid = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngAddGXYVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }


            // lngSeqId receives the new seqdrugid_int value from the database sequence before the
            // insert runs.
            Int64 lngSeqId = 0;
            // Inserts one live drug row; the thirteen ? placeholders bind by position to the
            // thirteen columns listed, in the same order.
            string strSql = @"insert into t_cs_hypertensionrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";

            try
            {
                // The per-drug key comes from the sequence named SEQ_CS_GXYEDITDRUG, so each
                // inserted row gets a new seqdrugid_int regardless of what the VO holds in
                // m_lngseqdrugid_int.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "SEQ_CS_GXYEDITDRUG", out lngSeqId);
                if (lngRes <= 0)
                {
                    // Returning from inside the try still runs the finally block, so the VO
                    // reference is cleared on this path too.
                    return lngRes;
                }

                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Thirteen parameters are created to match the thirteen placeholders of the
                // INSERT.
                objHRPTableSvc.CreateDatabaseParameter(13, out objParams);
                // seqid_int is taken from the caller's VO, tying the new drug row to the record
                // the caller supplies; only seqdrugid_int is generated here.
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = lngSeqId;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                // status_int comes from the VO as given; the read and update methods only see rows
                // where it is 1.
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[11].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                objParams[12].Value = p_objAddEditDrug.m_strdate_vchr;
               
                // intRowAffected receives the affected-row count from the execute call but is not
                // used to decide success; only lngRes is checked.
                Int64 intRowAffected = - 1;
                // lngRes now holds the insert's status, replacing the sequence call's result.
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                // The new key is handed back only after a positive insert status, so a failed
                // insert leaves p_lngSeqid at 0 even though a sequence value was consumed.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngSeqId;
                }
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Clears only the local reference to the VO; the caller's object is untouched.
                p_objAddEditDrug = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 修改高血压个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objUpdateRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngUpdateGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateGXYVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Rewrites every data column of one live row and stamps modify_dat with the database's
            // sysdate; the row is found by inhabitant code, seqid_int and seqdrugid_int, and the
            // same three VO values are also written back into the SET clause, so these keys stay
            // unchanged. A row with status_int 0 is never matched, and setting m_intstatus_int to
            // 0 through this method deactivates the row.
            string strSql = @"update t_cs_hypertensionrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_int = ?,
                                       t.drugreactions_vchr = ?,t.drugdate_vchr = ?,t.modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";


            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Sixteen parameters: thirteen for the SET list, then three for the WHERE clause,
                // bound by position in that order.
                objHRPTableSvc.CreateDatabaseParameter(16, out objParams);
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_intdrugreactions_int;
                objParams[11].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                objParams[12].Value = p_objUpdateRecord.m_strdate_vchr;
                // The last three parameters repeat the inhabitant code, seqid_int and
                // seqdrugid_int from the VO to locate the row; a VO whose keys match no live row
                // updates nothing.
                objParams[13].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[14].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[15].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                Int64 intRowAffected = -1;
                // Success is judged from lngRes only; an update that matched no rows is not
                // reported as a distinct result here.
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Only the local reference is cleared; the caller's VO is not modified.
                p_objUpdateRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除高血压个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngDelGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, Int64 p_lngSeqID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelGXYVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // A soft delete: the row is kept but status_int goes to 0 and modify_dat is stamped,
            // which hides it from the read and update methods. The match is on seqdrugid_int
            // alone, without the inhabitant code, and the status_int = 1 condition means repeating
            // the call on the same id changes nothing.
            string strSql = @"update t_cs_hypertensionrecord_drug a
                                    set a.status_int = 0,a.modify_dat = sysdate
                                     where seqdrugid_int = ?
                                       and status_int = 1";


            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(1, out objParams);
                // The caller passes the seqdrugid_int value, such as the key returned by
                // m_lngAddGXYVisitRecordEidtDrug.
                objParams[0].Value = p_lngSeqID;
                Int64 intRowAffected = -1;
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);

                // Dropping the logger reference has no effect beyond this block; the method still
                // returns the last status held in lngRes.
                objLogText = null;
            }
            finally
            {
                // Resetting the by-value id only changes the local copy.
                p_lngSeqID = 0;
            }
            return lngRes;
        }
        #endregion

        #region 糖尿病个案录用药(add)
        /// <summary>
        /// 获取糖尿病个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_strDrugSeqID"></param>
        /// <param name="p_objVisitRecordEidtDrugArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngGetTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr)
        {
            // The ref array is left as the caller passed it when the privilege check or the query
            // fails, and is replaced on success.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Reads live diabetes drug rows for one inhabitant whose seqid_int equals the given
            // id, with no ORDER BY, so row order follows the database.
            string strSql = @"select seqid_int,
                                       seqdrugid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       drugname_vchr,
                                       drupfrequency_vchr,
                                       drupdoseunit_vchr,
                                       drugdoseones_vchr,
                                       drugdosetotal_vhcr,
                                       druguseage_vchr,
                                       drugreactions_int,
                                       drugreactions_vchr,drugdate_vchr
                                  from t_cs_diabetesvisitrecord_drug t
                                  where t.inhabitantcode_chr = ?
                                  and t.seqid_int = ?
                                  and t.status_int = 1 ";

            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantCode.Trim();
                // The second parameter is declared Int64 to compare with seqid_int, while its
                // value is assigned from the string p_strDrugSeqID as received.
                objParams[1].DbType = DbType.Int64;
                objParams[1].Value = p_strDrugSeqID;

                DataTable dtbResult = null;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                if (lngRes > 0)
                {
                    Int32 intDtbCnt = dtbResult.Rows.Count;
                    if (intDtbCnt > 0)
                    {
                        p_objVisitRecordEidtDrugArr = new clsVisitRecordDrugVO[intDtbCnt];

                        DataRow dtrResult = null;
                        clsVisitRecordDrugVO objVisitRecordDrugVO = null;
                        for (int i = 0; i < intDtbCnt; i++)
                        {
                            dtrResult = dtbResult.Rows[i];
                            objVisitRecordDrugVO = new clsVisitRecordDrugVO();


                            objVisitRecordDrugVO.m_lngseqid_int = dtrResult["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqid_int"]);
                            objVisitRecordDrugVO.m_strInhabitantCode_chr = dtrResult["inhabitantcode_chr"].ToString();
                            objVisitRecordDrugVO.m_intstatus_int = dtrResult["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["status_int"]);
                            objVisitRecordDrugVO.m_lngseqdrugid_int = dtrResult["seqdrugid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["seqdrugid_int"]);
                            objVisitRecordDrugVO.m_strdrugname_vchr = dtrResult["drugname_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupfrequency_vchr = dtrResult["drupfrequency_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrupdoseunit_vchr = dtrResult["drupdoseunit_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrugdoseones_vchr = dtrResult["drugdoseones_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdrugdosetotal_vhcr = dtrResult["drugdosetotal_vhcr"].ToString();
                            objVisitRecordDrugVO.m_strdruguseage_vchr = dtrResult["druguseage_vchr"].ToString();
                            objVisitRecordDrugVO.m_intdrugreactions_int = dtrResult["drugreactions_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrResult["drugreactions_int"]);
                            objVisitRecordDrugVO.m_strdrugreactions_vchr = dtrResult["drugreactions_vchr"].ToString();
                            objVisitRecordDrugVO.m_strdate_vchr = dtrResult["drugdate_vchr"].ToString();

                            p_objVisitRecordEidtDrugArr[i] = objVisitRecordDrugVO;
                        }
                    }
                    else
                    {
                        // No matching rows sets the ref array to null, replacing whatever the
                        // caller passed in.
                        p_objVisitRecordEidtDrugArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        #endregion

        #region 糖尿病个案录用药
        /// <summary>
        /// 添加糖尿病个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objAddEditDrug"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngAddTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out Int64 p_lngSeqid)
        {
            long lngRes = 0;
            p_lngSeqid = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngAddTNBVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Same flow as m_lngAddGXYVisitRecordEidtDrug, writing to the diabetes table instead.
            Int64 lngSeqId = 0;
            string strSql = @"insert into t_cs_diabetesvisitrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                // The diabetes table draws its seqdrugid_int from its own sequence,
                // SEQ_CS_TNBEDITDRUG, separate from the one used by the GXY insert.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "SEQ_CS_TNBEDITDRUG", out lngSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = lngSeqId;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[11].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                objParams[12].Value = p_objAddEditDrug.m_strdate_vchr;

                Int64 intRowAffected =  - 1;
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
                // The generated key is returned only after a positive insert status; otherwise
                // p_lngSeqid stays 0.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngSeqId;
                }
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objAddEditDrug = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 修改糖尿病个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objUpdateRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngUpdateTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateTNBVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Same row-matching and column rewrite as the GXY update, against
            // t_cs_diabetesvisitrecord_drug; modify_dat is written without the t alias, which
            // refers to the same single table.
            string strSql = @"update t_cs_diabetesvisitrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_int = ?,
                                       t.drugreactions_vchr = ?,
                                       t.drugdate_vchr = ?,modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";


            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(16, out objParams);
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_intdrugreactions_int;
                objParams[11].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                objParams[12].Value = p_objUpdateRecord.m_strdate_vchr;
                objParams[13].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[14].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[15].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                Int64 intRowAffected = -1;
                // As in the GXY update, only lngRes signals success, and an update that matches no
                // live row is not distinguished.
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                p_objUpdateRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除糖尿病个案录用药录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngDelTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, Int64 p_lngSeqID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelTNBVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Soft delete for the diabetes table: status_int goes to 0 by seqdrugid_int alone, and
            // already-deactivated rows are not matched again.
            string strSql = @"update t_cs_diabetesvisitrecord_drug a
set a.status_int = 0,modify_dat = sysdate
 where seqdrugid_int = ?
   and status_int = 1";


            try
            {
                clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                Int64 intRowAffected = -1;
                lngRes = objHRPTableSvc.lngExecuteParameterSQL(strSql, out intRowAffected, objParams);
                objHRPTableSvc.Dispose();
                objHRPTableSvc = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Resetting the by-value id only affects the local copy; lngRes carries the result
                // back to the caller.
                p_lngSeqID = 0;
            }
            return lngRes;
        }
        #endregion

    }
}
