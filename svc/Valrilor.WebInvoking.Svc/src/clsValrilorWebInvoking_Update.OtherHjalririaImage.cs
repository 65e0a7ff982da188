using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 外院检查报告图片的上传：登记外院、保存报告图片
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 登记一家外院（新编号 O0000001...）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveHjalriria(string p_hjalririaName, out string hjalririaID)
        {
            hjalririaID = "";
            DataTable dtbID;
            long lngRes = clsParameterSqlTool.s_lngQuery("select 'O' || lpad(to_char(seq_web_otherhjalriria.nextval), 7, '0') from dual", out dtbID);
            if (lngRes <= 0)
                return lngRes;
            lngRes = clsParameterSqlTool.s_lngExecute("insert into t_web_otherhjalriria (hjalririaid_chr, hjalriria_name_chr, createtime) values (?, ?, sysdate)", dtbID.Rows[0][0].ToString(), p_hjalririaName);
            if (lngRes > 0)
                hjalririaID = dtbID.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 保存上传的报告图片（表的列同 t_web_otherhjalririaimage；时间空为当前）
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReportImage(DataTable p_dtReportImageInfo)
        {
            long lngRes = 1;
            foreach (DataRow dr in p_dtReportImageInfo.Rows)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_otherhjalririaimage (reportid_vchr, reporttype_int, reportdate_dat, imageid_vchr, capturetype_int, imageupload_vchr,
                                                                   filename_vchr, fileserverrelativepath_vchr, status_int, uploadstatus_int, create_dat, update_dat, modify_dat,
                                                                   patientid_chr, otherhjalririaid_chr, hjalririaid_chr)
                                                            values (?, ?, to_date(?, 'yyyy-mm-dd'), ?, ?, ?, ?, ?, ?, ?, sysdate, sysdate, null, ?, ?, ?)",
                    s_objCell(dr, "reportid_vchr"), s_objCell(dr, "reporttype_int"), Convert.ToDateTime(dr["reportdate_dat"]).ToString("yyyy-MM-dd"), s_objCell(dr, "imageid_vchr"),
                    s_objCell(dr, "capturetype_int") == null ? null : (object)Convert.ToInt32(dr["capturetype_int"]), s_objCell(dr, "imageupload_vchr"), s_objCell(dr, "filename_vchr"),
                    s_objCell(dr, "fileserverrelativepath_vchr"), Convert.ToInt32(dr["status_int"]), Convert.ToInt32(dr["uploadstatus_int"]),
                    s_objCell(dr, "patientid_chr"), s_objCell(dr, "otherhjalririaid_chr"), s_objCell(dr, "hjalririaid_chr"));
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        private static string s_objCell(DataRow p_dr, string p_strColumn)
        {
            return p_dr[p_strColumn] is DBNull || p_dr[p_strColumn].ToString() == "" ? null : p_dr[p_strColumn].ToString();
        }
    }
}
