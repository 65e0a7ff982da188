using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉科室查询(012 clsDcl_AnaDept): t_ana_anadept, 列 anadeptid_chr, anadeptname_vchr, status_int(1 在用, 0 停用)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaAnaDeptQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 全部麻醉科室(不论状态)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaDept(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select anadeptid_chr, anadeptname_vchr, status_int, create_dat, modify_dat
  from t_ana_anadept where hjalririaid_chr = ? order by anadeptid_chr", out p_dtResult, p_strHospitlid_chr);
        }
    }

    /// <summary>
    /// 麻醉科室维护(012 clsDcl_AnaDept): 新增(取新编号, 在用)、改名、停用或启用
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaAnaDeptSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngInsertAnaDeptInfo(ref clsAnaDeptVO p_objAnaDeptVO, string p_strHospitlid_chr)
        {
            string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_anadept", "anadeptid_chr", 4, p_strHospitlid_chr);
            DateTime dtmNow = DateTime.Now;
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_anadept (anadeptid_chr, hjalririaid_chr, anadeptname_vchr, status_int, create_dat, modify_dat)
values (?, ?, ?, 1, ?, ?)", strID, p_strHospitlid_chr, p_objAnaDeptVO.m_strAnaDeptname_vchr, dtmNow, dtmNow);
            if (lngRes > 0)
            {
                p_objAnaDeptVO.m_strAnaDeptid_chr = strID;
                p_objAnaDeptVO.m_intStatus_int = 1;
                p_objAnaDeptVO.m_dtCreate_dat = p_objAnaDeptVO.m_dtModify_dat = dtmNow;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateAnaDept(clsAnaDeptVO p_objDeptInfo, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_anadept set anadeptname_vchr = ?, modify_dat = ? where anadeptid_chr = ? and hjalririaid_chr = ?",
                p_objDeptInfo.m_strAnaDeptname_vchr, DateTime.Now, p_objDeptInfo.m_strAnaDeptid_chr, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngStopOrUseAnaDept(string p_strAnaDeptID, int p_intStatus, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_anadept set status_int = ?, modify_dat = ? where anadeptid_chr = ? and hjalririaid_chr = ?",
                p_intStatus, DateTime.Now, p_strAnaDeptID, p_strHospitlid_chr);
        }
    }
}
