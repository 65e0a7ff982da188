/*
 * Uploads 4201 fee details. GetData loads main records into dtResult. For each record, the
 * single-row UploadData fetches fee rows by invoiceno_vchr and sends one 4201 request per fee row.
 * The batch loop passes no error callback, so row failures are not reported and the batch returns
 * 1.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api4201DataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "4201-自费病人费用明细信息上传";
        
        /// <summary>
        /// Filled by GetData and read by the batch UploadData.
        /// </summary>
        public DataTable dtResult;
        private clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();

        public long GetData(string begintime, string endtime)
        {
            dtResult = null;
            // Returns whatever the query returns; dtResult stays null if the query throws.
            return objSvc.m_lngGet4201MainRecord(begintime, endtime, out dtResult);
        }

        public long UploadData(Action<int, int, string> action)
        {
            
            if (!dtResult.IsNullOrEmpty())
            {
                int total = dtResult.Rows.Count;

                for (int i = 0; i < total; i++)
                {
                    action?.Invoke(total, i + 1, $"{Title}正在上传  {i + 1}/{total}");
                    DataRow dr = dtResult.Rows[i];
                    // actionError is null here, so a -1 from a row is dropped and the next row
                    // runs.
                    long result = UploadData(dr,null);
                }
            }


            return 1;
        }

        /// <summary>
        /// Returns 1 when every fee row was accepted or when there are none, and -1 at the first
        /// rejected row; rows sent before that stay sent. A new provider is made on each call.
        /// </summary>
        public long UploadData(DataRow dr, Action<string> actionError)
        {
            YBProjectApiProvider provider = new YBProjectApiProvider();

            string invoiceno_vchr = dr["invoiceno_vchr"].ToString();

            DataTable dtDetails = new DataTable();
            objSvc.m_lngGet4201FeeDetailByRecipeId(invoiceno_vchr, out dtDetails);


            // Having no fee rows counts as success.
            if (dtDetails.IsNullOrEmpty()) return 1;
            RequestApi4201_Vo request = new RequestApi4201_Vo();
            request.feedetail = new RequestApi4201_feedetail();

            foreach (DataRow drd in dtDetails.Rows)
            {

                RequestApi4201_feedetail api = new RequestApi4201_feedetail();
                api.mdtrt_sn = drd["mdtrt_sn"].ToString();
                api.ipt_otp_no = drd["ipt_otp_no"].ToString();
                api.med_type = drd["med_type"].ToString();
                api.chrg_bchno = drd["chrg_bchno"].ToString();
                api.feedetl_sn = drd["feedetl_sn"].ToString();
                api.psn_cert_type = drd["psn_cert_type"].ToString();
                api.certno = drd["certno"].ToString();
                api.psn_name = drd["psn_name"].ToString();
                api.fee_ocur_time = drd["fee_ocur_time"].ToString();
                api.cnt = drd["cnt"].ToString();
                api.pric = drd["pric"].ToString();
                api.det_item_fee_sumamt = drd["det_item_fee_sumamt"].ToString();
                api.med_list_codg = drd["med_list_codg"].ToString();
                api.medins_list_codg = drd["medins_list_codg"].ToString();
                api.medins_list_name = drd["medins_list_name"].ToString();
                api.med_chrgitm_type = drd["med_chrgitm_type"].ToString();
                api.prodname = drd["prodname"].ToString();
                api.bilg_dept_codg = drd["bilg_dept_codg"].ToString();
                api.bilg_dept_name = drd["bilg_dept_name"].ToString();
                // The billing and ordering doctors are mapped through EmpNationalStaManage, which
                // supplies both code and name.
                api.bilg_dr_codg = EmpNationalStaManage.Instance[drd["bilg_dr_codg"].ToString()].Code;
                api.bilg_dr_name = EmpNationalStaManage.Instance[drd["bilg_dr_codg"].ToString()].Name;
                api.acord_dept_codg = drd["acord_dept_codg"].ToString();
                api.acord_dept_name = drd["acord_dept_name"].ToString();
                api.orders_dr_code = EmpNationalStaManage.Instance[drd["orders_dr_code"].ToString()].Code;
                api.orders_dr_name = EmpNationalStaManage.Instance[drd["orders_dr_code"].ToString()].Name;
                api.tcmdrug_used_way = drd["tcmdrug_used_way"].ToString();
                api.etip_flag = drd["etip_flag"].ToString();
                api.etip_hosp_code = drd["etip_hosp_code"].ToString();
                api.dscg_tkdrug_flag = drd["dscg_tkdrug_flag"].ToString();
                api.memo = drd["memo"].ToString();

                // Each request carries one fee row, so an invoice with 5 fee lines makes 5 calls,
                // stopping at the first failure.
                request.feedetail = api;

                ResponseYBApiData<ResponseApi4201_Vo> response = provider.Excute<RequestApi4201_Vo, ResponseApi4201_Vo>(request);
                if (response.infcode != 0)
                {
                    // The error text is prefixed with Title rather than with infno.
                    actionError?.Invoke(Title + "异常：" + response.err_msg);
                    return -1;
                }

            }


            return 1;
        }

    }
}
