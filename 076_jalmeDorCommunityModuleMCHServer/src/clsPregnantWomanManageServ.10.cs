/*
 * Server-side data access for maternal health records: it reads and updates one antenatal physical
 * examination row, lists a resident's pregnancy numbers, and reads one first antenatal visit
 * record. Each method builds a SQL string with positional ? markers and fills an IDataParameter
 * array from clsHRPTableService in the same order as those markers. It then runs the statement and
 * copies columns to or from a value object. Three methods first call m_lngCheckCallPrivilege and
 * return its result when that result is not positive; lngGetPregnancynoGB makes no such call.
 * Results come back as a long code, and exceptions are logged through clsLogText rather than
 * rethrown.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_MCHServer
{
    #region 孕产妇健康档案管理
   public partial class clsPregnantWomanManageServ:clsMiddleTierBase
    {
       /// <summary>
       /// 妊娠期保健，查询产前检查
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_intFSTSeqId"></param>
       /// <param name="p_objExaminationVO"></param>
       /// <returns></returns>
       [AutoComplete]
       public long m_lngGetExmanition(IPrincipal p_objPrincipal, int p_intFSTSeqId,out clsMedicalExaminationVO p_objExaminationVO)
       {
           // Reads the active antenatal examination for the given first-visit sequence id. The
           // return value is either the privilege code or the query code. p_objExaminationVO stays
           // null unless the query succeeds with exactly one row, so a caller must check the out
           // value as well as a positive result.
           long returnValue = 0;
           // Assigned before the try so that every early return and the exception path leave the
           // out parameter definitely set, as C# requires.
           p_objExaminationVO = null;

           try
           {
               // The privilege check sits inside the try, so an exception from it is logged below.
               // A zero or negative result is handed back unchanged.
               returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngGetExmanition");
               if (returnValue <= 0)
               {
                   return returnValue;
               }

               // Only rows with status_int = 1 are matched. The left outer join keeps the
               // examination even when scrutator_chr has no employee row; in that case the
               // scrutator name column is DBNull.
               string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkdate_dat,
       t.contractionbaro_int,
       t.diastolebaro_int,
       t.bodyheight_int,
       t.bodyweight_int,
       t.growthsituation_chr,
       t.nutritionsituation_chr,
       t.consciousnesssituation_chr,
       t.skinsituation_chr,
       t.skinother_chr,
       t.lymphaden_chr,
       t.lymphadendes_chr,
       t.head_chr,
       t.headdes_chr,
       t.facialfeatures_chr,
       t.facialfeaturesdes_chr,
       t.resistance_chr,
       t.windpipe_chr,
       t.pypothyroid_chr,
       t.pypothyroiddes_chr,
       t.neckother_chr,
       t.chest_chr,
       t.chestdes_chr,
       t.nipple_chr,
       t.breathsound_chr,
       t.breathsounddes_chr,
       t.lungother_chr,
       t.heartrate_int,
       t.heartrhythm_chr,
       t.souffle_chr,
       t.souffledes_chr,
       t.heartother_chr,
       t.tenderness_chr,
       t.scar_chr,
       t.liver_chr,
       t.liverdes_chr,
       t.spleen_chr,
       t.spleendes_chr,
       t.edema_chr,
       t.camber_chr,
       t.camberdes_chr,
       t.spineother_chr,
       t.fourlimbs_chr,
       t.fourlimbsdes_chr,
       t.scrutator_chr,
       a.lastname_vchr as scrutator
  from t_cs_gestationalperiod t
left outer join t_bse_employee a on a.empid_chr = t.scrutator_chr
 where t.fstseqid_int = ?
   and t.status_int = 1";

               clsHRPTableService objHrpService = new clsHRPTableService();

               IDataParameter[] objcmdParameters = null;
               // One parameter for the single ? marker. Markers are bound by position, not by
               // name.
               objHrpService.CreateDatabaseParameter(1, ref objcmdParameters);
               objcmdParameters[0].Value = p_intFSTSeqId;
               DataTable dtResult = new DataTable();

               // dtResult is passed by ref and filled by the service. The service's code becomes
               // the method result.
               returnValue = objHrpService.lngGetDataTableWithParameters(strSQL, ref dtResult, objcmdParameters);
               // Zero rows and more than one row both leave the VO null while returnValue may
               // still be positive. For example, two active rows for the same id give a positive
               // code and a null VO.
               if (returnValue > 0 && dtResult != null && dtResult.Rows.Count == 1)
               {
                   p_objExaminationVO = new clsMedicalExaminationVO();

                   // seqid_int is parsed without a DBNull check, so the code relies on it always
                   // being present.
                   p_objExaminationVO.m_intSEQID_INT = int.Parse(dtResult.Rows[0]["seqid_int"].ToString());
                   p_objExaminationVO.m_strINHABITANTCODE_CHR = dtResult.Rows[0]["inhabitantcode_chr"].ToString();
                   // Numeric and date columns are guarded against DBNull, because parsing the
                   // empty string that DBNull.ToString yields would throw. The VO fields keep
                   // their initial values when the column is null.
                   if (dtResult.Rows[0]["checkdate_dat"] != DBNull.Value)
                   {
                       p_objExaminationVO.m_dtmCHECKDATE_DAT = DateTime.Parse(dtResult.Rows[0]["checkdate_dat"].ToString());
                   }
                   
                   if (dtResult.Rows[0]["contractionbaro_int"] != DBNull.Value)
                   {
                       p_objExaminationVO.m_intCONTRACTIONBARO_INT = int.Parse(dtResult.Rows[0]["contractionbaro_int"].ToString());
                   }
                   
                   if (dtResult.Rows[0]["diastolebaro_int"] != DBNull.Value)
                   {
                       p_objExaminationVO.m_intDIASTOLEBARO_INT = int.Parse(dtResult.Rows[0]["diastolebaro_int"].ToString());
                   }
                   
                   if (dtResult.Rows[0]["bodyheight_int"] != DBNull.Value)
                   {
                       // Height and weight are parsed as float even though the column names end in
                       // _int, so a stored value with a fractional part is accepted.
                       p_objExaminationVO.m_fltBODYHEIGHT_INT = float.Parse(dtResult.Rows[0]["bodyheight_int"].ToString());
                   }
                   
                   if (dtResult.Rows[0]["bodyweight_int"] != DBNull.Value)
                   {
                       p_objExaminationVO.m_fltBODYWEIGHT_INT = float.Parse(dtResult.Rows[0]["bodyweight_int"].ToString());
                   }

                   // Text columns are copied without null checks. A DBNull becomes an empty string
                   // through ToString, so these VO fields hold text rather than null after a
                   // successful read.
                   p_objExaminationVO.m_strGROWTHSITUATION_CHR = dtResult.Rows[0]["growthsituation_chr"].ToString();
                   p_objExaminationVO.m_strNUTRITIONSITUATION_CHR = dtResult.Rows[0]["nutritionsituation_chr"].ToString();
                   p_objExaminationVO.m_strCONSCIOUSNESSSITUATION_CHR = dtResult.Rows[0]["consciousnesssituation_chr"].ToString();
                   p_objExaminationVO.m_strSKINSITUATION_CHR = dtResult.Rows[0]["skinsituation_chr"].ToString();
                   p_objExaminationVO.m_strSKINOTHER_CHR = dtResult.Rows[0]["skinother_chr"].ToString();
                   p_objExaminationVO.m_strLYMPHADEN_CHR = dtResult.Rows[0]["lymphaden_chr"].ToString();
                   p_objExaminationVO.m_strLYMPHADENDES_CHR = dtResult.Rows[0]["lymphadendes_chr"].ToString();
                   p_objExaminationVO.m_strHEAD_CHR = dtResult.Rows[0]["head_chr"].ToString();
                   p_objExaminationVO.m_strHEADDES_CHR = dtResult.Rows[0]["headdes_chr"].ToString();
                   p_objExaminationVO.m_strFACIALFEATURES_CHR = dtResult.Rows[0]["facialfeatures_chr"].ToString();
                   p_objExaminationVO.m_strFACIALFEATURESDES_CHR = dtResult.Rows[0]["facialfeaturesdes_chr"].ToString();
                   p_objExaminationVO.m_strRESISTANCE_CHR = dtResult.Rows[0]["resistance_chr"].ToString();
                   p_objExaminationVO.m_strWINDPIPE_CHR = dtResult.Rows[0]["windpipe_chr"].ToString();
                   p_objExaminationVO.m_strPYPOTHYROID_CHR = dtResult.Rows[0]["pypothyroid_chr"].ToString();
                   p_objExaminationVO.m_strPYPOTHYROIDDES_CHR = dtResult.Rows[0]["pypothyroiddes_chr"].ToString();
                   p_objExaminationVO.m_strNECKOTHER_CHR = dtResult.Rows[0]["neckother_chr"].ToString();
                   p_objExaminationVO.m_strCHEST_CHR = dtResult.Rows[0]["chest_chr"].ToString();
                   p_objExaminationVO.m_strCHESTDES_CHR = dtResult.Rows[0]["chestdes_chr"].ToString();
                   p_objExaminationVO.m_strNIPPLE_CHR = dtResult.Rows[0]["nipple_chr"].ToString();
                   p_objExaminationVO.m_strBREATHSOUND_CHR = dtResult.Rows[0]["breathsound_chr"].ToString();
                   p_objExaminationVO.m_strBREATHSOUNDDES_CHR = dtResult.Rows[0]["breathsounddes_chr"].ToString();
                   p_objExaminationVO.m_strLUNGOTHER_CHR = dtResult.Rows[0]["lungother_chr"].ToString();
                   
                   if (dtResult.Rows[0]["heartrate_int"] != DBNull.Value)
                   {
                       p_objExaminationVO.m_intHEARTRATE_INT = int.Parse(dtResult.Rows[0]["heartrate_int"].ToString());
                   }
                   
                   p_objExaminationVO.m_strHEARTRHYTHM_CHR = dtResult.Rows[0]["heartrhythm_chr"].ToString();
                   p_objExaminationVO.m_strSOUFFLE_CHR = dtResult.Rows[0]["souffle_chr"].ToString();
                   p_objExaminationVO.m_strSOUFFLEDES_CHR = dtResult.Rows[0]["souffledes_chr"].ToString();
                   p_objExaminationVO.m_strHEARTOTHER_CHR = dtResult.Rows[0]["heartother_chr"].ToString();
                   p_objExaminationVO.m_strTENDERNESS_CHR = dtResult.Rows[0]["tenderness_chr"].ToString();
                   p_objExaminationVO.m_strSCAR_CHR = dtResult.Rows[0]["scar_chr"].ToString();
                   p_objExaminationVO.m_strLIVER_CHR = dtResult.Rows[0]["liver_chr"].ToString();
                   p_objExaminationVO.m_strLIVERDES_CHR = dtResult.Rows[0]["liverdes_chr"].ToString();
                   p_objExaminationVO.m_strSPLEEN_CHR = dtResult.Rows[0]["spleen_chr"].ToString();
                   p_objExaminationVO.m_strSPLEENDES_CHR = dtResult.Rows[0]["spleendes_chr"].ToString();
                   p_objExaminationVO.m_strEDEMA_CHR = dtResult.Rows[0]["edema_chr"].ToString();
                   p_objExaminationVO.m_strCAMBER_CHR = dtResult.Rows[0]["camber_chr"].ToString();
                   p_objExaminationVO.m_strCAMBERDES_CHR = dtResult.Rows[0]["camberdes_chr"].ToString();
                   p_objExaminationVO.m_strSPINEOTHER_CHR = dtResult.Rows[0]["spineother_chr"].ToString();
                   p_objExaminationVO.m_strFOURLIMBS_CHR = dtResult.Rows[0]["fourlimbs_chr"].ToString();
                   p_objExaminationVO.m_strFOURLIMBSDES_CHR = dtResult.Rows[0]["fourlimbsdes_chr"].ToString();
                   p_objExaminationVO.m_strSCRUTATOR_CHR = dtResult.Rows[0]["scrutator_chr"].ToString();
                   // scrutator comes from the joined employee table. An unmatched id gives an
                   // empty name here while scrutator_chr still holds the id.
                   p_objExaminationVO.m_strSCRUTATOR = dtResult.Rows[0]["scrutator"].ToString();
                   // fstseqid_int is not among the selected columns, so this field is filled from
                   // the argument instead.
                   p_objExaminationVO.m_intFSTSEQID_INT = p_intFSTSeqId;
                   
               }
           }
           catch(Exception ex)
           {
               // Exceptions are only logged. returnValue keeps whatever it held when the exception
               // was raised, so a parse failure after a successful query returns a positive code
               // with a partly filled VO.
               clsLogText objLogText = new clsLogText();
               objLogText.LogError(ex);
           }
           finally 
           { 
               // Clears only the local copy of the parameter; the caller's principal reference is
               // unaffected.
               p_objPrincipal = null; 
           }

           return returnValue;
       }

       /// <summary>
       /// 妊娠期保健，修改产前检查
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_objExaminationVO"></param>
       /// <returns></returns>
       [AutoComplete]
       public long m_lngUpdateExmanition(IPrincipal p_objPrincipal, clsMedicalExaminationVO p_objExaminationVO)
       {
           // Writes the examination columns of the row identified by m_intSEQID_INT. It returns 0
           // for a null VO without checking privilege, the privilege code when that code is not
           // positive, -1 on an exception, and otherwise the code from lngExecuteParameterSQL.
           long returnValue = 0;
           if (p_objExaminationVO == null)
           {
               return returnValue;
           }

           try
           {
               // Reached only after the null test, so a null VO never gets to the privilege call.
               returnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateExmanition");
               if (returnValue <= 0)
               {
                   return returnValue;
               }


               // The where clause has no status filter, so a row whose status_int is not 1 is
               // updated too. Every listed column is overwritten from the VO, so a field the
               // caller left unset replaces the stored value with whatever the VO holds.
               string strSQL = @"update t_cs_gestationalperiod
   set inhabitantcode_chr         = ?,
       checkdate_dat              = ?,
       contractionbaro_int        = ?,
       diastolebaro_int           = ?,
       bodyheight_int             = ?,
       bodyweight_int             = ?,
       growthsituation_chr        = ?,
       nutritionsituation_chr     = ?,
       consciousnesssituation_chr = ?,
       skinsituation_chr          = ?,
       skinother_chr              = ?,
       lymphaden_chr              = ?,
       lymphadendes_chr           = ?,
       head_chr                   = ?,
       headdes_chr                = ?,
       facialfeatures_chr         = ?,
       facialfeaturesdes_chr      = ?,
       resistance_chr             = ?,
       windpipe_chr               = ?,
       pypothyroid_chr            = ?,
       pypothyroiddes_chr         = ?,
       neckother_chr              = ?,
       chest_chr                  = ?,
       chestdes_chr               = ?,
       nipple_chr                 = ?,
       breathsound_chr            = ?,
       breathsounddes_chr         = ?,
       lungother_chr              = ?,
       heartrate_int              = ?,
       heartrhythm_chr            = ?,
       souffle_chr                = ?,
       souffledes_chr             = ?,
       heartother_chr             = ?,
       tenderness_chr             = ?,
       scar_chr                   = ?,
       liver_chr                  = ?,
       liverdes_chr               = ?,
       spleen_chr                 = ?,
       spleendes_chr              = ?,
       edema_chr                  = ?,
       camber_chr                 = ?,
       camberdes_chr              = ?,
       spineother_chr             = ?,
       fourlimbs_chr              = ?,
       fourlimbsdes_chr           = ?,
       scrutator_chr              = ?
 where seqid_int = ?";



               clsHRPTableService objHrpService = new clsHRPTableService();

               IDataParameter[] objcmdParameters = null;
               // 47 parameters: 46 for the set list plus one for seqid_int in the where clause.
               // The indices must follow the ? order in the SQL exactly, so adding a column to the
               // statement means shifting every later index and raising the count.
               objHrpService.CreateDatabaseParameter(47, ref objcmdParameters);
               objcmdParameters[0].Value = p_objExaminationVO.m_strINHABITANTCODE_CHR;
               // The type is set explicitly for the check date only, before its value is assigned,
               // so this one parameter is declared as a date-time.
               objcmdParameters[1].DbType = DbType.DateTime;
               objcmdParameters[1].Value = p_objExaminationVO.m_dtmCHECKDATE_DAT;
               objcmdParameters[2].Value = p_objExaminationVO.m_intCONTRACTIONBARO_INT;
               objcmdParameters[3].Value = p_objExaminationVO.m_intDIASTOLEBARO_INT;
               // Height and weight go in as the VO's float values, matching how the read method
               // parses these columns.
               objcmdParameters[4].Value = p_objExaminationVO.m_fltBODYHEIGHT_INT;
               objcmdParameters[5].Value = p_objExaminationVO.m_fltBODYWEIGHT_INT;
               objcmdParameters[6].Value = p_objExaminationVO.m_strGROWTHSITUATION_CHR;
               objcmdParameters[7].Value = p_objExaminationVO.m_strNUTRITIONSITUATION_CHR;
               objcmdParameters[8].Value = p_objExaminationVO.m_strCONSCIOUSNESSSITUATION_CHR;
               objcmdParameters[9].Value = p_objExaminationVO.m_strSKINSITUATION_CHR;
               objcmdParameters[10].Value = p_objExaminationVO.m_strSKINOTHER_CHR;
               objcmdParameters[11].Value = p_objExaminationVO.m_strLYMPHADEN_CHR;
               objcmdParameters[12].Value = p_objExaminationVO.m_strLYMPHADENDES_CHR;
               objcmdParameters[13].Value = p_objExaminationVO.m_strHEAD_CHR;
               objcmdParameters[14].Value = p_objExaminationVO.m_strHEADDES_CHR;
               objcmdParameters[15].Value = p_objExaminationVO.m_strFACIALFEATURES_CHR;
               objcmdParameters[16].Value = p_objExaminationVO.m_strFACIALFEATURESDES_CHR;
               objcmdParameters[17].Value = p_objExaminationVO.m_strRESISTANCE_CHR;
               objcmdParameters[18].Value = p_objExaminationVO.m_strWINDPIPE_CHR;
               objcmdParameters[19].Value = p_objExaminationVO.m_strPYPOTHYROID_CHR;
               objcmdParameters[20].Value = p_objExaminationVO.m_strPYPOTHYROIDDES_CHR;
               objcmdParameters[21].Value = p_objExaminationVO.m_strNECKOTHER_CHR;
               objcmdParameters[22].Value = p_objExaminationVO.m_strCHEST_CHR;
               objcmdParameters[23].Value = p_objExaminationVO.m_strCHESTDES_CHR;
               objcmdParameters[24].Value = p_objExaminationVO.m_strNIPPLE_CHR;
               objcmdParameters[25].Value = p_objExaminationVO.m_strBREATHSOUND_CHR;
               objcmdParameters[26].Value = p_objExaminationVO.m_strBREATHSOUNDDES_CHR;
               objcmdParameters[27].Value = p_objExaminationVO.m_strLUNGOTHER_CHR;
               objcmdParameters[28].Value = p_objExaminationVO.m_intHEARTRATE_INT;
               objcmdParameters[29].Value = p_objExaminationVO.m_strHEARTRHYTHM_CHR;
               objcmdParameters[30].Value = p_objExaminationVO.m_strSOUFFLE_CHR;
               objcmdParameters[31].Value = p_objExaminationVO.m_strSOUFFLEDES_CHR;
               objcmdParameters[32].Value = p_objExaminationVO.m_strHEARTOTHER_CHR;
               objcmdParameters[33].Value = p_objExaminationVO.m_strTENDERNESS_CHR;
               objcmdParameters[34].Value = p_objExaminationVO.m_strSCAR_CHR;
               objcmdParameters[35].Value = p_objExaminationVO.m_strLIVER_CHR;
               objcmdParameters[36].Value = p_objExaminationVO.m_strLIVERDES_CHR;
               objcmdParameters[37].Value = p_objExaminationVO.m_strSPLEEN_CHR;
               objcmdParameters[38].Value = p_objExaminationVO.m_strSPLEENDES_CHR;
               objcmdParameters[39].Value = p_objExaminationVO.m_strEDEMA_CHR;
               objcmdParameters[40].Value = p_objExaminationVO.m_strCAMBER_CHR;
               objcmdParameters[41].Value = p_objExaminationVO.m_strCAMBERDES_CHR;
               objcmdParameters[42].Value = p_objExaminationVO.m_strSPINEOTHER_CHR;
               objcmdParameters[43].Value = p_objExaminationVO.m_strFOURLIMBS_CHR;
               objcmdParameters[44].Value = p_objExaminationVO.m_strFOURLIMBSDES_CHR;
               objcmdParameters[45].Value = p_objExaminationVO.m_strSCRUTATOR_CHR;
               // The final parameter feeds the where clause. If m_intSEQID_INT matches no row, no
               // data is changed.
               objcmdParameters[46].Value = p_objExaminationVO.m_intSEQID_INT;

               // count is passed by ref for the service to fill. The method's result is the
               // service's return code.
               long count = -1;
               
               returnValue = objHrpService.lngExecuteParameterSQL(strSQL, ref count, objcmdParameters);
           }
           catch (Exception ex)
           {
               clsLogText objLogText = new clsLogText();
               objLogText.LogError(ex);
               // A failure here is reported as -1, whereas the read method keeps its last code.
               returnValue = -1;
           }
           finally
           {
               p_objPrincipal = null;
               // Nulling the parameter affects only the local reference; the caller's VO object is
               // not altered.
               p_objExaminationVO = null;
           }

           return returnValue;
       }
       /// <summary>
       /// 孕产妇健康档案管理 - 一次性查出孕次非孤岛数据
       /// </summary>
       /// <param name="p_dtResult"></param>
       /// <param name="p_strInhabitantCode"></param>
       /// <returns></returns>
       [AutoComplete]
       public long lngGetPregnancynoGB(ref DataTable p_dtResult, string p_strInhabitantCode )
       {
           // Lists the pregnancy numbers recorded for a resident in active first-visit records,
           // highest first, so row 0 holds the largest number. No principal is taken and no
           // privilege check is made.
           long returnValue = 0;
           // Filters on inhabitantcode_vchr of t_cs_firstinterviewrecord, while the examination
           // table above names its column inhabitantcode_chr. Duplicate yc_int values are returned
           // as separate rows.
           string strSQL = @"select yc_int
  from t_cs_firstinterviewrecord
 where inhabitantcode_vchr = ?
   and status_int = 1
order by yc_int desc";
           try
           {
               clsHRPTableService objHRPService = new clsHRPTableService();
               IDataParameter[] objcmdParameters = null;
               objHRPService.CreateDatabaseParameter(1, ref objcmdParameters);
               objcmdParameters[0].Value = p_strInhabitantCode;
               // p_dtResult is filled through the ref parameter, so the caller supplies the table
               // that receives the rows.
               returnValue = objHRPService.lngGetDataTableWithParameters(strSQL, ref p_dtResult, objcmdParameters);
               // The service is disposed on the success path only. If the query throws, control
               // goes to the catch before this line.
               objHRPService.Dispose();
               objHRPService = null;
           }
           catch(Exception ex)
           {
               clsLogText objLogText = new clsLogText();
               // Failures are logged, and the method returns the code last assigned, which is 0 if
               // the query itself threw.
               objLogText.LogError(ex);
           }
           finally
           {
               // Clearing the string parameter has no effect outside this method.
               p_strInhabitantCode = null;
           }
           return returnValue;
       }

       /// <summary>
       /// 孕产妇健康档案管理 - 孕期保健（一）首次产前访视记录表
       /// </summary>
       /// <param name="p_objPirvinci">用户证书</param>
       /// <param name="p_strInhabitantID">居民ID</param>
       /// <param name="p_intPregCount">孕次</param>
       /// <param name="p_objVO">返回：【首次产前访视记录表】 - 查询结果</param>
       /// <returns></returns>
       [AutoComplete]
       public long m_lngGetFirstInterviewRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO)
       {
           
           // Returns the active first antenatal visit record for one resident and pregnancy
           // number. An empty resident id or a pregnancy count of zero or less returns 0 with a
           // null VO, before any privilege check.
           p_objVO = null;
           long lngRes = 0;
           if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPregCount <= 0)
           {
               return lngRes;
           }

           // This check is outside the try, so an exception thrown by it propagates to the caller
           // rather than being logged here.
           lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetFirstInterviewRecord");
           if (lngRes <= 0)
           {
               return lngRes;
           }


           try
           {
               // The (+) after c.empid_chr is Oracle outer-join syntax, so a record whose
               // interview doctor has no employee row is still returned, with a DBNull doctor
               // name. Nothing orders the rows, so if several active rows match, which one is read
               // is not fixed.
               string strSQL = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zfxm_vchr,a.zfnl_int,a.zfdh_vchr,a.cc_int,a.mcyj_dat,a.ycq_dat,
                                            a.jws_vchr,a.jwsqt_vchr,a.jzs_vchr,a.jzsqt_vchr,a.sss_int,a.sss_vchr,a.lc_vchr,a.st_vchr,a.sc_vchr,a.xsesw_vchr,a.sg_vchr,a.tz_vchr,
                                            a.tzzs_vchr,a.xy_vchr,a.xz_int,a.xzyc_vchr,a.fb_int,a.fbyc_vchr,a.wy_int,a.wyyc_vchr,a.yd_int,a.ydyc_vchr,a.gj_int,a.gjyc_vchr,a.zg_int,
                                            a.zgyc_vchr,a.fj_int,a.fjyc_vchr,a.xhdbz_vchr,a.bxbjsz_vchr,a.xxbjsz_vchr,a.xcgqt_vchr,a.xqgbzam_vchr,a.xqgczam_vchr,a.bdb_vchr,
                                            a.zdhs_vchr,a.jhdhs_vchr,a.sqjg_vchr,a.xnsd_vchr,a.xjnd_vchr,a.xnnd_vchr,a.ydfmw_vchr,a.ydfmwqt_vchr,a.mdxqxsy_int,a.hivktjc_int,
                                            a.ztpg_int,a.ztpgyc_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,
                                            a.createdate_dat,a.lastmodifydoctorid_chr,a.lastmodifydate_dat,a.ndb_vchr,a.nt_vchr,a.ntt_vchr,a.nqx_vchr,a.ncgqt_vchr,c.lastname_vchr interviewdoctorname
                                    from   t_cs_firstinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1";
               clsHRPTableService objHRPService = new clsHRPTableService();
               IDataParameter[] objcmdParameters = null;
               // Two parameters, bound by position: the resident id first, then the pregnancy
               // number.
               objHRPService.CreateDatabaseParameter(2, ref objcmdParameters);
               objcmdParameters[0].Value = p_strInhabitantID;
               objcmdParameters[1].Value = p_intPregCount;
               DataTable dtblResulr = new DataTable();
               lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, ref dtblResulr, objcmdParameters);
               // The service is released right after the query and before the rows are copied, so
               // the copying below works only on the detached DataTable.
               objcmdParameters = null;
               objHRPService.Dispose();
               objHRPService = null;
               // Only the first row is used. With no rows, the out VO stays null and lngRes is
               // returned as is.
               if (lngRes > 0 && dtblResulr.Rows.Count > 0)
               {
                   DataRow drowSelect = dtblResulr.Rows[0];
                   // The VO is created before any field is copied. If a conversion below throws,
                   // the caller receives a partly filled object together with the positive query
                   // code.
                   p_objVO = new clsFirstInterviewRecord_VO();
                   //SEQID_INT,INHABITANTCODE_VCHR,YC_INT,YZ_VCHR,ZFXM_VCHR,ZFNL_INT,ZFDH_VCHR,CC_INT,MCYJ_DAT,YCQ_DAT,
                   p_objVO.m_strINHABITANTCODE_VCHR = drowSelect["INHABITANTCODE_VCHR"].ToString();
                   // SEQID_INT and YC_INT are converted without a DBNull check, so both must be
                   // present. The where clause on yc_int ensures that one matches the argument.
                   p_objVO.m_lngSEQID_INT = Convert.ToInt64(drowSelect["SEQID_INT"]);
                   p_objVO.m_intYC_INT = Convert.ToInt32(drowSelect["YC_INT"]);
                   // Text columns are trimmed, so padded values come back without trailing blanks.
                   // DBNull gives an empty string.
                   p_objVO.m_strYZ_VCHR = drowSelect["YZ_VCHR"].ToString().Trim();
                   p_objVO.m_strZFXM_VCHR = drowSelect["ZFXM_VCHR"].ToString().Trim();
                   // Integer columns that may be null are copied only when present; otherwise the
                   // VO field keeps its initial value.
                   if (drowSelect["ZFNL_INT"] != DBNull.Value) p_objVO.m_intZFNL_INT = Convert.ToInt32(drowSelect["ZFNL_INT"]);
                   p_objVO.m_strZFDH_VCHR = drowSelect["ZFDH_VCHR"].ToString().Trim();
                   if (drowSelect["CC_INT"] != DBNull.Value) p_objVO.m_intCC_INT = Convert.ToInt32(drowSelect["CC_INT"]);
                   // These two dates are stored as formatted strings. The pattern gives a
                   // four-digit year, a two-digit month and a two-digit day, each followed by the
                   // unit character written in the pattern. Single-digit months and days therefore
                   // gain a leading zero.
                   if (drowSelect["MCYJ_DAT"] != DBNull.Value) p_objVO.m_strMCYJ_DAT = Convert.ToDateTime(drowSelect["MCYJ_DAT"]).ToString("yyyy年MM月dd日");
                   if (drowSelect["YCQ_DAT"] != DBNull.Value) p_objVO.m_strYCQ_DAT = Convert.ToDateTime(drowSelect["YCQ_DAT"]).ToString("yyyy年MM月dd日");
                   //JWS_VCHR,JWSQT_VCHR,JZS_VCHR,JZSQT_VCHR,SSS_INT,SSS_VCHR,LC_VCHR,ST_VCHR,SC_VCHR,XSESW_VCHR,SG_VCHR,TZ_VCHR,
                   p_objVO.m_strJWS_VCHR = drowSelect["JWS_VCHR"].ToString().Trim();
                   p_objVO.m_strJWSQT_VCHR = drowSelect["JWSQT_VCHR"].ToString().Trim();
                   p_objVO.m_strJZS_VCHR = drowSelect["JZS_VCHR"].ToString().Trim();
                   p_objVO.m_strJZSQT_VCHR = drowSelect["JZSQT_VCHR"].ToString().Trim();
                   if (drowSelect["SSS_INT"] != DBNull.Value) p_objVO.m_intSSS_INT = Convert.ToInt32(drowSelect["SSS_INT"]);
                   p_objVO.m_strSSS_VCHR = drowSelect["SSS_VCHR"].ToString().Trim();
                   p_objVO.m_strLC_VCHR = drowSelect["LC_VCHR"].ToString().Trim();
                   p_objVO.m_strST_VCHR = drowSelect["ST_VCHR"].ToString().Trim();
                   p_objVO.m_strSC_VCHR = drowSelect["SC_VCHR"].ToString().Trim();
                   p_objVO.m_strXSESW_VCHR = drowSelect["XSESW_VCHR"].ToString().Trim();
                   p_objVO.m_strSG_VCHR = drowSelect["SG_VCHR"].ToString().Trim();
                   p_objVO.m_strTZ_VCHR = drowSelect["TZ_VCHR"].ToString().Trim();
                   //TZZS_VCHR,XY_VCHR,XZ_INT,XZYC_VCHR,FB_INT,FBYC_VCHR,WY_INT,WYYC_VCHR,YD_INT,YDYC_VCHR,GJ_INT,GJYC_VCHR,ZG_INT,
                   p_objVO.m_strTZZS_VCHR = drowSelect["TZZS_VCHR"].ToString().Trim();
                   p_objVO.m_strXY_VCHR = drowSelect["XY_VCHR"].ToString().Trim();
                   if (drowSelect["XZ_INT"] != DBNull.Value) p_objVO.m_intXZ_INT = Convert.ToInt32(drowSelect["XZ_INT"]);
                   p_objVO.m_strXZYC_VCHR = drowSelect["XZYC_VCHR"].ToString().Trim();
                   if (drowSelect["FB_INT"] != DBNull.Value) p_objVO.m_intFB_INT = Convert.ToInt32(drowSelect["FB_INT"]);
                   p_objVO.m_strFBYC_VCHR = drowSelect["FBYC_VCHR"].ToString().Trim();
                   // This column is converted through a trimmed string, so Convert.ToInt32 parses
                   // text. A non-numeric value would throw and stop the copying at this field.
                   if (drowSelect["WY_INT"] != DBNull.Value) p_objVO.m_intWY_INT = Convert.ToInt32(drowSelect["WY_INT"].ToString().Trim());
                   p_objVO.m_strWYYC_VCHR = drowSelect["WYYC_VCHR"].ToString().Trim();
                   if (drowSelect["YD_INT"] != DBNull.Value) p_objVO.m_intYD_INT = Convert.ToInt32(drowSelect["YD_INT"]);
                   p_objVO.m_strYDYC_VCHR = drowSelect["YDYC_VCHR"].ToString().Trim();
                   if (drowSelect["GJ_INT"] != DBNull.Value) p_objVO.m_intGJ_INT = Convert.ToInt32(drowSelect["GJ_INT"]);
                   p_objVO.m_strGJYC_VCHR = drowSelect["GJYC_VCHR"].ToString().Trim();
                   if (drowSelect["ZG_INT"] != DBNull.Value) p_objVO.m_intZG_INT = Convert.ToInt32(drowSelect["ZG_INT"]);
                   //ZGYC_VCHR,FJ_INT,FJYC_VCHR,XHDBZ_VCHR,BXBJSZ_VCHR,XXBJSZ_VCHR,XCGQT_VCHR,XQGBZAM_VCHR,XQGCZAM_VCHR,BDB_VCHR,
                   p_objVO.m_strZGYC_VCHR = drowSelect["ZGYC_VCHR"].ToString().Trim();
                   if (drowSelect["FJ_INT"] != DBNull.Value) p_objVO.m_intFJ_INT = Convert.ToInt32(drowSelect["FJ_INT"]);
                   p_objVO.m_strFJYC_VCHR = drowSelect["FJYC_VCHR"].ToString().Trim();
                   p_objVO.m_strXHDBZ_VCHR = drowSelect["XHDBZ_VCHR"].ToString().Trim();
                   p_objVO.m_strBXBJSZ_VCHR = drowSelect["BXBJSZ_VCHR"].ToString().Trim();
                   p_objVO.m_strXXBJSZ_VCHR = drowSelect["XXBJSZ_VCHR"].ToString().Trim();
                   p_objVO.m_strXCGQT_VCHR = drowSelect["XCGQT_VCHR"].ToString().Trim();
                   p_objVO.m_strXQGBZAM_VCHR = drowSelect["XQGBZAM_VCHR"].ToString().Trim();
                   p_objVO.m_strXQGCZAM_VCHR = drowSelect["XQGCZAM_VCHR"].ToString().Trim();
                   p_objVO.m_strBDB_VCHR = drowSelect["BDB_VCHR"].ToString().Trim();
                   //ZDHS_VCHR,JHDHS_VCHR,SQJG_VCHR,XNSD_VCHR,XJND_VCHR,XNND_VCHR,YDFMW_VCHR,YDFMWQT_VCHR,MDXQXSY_INT,HIVKTJC_INT,
                   p_objVO.m_strZDHS_VCHR = drowSelect["ZDHS_VCHR"].ToString().Trim();
                   p_objVO.m_strJHDHS_VCHR = drowSelect["JHDHS_VCHR"].ToString().Trim();
                   p_objVO.m_strSQJG_VCHR = drowSelect["SQJG_VCHR"].ToString().Trim();
                   p_objVO.m_strXNSD_VCHR = drowSelect["XNSD_VCHR"].ToString().Trim();
                   p_objVO.m_strXJND_VCHR = drowSelect["XJND_VCHR"].ToString().Trim();
                   p_objVO.m_strXNND_VCHR = drowSelect["XNND_VCHR"].ToString().Trim();
                   p_objVO.m_strYDFMW_VCHR = drowSelect["YDFMW_VCHR"].ToString().Trim();
                   p_objVO.m_strYDFMWQT_VCHR = drowSelect["YDFMWQT_VCHR"].ToString().Trim();
                   if (drowSelect["MDXQXSY_INT"] != DBNull.Value) p_objVO.m_intMDXQXSY_INT = Convert.ToInt32(drowSelect["MDXQXSY_INT"]);
                   if (drowSelect["HIVKTJC_INT"] != DBNull.Value) p_objVO.m_intHIVKTJC_INT = Convert.ToInt32(drowSelect["HIVKTJC_INT"]);
                   //ZTPG_INT,ZTPGYC_VCHR,ZZ_INT,ZZYY_VCHR,ZZJG_VCHR,XCSFRQ_DAT,INTERVIEWDOCTORID_CHR,INTERVIEWDATE_DAT,CREATEDOCTORID_CHR,
                   if (drowSelect["ZTPG_INT"] != DBNull.Value) p_objVO.m_intZTPG_INT = Convert.ToInt32(drowSelect["ZTPG_INT"]);
                   p_objVO.m_strZTPGYC_VCHR = drowSelect["ZTPGYC_VCHR"].ToString().Trim();
                   if (drowSelect["ZZ_INT"] != DBNull.Value) p_objVO.m_intZZ_INT = Convert.ToInt32(drowSelect["ZZ_INT"]);
                   p_objVO.m_strZZYY_VCHR = drowSelect["ZZYY_VCHR"].ToString().Trim();
                   p_objVO.m_strZZJG_VCHR = drowSelect["ZZJG_VCHR"].ToString().Trim();
                   // The next-visit date is kept as a DateTime, whereas the two dates formatted
                   // above are stored as strings.
                   if (drowSelect["XCSFRQ_DAT"] != DBNull.Value) p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(drowSelect["XCSFRQ_DAT"]);
                   // The doctor id and the joined name are not trimmed. The name is empty when the
                   // outer join found no employee.
                   p_objVO.m_strINTERVIEWDOCTORID_CHR = drowSelect["INTERVIEWDOCTORID_CHR"].ToString();
                   p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = drowSelect["interviewdoctorname"].ToString();
                   if (drowSelect["INTERVIEWDATE_DAT"] != DBNull.Value) p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(drowSelect["INTERVIEWDATE_DAT"]);
                   p_objVO.m_strCREATEDOCTORID_CHR = drowSelect["CREATEDOCTORID_CHR"].ToString().Trim();
                   //CREATEDATE_DAT,LASTMODIFYDOCTORID_CHR,LASTMODIFYDATE_DAT,NDB_VCHR,NT_VCHR,NTT_VCHR,NQX_VCHR,NCGQT_VCHR
                   if (drowSelect["CREATEDATE_DAT"] != DBNull.Value) p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(drowSelect["CREATEDATE_DAT"]);
                   p_objVO.m_strNDB_VCHR = drowSelect["NDB_VCHR"].ToString().Trim();
                   p_objVO.m_strNT_VCHR = drowSelect["NT_VCHR"].ToString().Trim();
                   p_objVO.m_strNTT_VCHR = drowSelect["NTT_VCHR"].ToString().Trim();
                   p_objVO.m_strNQX_VCHR = drowSelect["NQX_VCHR"].ToString().Trim();
                   p_objVO.m_strNCGQT_VCHR = drowSelect["NCGQT_VCHR"].ToString().Trim();
               }
           }
           catch (Exception ex)
           {
               // Exceptions from the query or the copying are logged here. lngRes keeps its last
               // value, so a conversion failure still returns the query's code.
               clsLogText objLogText = new clsLogText();
               objLogText.LogError(ex);
               objLogText = null;
           }
           finally
           {
               // Only the local parameter is cleared; the caller's string is unaffected.
               p_strInhabitantID = null;
           }
           return lngRes;
       }
    }
    #endregion
}
