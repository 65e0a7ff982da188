/*
 * Saves a patient's collected insurance figures for one register id and hjalriria id inside a COM+
 * transaction. It checks the caller's privilege, then deletes and re-inserts the summary row in
 * t_opr_bih_ybflied_hy. It then deletes the detail rows in t_opr_bih_ybtrial_hy and inserts one
 * new detail row when a detail object is passed. Both value objects supply column values field by
 * field into positional parameters. One clsHRPTableService runs every statement and the parameter
 * array is rebuilt before each, so parameter order must match the column list of the SQL in force.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor{
namespace Ipd.Charge.Svc{
    /// <summary>
    /// 住院病人业务类-收费
    /// </summary>
    public partial class clsCharge : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    { 
       /// <summary>
        /// 保存归集情况_hy
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYBInfo_hy(IPrincipal p_objPrincipal, string p_strRegid, string p_strEmpId,
                                     clsYBFliedHY_VO p_objYBFliedHY, clsYBChargeDetail_HY_VO p_objYBDetail_HY,string p_strHjalririaID)
        { 
            // Replaces the summary row and, when given, the detail row for this register id and
            // hjalriria id. [AutoComplete] commits on normal return, and a failing step calls
            // SetAbort so the deletes are undone too.
            long lngRes =0;
            long lngRowAffected=0;
            // A null summary returns 0 at once, before the privilege check, so nothing is deleted
            // or written.
            if(p_objYBFliedHY==null)return lngRes;
            //清一下病人归集数据
            string strSql = @"delete t_opr_bih_ybflied_hy a
 where a.registerid_chr = ? and a.hjalririaid_chr = ?";

            // 检查权限
            lngRes= m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveYBInfo_hy");
            // A negative privilege result is reported as -1, with no database work done.
            if (lngRes<0) { return -1; } 

            try
            {
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                clsHRPTableService objHRPSvc2 = new clsHRPTableService();
                
                // The write time comes from the database clock, not the application server, so the
                // summary row's operdate_dat follows database time.
                DateTime dtmOperdate = objHRPSvc2.m_mthGetDateCurrentTimeByDataBase();
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegid;
                objParams[1].Value = p_strHjalririaID;
                // The result of this first delete is not tested and is replaced by the insert's
                // result below, so a patient with no earlier summary row still proceeds.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);

                //再重新插入
                strSql =
@"insert into t_opr_bih_ybflied_hy
  (registerid_chr,
   operemp_chr,
   operdate_dat,
   segment1_int,
   segment2_int,
   chargeflag_int,
   floorlevel_int,
   acctmny_int,
   acctmnyaddi_int,
   acctmnyaddiup_int,
   submny_int,
   percent_int,
   percentaddi_int,
   totalmny_int,
   hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // Fifteen parameters match the fifteen placeholders, and index n fills the n-th
                // column of the list; for example, index 14 is hjalririaid_chr, the last column.
                objHRPSvc.CreateDatabaseParameter(15,out objParams);
                objParams[0].Value = p_strRegid;
                objParams[1].Value = p_strEmpId;
                objParams[2].Value = dtmOperdate;
                objParams[3].Value = p_objYBFliedHY.m_dmlSEGMENT1_INT;
                objParams[4].Value = p_objYBFliedHY.m_dmlSEGMENT2_INT;
                // chargeflag_int is written as 0 here, and the detail insert also writes 0 for it.
                objParams[5].Value = 0;
                objParams[6].Value = p_objYBFliedHY.m_dmlFLOORLEVEL_INT;
                objParams[7].Value = p_objYBFliedHY.m_dmlACCTMNY_INT;
                objParams[8].Value = p_objYBFliedHY.m_dmlACCTMNYADDI_INT;
                objParams[9].Value = p_objYBFliedHY.m_dmlACCTMNYADDIUP_INT;
                objParams[10].Value = p_objYBFliedHY.m_dmlSUBMNY_INT;
                objParams[11].Value = p_objYBFliedHY.m_dmlPERCENT_INT;
                objParams[12].Value = p_objYBFliedHY.m_dmlPERCENTADDI_INT;
                objParams[13].Value = p_objYBFliedHY.m_dmlTOTALMNY_INT;
                objParams[14].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                // A result of zero or less aborts, which also rolls back the delete above.
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                /*插入一条归集明细数据*/

                //每次都覆盖老数据
                strSql =
  @"delete t_opr_bih_ybtrial_hy
 where registerid_chr = ? and hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strRegid;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                // Unlike the first delete, this one is tested, and a result of zero or less aborts
                // the whole save, including the summary insert.
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // When no detail object is given, old detail rows are still removed, leaving the
                // pair with a summary row and no detail row.
                if(p_objYBDetail_HY!=null)
                {

                    strSql =
@"insert into t_opr_bih_ybtrial_hy
  (registerid_chr,
   chargeno_chr,
   operemp_chr,
   operdate_dat,
   chargeflag_int,
   ybtrial_xy_int,
   ybtrial_zy_int,
   ybtrial_zcy_int,
   ybtrial_cwf_int,
   ybtrial_clf_int,
   ybtrial_zlf_int,
   ybtrial_ssf_int,
   ybtrial_mzf_int,
   ybtrial_hyf_int,
   ybtrial_fsjcf_int,
   ybtrial_qtjcf_int,
   ybtrial_sxf_int,
   ybtrial_syf_int,
   ybtrial_zsf_int,
   ybtrial_zj_int,
   ybtrial_hlf_int,
   ybtrial_ybtsjcf_int,
   ybtrial_ybtszlf_int,
   ybtrial_zfypf_int,
   ybtrial_cbzcwf_int,
   ybtrial_cgdtsjcf_int,
   ybtrial_cgdtszlf_int,
   ybtrial_qtzf_int,
   hjalririaid_chr)
values
  (?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 
   ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    // operdate_dat takes sysdate in the SQL itself, so 29 columns need only 28
                    // parameters: index 0 is registerid_chr, 1 chargeno_chr, 2 operemp_chr, 3
                    // chargeflag_int, 4 to 26 the 23 ybtrial amounts in column order, and 27
                    // hjalririaid_chr.
                    objHRPSvc.CreateDatabaseParameter(28, out objParams);
                    objParams[0].Value =p_strRegid;
                    // chargeno_chr is stored as an empty string, and the detail object's
                    // m_strCHARGENO_CHR is not read.
                    objParams[1].Value ="";
                    objParams[2].Value = p_strEmpId;
                    objParams[3].Value = 0;
                    objParams[4].Value = p_objYBDetail_HY.m_decYBTRIAL_XY_INT; 
                    objParams[5].Value = p_objYBDetail_HY.m_decYBTRIAL_ZY_INT; 
                    objParams[6].Value = p_objYBDetail_HY.m_decYBTRIAL_ZCY_INT; 
                    objParams[7].Value = p_objYBDetail_HY.m_decYBTRIAL_CWF_INT; 
                    objParams[8].Value = p_objYBDetail_HY.m_decYBTRIAL_CLF_INT; 
                    objParams[9].Value = p_objYBDetail_HY.m_decYBTRIAL_ZLF_INT; 
                    objParams[10].Value = p_objYBDetail_HY.m_decYBTRIAL_SSF_INT; 
                    objParams[11].Value = p_objYBDetail_HY.m_decYBTRIAL_MZF_INT; 
                    objParams[12].Value = p_objYBDetail_HY.m_decYBTRIAL_HYF_INT; 
                    objParams[13].Value = p_objYBDetail_HY.m_decYBTRIAL_FSJCF_INT; 
                    objParams[14].Value = p_objYBDetail_HY.m_decYBTRIAL_QTJCF_INT; 
                    objParams[15].Value = p_objYBDetail_HY.m_decYBTRIAL_SXF_INT; 
                    objParams[16].Value = p_objYBDetail_HY.m_decYBTRIAL_SYF_INT; 
                    objParams[17].Value = p_objYBDetail_HY.m_decYBTRIAL_ZSF_INT; 
                    objParams[18].Value = p_objYBDetail_HY.m_decYBTRIAL_ZJ_INT;
                    objParams[19].Value = p_objYBDetail_HY.m_decYBTRIAL_HLF_INT; 
                    objParams[20].Value = p_objYBDetail_HY.m_decYBTRIAL_YBTSJCF_INT; 
                    objParams[21].Value = p_objYBDetail_HY.m_decYBTRIAL_YBTSZLF_INT; 
                    objParams[22].Value = p_objYBDetail_HY.m_decYBTRIAL_ZFYPF_INT; 
                    objParams[23].Value = p_objYBDetail_HY.m_decYBTRIAL_CBZCWF_INT; 
                    objParams[24].Value = p_objYBDetail_HY.m_decYBTRIAL_CGDTSJCF_INT; 
                    objParams[25].Value = p_objYBDetail_HY.m_decYBTRIAL_CGDTSZLF_INT; 
                    objParams[26].Value = p_objYBDetail_HY.m_decYBTRIAL_QTZF_INT; 
                    objParams[27].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
             }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The transaction is aborted and the
                // caller gets -1.
                ContextUtil.SetAbort();
                lngRes = -1;
                string strErr = ex.Message;      
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            // On success the caller gets the result of the last statement run: the detail insert
            // when a detail object was given, otherwise the detail delete.
            return lngRes;
        }
    }
 }}
