using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Ins.GDTraceCode.ValueObject;
using jalmeDor.Pub.Utility.WaitForm;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 上传信息采集(3505 商品销售，退药为 3506 销售退货)：按日期/上传状态列出发药追溯码(clsDcl_Common.m_lngGet3505Data_ForZSM)，
    /// 同一发药明细同一药品的追溯码合为一笔经 APIProvider 上传，结果经 m_lngUpdateZSMUploadState 回写。
    /// </summary>
    public class frmZSM3505 : frmZSMQueryBase
    {
        public frmZSM3505(string YBType)
            : base(YBType)
        {
            this.Text = "追溯码上传信息采集(3505)" + (m_enmYBType == enumYBType.GDS ? " - 省平台" : " - 市平台");
        }

        protected override void m_mthQuery()
        {
            DataTable dt = null;
            WaittingUI.WaittingForWork("正在查询，请稍侯...", (o) =>
            {
                m_objSvc.m_lngGet3505Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt);
            });
            m_mthBind(dt);
        }

        protected override void m_mthUpload()
        {
            List<DataRow> lstRows = m_lstChecked().Where(r => m_strValue(r, "uploadstate_int") != "1").ToList();
            if (lstRows.Count == 0)
            {
                MessageBox.Show("没有需要上传的记录。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            APIProvider objApi = new APIProvider(m_enmYBType);
            var groups = lstRows.GroupBy(r => new
            {
                recipe = m_strValue(r, "outpatrecipeid_chr"),
                med = m_strValue(r, "medicineid_chr"),
                refund = m_strValue(r, "isrefund_int")
            }).ToList();

            DataTable dtState = new DataTable();
            dtState.Columns.Add("serno_int");
            dtState.Columns.Add("uploadstate_int");
            dtState.Columns.Add("uploadmsg_vchr");
            int intOk = 0;
            string strFirstError = "";
            WaittingUI.WaittingForWork("正在上传，请稍侯...", (o) =>
            {
                foreach (var group in groups)
                {
                    DataRow drFirst = group.First();
                    RequestApi3505_Vo req = new RequestApi3505_Vo();
                    req.infno = group.Key.refund == "1" ? "3506" : "3505";
                    req.selinfo = new RequestApi3505_selinfo_Vo
                    {
                        med_list_codg = m_strValue(drFirst, "ybcode_vchr"),
                        fixmedins_hilist_id = group.Key.med,
                        fixmedins_hilist_name = m_strValue(drFirst, "medicinename_vchr"),
                        fixmedins_bchno = group.Key.recipe,
                        psn_name = m_strValue(drFirst, "patname_vchr"),
                        rtal_docno = group.Key.recipe,
                        sel_retn_cnt = group.Count().ToString(),
                        sel_retn_time = Convert.ToDateTime(drFirst["create_dat"]).ToString("yyyy-MM-dd HH:mm:ss"),
                        sel_retn_opter_name = m_strValue(drFirst, "opername_vchr"),
                        trdn_flag = "0",
                        drugtracinfo = group.Select(r => new DrugTracInfo_Vo { drug_trac_codg = m_strValue(r, "sourcecode_vchr") }).ToList()
                    };
                    var res = objApi.Excute<RequestApi3505_Vo, ResponseApiZSMUpload_Vo>(req);
                    foreach (DataRow dr in group)
                    {
                        dtState.Rows.Add(dr["serno_int"], res.infcode == 0 ? "1" : "0", res.infcode == 0 ? "上传成功" : res.err_msg);
                    }
                    if (res.infcode == 0)
                        intOk++;
                    else if (strFirstError.Length == 0)
                        strFirstError = res.err_msg;
                }
                m_objSvc.m_lngUpdateZSMUploadState(dtState);
            });
            MessageBox.Show(string.Format("上传完成：成功 {0} 笔，失败 {1} 笔。{2}", intOk, groups.Count - intOk,
                strFirstError.Length > 0 ? "\r\n" + strFirstError : ""), "温馨提示", MessageBoxButtons.OK,
                intOk == groups.Count ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            m_mthQuery();
        }
    }
}
