using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务): 医嘱录入的用法(t_bse_usagetype)查找, 频率+用法的执行时间与医嘱颜色
    /// </summary>
    public partial class clsBIHOrderServiceNoTransation_Svc
    {
        private const string c_strUsageSelect = @"select usageid_chr, usagename_vchr, usercode_chr, pycode_vchr, wbcode_vchr
  from t_bse_usagetype
 where hjalririaid_chr = ?";

        private static clsBSEUsageType s_objUsage(DataRow dr)
        {
            clsBSEUsageType objUsage = new clsBSEUsageType();
            objUsage.m_strUsageID = clsIpdDoctorQuery.s_str(dr, "usageid_chr");
            objUsage.m_strUsageName = clsIpdDoctorQuery.s_str(dr, "usagename_vchr");
            objUsage.m_strUserCode = clsIpdDoctorQuery.s_str(dr, "usercode_chr");
            objUsage.m_strPYCODE_VCHR = clsIpdDoctorQuery.s_str(dr, "pycode_vchr");
            objUsage.m_strWBCODE_VCHR = clsIpdDoctorQuery.s_str(dr, "wbcode_vchr");
            return objUsage;
        }

        /// <summary>
        /// 用法: 编码、拼音码、五笔码以查找串开头或名称含查找串的; 查找串为空时全部. 按编码排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageType(IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID)
        {
            p_objResultArr = new clsBSEUsageType[0];
            string strFind = p_strFindString == null ? "" : p_strFindString.Trim().ToUpper();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strUsageSelect + @"
   and (? = '' or upper(usercode_chr) like ? || '%' or upper(pycode_vchr) like ? || '%' or upper(wbcode_vchr) like ? || '%' or usagename_vchr like '%' || ? || '%')
 order by usercode_chr, usageid_chr", out dtbResult, p_strHjalririaID, strFind, strFind, strFind, strFind, strFind);
            if (lngRes > 0)
            {
                p_objResultArr = new clsBSEUsageType[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    p_objResultArr[i] = s_objUsage(dtbResult.Rows[i]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按ID取一个用法; 无时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageTypeByID(IPrincipal p_objPrincipal, string p_strID, out clsBSEUsageType p_objResult, string p_strHjalririaID)
        {
            p_objResult = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strUsageSelect + " and usageid_chr = ?", out dtbResult, p_strHjalririaID, p_strID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_objResult = s_objUsage(dtbResult.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 频率+用法的执行时间(执行时间设置 232 写入的 t_aid_bih_usagefreqexetime); 未设置时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngGetExeTimeSetting(IPrincipal p_objPrincipal, string p_strFreqID, string p_strUsageID, out string p_strExeTime, string p_strHjalririaID)
        {
            p_strExeTime = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select exetime_vchr
  from t_aid_bih_usagefreqexetime
 where freqid_chr = ?
   and usageid_chr = ?
   and hjalririaid_chr = ?", out dtbResult, p_strFreqID, p_strUsageID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strExeTime = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "exetime_vchr");
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱颜色配置(医嘱颜色设置 232 保存的, 由护理字典中间层读取), 医嘱板按它着色
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseDictNoTransaction_SVC().m_lngGetOrderColorConfig(p_objPrincipal, out p_objColorResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 中间层(数据库)的当前时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCurrentTime(out DateTime dtmCurrent)
        {
            dtmCurrent = DateTime.Now;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select sysdate as now_dat from dual", out dtbResult);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                dtmCurrent = Convert.ToDateTime(dtbResult.Rows[0]["now_dat"]);
            }
            return lngRes;
        }
    }
}
