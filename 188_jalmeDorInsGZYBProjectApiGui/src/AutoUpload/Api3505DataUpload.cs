/*
 * Fetches rows for a time range into dtResult and sends each row to the remote API as a 3505
 * request through YBProjectApiProvider. GetData must run first, because it fills dtResult, and the
 * batch UploadData then walks that table row by row, reporting progress through its callback. The
 * single-row UploadData copies one DataRow into a RequestApi3505_Vo and can also be called on its
 * own, because it creates the provider if the batch path has not. Both upload methods return 1 on
 * success and -1 as soon as one row fails.
 */
using System;
using Newtonsoft.Json;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System.Data;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api3505DataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "3505-商品销售";
        clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();


        /// <summary>
        /// Only GetData assigns this, through its out parameter, and the batch upload reads it, so
        /// it holds whatever the last fetch returned.
        /// </summary>
        internal System.Data.DataTable dtResult;
        /// <summary>
        /// The batch upload creates a new one on every call, and the single-row method creates one
        /// only while this is still null.
        /// </summary>
        YBProjectApiProvider provider;

        public long GetData(string begintime, string endtime)
        {
            // Returns the status code of the data-access call unchanged; the out parameter
            // replaces dtResult on every call.
            return objSvc.m_lngGet3505Data( begintime, endtime, out dtResult);
        }

        public long UploadData(Action<int, int, string> action)
        {
            provider = new YBProjectApiProvider();
            // An empty result is not a failure: the callback gets (0, 0, message) and the method
            // returns 1.
            if (dtResult.IsNullOrEmpty())
            {
                action(0, 0, Title + "无数据");
                return 1;
            }

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                // Progress is reported before the row is sent, so with 3 rows the callback sees
                // (3, 1, ...), then (3, 2, ...), then (3, 3, ...).
                action(dtResult.Rows.Count, i + 1, $"{Title}正在上传  {i + 1}/{ dtResult.Rows.Count}");
                var dr = dtResult.Rows[i];
                // Passing null as the error callback drops the server's err_msg here. The loop
                // stops at the first failed row and returns -1, so earlier rows stay uploaded and
                // later rows are never sent.
                if (UploadData(dr, null) < 1)
                {
                    return -1;
                }
            }
            return 1;
        }

        public long UploadData(DataRow dr, Action<string> actionError)
        {
            if (provider == null)
            {
                provider = new YBProjectApiProvider();
            }

            var Vo = new RequestApi3505_Vo();
            Vo.selinfo = new RequestApi3505_selinfo();
            // Each column is read by name, so a column missing from the table throws an exception.
            // A DBNull value becomes an empty string through ToString.
            Vo.selinfo.med_list_codg = dr["med_list_codg"].ToString(); 
            Vo.selinfo.fixmedins_hilist_id = dr["fixmedins_hilist_id"].ToString(); 
            Vo.selinfo.fixmedins_hilist_name = dr["fixmedins_hilist_name"].ToString(); 
            Vo.selinfo.fixmedins_bchno = dr["fixmedins_bchno"].ToString(); 
            Vo.selinfo.prsc_dr_cert_type = dr["prsc_dr_cert_type"].ToString(); 
            Vo.selinfo.prsc_dr_certno = dr["prsc_dr_certno"].ToString(); 
            Vo.selinfo.prsc_dr_name = dr["prsc_dr_name"].ToString(); 
            Vo.selinfo.phar_cert_type = dr["phar_cert_type"].ToString(); 
            Vo.selinfo.phar_certno = dr["phar_certno"].ToString(); 
            Vo.selinfo.phar_name = dr["phar_name"].ToString(); 
            Vo.selinfo.phar_prac_cert_no = dr["phar_prac_cert_no"].ToString(); 
            Vo.selinfo.hi_feesetl_type = dr["hi_feesetl_type"].ToString(); 
            Vo.selinfo.setl_id = dr["setl_id"].ToString(); 
            Vo.selinfo.mdtrt_sn = dr["mdtrt_sn"].ToString(); 
            Vo.selinfo.psn_no = dr["psn_no"].ToString(); 
            Vo.selinfo.psn_cert_type = dr["psn_cert_type"].ToString(); 
            Vo.selinfo.certno = dr["certno"].ToString(); 
            Vo.selinfo.psn_name = dr["psn_name"].ToString(); 
            Vo.selinfo.manu_lotnum = dr["manu_lotnum"].ToString(); 
            Vo.selinfo.manu_date = dr["manu_date"].ToString(); 
            Vo.selinfo.expy_end = dr["expy_end"].ToString(); 
            Vo.selinfo.rx_flag = dr["rx_flag"].ToString(); 
            Vo.selinfo.trdn_flag = dr["trdn_flag"].ToString(); 
            Vo.selinfo.finl_trns_pric = dr["finl_trns_pric"].ToString(); 
            Vo.selinfo.rxno = dr["rxno"].ToString(); 
            Vo.selinfo.rx_circ_flag = dr["rx_circ_flag"].ToString(); 
            Vo.selinfo.rtal_docno = dr["rtal_docno"].ToString(); 
            Vo.selinfo.stoout_no = dr["stoout_no"].ToString(); 
            Vo.selinfo.bchno = dr["bchno"].ToString(); 
            Vo.selinfo.drug_trac_codg = dr["drug_trac_codg"].ToString(); 
            Vo.selinfo.drug_prod_barc = dr["drug_prod_barc"].ToString(); 
            Vo.selinfo.shelf_posi = dr["shelf_posi"].ToString(); 
            Vo.selinfo.sel_retn_cnt = dr["sel_retn_cnt"].ToString(); 
            Vo.selinfo.sel_retn_time = dr["sel_retn_time"].ToString(); 
            Vo.selinfo.sel_retn_opter_name = dr["sel_retn_opter_name"].ToString(); 
            Vo.selinfo.memo = dr["memo"].ToString(); 
            // Any nonzero infcode counts as failure. The error text reaches actionError only when
            // the caller supplied one.
            var result = provider.Excute<RequestApi3505_Vo, ResponseApi3505_Vo>(Vo);
            if (result.infcode != 0)
            {
                actionError?.Invoke(Title + "异常：" + result.err_msg);
                return -1;
            }
            return 1;
        }

    }
}
