using System.EnterpriseServices;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 病案首页的其他版本 (cydavan、lormedex) 读写同一份首页: 与 talvibex 版同一组方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_cydavan : clsInHjalririaMainRecordServ_talvibex
    {
    }

    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_cydavan_Modify : clsInHjalririaMainRecordServ_talvibex_Modify
    {
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_lormedex : clsInHjalririaMainRecordServ_talvibex
    {
    }

    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_lormedex_Modify : clsInHjalririaMainRecordServ_talvibex_Modify
    {
    }
}

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 病案首页 _sz 版: 与 talvibex 版同一组方法, 另取本次住院的护理级别天数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_sz : clsInHjalririaMainRecordServ_talvibex
    {
        /// <summary>
        /// 护理级别天数: 入院至出院(未出院至今)的天数记在登记的护理级别(nursing_class 0 特级, 1 一级, 2 二级, 3 三级)下
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objContent)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.nursing_class, r.inpatient_dat, l.outhjalriria_dat
  from t_opr_bih_register r
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtbValue, p_strRegisterID, p_strHjalririaID);
            if (lngRes < 1)
                return lngRes;
            if (p_objContent == null)
                p_objContent = new clsInHjalririaMainRecord_Content();
            if (dtbValue.Rows.Count == 0 || dtbValue.Rows[0]["inpatient_dat"] == DBNull.Value)
                return lngRes;
            DataRow dr = dtbValue.Rows[0];
            DateTime dtmOut = dr["outhjalriria_dat"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["outhjalriria_dat"]);
            string strDays = Math.Max(1, (int)Math.Ceiling((dtmOut - Convert.ToDateTime(dr["inpatient_dat"])).TotalDays)).ToString();
            switch (dr["nursing_class"].ToString().Trim())
            {
                case "0": p_objContent.m_strTOPLevel = strDays; break;
                case "1": p_objContent.m_strNurseLevelI = strDays; break;
                case "2": p_objContent.m_strNurseLevelII = strDays; break;
                case "3": p_objContent.m_strNurseLevelIII = strDays; break;
            }
            return lngRes;
        }
    }
}
