using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Emr.CheckRoom.VO;
using jalmeDor.Base.Global.Info;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// 病历三级审核操作: the screen that 044's navigation (class name "Emr.CheckRoom.Gui.frmReviewCaseList") opens; it was in no file.
    /// A plain view over the tree's clsReviewCaseListDomain and clsEmrCaseDomain: the records waiting at the logged-in reviewer's review
    /// groups (passed on to the next level or sent back with a reason), the doctor's own records sent back, and those the reviewer passed.
    /// </summary>
    public class frmReviewCaseList : Form
    {
        private clsReviewCaseListDomain m_objDomain = new clsReviewCaseListDomain();
        private TabControl m_tabMain;
        private ListView m_lsvWaiting;
        private ListView m_lsvBack;
        private ListView m_lsvPassed;
        private TextBox m_txtRemark;

        public frmReviewCaseList()
        {
            this.Text = "病历三级审核操作";
            this.ClientSize = new Size(900, 560);
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 36 };
            Button btnQuery = new Button { Text = "刷新", Location = new Point(8, 5), Width = 64 };
            btnQuery.Click += (s, e) => m_mthQuery();
            pnlTop.Controls.Add(btnQuery);
            Button btnPass = new Button { Text = "审核通过", Location = new Point(80, 5), Width = 76 };
            btnPass.Click += (s, e) => m_mthVerify(true);
            pnlTop.Controls.Add(btnPass);
            Button btnBack = new Button { Text = "退回", Location = new Point(162, 5), Width = 64 };
            btnBack.Click += (s, e) => m_mthVerify(false);
            pnlTop.Controls.Add(btnBack);
            pnlTop.Controls.Add(new Label { Text = "退回意见", Location = new Point(236, 10), AutoSize = true });
            m_txtRemark = new TextBox { Location = new Point(296, 6), Width = 320 };
            pnlTop.Controls.Add(m_txtRemark);

            m_lsvWaiting = s_lsvNew("审核组", "病人", "住院号", "病历", "记录时间", "书写医师", "提交时间");
            m_lsvBack = s_lsvNew("", "病人", "住院号", "病历", "记录时间", "书写医师", "退回意见");
            m_lsvPassed = s_lsvNew("", "病人", "住院号", "病历", "记录时间", "书写医师", "提交时间");
            m_tabMain = new TabControl { Dock = DockStyle.Fill };
            m_tabMain.TabPages.Add(new TabPage("待审核"));
            m_tabMain.TabPages[0].Controls.Add(m_lsvWaiting);
            m_tabMain.TabPages.Add(new TabPage("被退回"));
            m_tabMain.TabPages[1].Controls.Add(m_lsvBack);
            m_tabMain.TabPages.Add(new TabPage("已审核"));
            m_tabMain.TabPages[2].Controls.Add(m_lsvPassed);
            this.Controls.Add(m_tabMain);
            this.Controls.Add(pnlTop);
        }

        private static ListView s_lsvNew(params string[] p_strColumns)
        {
            ListView lsv = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            foreach (string strColumn in p_strColumns)
                lsv.Columns.Add(strColumn, 110);
            return lsv;
        }

        public void m_mthShow()
        {
            m_mthQuery();
            this.Show();
        }

        private static ListViewItem s_itmNew(string p_strFirst, clsReviewCase_VO p_objCase, string p_strLast)
        {
            return new ListViewItem(new[] { p_strFirst, p_objCase.m_strPatientName, p_objCase.m_strInpatientID, p_objCase.m_strCaseName,
                p_objCase.m_dtmRecrodDate.ToString("yyyy-MM-dd HH:mm"), p_objCase.m_strCreatDoctorName, p_strLast });
        }

        private void m_mthQuery()
        {
            m_lsvWaiting.Items.Clear();
            clsGroupRelation_VO[] objRelArr;
            m_objDomain.m_lngGetGroupRelation(out objRelArr, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            // each group's waiting records: a record is passed or sent back at the group it waits at
            foreach (clsGroupRelation_VO objRel in objRelArr ?? new clsGroupRelation_VO[0])
            {
                clsReviewCase_VO[] objCaseArr;
                m_objDomain.m_lngGetReviewCaseList(new List<string> { objRel.m_strGroupID }, out objCaseArr);
                foreach (clsReviewCase_VO objCase in objCaseArr ?? new clsReviewCase_VO[0])
                {
                    ListViewItem item = s_itmNew(objRel.m_strGroupName, objCase, objCase.m_dtmSubmitDate.ToString("yyyy-MM-dd HH:mm"));
                    item.Tag = new clsEmrReviewVerify_VO { m_strCaseSeqId = objCase.m_strCaseSeqID, m_strCaseId = objCase.m_strCaseID,
                        m_strRegisterId = objCase.m_strRegsterID, m_strGroupId = objRel.m_strGroupID };
                    m_lsvWaiting.Items.Add(item);
                }
            }
            clsReviewCase_VO[] objListArr;
            m_objDomain.m_lngGetReviewCaseListNO(clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, out objListArr);
            m_lsvBack.Items.Clear();
            foreach (clsReviewCase_VO objCase in objListArr ?? new clsReviewCase_VO[0])
                m_lsvBack.Items.Add(s_itmNew("", objCase, objCase.m_strTsRemarks));
            m_objDomain.m_lngGetReviewCaseListOK(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out objListArr);
            m_lsvPassed.Items.Clear();
            foreach (clsReviewCase_VO objCase in objListArr ?? new clsReviewCase_VO[0])
                m_lsvPassed.Items.Add(s_itmNew("", objCase, objCase.m_dtmSubmitDate.ToString("yyyy-MM-dd HH:mm")));
        }

        private void m_mthVerify(bool p_blnPass)
        {
            if (m_tabMain.SelectedIndex != 0 || m_lsvWaiting.SelectedItems.Count == 0)
            {
                MessageBox.Show("请在待审核中选择一份病历", this.Text);
                return;
            }
            if (!p_blnPass && m_txtRemark.Text.Trim() == "")
            {
                MessageBox.Show("请填写退回意见", this.Text);
                return;
            }
            clsEmrReviewVerify_VO objVerify = (clsEmrReviewVerify_VO)m_lsvWaiting.SelectedItems[0].Tag;
            objVerify.m_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objVerify.m_datCreateDate = DateTime.Now;
            clsEmrCaseDomain objCaseDomain = new clsEmrCaseDomain();
            bool blnLast = false;
            long lngRes = p_blnPass ? objCaseDomain.m_lngAddReviewVerify(objVerify, out blnLast) : objCaseDomain.m_lngAddReviewVerifyNo(objVerify, m_txtRemark.Text.Trim());
            MessageBox.Show(lngRes <= 0 ? "操作失败" : !p_blnPass ? "已退回" : blnLast ? "审核通过, 审核完成" : "审核通过, 转下一级审核", this.Text);
            m_txtRemark.Text = "";
            m_mthQuery();
        }
    }
}
