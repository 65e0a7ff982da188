using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace Emr.Editor
{
    /// <summary>
    /// 病历锁定: the screen that 044's navigation (病历锁定, class name "Emr.Editor.frmEmrLock") opens; it was in no file. A plain view
    /// over the tree's clsEmrLockDomain: a department's (or the whole hospital's) locked records and waiting unlock applications;
    /// a lock is unlocked for some days or for good, an application is granted (its lock unlocked for those days) or refused.
    /// </summary>
    public class frmEmrLock : Form
    {
        private clsEmrLockDomain m_objDomain = new clsEmrLockDomain();
        private ComboBox m_cboDept;
        private NumericUpDown m_nudDays;
        private TabControl m_tabMain;
        private ListView m_lsvLock;
        private ListView m_lsvApply;

        public frmEmrLock()
        {
            this.Text = "病历锁定";
            this.ClientSize = new Size(900, 560);
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            pnlTop.Controls.Add(new Label { Text = "科室", Location = new Point(8, 10), AutoSize = true });
            m_cboDept = new ComboBox { Location = new Point(44, 6), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
            pnlTop.Controls.Add(m_cboDept);
            Button btnQuery = new Button { Text = "查询", Location = new Point(212, 5), Width = 64 };
            btnQuery.Click += (s, e) => m_mthQuery();
            pnlTop.Controls.Add(btnQuery);
            pnlTop.Controls.Add(new Label { Text = "解锁天数", Location = new Point(292, 10), AutoSize = true });
            m_nudDays = new NumericUpDown { Location = new Point(352, 6), Width = 56, Minimum = 1, Maximum = 30, Value = 1 };
            pnlTop.Controls.Add(m_nudDays);
            Button btnUnlock = new Button { Text = "临时解锁", Location = new Point(420, 5), Width = 76 };
            btnUnlock.Click += (s, e) => m_mthUnlock();
            pnlTop.Controls.Add(btnUnlock);
            Button btnForever = new Button { Text = "永久解锁", Location = new Point(502, 5), Width = 76 };
            btnForever.Click += (s, e) => m_mthUnlockForever();
            pnlTop.Controls.Add(btnForever);
            Button btnRefuse = new Button { Text = "拒绝申请", Location = new Point(584, 5), Width = 76 };
            btnRefuse.Click += (s, e) => m_mthRefuse();
            pnlTop.Controls.Add(btnRefuse);

            m_lsvLock = s_lsvNew("病人", "住院号", "病历", "记录时间", "锁定人", "锁定时间", "锁定原因");
            m_lsvApply = s_lsvNew("病人", "住院号", "病历", "记录时间", "申请人", "申请时间", "申请原因");
            m_tabMain = new TabControl { Dock = DockStyle.Fill };
            m_tabMain.TabPages.Add(new TabPage("锁定病历"));
            m_tabMain.TabPages[0].Controls.Add(m_lsvLock);
            m_tabMain.TabPages.Add(new TabPage("解锁申请"));
            m_tabMain.TabPages[1].Controls.Add(m_lsvApply);
            this.Controls.Add(m_tabMain);
            this.Controls.Add(pnlTop);
        }

        private static ListView s_lsvNew(params string[] p_strColumns)
        {
            ListView lsv = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, CheckBoxes = true, HideSelection = false };
            foreach (string strColumn in p_strColumns)
                lsv.Columns.Add(strColumn, 110);
            return lsv;
        }

        public void m_mthShow()
        {
            List<KeyValuePair<string, string>> lstDept = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("", "全院") };
            clsEmrDept_VO[] objDeptArr;
            m_objDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out objDeptArr);
            if (objDeptArr != null)
                foreach (clsEmrDept_VO objDept in objDeptArr)
                    lstDept.Add(new KeyValuePair<string, string>(objDept.m_strDEPTID_CHR, objDept.m_strDEPTNAME_VCHR));
            m_cboDept.DataSource = lstDept;
            m_mthQuery();
            this.Show();
        }

        private void m_mthQuery()
        {
            string strDeptID = Convert.ToString(m_cboDept.SelectedValue);
            clsEmrLock_VO[] objLockArr;
            m_objDomain.m_lngGetAllEmrLock(strDeptID, out objLockArr);
            m_lsvLock.Items.Clear();
            foreach (clsEmrLock_VO objLock in objLockArr ?? new clsEmrLock_VO[0])
                m_lsvLock.Items.Add(new ListViewItem(new[] { objLock.m_strPatientName, objLock.m_strInPatientID, objLock.m_StrCaseName,
                    objLock.m_dtmRecordDate.ToString("yyyy-MM-dd HH:mm"), objLock.m_strLockEmpName, objLock.m_dtmCreatDate.ToString("yyyy-MM-dd HH:mm"),
                    objLock.m_strLockRemark }) { Tag = objLock });
            clsEmrLockApplyVO[] objApplyArr;
            m_objDomain.m_lngGetAllEmrUnLockApply(strDeptID, out objApplyArr);
            m_lsvApply.Items.Clear();
            foreach (clsEmrLockApplyVO objApply in objApplyArr ?? new clsEmrLockApplyVO[0])
                m_lsvApply.Items.Add(new ListViewItem(new[] { objApply.m_strPatientName, objApply.m_strInPatientID, objApply.m_StrCaseName,
                    objApply.m_dtmRecordDate.ToString("yyyy-MM-dd HH:mm"), objApply.m_strApplyEmpName, objApply.m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm"),
                    objApply.m_strRemark }) { Tag = objApply });
        }

        /// <summary>The lock ids of the ticked rows of the shown tab (an application names its lock).</summary>
        private List<string> m_lstCheckedLockIDs()
        {
            List<string> lstLockID = new List<string>();
            foreach (ListViewItem item in (m_tabMain.SelectedIndex == 0 ? m_lsvLock : m_lsvApply).CheckedItems)
                lstLockID.Add(item.Tag is clsEmrLock_VO ? ((clsEmrLock_VO)item.Tag).m_strLockID : ((clsEmrLockApplyVO)item.Tag).m_strLockID);
            return lstLockID;
        }

        private void m_mthUnlock()
        {
            List<string> lstLockID = m_lstCheckedLockIDs();
            if (lstLockID.Count == 0)
            {
                MessageBox.Show("请勾选要解锁的病历", this.Text);
                return;
            }
            List<clsCaseUnlockTempVO> lstTemp = new List<clsCaseUnlockTempVO>();
            foreach (string strLockID in lstLockID)
                lstTemp.Add(new clsCaseUnlockTempVO { m_strLockid = strLockID, m_dtmUnlockDate = DateTime.Now, m_dblUnLockDelay = (double)m_nudDays.Value });
            MessageBox.Show(m_objDomain.m_lngUnLockCase(lstTemp.ToArray()) > 0 ? "解锁成功" : "解锁失败", this.Text);
            m_mthQuery();
        }

        private void m_mthUnlockForever()
        {
            List<string> lstLockID = m_lstCheckedLockIDs();
            if (lstLockID.Count == 0)
            {
                MessageBox.Show("请勾选要解锁的病历", this.Text);
                return;
            }
            MessageBox.Show(m_objDomain.m_lngUnLockForever(lstLockID.ToArray()) > 0 ? "解锁成功" : "解锁失败", this.Text);
            m_mthQuery();
        }

        private void m_mthRefuse()
        {
            List<clsEmrLockApplyVO> lstApply = new List<clsEmrLockApplyVO>();
            foreach (ListViewItem item in m_lsvApply.CheckedItems)
                lstApply.Add((clsEmrLockApplyVO)item.Tag);
            if (m_tabMain.SelectedIndex != 1 || lstApply.Count == 0)
            {
                MessageBox.Show("请在解锁申请中勾选要拒绝的申请", this.Text);
                return;
            }
            MessageBox.Show(m_objDomain.m_lngRefuseUnLock(lstApply.ToArray()) > 0 ? "已拒绝" : "操作失败", this.Text);
            m_mthQuery();
        }
    }
}
