using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    /// <summary>返回值常量 (the print set-up's hospital check)</summary>
    internal static class Const
    {
        public const int RESULT_ERROR = -1;
        public const int RESULT_SUCCESS = 1;
        public const string STR_MESSAGE_WARING = "警告信息";
    }

    /// <summary>
    /// 超声工作站 (无采集卡) 控制器: the members its other parts call but no part holds (from those calls).
    /// </summary>
    public partial class clsCtlBultrasoundWorkStation
    {
        /// <summary>采集卡类型 (XMLFile BUltraSoundCaptureCardType/setting@type); the previous value stays when absent.</summary>
        private void m_mthGetCardType()
        {
            try
            {
                if (!File.Exists(XMLFile)) return;
                XmlDocument doc = new XmlDocument();
                doc.Load(XMLFile);
                XmlNode node = doc.DocumentElement.SelectSingleNode("BUltraSoundCaptureCardType/setting");
                if (node != null && node.Attributes["type"] != null)
                {
                    m_strCaptureCardType = node.Attributes["type"].Value.Trim();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>记录号 of the saved ultrasound number (m_mthISTheSavePID), "" when none.</summary>
        private string m_strGetRecordID(string p_strPathologyID)
        {
            string strRecordID;
            m_mthISTheSavePID(p_strPathologyID ?? string.Empty, out strRecordID);
            return strRecordID;
        }

        /// <summary>保存图像文件: the slot images not saved yet (pic.Tag null) become the report's image records.</summary>
        private void m_mthFileImage()
        {
            try
            {
                if (PicBox == null) return;
                m_mthSaveImages();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>登记列表 (the registered reports of today) refreshed, in the columns the save adds a row with
        /// (序号, 类别, 超声号, 姓名, 性别, 年龄).</summary>
        internal void m_mthShowPatientList()
        {
            string strToday = DateTime.Now.ToString("yyyy-MM-dd");
            System.Collections.Generic.List<clsUltraSoundReport> lstReport;
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object>();
            lstParam.Add(DateTime.Parse(strToday + " 00:00:00"));
            lstParam.Add(DateTime.Parse(strToday + " 23:59:59"));
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetReportList(
                "t.applydate_dat between ? and ? ", lstParam, m_objViewer.m_strHjalririaID, out lstReport);
            m_objViewer.lsvRegisterList.Items.Clear();
            if (lstReport == null) return;
            int intNo = 0;
            foreach (clsUltraSoundReport objReport in lstReport)
            {
                ListViewItem lvi = new ListViewItem((++intNo).ToString());
                lvi.SubItems.Add(objReport.m_strSourceType);
                lvi.SubItems.Add(objReport.m_strOtherID);
                lvi.SubItems.Add(objReport.m_strPatientName);
                lvi.SubItems.Add(objReport.m_strSex);
                lvi.SubItems.Add(objReport.m_strAge);
                lvi.Tag = objReport;
                m_objViewer.lsvRegisterList.Items.Add(lvi);
            }
        }

        /// <summary>提交: saves the report, then commits it (status 1), after which 提交 is greyed as a committed report's is.</summary>
        internal void m_mthCommit()
        {
            if (!m_mthSave(false) || string.IsNullOrEmpty(m_objViewer.m_strReportID)) return;
            if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ris.Opr.US.Gui.Inf_clsBultrasoundWorkStationSvc>().m_lngCommit(m_objViewer.m_strReportID, m_objViewer.m_strHjalririaID) > 0)
            {
                clsUltraSoundReport objReport = m_objViewer.m_objCurrentItem == null ? null : m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
                if (objReport != null) objReport.m_intStatus = 1;
                m_objViewer.m_btnCommit.Enabled = false;
            }
            else
            {
                MessageBox.Show("提交失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>申请人员列表: today's ultrasound requests (types 3, 4) that have no report yet, read as 349's workstation reads them.</summary>
        internal void m_mthShowApplyList()
        {
            string strUnPay, strReturn;
            System.Collections.Generic.List<clsBultraSoundApplyVO> lstApply;
            new jalmeDor.Ris.Opr.US.Gui.clsDomain_BultrasoundWorkStation().m_mthGetBultraSoundApplyList("3, 4", out strUnPay, out strReturn,
                DateTime.Now.ToShortDateString(), m_objViewer.m_strHjalririaID, out lstApply);
            m_objViewer.lsvApplyList.Items.Clear();
            if (lstApply == null) return;
            foreach (clsBultraSoundApplyVO objApply in lstApply)
            {
                if (m_objViewer.lsvApplyList.Items.ContainsKey(objApply.m_strApplyID)) continue;
                ListViewItem lvi = new ListViewItem(objApply.m_strApplyID);
                lvi.Name = objApply.m_strApplyID;
                lvi.SubItems.Add(objApply.m_strName);
                lvi.SubItems.Add(objApply.m_strSex);
                lvi.SubItems.Add(objApply.m_strAge);
                lvi.SubItems.Add(objApply.m_strDiagnosepart);
                lvi.Tag = objApply;
                m_objViewer.lsvApplyList.Items.Add(lvi);
            }
        }

        /// <summary>A request chosen from 申请人员列表 fills a new registration; saving it turns the request into the registration
        /// (m_blnApply: the request number is required and the request leaves the list).</summary>
        internal void m_mthSetApply(clsBultraSoundApplyVO p_objApply)
        {
            m_mthClearAllInfo();
            m_blnApply = true;
            m_objViewer.m_txtApplyID.Text = p_objApply.m_strApplyID;
            m_objViewer.m_txtName.Text = p_objApply.m_strName;
            m_objViewer.m_cboSex.Text = p_objApply.m_strSex;
            m_mthShowAge(p_objApply.m_strAge);
            m_objViewer.m_txtCardID.Text = p_objApply.m_strCardNo;
            m_objViewer.m_txtBedNO.Text = p_objApply.m_strBihNo;
            m_objViewer.m_txtTel.Text = p_objApply.m_strTel;
            m_objViewer.m_txtAddress.Text = p_objApply.m_strAddress;
            m_objViewer.m_txtCheckPart.Text = p_objApply.m_strDiagnosepart;
            m_objViewer.m_cboInType.SelectedIndex = p_objApply.m_intSysFrom == 2 ? 1 : (p_objApply.m_intSysFrom == 4 ? 2 : 0);
            m_objViewer.m_dtpDeliverDate.Value = p_objApply.m_dtmApplyDate == DateTime.MinValue ? DateTime.Now : p_objApply.m_dtmApplyDate;
            m_objViewer.outlookBar.CurrentBand = 0;
            // 申请科室与申请医师 from the request itself, as 349's workstation fills them
            DataTable dtbResult = null;
            if (m_objMainDomain.m_lngGetDataByParmArr(@"select a.deptid_chr, d.deptname_vchr, a.doctorid_chr, a.doctorname
  from ar_common_apply a
  left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr
 where a.applyid = ?", ref dtbResult, new object[] { p_objApply.m_strApplyID }, false) <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                return;
            DataRow dr = dtbResult.Rows[0];
            m_mthShowDeptDoctor(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString());
        }

        /// <summary>A report chosen from 登记人员列表 is shown to be edited (保存 changes it; 提交 is greyed once it is committed).</summary>
        internal void m_mthSetReport(clsUltraSoundReport p_objReport)
        {
            m_mthClearAllInfo();
            m_strAddOrEdit = "Edit";
            m_strPathologyID = p_objReport.m_strOtherID;
            m_objViewer.m_lblNewInfo.Visible = false;
            m_objViewer.m_txtBultraSoundID.Text = p_objReport.m_strOtherID;
            m_objViewer.m_txtApplyID.Text = p_objReport.m_strApplyID;
            m_objViewer.m_txtName.Text = p_objReport.m_strPatientName;
            m_objViewer.m_cboSex.Text = p_objReport.m_strSex;
            m_mthShowAge(p_objReport.m_strAge);
            m_objViewer.m_txtCardID.Text = p_objReport.m_strPatientCardID;
            m_objViewer.m_txtInPatientID.Text = p_objReport.m_strInPatientID;
            m_objViewer.m_txtBedNO.Text = p_objReport.m_strBedNo;
            m_objViewer.m_txtTel.Text = p_objReport.m_strTelephone;
            m_objViewer.m_txtAddress.Text = p_objReport.m_strAddress;
            m_objViewer.m_txtCheckPart.Text = p_objReport.m_strCheckPart;
            m_objViewer.m_txtDeliverOrganism.Text = p_objReport.m_strClinicalDiano;
            m_objViewer.m_cboInType.Text = p_objReport.m_strSourceType;
            if (p_objReport.m_dtmCheckDate != DateTime.MinValue) m_objViewer.m_dtpRecordDate.Value = p_objReport.m_dtmCheckDate;
            if (p_objReport.m_dtmApplyDate != DateTime.MinValue) m_objViewer.m_dtpDeliverDate.Value = p_objReport.m_dtmApplyDate;
            m_objViewer.m_objNumPositive.Value = p_objReport.m_intPositiveNumber;
            m_objViewer.m_objNumHeart.Value = p_objReport.m_intHeartNumber;
            m_objViewer.m_txtPatholoySaw.Text = p_objReport.m_strUltrasoundFindings;
            m_objViewer.m_txtPatholoyDiagnoses.Text = p_objReport.m_strUltrasoundPrompts;
            m_mthShowDeptDoctor(p_objReport.m_strDeptID, p_objReport.m_strDepName, p_objReport.m_strApplyDoctorID, p_objReport.m_strApplyDoctor);
            m_objViewer.m_btnCommit.Enabled = p_objReport.m_intStatus != 1;
        }

        /// <summary>年龄: "50岁" shows as 50 with its unit 岁 (a bare number takes 岁).</summary>
        private void m_mthShowAge(string p_strAge)
        {
            string strAge = p_strAge ?? string.Empty;
            string strUnit = strAge.Length > 0 && !char.IsDigit(strAge[strAge.Length - 1]) ? strAge.Substring(strAge.Length - 1) : "岁";
            m_objViewer.m_txtAge.Text = strAge.TrimEnd(strUnit.ToCharArray());
            m_objViewer.m_cboAge.Text = strUnit;
        }

        private void m_mthShowDeptDoctor(string p_strDeptID, string p_strDeptName, string p_strDoctorID, string p_strDoctorName)
        {
            m_objViewer.m_txtDept.SelectedText = p_strDeptName;
            m_objViewer.m_txtDept.Tag = p_strDeptID;
            m_objViewer.m_txtDept.SelectedValue = p_strDeptID;
            m_objViewer.m_txtApplyDoctor.SelectedText = p_strDoctorName;
            m_objViewer.m_txtApplyDoctor.Tag = p_strDoctorID;
            m_objViewer.m_txtApplyDoctor.SelectedValue = p_strDoctorID;
        }

        /// <summary>突出显示: selects the registered item of the ultrasound number.</summary>
        private void m_mthHighShowPatient(string p_strPathologyID)
        {
            if (string.IsNullOrEmpty(p_strPathologyID)) return;
            foreach (ListViewItem lvi in m_objViewer.lsvRegisterList.Items)
            {
                bool blnHit = false;
                foreach (ListViewItem.ListViewSubItem sub in lvi.SubItems)
                {
                    if (sub.Text == p_strPathologyID) { blnHit = true; break; }
                }
                lvi.Selected = blnHit;
                if (blnHit) lvi.EnsureVisible();
            }
        }
    }
}
