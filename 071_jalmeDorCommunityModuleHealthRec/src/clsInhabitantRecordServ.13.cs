/*
 * Loads the medication entries shown when a resident's check-up record is viewed or edited. After
 * a non-empty resident code and a call-privilege check, one three-branch union query is run
 * through the table service. It gathers entries stored for the check-up together with inpatient
 * orders and outpatient prescriptions. The result rows are copied into value objects returned
 * through the out array. Any exception is logged instead of being rethrown, and the status code is
 * returned to the caller.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
	public partial class clsInhabitantRecordServ : clsMiddleTierBase
	{
  /// <summary>
  /// 检查浏览或更改该历次检查记录中用药情况
  /// </summary>
  /// <param name="p_strInhabitantCode">个人编号</param>
  /// <param name="p_strDrugSeqID"> 检查单序列号</param>
  /// <param name="p_objMainUseMedicineArr">用药情况列表</param>
  [AutoComplete]
  public long m_lngGetCheckUpEidtDrug(IPrincipal p_objPrincipal, 
                                        string p_strInhabitantCode,
                                        string p_strDrugSeqID,
       out clsMainUseMedicine_VO[] p_objMainUseMedicineArr)
  {
   // The out array starts as null, so every early return and every failed query leaves the caller
   // with null rather than an empty array.
   p_objMainUseMedicineArr = null;
   // The status code is 0 when the resident code is empty; otherwise it takes the privilege
   // result, and after that the query result.
   long   lngRes = 0;
   //参数校验
   if( p_strInhabitantCode == "" || p_strInhabitantCode == null )
   {return lngRes;}
   // The privilege check is keyed by this class and method name. Any result of zero or below is
   // returned unchanged and no query runs.
   lngRes = 
    m_lngCheckCallPrivilege(p_objPrincipal,
    "clsInhabitantRecordServ",
    "m_lngGetCheckUpEidtDrug");
   if(lngRes <= 0)
   {return  lngRes;}
   // Only the first branch filters its rows by check-up sequence ID; the inpatient and outpatient
   // branches select orders by resident code alone and use that ID only to pick the joined check-up
   // record. Their rows carry seqid 0, status 1 and a fixed label in
   // compliance_vchr that marks inpatient or outpatient origin. The (+) outer join keeps order
   // rows even when the resident has no check-up record.
   string strSQL = @"select seqid_int,
                               mainseqid_int,
                               inhabitantcode_chr,
                               checkupdate_dat,
                               status_int,
                               medication_vchr,
                               usage_vchr,
                               dosage_vchr,
                               time_vchr,
                               compliance_vchr
                          from t_cs_mainusemedicine
                         where inhabitantcode_chr = ?
                           and mainseqid_int = ?
                           and status_int = 1
                        union all
                        select 0 as seqid_int,
                               m.seqid_int as mainseqid_int,
                               q.inhabitantcode_chr as inhabitantcode_chr,
                               m.checkupdate_dat as checkupdate_dat,
                               1 as status_int,
                               w.name_vchr as medication_vchr,
                               w.dosetypename_chr as usage_vchr,
                               TO_CHAR(w.dosage_dec) || w.dosageunit_chr as dosage_vchr,
                               w.execfreqname_chr as time_vchr,
                               '住院' as compliance_vchr
                          from t_cs_inhabitantrecord_new q,
                               t_opr_bih_order           w,
                               t_opr_bih_orderchargedept t,
                               t_cs_checkuprecord        m
                         where q.patientid_chr = w.patientid_chr
                           and w.orderid_chr = t.orderid_chr
                           and q.inhabitantcode_chr = m.inhabitantcode_chr(+)
                           and m.seqid_int(+) = ?
                           and t.poflag_int = 1
                           and q.inhabitantcode_chr = ?
                        union all
                        select 0 as seqid_int,
                               n.seqid_int as mainseqid_int,
                               z.inhabitantcode_chr as inhabitantcode_chr,
                               n.checkupdate_dat as checkupdate_dat,
                               1 as status_int,
                               x.itemname_vchr as medication_vchr,
                               c.usagename_vchr as usage_vchr,
                               TO_CHAR(x.dosage_dec) || x.dosageunit_chr as dosage_vchr,
                               v.freqname_chr as time_vchr,
                               '门诊' as compliance_vchr
                          from t_cs_inhabitantrecord_new   z,
                               t_tmp_outpatientpwmrecipede x,
                               t_opr_outpatientrecipe      b,
                               t_bse_usagetype             c,
                               t_aid_recipefreq            v,
                               t_cs_checkuprecord          n
                         where z.patientid_chr = b.patientid_chr
                           and b.outpatrecipeid_chr = x.outpatrecipeid_chr
                           and z.inhabitantcode_chr = n.inhabitantcode_chr(+)
                           and n.seqid_int(+) = ?
                           and x.usageid_chr = c.usageid_chr
                           and x.freqid_chr = v.freqid_chr
                           and z.inhabitantcode_chr = ? ";
      try
   {
    //获取数据
    clsHRPTableService objService = new clsHRPTableService();
    IDataParameter[] objParams = null; 
    // This creates exactly six parameter objects, one for each placeholder in the union query.
    objService.CreateDatabaseParameter(6,ref objParams);
    //个人编号              
    objParams[0].Value = p_strInhabitantCode;
    //检查单序列号      
    objParams[1].Value = p_strDrugSeqID;
    // The query has six positional placeholders. The first two belong to the recorded-entry
    // branch, the next two to the inpatient branch and the last two to the outpatient branch, so
    // their order must match the SQL text.
    objParams[2].Value = p_strDrugSeqID;
    objParams[3].Value = p_strInhabitantCode;
    objParams[4].Value = p_strDrugSeqID;
    objParams[5].Value = p_strInhabitantCode;
    // The table service fills this table by reference. It is read only when the fetch reports a
    // positive result.
    DataTable dtbMainUseMedicine = null;
    //绑定数据
    lngRes = objService.lngGetDataTableWithParameters(strSQL,ref dtbMainUseMedicine,objParams);
    // The service is released as soon as the fetch is done, before row mapping begins.
    objService.Dispose();
    objService = null;
    //如果查询成功
    if( lngRes > 0 )
    { 
     int intRows = dtbMainUseMedicine.Rows.Count;
     if(intRows > 0)
     {
      // The array size matches the row count, so each index from 0 to Rows.Count-1 receives
      // exactly one value object.
      p_objMainUseMedicineArr = new clsMainUseMedicine_VO[dtbMainUseMedicine.Rows.Count];
      DataRow row = null;
      for(int i = 0;i<dtbMainUseMedicine.Rows.Count;i++)
      {
       row = dtbMainUseMedicine.Rows[i];
       p_objMainUseMedicineArr[i] = new clsMainUseMedicine_VO();
       // Rows from the inpatient and outpatient branches always carry 0 here, so a caller can tell
       // them apart from stored entries, which have their own sequence IDs.
       p_objMainUseMedicineArr[i].m_lngSEQID_INT = Convert.ToInt64(row["seqid_int"]); 
       // This is null when the outer join finds no check-up record with the requested ID, for
       // example a resident who has orders but no such check-up. In that case it maps to 0.
       p_objMainUseMedicineArr[i].m_lngMAINSEQID_INT = row["mainseqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(row["mainseqid_int"]);
       p_objMainUseMedicineArr[i].m_strINHABITANTCODE_CHR = row["inhabitantcode_chr"].ToString();
       // A null date becomes an empty string through ToString, so an order row with no matching
       // check-up gets DateTime.MinValue instead of failing in Convert.ToDateTime.
       p_objMainUseMedicineArr[i].m_dtmCHECKUPDATE_DAT = row["checkupdate_dat"].ToString() == ""?DateTime.MinValue:Convert.ToDateTime(row["checkupdate_dat"]);
       p_objMainUseMedicineArr[i].m_strMEDICATION_VCHR = row["medication_vchr"].ToString();
       p_objMainUseMedicineArr[i].m_strUSAGE_VCHR = row["usage_vchr"].ToString();
       p_objMainUseMedicineArr[i].m_strDOSAGE_VCHR = row["dosage_vchr"].ToString();
       p_objMainUseMedicineArr[i].m_strTIME_VCHR = row["time_vchr"].ToString();
       p_objMainUseMedicineArr[i].m_strCOMPLIANCE_VCHR  = row["compliance_vchr"].ToString();
      }
     }
     else
     {
      // A successful query with zero rows still returns a positive code, but the array is null, so
      // callers must check both values.
      p_objMainUseMedicineArr = null;
     }
    }
   }
      catch(Exception objEx)
   {
    // The error is only logged. The method still returns whatever lngRes held when the exception
    // occurred.
    clsLogText objLog = new clsLogText();
    objLog.LogError(objEx); objLog = null; 
   }
      finally
   {
    // Only the local parameter variables are cleared. The caller's references and the out array
    // already assigned are not affected.
    p_objPrincipal = null;
    p_strInhabitantCode = null;
   }
   // A positive value means the query succeeded. Zero or below comes from the empty-code guard,
   // the privilege check or the table service.
   return lngRes;
  }
	}
}
