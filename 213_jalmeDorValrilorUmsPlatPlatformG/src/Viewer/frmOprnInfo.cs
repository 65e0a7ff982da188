/*
 * Edits one operation record held in a grid row that the caller passes in together with a run
 * mode. On load it fills the category, level, incision, healing and yes/no drop-downs and the
 * staff and anaesthesia pickers from MedicalDictManager tables. In Edit mode it then copies the
 * row's cells into those controls. Confirming writes every field back into the same row, each
 * coded field as a code column plus a matching "dec" text column, and sets DialogResult to OK.
 * Cancelling only sets DialogResult, so the row is left as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer
{
    public partial class frmOprnInfo : Form
    {
        clsDcl_Common objSvc = new clsDcl_Common();
        RunMode mode;
        /// <summary>
        /// This is the caller's row itself, not a copy, and button1_Click writes into it directly.
        /// It must therefore be non-null and have every col… column the handlers index, in any
        /// mode.
        /// </summary>
        DataGridViewRow dgvr;

        /// <summary>
        /// _mode only decides whether Load pre-fills the controls; saving works the same way in
        /// every mode.
        /// </summary>
        public frmOprnInfo(RunMode _mode, DataGridViewRow _dgvr)
        {
            InitializeComponent();
            mode = _mode;
            dgvr = _dgvr;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and hands this value
            // back to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmOprnInfo_Load(object sender, EventArgs e)
        {
            // The data sources are bound before the Edit branch below, because a ComboBox's
            // SelectedValue can only find a code once DataSource and ValueMember are set. Each
            // table row supplies its shown text from "name" and its stored value from "code".
            ucSelectSSJB.DataSource = MedicalDictManager.Instance["手术级别"].CopyToDataTable();
            ucSelectSSJB.DisplayMember = "name";
            ucSelectSSJB.ValueMember = "code";
           

            ucSelectQKDJ.DataSource = MedicalDictManager.Instance["切口等级"].CopyToDataTable();
            ucSelectQKDJ.DisplayMember = "name";
            ucSelectQKDJ.ValueMember = "code";

            ucSelectYHQK.DataSource = MedicalDictManager.Instance["切口愈合等级"].CopyToDataTable();
            ucSelectYHQK.DisplayMember = "name";
            ucSelectYHQK.ValueMember = "code";

            ucSelectZQSS.DataSource = MedicalDictManager.Instance["是否"].CopyToDataTable();
            ucSelectZQSS.DisplayMember = "name";
            ucSelectZQSS.ValueMember = "code";

            ucSelectSSCZLB.DataSource = MedicalDictManager.Instance["手术操作类别"].CopyToDataTable();
            ucSelectSSCZLB.DisplayMember = "name";
            ucSelectSSCZLB.ValueMember = "code";

            // The four staff pickers all bind the same 员工 table, so each offers the same list of
            // people.
            ucSelectMZYS.BindingData(MedicalDictManager.Instance["员工"]);

            ucSelectShuZhe.BindingData(MedicalDictManager.Instance["员工"]);
            ucSelectYiZhu.BindingData(MedicalDictManager.Instance["员工"]);
            ucSelectErZhu.BindingData(MedicalDictManager.Instance["员工"]);
            ucSelectMZFS.BindingData(MedicalDictManager.Instance["麻醉方式"]);

            // Outside Edit mode the controls keep the initial values they have after binding and
            // construction.
            if (mode == RunMode.Edit)
            {
                
                ucSelectSSCZLB.SelectedValue = dgvr.Cells["colOprnSSCZLX"].Value;//手术操作类别

                txtOprnCode.Text = dgvr.Cells["colOprnCode"].Value?.ToString();
                txtOprnName.Text = dgvr.Cells["colOprnName"].Value?.ToString();
                DateTime dt;
                // A cell that is null or can't be parsed as a date fails TryParse, so that picker
                // keeps its initial time instead of throwing.
                if (DateTime.TryParse(dgvr.Cells["colOprnBeginTime"].Value?.ToString(), out dt))
                {
                    dtOprnBeginTime.Value = dt;
                }
                if (DateTime.TryParse(dgvr.Cells["colOprnEndTime"].Value?.ToString(), out dt))
                {
                    dtpOprnEndTime.Value = dt;
                }
                ucSelectSSJB.SelectedValue = dgvr.Cells["colOprnSSJB"].Value;//手术级别
                ucSelectShuZhe.SelectedValue = dgvr.Cells["colOprnSZ"].Value?.ToString();//术者
                ucSelectYiZhu.SelectedValue = dgvr.Cells["colOprnYiZhu"].Value?.ToString();//一助
                ucSelectErZhu.SelectedValue = dgvr.Cells["colOprnErZhu"].Value?.ToString();//二助
                ucSelectQKDJ.SelectedValue = dgvr.Cells["colOprnQKDJ"].Value?.ToString() ?? "";//切口等级
                ucSelectYHQK.SelectedValue = dgvr.Cells["colOprnYHQK"].Value?.ToString() ?? "";//愈合情况
                ucSelectMZFS.SelectedValue = dgvr.Cells["colOprnMZFS"].Value?.ToString() ?? "";//麻醉方式
                ucSelectMZYS.SelectedValue = dgvr.Cells["colOprnMZYS"].Value?.ToString() ?? "";//麻醉医生
                ucSelectZQSS.SelectedValue = dgvr.Cells["colOprnZQSS"].Value?.ToString() ?? "";//择期手术
                ucSelectSSCZLB.SelectedValue = dgvr.Cells["colOprnSSCZLX"].Value?.ToString() ?? "";//手术操作类别
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            dgvr.Cells["colOprnSSCZLX"].Value = ucSelectSSCZLB.SelectedValue;//手术操作类别
            dgvr.Cells["colOprnSSCZLXdec"].Value = ucSelectSSCZLB.Text;//手术操作类别
            dgvr.Cells["colOprnCode"].Value = txtOprnCode.Text.Trim();
            dgvr.Cells["colOprnName"].Value = txtOprnName.Text.Trim();
            // Seconds are forced to zero to match the minute-level picker format: a picked time of
            // 14:37:52 is stored ending in "14:37:00".
            dgvr.Cells["colOprnBeginTime"].Value = dtOprnBeginTime.Value.ToString("yyyy-MM-dd HH:mm:00");
            dgvr.Cells["colOprnEndTime"].Value = dtpOprnEndTime.Value.ToString("yyyy-MM-dd HH:mm:00");
            dgvr.Cells["colOprnSSJB"].Value = ucSelectSSJB.SelectedValue;//手术级别
            dgvr.Cells["colOprnSSJBdec"].Value = ucSelectSSJB.Text;
            dgvr.Cells["colOprnSZ"].Value = ucSelectShuZhe.SelectedValue;//术者
            // The 术者, 一助, 二助 and 麻醉医生 pickers fill their dec column from SelectedText, while the
            // drop-downs and the 麻醉方式 picker use Text.
            dgvr.Cells["colOprnSZdec"].Value = ucSelectShuZhe.SelectedText;//术者
            dgvr.Cells["colOprnYiZhu"].Value = ucSelectYiZhu.SelectedValue;//一助
            dgvr.Cells["colOprnYiZhudec"].Value = ucSelectYiZhu.SelectedText;//一助
            dgvr.Cells["colOprnErZhu"].Value = ucSelectErZhu.SelectedValue;//二助
            dgvr.Cells["colOprnErZhudec"].Value = ucSelectErZhu.SelectedText;//二助
            dgvr.Cells["colOprnQKDJ"].Value = ucSelectQKDJ.SelectedValue;//切口等级
            dgvr.Cells["colOprnQKDJdec"].Value = ucSelectQKDJ.Text;//切口等级
            dgvr.Cells["colOprnYHQK"].Value = ucSelectYHQK.SelectedValue;//愈合情况
            dgvr.Cells["colOprnYHQKdec"].Value = ucSelectYHQK.Text;//愈合情况
            dgvr.Cells["colOprnMZFS"].Value = ucSelectMZFS.SelectedValue;//麻醉方式
            dgvr.Cells["colOprnMZFSdec"].Value = ucSelectMZFS.Text;//麻醉方式
            dgvr.Cells["colOprnMZYS"].Value = ucSelectMZYS.SelectedValue;//麻醉医生
            dgvr.Cells["colOprnMZYSdec"].Value = ucSelectMZYS.SelectedText;//麻醉医生
            dgvr.Cells["colOprnZQSS"].Value = ucSelectZQSS.SelectedValue;//择期手术
            dgvr.Cells["colOprnZQSSdec"].Value = ucSelectZQSS.Text;//择期手术

            // This is set only after every cell has been written, so a caller that sees OK finds
            // the row already updated.
            this.DialogResult = DialogResult.OK;
        }
    }
}
