/*
 * Uploads outpatient records chosen by date range. GetData fills dtResult from the same summary
 * query as Api4201ADataUpload, but with "1" in place of "2". The batch UploadData passes each row
 * to the single-row overload and logs its errors to the warning log. For one row, the seqid
 * fetches a header table, a diagnosis table and a fee table, which together form one 4205 request
 * with a visit record, a diagnosis list and a fee list. If that succeeds, a 4203 request with the
 * same seqid follows, and only then is an upload log entry saved.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    /// <summary>
    /// 4205/4206 门诊自费病人费用处方基本身息、自费病人费用处方明细息
    /// </summary>
    public class Api4205DataUpload : IAutoUpload, IAutoUploadSingleRow
    {
        public string Title { get; set; } = "【门诊】自费病人信息上传（4205/4206）";

        /// <summary>
        /// Rows from the last GetData call; the batch UploadData reads them.
        /// </summary>
        public DataTable dtResult;
        /// <summary>
        /// Its organ code and name fill the institution fields of the visit record and of each fee
        /// item.
        /// </summary>
        public YBProjectApiProvider provider = new YBProjectApiProvider();
        private clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();
        private clsLogText log = new clsLogText();

        /// <summary>
        /// Returns 1 whatever the query returns; only dtResult shows whether rows were found.
        /// </summary>
        public long GetData(string begintime, string endtime)
        {
            dtResult = null;
            long rel = objSvc.m_lngGetAllSubPayRecords_AllData(begintime, endtime, "1", "0", "", "", out dtResult);
            return 1;
        }

        /// <summary>
        /// Progress is reported once per row with a 1-based index; with no rows, a single (0, 0)
        /// "no data" message is sent. Returns 1 even when rows fail.
        /// </summary>
        public long UploadData(Action<int, int, string> action)
        {
            if (!dtResult.IsNullOrEmpty())
            {
                // A new provider is made for each batch and shared by its rows.
                provider = new YBProjectApiProvider();

                int total = dtResult.Rows.Count;

                for (int i = 0; i < total; i++)
                {
                    action?.Invoke(total, i + 1, $"{Title}正在上传  {i + 1}/{total}");
                    DataRow dr = dtResult.Rows[i];
                    long result = UploadData(dr,(error)=> {
                        log.Log2FileWarn(error);
                    });
                }
            }
            else
            {
                action?.Invoke(0, 0, $"{Title}查询无数据  0/0");
            }
            return 1;
        }

        /// <summary>
        /// Returns 1 only when both 4205 and 4203 succeed, and -1 on a non-zero infcode from
        /// either. It also returns -1, with no error message, when the header table is empty.
        /// </summary>
        public long UploadData(DataRow dr, Action<string> actionError)
        {

            // Whether to go on is decided by the header table alone.
            long rel = this.objSvc.m_lngGet4205DetailByRecipeId(dr["seqid"].ToString(), out DataTable dt4205Details, out DataTable dtDiagnosisDetail, out DataTable dtCostDetail);
            if (!dt4205Details.IsNullOrEmpty())
            {
                RequestApi4205_Vo request = new RequestApi4205_Vo();
                request.feedetail = new List<RequestApi4205_feedetail>();//费用明细
                request.diseinfo = new List<RequestApi4205_diseinfo>();//疾病
                request.mdtrtinfo = new RequestApi4205_mdtrtinfo();//就诊信息
                // Only the first header row is used.
                DataRow drDetail = dt4205Details.Rows[0];

                // The seqid becomes the visit id and is reused by the 4203 request below.
                request.mdtrtinfo.fixmedins_mdtrt_id = dr["seqid"].ToString();
                request.mdtrtinfo.fixmedins_code = this.provider.GetOrganCode();
                request.mdtrtinfo.fixmedins_name = this.provider.GetOrganName();

                request.mdtrtinfo.psn_cert_type = "01";
                request.mdtrtinfo.certno = drDetail["certno"].ToString(); 
                request.mdtrtinfo.psn_name = drDetail["psn_name"].ToString();
                request.mdtrtinfo.gend = drDetail["gend"].ToString();
                request.mdtrtinfo.naty = drDetail["naty"].ToString(); 
                request.mdtrtinfo.brdy = drDetail["brdy"].ToString();
                request.mdtrtinfo.age = "";
                request.mdtrtinfo.coner_name = drDetail["coner_name"].ToString();
                request.mdtrtinfo.tel = drDetail["tel"].ToString();
                request.mdtrtinfo.addr = drDetail["addr"].ToString();
                request.mdtrtinfo.begntime = drDetail["begntime"].ToString();
                request.mdtrtinfo.endtime = drDetail["endtime"].ToString();
                request.mdtrtinfo.med_type = dr["med_type"].ToString();
                request.mdtrtinfo.main_cond_dscr = drDetail["main_cond_dscr"].ToString();
                request.mdtrtinfo.dise_codg = "";
                request.mdtrtinfo.dise_name = "";
                request.mdtrtinfo.birctrl_matn_date = "";
                request.mdtrtinfo.matn_type = "";
                request.mdtrtinfo.geso_val = "";
                request.mdtrtinfo.elec_bill_code = drDetail["elec_bill_code"].ToString();
                request.mdtrtinfo.elec_billno_code = drDetail["elec_billno_code"].ToString();
                request.mdtrtinfo.elec_bill_chkcode = drDetail["elec_bill_chkcode"].ToString();

                //填入疾病诊断
                for (int i = 0; i < dtDiagnosisDetail?.Rows.Count; i++)
                {
                    // The loop bound compares with a nullable count, so a null diagnosis table
                    // gives zero iterations and an empty list.
                    DataRow drDiagnosis = dtDiagnosisDetail.Rows[i];

                    // diag_srt_no is the 1-based row position, so the third diagnosis row gets
                    // "3"; diag_dr_code is mapped through EmpNationalStaManage, while diag_dr_name
                    // is taken straight from the row.
                    RequestApi4205_diseinfo diseinfo = new RequestApi4205_diseinfo
                    {
                        diag_code = drDiagnosis["diag_code"].ToString(),
                        diag_name = drDiagnosis["diag_name"].ToString(),
                        diag_type = "1",
                        diag_dept = drDiagnosis["diag_dept"].ToString(),

                        diag_dr_code = EmpNationalStaManage.Instance[drDiagnosis["diag_dr_code"].ToString()].Code,
                        diag_dr_name = drDiagnosis["diag_dr_name"].ToString(),
                        diag_srt_no = (i + 1).ToString(),
                        diag_time = drDiagnosis["diag_time"].ToString(),
                        vali_flag = "1",
                    };
                    request.diseinfo.Add(diseinfo);
                }

                #region 费用明细
                // One fee item per cost row.
                foreach (DataRow drDetailCost in dtCostDetail.Rows)
                {
                    RequestApi4205_feedetail feedetail = new RequestApi4205_feedetail();
                    // The visit id and bkkp_sn come from each cost row's mdtrt_sn and feedetl_sn,
                    // not from the summary seqid.
                    feedetail.fixmedins_mdtrt_id = drDetailCost["mdtrt_sn"].ToString();
                    feedetail.bkkp_sn = drDetailCost["feedetl_sn"].ToString();
                    feedetail.fixmedins_code = this.provider.GetOrganCode();
                    feedetail.fixmedins_name = this.provider.GetOrganName();
                    feedetail.med_type = drDetailCost["med_type"].ToString();
                    feedetail.fee_ocur_time = drDetailCost["fee_ocur_time"].ToString();

                    //处方数据
                    feedetail.cnt = drDetailCost["cnt"].ToString();
                    feedetail.pric = drDetailCost["pric"].ToString();
                    feedetail.det_item_fee_sumamt = drDetailCost["det_item_fee_sumamt"].ToString();
                    feedetail.med_list_codg = drDetailCost["med_list_codg"].ToString();
                    feedetail.medins_list_codg = drDetailCost["medins_list_codg"].ToString();
                    feedetail.medins_list_name = drDetailCost["medins_list_name"].ToString();
                    feedetail.med_chrgitm_type = drDetailCost["med_chrgitm_type"].ToString();
                    feedetail.prodname = drDetailCost["prodname"].ToString();
                    feedetail.bilg_dept_codg = drDetailCost["bilg_dept_codg"].ToString();
                    feedetail.bilg_dept_name = drDetailCost["bilg_dept_name"].ToString();
                    // The billing doctor and the ordering doctor (orders_dr_code, written to the
                    // acord_dr fields) are both mapped through EmpNationalStaManage.
                    feedetail.bilg_dr_code = EmpNationalStaManage.Instance[drDetailCost["bilg_dr_code"].ToString()].Code;
                    feedetail.bilg_dr_name = EmpNationalStaManage.Instance[drDetailCost["bilg_dr_code"].ToString()].Name;
                    feedetail.acord_dept_codg = "";
                    feedetail.acord_dept_name = "";
                    feedetail.acord_dr_code = EmpNationalStaManage.Instance[drDetailCost["orders_dr_code"].ToString()].Code;
                    feedetail.acord_dr_name = EmpNationalStaManage.Instance[drDetailCost["orders_dr_code"].ToString()].Name;
                    feedetail.tcmdrug_used_way = "";
                    feedetail.etip_flag = "";
                    feedetail.etip_hosp_code = drDetailCost["etip_hosp_code"].ToString();
                    feedetail.dscg_tkdrug_flag = "";
                    // invoice_no repeats the header's elec_billno_code on every fee item.
                    feedetail.memo = new Api4201Amemo_Vo()
                    {
                        hosp_appr_flag = "1",
                        invoice_no = drDetail["elec_billno_code"].ToString(),
                        memo = "",
                    };

                    request.feedetail.Add(feedetail);
                }
                #endregion

                //就诊订单上传
                ResponseYBApiData<ResponseApi4205_Vo> response = this.provider.Excute<RequestApi4205_Vo, ResponseApi4205_Vo>(request);
                // A rejected 4205 stops here, so neither 4203 nor a log entry is sent.
                if (response.infcode != 0)
                {
                    actionError?.Invoke(Title + "异常：" + response.err_msg);
                    return -1;
                }
                else
                {

                    // Completion request with cplt_flag "1" for the same seqid.
                    RequestApi4203_Vo requestApi = new RequestApi4203_Vo()
                    {
                        cplt_flag = "1",
                        fixmedins_code = provider.GetOrganCode(),
                        fixmedins_mdtrt_id = dr["seqid"].ToString()
                    };
                    ResponseYBApiData<ResponseApi4203_Vo> response1 = this.provider.Excute<RequestApi4203_Vo, ResponseApi4203_Vo>(requestApi);
                    if (response1.infcode != 0)
                    {
                        // By this point 4205 has already been accepted.
                        actionError?.Invoke(requestApi.infno + "异常：" + response1.err_msg);
                        return -1;
                    }
                    else
                    {
                        // Logged with MZZY 1, where Api4201ADataUpload uses 2, under the same Type
                        // string and keyed by seqid.
                        objSvc.m_lngSaveUploadLog(new InsUploadLog_Vo()
                        {
                            Type = "4201A/4205UPLOAD",
                            Key = dr["seqid"].ToString(),
                            Status = 1,
                            MZZY = 1
                        });
                        return 1;
                    }

                   
                }




            }

            // Reached only when the header table is empty.
            return -1;
        }
    }
}
