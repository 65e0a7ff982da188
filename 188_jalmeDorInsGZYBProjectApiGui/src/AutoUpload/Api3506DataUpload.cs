/*
 * Fetches rows for a time range into dtResult and sends each row as a 3506 request through
 * YBProjectApiProvider. The batch UploadData walks the table in order and reports progress, and
 * the single-row UploadData copies one DataRow into a RequestApi3506_Vo. The result is 1 on
 * success and -1 at the first row the API rejects. GetData has to run before the batch upload so
 * that there are rows to send.
 */
using System;
using Newtonsoft.Json;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System.Data;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api3506DataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "3506-商品销售退货";
        clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();

        internal System.Data.DataTable dtResult;
        YBProjectApiProvider provider;
        /// <summary>
        /// The out parameter replaces dtResult on every call, and the data-access status code is
        /// returned unchanged.
        /// </summary>
        public long GetData(string begintime, string endtime)
        {
            return objSvc.m_lngGet3506Data(begintime, endtime, out dtResult);
        }

        public long UploadData(Action<int, int, string> action)
        {
            // Each batch gets a fresh provider. The single-row method reuses this one, or creates
            // one when it is called without a batch first.
            provider = new YBProjectApiProvider();
            if (dtResult.IsNullOrEmpty())
            {
                action(0, 0, Title + "无数据");
                // No rows still counts as success: the callback receives (0, 0, message) and the
                // method returns 1.
                return 1;
            }

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                action(dtResult.Rows.Count, i + 1, $"{Title}正在上传  {i + 1}/{ dtResult.Rows.Count}");
                var dr = dtResult.Rows[i];
                // No error callback is passed, so the API's message is not shown. The first
                // failure ends the batch with -1, and rows already sent are not rolled back.
                if (UploadData(dr, null) < 1)
                {
                    return -1;
                }
            }
            return 1;
        }

        public long UploadData(DataRow dr, Action<string> actionError)
        {
            if (provider  ==  null )
            {
                provider = new YBProjectApiProvider();
            }

            var Vo = new RequestApi3506_Vo();
            Vo.selinfo = new RequestApi3506_selinfo();
            // Columns are looked up by name, so a missing column throws and a DBNull value becomes
            // an empty string. This request carries medins_prod_sel_no but leaves out the
            // prescriber, pharmacist and prescription columns.
            Vo.selinfo.med_list_codg = dr["med_list_codg"].ToString(); 
            Vo.selinfo.fixmedins_hilist_id = dr["fixmedins_hilist_id"].ToString(); 
            Vo.selinfo.fixmedins_hilist_name = dr["fixmedins_hilist_name"].ToString(); 
            Vo.selinfo.fixmedins_bchno = dr["fixmedins_bchno"].ToString(); 
            Vo.selinfo.setl_id = dr["setl_id"].ToString(); 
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
            Vo.selinfo.sel_retn_cnt = dr["sel_retn_cnt"].ToString(); 
            Vo.selinfo.sel_retn_time = dr["sel_retn_time"].ToString(); 
            Vo.selinfo.sel_retn_opter_name = dr["sel_retn_opter_name"].ToString(); 
            Vo.selinfo.memo = dr["memo"].ToString(); 
            Vo.selinfo.medins_prod_sel_no = dr["medins_prod_sel_no"].ToString(); 
            // A nonzero infcode is treated as failure, and actionError is called only when it is
            // non-null.
            var result = provider.Excute<RequestApi3506_Vo, ResponseApi3506_Vo>(Vo);
            if (result.infcode != 0)
            {
                actionError?.Invoke(Title + "异常：" + result.err_msg);
                return -1;
            }
            return 1;
        }
    }
}
