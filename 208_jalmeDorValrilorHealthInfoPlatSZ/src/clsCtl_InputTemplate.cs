/*
 * Drives a form for finding patients and browsing the template records filed for each one. The
 * department list is loaded first, and its selected value feeds the patient query along with the
 * inpatient number, name, status radio and optional date ranges. Choosing a patient stores the
 * registration id in registerId, hands it to the record control and rebuilds a tree that groups
 * that patient's records by template. Choosing a record leaf in that tree tells the record control
 * which record and template to load. Every method reads the form through m_objViewer, so
 * Set_GUI_Apperance must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class clsCtl_InputTemplate : jalmeDor.Base.Gui.clsController_Base
    {
        private frmInputTemplate m_objViewer;

        private clsDcl_Common m_objDomain;


        /// <summary>
        /// Casts the given form to frmInputTemplate, so a form of any other type throws
        /// InvalidCastException here.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmInputTemplate)frmMDI_Child_Base_in;

        }

        /// <summary>
        /// Registration id of the current patient. m_mthSetPatientInfo sets it and
        /// m_mthLoadTemplateRecord reads it, so it stays empty until a patient is chosen.
        /// </summary>
        private string registerId = string.Empty;

        public clsCtl_InputTemplate()
        {
            this.m_objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// 加载科室下拉列表
        /// </summary>
        public void m_mthLoadDept()
        {
            DataTable dtDept;
            this.m_objDomain.m_lngGetNurseDeptData(out dtDept);
            if (dtDept.IsNullOrEmpty())
            {
                return;
            }
            // The ID and code columns are given width 0 and the pinyin and name columns 80 and
            // 120. The name is displayed, and deptid_chr becomes the SelectedValue that
            // m_mthQueryData sends as DeptId.
            m_objViewer.txtSelectDept.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音", 80),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "名称", 120),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 0)});
            this.m_objViewer.txtSelectDept.DisplayMember = "deptname_vchr";
            this.m_objViewer.txtSelectDept.ValueMember = "deptid_chr";
            this.m_objViewer.txtSelectDept.DataSource = dtDept;

        }

        /// <summary>
        /// 查询病人
        /// </summary>
        public void m_mthQueryData()
        {
            DataParameters param = new DataParameters();
            param.DeptId = m_objViewer.txtSelectDept.SelectedValue;
            param.InPatNo = m_objViewer.txtInPatNo.Text.Trim();
            param.LastName = m_objViewer.txtName.Text.Trim();
            param.IsInPat = m_objViewer.rdoInPat.Checked ? true : false;
            // Date bounds are sent only when their checkbox is ticked, formatted as year-month-day
            // with 24-hour time. Otherwise those parameters are left unset.
            if (m_objViewer.chkInPat.Checked)
            {
                param.InPatBeginTime = m_objViewer.dtpInPatBeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                param.InPatEndTime = m_objViewer.dtpInPatEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (m_objViewer.chkOutPat.Checked)
            {
                param.OutPatBeginTime = m_objViewer.dtpOutPatBeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                param.OutPatEndTime = m_objViewer.dtpOutPatEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The grid is cleared before the query, so an empty result leaves it blank rather than
            // still showing the previous list.
            m_objViewer.dgvPatientList.DataSource = null;
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtPatientList;
                this.m_objDomain.m_lngGetPatientListData(param, out dtPatientList);
                if (dtPatientList.IsNullOrEmpty())
                {
                    return;
                }
                // The grid is assigned through the wait context's SendSync rather than directly
                // inside the work lambda.
                o.Context.SendSync(t =>
                {
                    m_objViewer.dgvPatientList.DataSource = dtPatientList;
                });
            }, null);

        }

        private void m_mthSetPatientInfo(DataRow dr)
        {
            m_objViewer.labelRemark.Text = "住院号：" + dr["inpatientid_chr"].ToString() + " 姓名：" + dr["lastname_vchr"].ToString();
            // registerId must be set before m_mthLoadTemplateRecord runs, because that method
            // queries with this field rather than taking a parameter.
            registerId = dr["registerid_chr"].ToString();
            m_objViewer.ucRecord.SetRegisterId(registerId);
            m_mthLoadTemplateRecord();

        }

        internal void m_mthSelectPatient()
        {
            // Nothing happens without a selected row. Otherwise the previously loaded template is
            // cleared before the first selected row's patient is shown.
            if (m_objViewer.dgvPatientList.SelectedRows.Count == 0) return;
            m_objViewer.ucRecord.ClearLoadTemplate();
            DataRow dr = (m_objViewer.dgvPatientList.SelectedRows[0].DataBoundItem as DataRowView).Row;
            m_mthSetPatientInfo(dr);
        }

        internal void m_mthLoadTemplateRecord()
        {
            m_objViewer.lblTips.Visible = false;
            m_objViewer.tvRecord.Nodes.Clear();
            DataTable dtTemplate;
            this.m_objDomain.m_lngGetTemplateRecord(this.registerId, out dtTemplate);
            if (dtTemplate.IsNullOrEmpty())
            {
                // The tips label is shown only when the patient has no template records. The tree
                // has already been emptied above.
                m_objViewer.lblTips.Visible = true;
                return;
            }
            // Distinct tempid/tempname pairs give one top-level node per template, however many
            // records it has.
            DataTable dt1 = dtTemplate.DefaultView.ToTable(true, "tempid", "tempname");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Records of the current template are ordered oldest record_dat first. A template
                // with three records shows as its name plus （共3条记录）, with children numbered [1] to
                // [3].
                var dr2 = from p in dtTemplate.Select("tempid = " + dt1.Rows[i]["tempid"].ToString()) orderby Convert.ToDateTime(p["record_dat"]) select p;
                TreeNode node = new TreeNode(dt1.Rows[i]["tempname"].ToString() + string.Format("（共{0}条记录）", dr2.Count()));
                int index = 1;
                foreach (DataRow dr in dr2)
                {
                    TreeNode node2 = new TreeNode(string.Format("[{0}] {1}", index, Convert.ToDateTime(dr["record_dat"]).ToString("yyyy-MM-dd HH:mm:ss")));
                    // The row is kept in Tag so that m_mthSelectTemplateRecord can read seqid and
                    // tempid back from it.
                    node2.Tag = dr;
                    node.Nodes.Add(node2);
                    index++;
                }
                m_objViewer.tvRecord.Nodes.Add(node);
            }
            m_objViewer.tvRecord.ExpandAll();
        }

        internal void m_mthSelectTemplateRecord()
        {
            // Template group nodes carry no Tag, so only record leaves reach SetLoadTemplate.
            DataRow dr = m_objViewer.tvRecord.SelectedNode.Tag as DataRow;
            if (dr == null) return;
            m_objViewer.ucRecord.SetLoadTemplate(dr["seqid"].ToString(), dr["tempid"].ToString());
        }
    }
}
