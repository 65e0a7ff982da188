using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Newtonsoft.Json.Linq;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    /// <summary>
    /// 医保结算信息查询(frmQueryYBCharge)控制器: 结算信息查询、导出, 两定结算(清算)申请及撤销.
    /// 交易经 clsBRIRALIAYBClient 发往医保中心.
    /// </summary>
    public class clsCtl_QueryYBCharge : clsController_Base
    {
        private frmQueryYBCharge m_objViewer = null;
        private clsBRIRALIAYBClient m_objClient = new clsBRIRALIAYBClient();

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmQueryYBCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 取下拉项的代码(项目为 "代码 名称")
        /// </summary>
        private static string m_strCode(ComboBox p_cmb)
        {
            string strText = p_cmb.Text.Trim();
            int intPos = strText.IndexOf(' ');
            return intPos > 0 ? strText.Substring(0, intPos) : strText;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInitData()
        {
            DateTime datNow = DateTime.Now;
            m_objViewer.timeStart.Value = new DateTime(datNow.Year, datNow.Month, 1);
            m_objViewer.timeStop.Value = datNow;
            m_objViewer.cmbykb065.Items.Clear();
            m_objViewer.cmbykb065.Items.Add("310 职工基本医疗保险");
            m_objViewer.cmbykb065.Items.Add("390 城乡居民基本医疗保险");
            m_objViewer.cmbykb065.SelectedIndex = 0;
            m_objViewer.GJBZ.Items.Clear();
            m_objViewer.GJBZ.Items.Add("0 否");
            m_objViewer.GJBZ.Items.Add("1 是");
            m_objViewer.GJBZ.SelectedIndex = 0;
            m_objViewer.GSCXLB.Items.Clear();
            m_objViewer.GSCXLB.Items.Add("1 门诊");
            m_objViewer.GSCXLB.Items.Add("2 住院");
            m_objViewer.GSCXLB.SelectedIndex = 0;
        }

        private JObject m_objPeriod()
        {
            JObject objInput = new JObject();
            objInput["begndate"] = m_objViewer.timeStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objInput["enddate"] = m_objViewer.timeStop.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objInput["insutype"] = m_strCode(m_objViewer.cmbykb065);
            return objInput;
        }

        /// <summary>
        /// 查询结算信息
        /// </summary>
        /// <param name="p_intFlag">0 查询结算信息; 1 查询结算信息(含撤销)</param>
        public void m_mthQueryData(int p_intFlag)
        {
            JObject objInput = m_objPeriod();
            objInput["flag"] = p_intFlag;
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("5203", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "查询结算信息");
                return;
            }
            m_objViewer.dtGridInfo.DataSource = clsBRIRALIAYBClient.m_dtToTable(objOut);
        }

        /// <summary>
        /// 导出(CSV)
        /// </summary>
        public void m_mthExportData()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV文件(*.csv)|*.csv";
                dlg.FileName = "医保结算信息" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                DataGridView dgv = m_objViewer.dtGridInfo;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    sb.Append(i == 0 ? "" : ",").Append(m_strCsv(dgv.Columns[i].HeaderText));
                }
                sb.AppendLine();
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        sb.Append(i == 0 ? "" : ",").Append(m_strCsv(Convert.ToString(row.Cells[i].Value)));
                    }
                    sb.AppendLine();
                }
                File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.UTF8);
                MessageBox.Show("导出完成", "导出");
            }
        }

        private static string m_strCsv(string p_strValue)
        {
            p_strValue = p_strValue ?? string.Empty;
            if (p_strValue.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + p_strValue.Replace("\"", "\"\"") + "\"";
            }
            return p_strValue;
        }

        /// <summary>
        /// 查询两定结算(清算)汇总
        /// </summary>
        public void m_mthQueryHisYbCharge()
        {
            JObject objInput = m_objPeriod();
            objInput["clr_type"] = m_strCode(m_objViewer.GSCXLB);
            objInput["clr_optins"] = m_objViewer.YKB037.Text.Trim();
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("3260", objInput, out objOut, out strErr) < 0 || objOut == null)
            {
                MessageBox.Show(strErr, "两定结算");
                return;
            }
            m_objViewer.AKC264.Text = objOut.Value<string>("medfee_sumamt") ?? "";
            m_objViewer.ake034.Text = objOut.Value<string>("acct_pay") ?? "";
            m_objViewer.AKB081.Text = objOut.Value<string>("fund_pay_sumamt") ?? "";
        }

        /// <summary>
        /// 两定结算申请
        /// </summary>
        public void m_mthTwoCharge()
        {
            JObject objInput = m_objPeriod();
            objInput["clr_type"] = m_strCode(m_objViewer.GSCXLB);
            objInput["clr_optins"] = m_objViewer.YKB037.Text.Trim();
            objInput["setl_ym"] = m_objViewer.aae209.Text.Trim();
            objInput["acct_mulaid_flag"] = m_strCode(m_objViewer.GJBZ);
            objInput["medfee_sumamt"] = m_objViewer.AKC264.Text.Trim();
            objInput["acct_pay"] = m_objViewer.ake034.Text.Trim();
            objInput["fund_appy_sum"] = m_objViewer.AKB081.Text.Trim();
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("3203", objInput, out objOut, out strErr) < 0 || objOut == null)
            {
                MessageBox.Show(strErr, "两定结算申请");
                return;
            }
            string strEvtID = objOut.Value<string>("clr_appy_evt_id") ?? "";
            if (strEvtID != "")
            {
                m_objViewer.Aaz286.Items.Add(strEvtID);
                m_objViewer.Aaz286.Text = strEvtID;
            }
            MessageBox.Show("两定结算申请成功, 清算申请流水号: " + strEvtID, "两定结算申请");
        }

        /// <summary>
        /// 两定结算申请撤销
        /// </summary>
        public void m_mthTwoChargeUndo()
        {
            string strEvtID = m_objViewer.Aaz286.Text.Trim();
            if (strEvtID == "")
            {
                MessageBox.Show("请输入清算申请流水号", "两定结算申请撤销");
                return;
            }
            JObject objInput = new JObject();
            objInput["clr_appy_evt_id"] = strEvtID;
            JToken objOut;
            string strErr;
            if (m_objClient.m_lngCall("3204", objInput, out objOut, out strErr) < 0)
            {
                MessageBox.Show(strErr, "两定结算申请撤销");
                return;
            }
            m_objViewer.Aaz286.Items.Remove(strEvtID);
            MessageBox.Show("撤销成功", "两定结算申请撤销");
        }
    }
}
