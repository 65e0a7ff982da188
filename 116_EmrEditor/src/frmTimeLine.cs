using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace Emr.Editor
{
    /// <summary>
    /// 病区病历进程图: the screen that 044's navigation (class name "Emr.Editor.frmTimeLine") opens; it was in no file. A plain view over
    /// the tree's clsTimeLineDomain: a department's in-bed patients and their time-limited records, each with its limit, the hours
    /// taken and its state, classified as frmQualityControlWpf's time line does (submitted on time / late, open within / over the limit).
    /// </summary>
    public class frmTimeLine : Form
    {
        private clsTimeLineDomain m_objDomain = new clsTimeLineDomain();
        private ComboBox m_cboDept;
        private ListView m_lsvLine;

        public frmTimeLine()
        {
            this.Text = "病区病历进程图";
            this.ClientSize = new Size(900, 560);
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            pnlTop.Controls.Add(new Label { Text = "科室", Location = new Point(8, 10), AutoSize = true });
            m_cboDept = new ComboBox { Location = new Point(44, 6), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
            pnlTop.Controls.Add(m_cboDept);
            Button btnQuery = new Button { Text = "查询", Location = new Point(212, 5), Width = 64 };
            btnQuery.Click += (s, e) => m_mthQuery();
            pnlTop.Controls.Add(btnQuery);
            m_lsvLine = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            foreach (string strColumn in new[] { "病人", "病历", "时限(小时)", "开始时间", "完成时间", "用时(小时)", "状态" })
                m_lsvLine.Columns.Add(strColumn, 120);
            this.Controls.Add(m_lsvLine);
            this.Controls.Add(pnlTop);
        }

        public void m_mthShow()
        {
            List<KeyValuePair<string, string>> lstDept = new List<KeyValuePair<string, string>>();
            clsEmrDept_VO[] objDeptArr;
            m_objDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out objDeptArr);
            if (objDeptArr != null)
                foreach (clsEmrDept_VO objDept in objDeptArr)
                    lstDept.Add(new KeyValuePair<string, string>(objDept.m_strDEPTID_CHR, objDept.m_strDEPTNAME_VCHR));
            m_cboDept.DataSource = lstDept;
            this.Show();
            m_mthQuery();
        }

        private void m_mthQuery()
        {
            m_lsvLine.Items.Clear();
            string strDeptID = Convert.ToString(m_cboDept.SelectedValue);
            if (strDeptID == "")
            {
                MessageBox.Show("请选择科室", this.Text);
                return;
            }
            DataTable dtbBeds = m_objDomain.m_objGetInBedInfoByDeptID(strDeptID);
            if (dtbBeds == null || dtbBeds.Rows.Count == 0)
                return;
            List<string> lstRegisterID = new List<string>();
            foreach (DataRow drBed in dtbBeds.Rows)
                lstRegisterID.Add(Convert.ToString(drBed["registerid_chr"]));
            DataTable dtbLine;
            m_objDomain.m_lngGetTimeLineInfo(strDeptID, lstRegisterID.ToArray(), out dtbLine);
            DateTime dtmNow = new clsGetCurrentTime().m_dtmDateTimeNow();
            foreach (DataRow drBed in dtbBeds.Rows)
            {
                foreach (DataRow dr in dtbLine.Select("registerid_chr = '" + Convert.ToString(drBed["registerid_chr"]).Replace("'", "''") + "'"))
                {
                    int intLimit = dr["timelimit_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["timelimit_int"]);
                    DateTime dtmStart = dr["startTime"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["startTime"]);
                    bool blnCommitted = Convert.ToInt32(dr["status_int"]) == 1;
                    DateTime dtmEnd = blnCommitted && dr["finishdate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["finishdate_dat"]) : dtmNow;
                    double dblHours = (dtmEnd - dtmStart).TotalHours;
                    string strState = blnCommitted ? (dblHours <= intLimit ? "按时完成" : "超时完成") : (dblHours <= intLimit ? "未完成" : "超时未完成");
                    ListViewItem item = new ListViewItem(new[] { Convert.ToString(drBed["lastname_vchr"]), Convert.ToString(dr["caseName_vchr"]), intLimit.ToString(),
                        dtmStart == DateTime.MinValue ? "" : dtmStart.ToString("yyyy-MM-dd HH:mm"), blnCommitted ? dtmEnd.ToString("yyyy-MM-dd HH:mm") : "",
                        ((int)dblHours).ToString(), strState });
                    if (strState.StartsWith("超时"))
                        item.ForeColor = Color.Red;
                    m_lsvLine.Items.Add(item);
                }
            }
        }
    }
}
