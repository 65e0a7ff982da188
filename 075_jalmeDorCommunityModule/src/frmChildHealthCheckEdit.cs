using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童健康检查新增/修改。视图类, 控制器为 clsCtl_ChildHealthCheckEdit; 由 clsCtl_ChildHealthChecked 打开,
    /// 保存后调用方传入的检查记录即为所存记录(新增时 m_lngSeqId 由保存取得)。
    /// (no file held this view; written plainly from its controller and its caller)
    /// </summary>
    public class frmChildHealthCheckEdit : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_ChildHealthCheckEdit m_objController;
        private DataTable m_dtEmployee;
        private DataTable m_dtDict;
        private DataTable m_dtChildAppraise;
        private clsInhabitantBaseInfo_VO m_objChildInfo;
        private clsChildHealthChecked_VO m_objHealthChecked;

        internal TextBox m_txtChildName, m_txtChieldSex, m_txtBirthDay, m_txtCheckedAge;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpCheckedDat, m_dtpNextCheckedDat;
        internal TextBox m_txtWeight, m_txtWeightGraded, m_txtStatus, m_txtStatusGraded, m_txtHeadSize, m_txtChestSize;
        internal TextBox m_txtHematin, m_txtToothCount, m_txtCaries, m_txtFeed, m_txtCare, m_txtOther;
        internal ComboBox m_cboDoctor;
        internal Button m_cmdWeightGraded, m_cmdStatusGraded, m_cmdSave, m_cmdClose;

        /// <param name="p_dtEmployee">员工(empid_chr, lastname_vchr)</param>
        /// <param name="p_dtDict">字典</param>
        /// <param name="p_dtChildAppraise">儿童营养评价等级</param>
        /// <param name="p_objChildInfo">儿童</param>
        /// <param name="p_objRecord">检查记录(新增时为新对象)</param>
        public frmChildHealthCheckEdit(DataTable p_dtEmployee, DataTable p_dtDict, DataTable p_dtChildAppraise, clsInhabitantBaseInfo_VO p_objChildInfo, ref clsChildHealthChecked_VO p_objRecord)
        {
            if (p_objRecord == null)
                p_objRecord = new clsChildHealthChecked_VO();
            m_dtEmployee = p_dtEmployee;
            m_dtDict = p_dtDict;
            m_dtChildAppraise = p_dtChildAppraise;
            m_objChildInfo = p_objChildInfo;
            m_objHealthChecked = p_objRecord;
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_ChildHealthCheckEdit();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private TextBox m_txtNew()
        {
            return new TextBox();
        }

        private void InitializeComponent()
        {
            this.Text = "儿童健康检查";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(700, 330);
            m_txtChildName = m_txtNew(); m_txtChildName.ReadOnly = true;
            m_txtChieldSex = m_txtNew(); m_txtChieldSex.ReadOnly = true;
            m_txtBirthDay = m_txtNew(); m_txtBirthDay.ReadOnly = true;
            m_txtCheckedAge = m_txtNew();
            m_dtpCheckedDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_dtpNextCheckedDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_txtWeight = m_txtNew();
            m_txtWeightGraded = m_txtNew(); m_txtWeightGraded.ReadOnly = true;
            m_txtStatus = m_txtNew();
            m_txtStatusGraded = m_txtNew(); m_txtStatusGraded.ReadOnly = true;
            m_txtHeadSize = m_txtNew();
            m_txtChestSize = m_txtNew();
            m_txtHematin = m_txtNew();
            m_txtToothCount = m_txtNew();
            m_txtCaries = m_txtNew();
            m_txtFeed = m_txtNew();
            m_txtCare = m_txtNew();
            m_txtOther = m_txtNew();
            m_cboDoctor = new ComboBox();
            m_cboDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmdWeightGraded = new Button(); m_cmdWeightGraded.Text = "体重评价";
            m_cmdStatusGraded = new Button(); m_cmdStatusGraded.Text = "身高评价";
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Top;
            tlp.Height = 280;
            tlp.ColumnCount = 6;
            object[] objItemArr = new object[] { "姓名", m_txtChildName, "性别", m_txtChieldSex, "出生日期", m_txtBirthDay,
                "检查日期", m_dtpCheckedDat, "月龄", m_txtCheckedAge, "检查医生", m_cboDoctor,
                "体重(kg)", m_txtWeight, "体重评价", m_txtWeightGraded, "", m_cmdWeightGraded,
                "身高(cm)", m_txtStatus, "身高评价", m_txtStatusGraded, "", m_cmdStatusGraded,
                "头围(cm)", m_txtHeadSize, "胸围(cm)", m_txtChestSize, "血红蛋白", m_txtHematin,
                "出牙数", m_txtToothCount, "龋齿数", m_txtCaries, "喂养", m_txtFeed,
                "保健指导", m_txtCare, "其他", m_txtOther, "下次检查", m_dtpNextCheckedDat };
            for (int i = 0; i < objItemArr.Length; i += 2)
            {
                Label lbl = new Label();
                lbl.Text = (string)objItemArr[i];
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                System.Windows.Forms.Control ctl = (System.Windows.Forms.Control)objItemArr[i + 1];
                ctl.Width = 120;
                tlp.Controls.Add(lbl);
                tlp.Controls.Add(ctl);
            }
            m_cmdSave = new Button();
            m_cmdSave.Text = "保存";
            m_cmdSave.Location = new Point(520, 292);
            m_cmdClose = new Button();
            m_cmdClose.Text = "关闭";
            m_cmdClose.Location = new Point(610, 292);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdClose.Click += new EventHandler(m_cmdClose_Click);
            m_cmdWeightGraded.Click += new EventHandler(m_cmdWeightGraded_Click);
            m_cmdStatusGraded.Click += new EventHandler(m_cmdStatusGraded_Click);
            this.Controls.Add(tlp);
            this.Controls.Add(m_cmdSave);
            this.Controls.Add(m_cmdClose);
            this.CancelButton = m_cmdClose;
            this.Load += new EventHandler(frmChildHealthCheckEdit_Load);
        }

        private void frmChildHealthCheckEdit_Load(object sender, EventArgs e)
        {
            m_objController.m_dtEmployee = m_dtEmployee;
            m_objController.m_objChildInfo = m_objChildInfo;
            m_objController.m_objHealthChecked = m_objHealthChecked;
            if (m_dtChildAppraise != null)
                m_objController.m_dtChildAppraise = m_dtChildAppraise;
            if (m_dtEmployee != null && m_dtEmployee.Columns.Contains("empid_chr") && m_dtEmployee.Columns.Contains("lastname_vchr"))
            {
                m_cboDoctor.DisplayMember = "lastname_vchr";
                m_cboDoctor.ValueMember = "empid_chr";
                m_cboDoctor.DataSource = m_dtEmployee;
                m_cboDoctor.SelectedIndex = -1;
            }
            if (m_objChildInfo != null)
            {
                m_txtChildName.Text = m_objChildInfo.m_strInhabitantName;
                m_txtChieldSex.Text = m_objChildInfo.m_strSex;
                m_txtBirthDay.Text = m_objChildInfo.m_strBirthday;
            }
            m_mthSetChildCheckedView(m_objHealthChecked);
        }

        /// <summary>
        /// 检查记录显示到界面
        /// </summary>
        internal void m_mthSetChildCheckedView(clsChildHealthChecked_VO p_objRecord)
        {
            if (p_objRecord == null || p_objRecord.m_lngSeqId == 0)
            {
                m_dtpCheckedDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                return;
            }
            m_dtpCheckedDat.Text = p_objRecord.M_dtCheckedDate_dat == DateTime.MinValue ? "" : p_objRecord.M_dtCheckedDate_dat.ToString("yyyy年MM月dd日");
            m_txtCheckedAge.Text = p_objRecord.m_strCheckedAge;
            m_txtWeight.Text = p_objRecord.m_dblAvoirdupois_int.ToString();
            m_txtWeightGraded.Text = p_objRecord.m_strAvoirdupoisGraded;
            m_txtStatus.Text = p_objRecord.m_intStature_int.ToString();
            m_txtStatusGraded.Text = p_objRecord.m_strStatureGraded;
            m_txtHeadSize.Text = p_objRecord.m_intHeadSize_int.ToString();
            m_txtChestSize.Text = p_objRecord.m_intChestSize_int.ToString();
            m_txtHematin.Text = p_objRecord.m_dblHematin_int.ToString();
            m_txtToothCount.Text = p_objRecord.m_intToothCount_int.ToString();
            m_txtCaries.Text = p_objRecord.m_intCaries_int.ToString();
            m_txtFeed.Text = p_objRecord.m_strFeed;
            m_txtCare.Text = p_objRecord.m_strCare_vchr;
            m_txtOther.Text = p_objRecord.m_strOther_vchr;
            DateTime dtmNext;
            if (DateTime.TryParse(p_objRecord.m_strNextCheckeDate_dat, out dtmNext))
                m_dtpNextCheckedDat.Text = dtmNext.ToString("yyyy年MM月dd日");
            if (!string.IsNullOrEmpty(p_objRecord.m_strCheckDoctorID) && m_cboDoctor.DataSource != null)
                m_cboDoctor.SelectedValue = p_objRecord.m_strCheckDoctorID;
        }

        /// <summary>
        /// 界面内容写入检查记录(写入传入的对象)
        /// </summary>
        internal void m_mthGetChildCheckedVO(ref clsChildHealthChecked_VO p_objRecord)
        {
            if (p_objRecord == null)
                p_objRecord = new clsChildHealthChecked_VO();
            DateTime dtm;
            double dbl;
            int intValue;
            // 检查日期以文本保存, 由 M_dtCheckedDate_dat 解析
            if (jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpCheckedDat.Text, out dtm))
                p_objRecord.m_strCheckedDate_dat = dtm.ToString("yyyy-MM-dd");
            p_objRecord.m_strCheckedAge = m_txtCheckedAge.Text.Trim();
            double.TryParse(m_txtWeight.Text.Trim(), out dbl); p_objRecord.m_dblAvoirdupois_int = dbl;
            p_objRecord.m_strAvoirdupoisGraded = m_txtWeightGraded.Text;
            double.TryParse(m_txtStatus.Text.Trim(), out dbl); p_objRecord.m_intStature_int = dbl;
            p_objRecord.m_strStatureGraded = m_txtStatusGraded.Text;
            double.TryParse(m_txtHeadSize.Text.Trim(), out dbl); p_objRecord.m_intHeadSize_int = dbl;
            double.TryParse(m_txtChestSize.Text.Trim(), out dbl); p_objRecord.m_intChestSize_int = dbl;
            double.TryParse(m_txtHematin.Text.Trim(), out dbl); p_objRecord.m_dblHematin_int = dbl;
            int.TryParse(m_txtToothCount.Text.Trim(), out intValue); p_objRecord.m_intToothCount_int = intValue;
            int.TryParse(m_txtCaries.Text.Trim(), out intValue); p_objRecord.m_intCaries_int = intValue;
            p_objRecord.m_strFeed = m_txtFeed.Text.Trim();
            p_objRecord.m_strCare_vchr = m_txtCare.Text.Trim();
            p_objRecord.m_strOther_vchr = m_txtOther.Text.Trim();
            if (jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpNextCheckedDat.Text, out dtm))
            {
                p_objRecord.m_strNextCheckeDate_dat = dtm.ToString("yyyy-MM-dd");
                p_objRecord.m_dtmNextCheckeDate_dat = dtm;
            }
            p_objRecord.m_strCheckDoctorID = m_cboDoctor.SelectedValue == null ? null : m_cboDoctor.SelectedValue.ToString();
            p_objRecord.m_strCheckDoctor_chr = m_cboDoctor.Text;
        }

        private void m_cmdWeightGraded_Click(object sender, EventArgs e)
        {
            m_objController.m_mthGraded(2);
        }

        private void m_cmdStatusGraded_Click(object sender, EventArgs e)
        {
            m_objController.m_mthGraded(1);
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSave();
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
