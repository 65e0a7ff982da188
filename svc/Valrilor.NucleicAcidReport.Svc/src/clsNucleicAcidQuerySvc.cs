using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.NucleicAcidReport.Svc
{
    /// <summary>
    /// 核酸检测查询：本地存的采样人员信息（t_nucleicacid_sample）按条码、按采样日期与上报状态分页，各采样员的采样数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsNucleicAcidQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 采样信息的列（列名同平台返回的字段名）
        /// </summary>
        private const string c_strSampleSelect = @"select t.samplebarcode, t.personname, t.gender, t.age, t.phonenumber, t.identitynumber, t.sampledate,
       t.samplelocationunit, t.empid_chr, t.upload_int, t.status_int, t.createdate_dat
  from t_nucleicacid_sample t
 where t.hjalririaid_chr = ?";

        /// <summary>
        /// 一个条码的采样信息（含已删除的，status_int 0）
        /// </summary>
        [AutoComplete]
        public long m_lngGetYueSampleResultData(string p_Barcode, string hjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strSampleSelect + " and t.samplebarcode = ?", out p_dtResult, hjalririaID, p_Barcode);
        }

        /// <summary>
        /// 采样日期在 [开始, 结束] 之间、上报状态为所给（-1 为不论）的未删除采样信息，第 p_intPageNumber 页（从 1 起）；
        /// p_intCountAll 时只给条数（一行 total）
        /// </summary>
        [AutoComplete]
        public long m_lngGetYueSampleResultData(bool p_intCountAll, string p_datBegin, string p_datEnd, int p_intUpload, int p_intPageNumber, int p_intPageSize,
            string hjalririaID, out DataTable p_dtResult)
        {
            string strWhere = " and t.status_int = 1 and t.sampledate >= ? and t.sampledate <= ? and (? = -1 or t.upload_int = ?)";
            if (p_intCountAll)
            {
                return clsParameterSqlTool.s_lngQuery("select count(1) as total from (" + c_strSampleSelect + strWhere + ") x", out p_dtResult,
                    hjalririaID, p_datBegin, p_datEnd, p_intUpload, p_intUpload);
            }
            return clsParameterSqlTool.s_lngQuery(c_strSampleSelect + strWhere + " order by t.sampledate, t.samplebarcode limit ? offset ?", out p_dtResult,
                hjalririaID, p_datBegin, p_datEnd, p_intUpload, p_intUpload, p_intPageSize, Math.Max(p_intPageNumber - 1, 0) * p_intPageSize);
        }

        /// <summary>
        /// 在职员工（选采样员用）
        /// </summary>
        [AutoComplete]
        public long QueryEmpData(string hjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, e.pycode_chr from t_bse_employee e
                                                     where e.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1 order by e.empno_chr",
                out dtResult, hjalririaID);
        }

        /// <summary>
        /// 采样员录入的未删除采样数
        /// </summary>
        [AutoComplete]
        public long QuerySampleCountByEmpID(string empid, string hjalririaID, out int count)
        {
            DataTable dtbCount;
            count = 0;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(1) from t_nucleicacid_sample where hjalririaid_chr = ? and empid_chr = ? and status_int = 1",
                out dtbCount, hjalririaID, empid);
            if (lngRes > 0)
            {
                count = Convert.ToInt32(dtbCount.Rows[0][0]);
            }
            return lngRes;
        }
    }
}
