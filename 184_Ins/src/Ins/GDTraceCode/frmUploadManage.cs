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
    /// 追溯码数据上传：出入库追溯码，3501 商品盘存(初始化入库 108) 与 3502 商品库存变更(101~107)，
    /// 数据来自 clsDcl_Common.m_lngGet3501Data_ForZSM / m_lngGet3502Data_ForZSM，每条出入库记录一笔经 APIProvider 上传，
    /// 结果经 m_lngUpdateZSMInOutStorageUploadState 回写。
    /// </summary>
    public class frmUploadManage : frmZSMQueryBase
    {
        private ComboBox cboInfno;

        public frmUploadManage(string YBType)
            : base(YBType)
        {
            this.Text = "追溯码数据上传" + (m_enmYBType == enumYBType.GDS ? " - 省平台" : " - 市平台");
            cboInfno = new ComboBox();
            cboInfno.DropDownStyle = ComboBoxStyle.DropDownList;
            cboInfno.Items.AddRange(new object[] { "3501 商品盘存", "3502 库存变更" });
            cboInfno.SelectedIndex = 1;
            cboInfno.Width = 120;
            pnlTool.Controls.Add(m_labCaption("交易："));
            pnlTool.Controls.Add(cboInfno);
            cboInfno.SelectedIndexChanged += delegate { m_mthBind(null); };
        }

        private string m_strInfno
        {
            get { return cboInfno.SelectedIndex == 0 ? "3501" : "3502"; }
        }

        protected override void m_mthQuery()
        {
            DataTable dt = null;
            string strInfno = m_strInfno;
            WaittingUI.WaittingForWork("正在查询，请稍侯...", (o) =>
            {
                if (strInfno == "3501")
                    m_objSvc.m_lngGet3501Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt);
                else
                    m_objSvc.m_lngGet3502Data_ForZSM(m_strBegin, m_strEnd, m_intUploadState, out dt);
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
            string strInfno = m_strInfno;
            APIProvider objApi = new APIProvider(m_enmYBType);
            DataTable dtState = new DataTable();
            dtState.Columns.Add("serno_int");
            dtState.Columns.Add("uploadstate_int");
            dtState.Columns.Add("uploadmsg_vchr");
            int intOk = 0;
            string strFirstError = "";
            WaittingUI.WaittingForWork("正在上传，请稍侯...", (o) =>
            {
                foreach (DataRow dr in lstRows)
                {
                    List<string> lstCode = m_strValue(dr, "sourcecodes_clob").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    RequestApi3502_Vo req = new RequestApi3502_Vo();
                    req.infno = strInfno;
                    req.invinfo = new RequestApi3502_invinfo_Vo
                    {
                        med_list_codg = m_strValue(dr, "ybcode_vchr"),
                        inv_chg_type = m_strValue(dr, "optype_chr"),
                        fixmedins_hilist_id = m_strValue(dr, "medicineid_chr"),
                        fixmedins_hilist_name = m_strValue(dr, "medicinename_vchr"),
                        fixmedins_bchno = m_strValue(dr, "seriesid_chr"),
                        cnt = lstCode.Count.ToString(),
                        inv_chg_time = Convert.ToDateTime(dr["create_dat"]).ToString("yyyy-MM-dd HH:mm:ss"),
                        inv_chg_opter_name = m_strValue(dr, "opername_vchr"),
                        drugtracinfo = lstCode.Select(c => new DrugTracInfo_Vo { drug_trac_codg = c }).ToList()
                    };
                    var res = objApi.Excute<RequestApi3502_Vo, ResponseApiZSMUpload_Vo>(req);
                    dtState.Rows.Add(dr["serno_int"], res.infcode == 0 ? "1" : "0", res.infcode == 0 ? "上传成功" : res.err_msg);
                    if (res.infcode == 0)
                        intOk++;
                    else if (strFirstError.Length == 0)
                        strFirstError = res.err_msg;
                }
                m_objSvc.m_lngUpdateZSMInOutStorageUploadState(dtState);
            });
            MessageBox.Show(string.Format("上传完成：成功 {0} 笔，失败 {1} 笔。{2}", intOk, lstRows.Count - intOk,
                strFirstError.Length > 0 ? "\r\n" + strFirstError : ""), "温馨提示", MessageBoxButtons.OK,
                intOk == lstRows.Count ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            m_mthQuery();
        }
    }
}
