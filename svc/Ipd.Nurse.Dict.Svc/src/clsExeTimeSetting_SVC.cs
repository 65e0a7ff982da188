using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 执行频次/用法执行时间配置(232 frmExeTimeSetting): 频率 t_aid_recipefreq, 用法 t_bse_usagetype,
    /// 频率+用法的执行时间 t_aid_bih_usagefreqexetime; 各按本院 hjalririaid_chr 取, 无行时返回空数组
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsExeTimeSetting_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 获得所有执行频次
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllExecuteFreq(IPrincipal p_objPrincipal, out clsExeTimeSettingFreq_VO[] p_objFreqVOArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select freqid_chr, freqname_chr
  from t_aid_recipefreq
 where hjalririaid_chr = ?
 order by usercode_chr, freqid_chr", out dtbResult, p_strHjalririaID);
            int intRows = (lngRes > 0 && dtbResult != null) ? dtbResult.Rows.Count : 0;
            p_objFreqVOArr = new clsExeTimeSettingFreq_VO[intRows];
            for (int i = 0; i < intRows; i++)
            {
                p_objFreqVOArr[i] = new clsExeTimeSettingFreq_VO();
                p_objFreqVOArr[i].m_strFreqID = dtbResult.Rows[i]["freqid_chr"].ToString().Trim();
                p_objFreqVOArr[i].m_strFreqName = dtbResult.Rows[i]["freqname_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 获得所有用法类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUsageType(IPrincipal p_objPrincipal, out clsExeTimeSettingUsage_VO[] p_objUsageVOArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select usageid_chr, usagename_vchr
  from t_bse_usagetype
 where hjalririaid_chr = ?
 order by usercode_chr, usageid_chr", out dtbResult, p_strHjalririaID);
            int intRows = (lngRes > 0 && dtbResult != null) ? dtbResult.Rows.Count : 0;
            p_objUsageVOArr = new clsExeTimeSettingUsage_VO[intRows];
            for (int i = 0; i < intRows; i++)
            {
                p_objUsageVOArr[i] = new clsExeTimeSettingUsage_VO();
                p_objUsageVOArr[i].m_strUsageID = dtbResult.Rows[i]["usageid_chr"].ToString().Trim();
                p_objUsageVOArr[i].m_strUsageName = dtbResult.Rows[i]["usagename_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 根据频次获得用法执行时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUsageExeTimeByFreq(IPrincipal p_objPrincipal, string p_strFreqID, out clsExeTimeSetting_VO[] p_objExeTimeVOArr, string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strFreqID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select freqid_chr, usageid_chr, exetime_vchr
  from t_aid_bih_usagefreqexetime
 where freqid_chr = ?
   and hjalririaid_chr = ?
 order by usageid_chr", ref dtbResult, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            int intRows = (lngRes > 0 && dtbResult != null) ? dtbResult.Rows.Count : 0;
            p_objExeTimeVOArr = new clsExeTimeSetting_VO[intRows];
            for (int i = 0; i < intRows; i++)
            {
                p_objExeTimeVOArr[i] = new clsExeTimeSetting_VO();
                p_objExeTimeVOArr[i].m_strFreqID = dtbResult.Rows[i]["freqid_chr"].ToString().Trim();
                p_objExeTimeVOArr[i].m_strUsageID = dtbResult.Rows[i]["usageid_chr"].ToString().Trim();
                p_objExeTimeVOArr[i].m_strExeTime = dtbResult.Rows[i]["exetime_vchr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 保存频率+用法的执行时间: 已有的改, 没有的加
        /// </summary>
        [AutoComplete]
        public long m_lngSaveExeTimeSetting(clsExeTimeSetting_VO[] p_objExeTimeVOArr, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (p_objExeTimeVOArr == null)
            {
                return lngRes;
            }
            foreach (clsExeTimeSetting_VO objSetting in p_objExeTimeVOArr)
            {
                long lngAffected;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_aid_bih_usagefreqexetime
   set exetime_vchr = ?
 where hjalririaid_chr = ?
   and freqid_chr = ?
   and usageid_chr = ?", out lngAffected, objSetting.m_strExeTime, p_strHjalririaID, objSetting.m_strFreqID, objSetting.m_strUsageID);
                if (lngRes > 0 && lngAffected == 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_bih_usagefreqexetime (hjalririaid_chr, freqid_chr, usageid_chr, exetime_vchr)
values (?, ?, ?, ?)", p_strHjalririaID, objSetting.m_strFreqID, objSetting.m_strUsageID, objSetting.m_strExeTime);
                }
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }
    }
}
