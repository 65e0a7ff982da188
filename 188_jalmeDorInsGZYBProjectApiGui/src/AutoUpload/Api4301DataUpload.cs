/*
 * Uploads 4301 records. GetData loads main rows into dtResult. Each row is sent as one 4301
 * request, built from the row's own registration fields plus three detail tables fetched by caseid
 * and mdtrt_sn. The ToList<T> helper turns each detail table into a request list, and a failed
 * emptiness check leaves an empty list. The batch sends progress and row errors through one
 * callback and returns -1 if any row failed.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api4301DataUpload : IAutoUpload,IAutoUploadSingleRow
    {
        public string Title { get; set; } = "4301-门急诊诊疗记录";

        public DataTable dtResult;
        private clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();

        public long GetData(string begintime, string endtime)
        {
            // Returns the query result; dtResult is set through the out parameter.
            return objSvc.m_lngGet4301MainRecord(begintime, endtime, out dtResult);
        }

        public long UploadData(Action<int, int, string> action)
        {
            // With no rows, a single (0, 0) message is sent and 1 is returned.
            if (this.dtResult.IsNullOrEmpty())
            {
                action?.Invoke(0, 0, Title + "无数据");
                return 1;
            }
            else
            {
                int total = dtResult.Rows.Count;
                int failed = 0;

                // Errors use the current index, so with a total of 4, a failure in the second row
                // shows as (4, 2, error text).
                for(int i = 0; i < dtResult.Rows.Count; i++)
                {
                    action?.Invoke(total, i + 1, $"{Title}正在上传  {i + 1}/{total}");
                    DataRow dr = dtResult.Rows[i];
                    // Failed rows are reported through the progress callback and counted.
                    if (UploadData(dr, msg => action?.Invoke(total, i + 1, msg)) < 0)
                        failed++;
                }
                
                // One failed row is enough for -1, but all the remaining rows are still uploaded.
                return failed > 0 ? -1 : 1;
            }

        }

        /// <summary>
        /// Returns 1 when accepted and -1 on a non-zero infcode. It also returns 1 when the detail
        /// query returns less than 1, after sending a no-data message.
        /// </summary>
        public long UploadData(DataRow dr, Action<string> actionError)
        {
            YBProjectApiProvider api = new YBProjectApiProvider();
            RequestApi4301_Vo request = new RequestApi4301_Vo();

            string rgst_caseid_sn = dr["caseid"].ToString();
            string rgst_mdtrt2_sn = dr["mdtrt_sn"].ToString();
            

            long rel = objSvc.m_lngGet4301Detail(rgst_caseid_sn, rgst_mdtrt2_sn, out DataTable dt4301, out DataTable dtDiagnosisDetail, out DataTable dtCostDetail);

            if (rel < 1)
            {
                actionError?.Invoke(Title + "无数据");
                return 1;
            }
            

            // Registration fields come from the main row itself, not from the detail tables.
            request.rgstinfo = new RequestApi4301_rgstinfo() {
                mdtrt_sn = dr["mdtrt_sn"].ToString(),
                mdtrt_id= dr["mdtrt_id"].ToString(),
                psn_no= dr["psn_no"].ToString(),
                rgst_type_code= dr["rgst_type_code"].ToString(),
                rgst_way_code= dr["rgst_way_code"].ToString(),
                rgst_serv_fee= dr["rgst_serv_fee"].ToString(),
                ordr_way_code= dr["ordr_way_code"].ToString(),
                retnr_flag= dr["retnr_flag"].ToString(),
                fstdiag_flag= dr["fstdiag_flag"].ToString(),
                mdtrt_flag= dr["mdtrt_flag"].ToString(),
                rgst_retnr_time= dr["rgst_retnr_time"].ToString(),
                medfee_paymtd_code= dr["medfee_paymtd_code"].ToString(),
                vali_flag= dr["vali_flag"].ToString(),
            } ;

           
            request.caseinfo = new List<RequestApi4301_caseinfo>();
            // When the check fails, the empty list above is kept, so the request never carries a
            // null list.
            if(!dt4301.IsNullOrEmpty())
                request.caseinfo = dt4301.ToList<RequestApi4301_caseinfo>().ToList();//直接转泛型

            request.diseinfo = new List<RequestApi4301_diseinfo>();
            if(!dtDiagnosisDetail.IsNullOrEmpty())
                request.diseinfo = dtDiagnosisDetail.ToList<RequestApi4301_diseinfo>().ToList();//直接转泛型
            
            request.rxinfo = new List<RequestApi4301_rxinfo>();
            if (!dtCostDetail.IsNullOrEmpty())
                request.rxinfo = dtCostDetail.ToList<RequestApi4301_rxinfo>().ToList();//直接转泛型


            // A new provider is made on every call.
            ResponseYBApiData<ResponseApi4301_Vo> response = api.Excute<RequestApi4301_Vo, ResponseApi4301_Vo>(request);

            if (response.infcode != 0)
            {
                actionError?.Invoke(Title + "异常：" + response.err_msg);
                return -1;
            }

            return 1;
        }

    }


}
