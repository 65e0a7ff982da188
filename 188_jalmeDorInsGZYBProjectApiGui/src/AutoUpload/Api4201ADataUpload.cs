/*
 * Uploads inpatient records chosen by date range. GetData loads the summary rows into dtResult.
 * The batch UploadData then passes each row to the single-row overload, with an error callback
 * that writes to the warning log. For one row, its seqid fetches a header table and a fee-detail
 * table. The header feeds a 4202 request, the fee details feed a 4201A request, and a 4203 request
 * follows for the same seqid. The calls run in that order and stop at the first non-zero infcode;
 * an upload log entry is saved only when all three succeed. GetData must run before the batch
 * UploadData, since the loop reads dtResult.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using System.Windows.Forms;


namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api4201ADataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "【住院】自费病人信息上传（4201A/4202/4203/4204）";

        /// <summary>
        /// Rows from the last GetData call; null until then, and read by the batch UploadData.
        /// </summary>
        public DataTable dtResult;
        /// <summary>
        /// Shared by the uploads of this instance; its organ code and name fill the institution
        /// fields of every request.
        /// </summary>
        public YBProjectApiProvider provider = new YBProjectApiProvider();
        private clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();
        private clsLogText log = new clsLogText();

        /// <summary>
        /// Queries with the fixed arguments "2" and "0" and two blank filters, replacing dtResult;
        /// it returns 1 whatever the query returns, so callers see an empty result only through
        /// dtResult.
        /// </summary>
        public long GetData(string begintime, string endtime)
        {
            // Cleared first so that, if the query throws, no rows from an earlier range remain.
            dtResult = null;
            long rel = objSvc.m_lngGetAllSubPayRecords_AllData(begintime, endtime, "2", "0", "", "", out dtResult);
            return 1;
        }

        /// <summary>
        /// Reports progress before each row as (total, 1-based index, message), so 3 rows give 1/3,
        /// 2/3, 3/3. A failed row is logged through the callback and the loop goes on, so this
        /// returns 1 even when rows fail. With no rows nothing is reported.
        /// </summary>
        public long UploadData(Action<int, int, string> action)
        {
            if (!dtResult.IsNullOrEmpty())
            {
                // A new provider is made for each batch and serves every row of it.
                provider = new YBProjectApiProvider();

                int total = dtResult.Rows.Count;

                for (int i = 0; i < total; i++)
                {
                    action?.Invoke(total, i + 1, $"{Title}正在上传  {i + 1}/{total}");
                    DataRow dr = dtResult.Rows[i];
                    // Errors from the row reach the warning log only through this callback.
                    long result = UploadData(dr,(error)=> {
                        log.Log2FileWarn(error);
                    });
                }
            }


            return 1;
        }

        /// <summary>
        /// Returns 1 when 4202, 4201A and 4203 all succeed, and -1 when any of them reports a
        /// non-zero infcode. It also returns -1, its starting value, when the header table is
        /// empty, after reporting that the query was empty. Later calls are skipped after a
        /// failure, so an earlier call may already have been accepted.
        /// </summary>
        public long UploadData(DataRow dr, Action<string> actionError)
        {
            string seqid = dr["seqid"].ToString();

            long rel = -1;

            // Fills tables for this seqid: the first row of dt4201A is the header, and dtDetails
            // holds one row per fee item.
            objSvc.m_lngGet4201ADetailByRecipeId(seqid, out DataTable dt4201A, out DataTable dt4202Diag, out DataTable dtDetails);

            if (!dt4201A.IsNullOrEmpty())
            {
                
                // Only the first header row is read.
                DataRow dr4201A = dt4201A.Rows[0];

                RequestApi4202_Vo request4202 = new RequestApi4202_Vo();
                //就医登记
                request4202.ownPayPatnMdtrtD = new RequestApi4202_mdtrtinfo();//住院参数

                // Visit record: the id and med_type come from the summary row, the institution
                // fields come from the provider, and the rest come from the header row.
                RequestApi4202_mdtrtinfo requestApi420Form = new RequestApi4202_mdtrtinfo();
                requestApi420Form.fixmedins_mdtrt_id = dr["seqid"].ToString();
                requestApi420Form.fixmedins_code = provider.GetOrganCode();
                requestApi420Form.fixmedins_name = this.provider.GetOrganName();
                requestApi420Form.psn_cert_type = "01";
                // The header's certno wins, and the summary row's certno is used only when the
                // header value is empty; a blank header with "X" in the summary row sends "X".
                requestApi420Form.certno = dr4201A["certno"].ToString().IsNullOrEmpty()?dr["certno"].ToString(): dr4201A["certno"].ToString();
                requestApi420Form.psn_name = dr4201A["psn_name"].ToString();
                requestApi420Form.gend = dr4201A["gend"].ToString();
                requestApi420Form.naty = "";
                requestApi420Form.age = dr4201A["age"].ToString();
                requestApi420Form.coner_name = dr4201A["coner_name"].ToString();
                requestApi420Form.tel = dr4201A["tel"].ToString();
                requestApi420Form.addr = dr4201A["addr"].ToString();
                requestApi420Form.begntime = dr4201A["begntime"].ToString();
                requestApi420Form.endtime = dr4201A["endtime"].ToString();
                requestApi420Form.med_type = dr["med_type"].ToString();
                requestApi420Form.ipt_otp_no = dr4201A["ipt_otp_no"].ToString();
                // medrcdno takes the same ipt_otp_no value as the line above.
                requestApi420Form.medrcdno = dr4201A["ipt_otp_no"].ToString();
                // Code and Name are read from the entry that EmpNationalStaManage returns for the
                // row's chfpdr_code, not from the row itself.
                requestApi420Form.chfpdr_code = EmpNationalStaManage.Instance[dr4201A["chfpdr_code"].ToString()].Code;
                requestApi420Form.chfpdr_name = EmpNationalStaManage.Instance[dr4201A["chfpdr_code"].ToString()].Name;
                requestApi420Form.adm_diag_dscr = dr4201A["adm_diag_dscr"].ToString();
                requestApi420Form.adm_dept_codg = dr4201A["adm_dept_codg"].ToString();
                requestApi420Form.adm_dept_name = dr4201A["adm_dept_name"].ToString();
                requestApi420Form.adm_bed = dr4201A["adm_bed"].ToString();
                requestApi420Form.wardarea_bed = dr4201A["wardarea_bed"].ToString();
                requestApi420Form.traf_dept_flag = "";
                requestApi420Form.dscg_maindiag_code = "";
                requestApi420Form.dscg_dept_codg = dr4201A["dscg_dept_codg"].ToString();
                requestApi420Form.dscg_dept_name = dr4201A["dscg_dept_name"].ToString();
                requestApi420Form.dscg_bed = dr4201A["dscg_bed"].ToString();
                requestApi420Form.dscg_way = "";
                requestApi420Form.main_cond_dscr = dr4201A["main_cond_dscr"].ToString();
                requestApi420Form.inhosp_stas = dr4201A["inhosp_stas"].ToString();
                requestApi420Form.medfee_sumamt = dr4201A["medfee_sumamt"].ToString();
                requestApi420Form.elec_bill_code = "";
                requestApi420Form.elec_billno_code = dr4201A["elec_billno_code"].ToString();
                requestApi420Form.vali_flag = "1";
                // Replaces the empty object assigned earlier.
                request4202.ownPayPatnMdtrtD = requestApi420Form;


                // The visit is sent with an empty diagnosis list.
                request4202.ownPayPatnDiagListD = new List<RequestApi4202_diaginfo>();
                
                // Must succeed before any fee detail is sent; on failure the error text is the
                // request's infno followed by the provider's err_msg.
                ResponseYBApiData<ResponseApi4202_Vo> response = this.provider.Excute<RequestApi4202_Vo, ResponseApi4202_Vo>(request4202);
                if (response.infcode != 0)
                {
                    actionError?.Invoke(request4202.infno + "异常：" + response.err_msg);
                    return -1;
                }
                

                RequestApi4201A_Vo requestApi = new RequestApi4201A_Vo();
                requestApi.fsiOwnpayPatnFeeListDDTO = new List<RequestApi4201A_feedetail>();

                // One fee item per detail row; an empty dtDetails still sends the request, with an
                // empty list.
                foreach (DataRow drd in dtDetails.Rows)
                {
                    RequestApi4201A_feedetail api = new RequestApi4201A_feedetail();
                    api.fixmedins_mdtrt_id = dr["seqid"].ToString();
                    api.fixmedins_code = provider.GetOrganCode();
                    api.fixmedins_name = this.provider.GetOrganName();
                    api.bkkp_sn = drd["bkkp_sn"].ToString();
                    api.med_type = "";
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
                    // The billing doctor is mapped through EmpNationalStaManage, as the chief
                    // doctor is above.
                    api.bilg_dr_codg = EmpNationalStaManage.Instance[drd["bilg_dr_code"].ToString()].Code;
                    api.bilg_dr_name = EmpNationalStaManage.Instance[drd["bilg_dr_code"].ToString()].Name;
                    api.acord_dept_codg = "";
                    api.acord_dept_name = "";
                    api.acord_dr_code = "";
                    api.acord_dr_name = "";
                    api.tcmdrug_used_way = drd["tcmdrug_used_way"].ToString();
                    api.etip_flag = "";
                    api.etip_hosp_code = "";
                    api.dscg_tkdrug_flag = "";
                    // invoice_no repeats the header's elec_billno_code on every item.
                    api.memo = new Api4201Amemo_Vo() { hosp_appr_flag="1",invoice_no= dr4201A["elec_billno_code"].ToString(),memo="" };

                    requestApi.fsiOwnpayPatnFeeListDDTO.Add(api);

                }


                // Runs only after 4202 succeeded, so a failure here returns -1 after the visit
                // record was already sent.
                ResponseYBApiData<ResponseApi4201A_Vo> response2 = this.provider.Excute<RequestApi4201A_Vo, ResponseApi4201A_Vo>(requestApi);
                if (response2.infcode != 0)
                {
                    actionError?.Invoke(requestApi.infno + "异常：" + response2.err_msg);
                    return -1;
                }
                

                // Sends cplt_flag "1" for the same seqid once both earlier calls have succeeded.
                RequestApi4203_Vo requestApi4203 = new RequestApi4203_Vo()
                {
                    cplt_flag = "1",
                    fixmedins_code = provider.GetOrganCode(),
                    fixmedins_mdtrt_id = dr["seqid"].ToString()
                };
                ResponseYBApiData<ResponseApi4203_Vo> response3 = this.provider.Excute<RequestApi4203_Vo, ResponseApi4203_Vo>(requestApi4203);
                rel = response3.infcode;

                if (response3.infcode != 0)
                {
                    actionError?.Invoke(requestApi4203.infno + "异常：" + response3.err_msg);
                    return -1;
                }



                // Success is reported as 1 rather than the infcode 0 stored above; the log entry
                // below, keyed by seqid with MZZY 2, is written only on this path.
                rel = 1;

                //记录数据
                objSvc.m_lngSaveUploadLog(new InsUploadLog_Vo()
                {
                    Type= "4201A/4205UPLOAD",
                    Key= dr["seqid"].ToString(),
                    Status=1,
                    MZZY=2
                });

            }
            else
            {
                // The return value stays -1 on this path.
                actionError?.Invoke($"查询记录为空");
            }

           
            return rel;
        }
    }
}
