using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer
{
    /// <summary>
    /// 病案首页数据采集: 按住院登记号(及记录标识)从平台读取病案首页, 编辑主表、出院诊断、手术及操作后保存。
    /// 选择项按病案首页字典(MedicalDictManager)录入编码。业务在 clsCtl_MedicalRecord
    /// </summary>
    public class frmMedicalRecord : frmMDI_Child_Base
    {
        /// <summary>
        /// 住院登记号
        /// </summary>
        public string RegisterId = string.Empty;

        /// <summary>
        /// 病案首页记录标识(读取后为平台记录的标识)
        /// </summary>
        public string UUID = string.Empty;

        internal ComboBox cboXB;
        internal TextBox txtXM;
        internal TextBox txtNL;
        internal TextBox txtSFZH;
        internal TextBox txtBAH;
        internal TextBox txtZYH;
        internal TextBox txtXZZ;
        internal TextBox txtLXRXM;
        internal TextBox txtLXRDH;
        internal TextBox txtCSRQ;
        internal TextBox txtRYSJ;
        internal TextBox txtCYSJ;
        internal ctlTextBoxItemSelected ucSelectFenvelioYe;
        internal ctlTextBoxItemSelected ucSelectHunYin;
        internal ctlTextBoxItemSelected ucSelectMZ;
        internal ctlTextBoxItemSelected ucSelectRuYuanTuJing;
        internal ctlTextBoxItemSelected ucSelectRuYuanShiQingKuang;
        internal ctlTextBoxItemSelected ucSelectLianXiRenGuanXi;
        internal ctlTextBoxItemSelected ucSelectRuYuanKe;
        internal ctlTextBoxItemSelected ucSelectZhuanKe1;
        internal ctlTextBoxItemSelected ucSelectZhuanKe2;
        internal ctlTextBoxItemSelected ucSelectZhuanKe3;
        internal ctlTextBoxItemSelected ucSelectZhuanKe4;
        internal ctlTextBoxItemSelected ucSelectZhuanKe5;
        internal ctlTextBoxItemSelected ucSelectZhuanKe6;
        internal ctlTextBoxItemSelected ucSelectChuYuanKe;
        internal ctlTextBoxItemSelected ucSelectBLFX;
        internal ctlTextBoxItemSelected ucSelectABO;
        internal ctlTextBoxItemSelected ucSelectRh;
        internal ctlTextBoxItemSelected ucSelectShiFouShuXue;
        internal ctlTextBoxItemSelected ucSelectShuXueFanYing;
        internal ctlTextBoxItemSelected ucSelectShuYeFanYing;
        internal ctlTextBoxItemSelected ucSelectShiFouGuoMing;
        internal ctlTextBoxItemSelected ucSelectKeZhuRen;
        internal ctlTextBoxItemSelected ucSelectFuZhuRen;
        internal ctlTextBoxItemSelected ucSelectZhuFenvelioYiSheng;
        internal ctlTextBoxItemSelected ucSelectZhuYuanYiShi;
        internal ctlTextBoxItemSelected ucSelectZeRenHuShi;
        internal ctlTextBoxItemSelected ucSelectJinXiuYiShi;
        internal ctlTextBoxItemSelected ucSelectShiXiYiShi;
        internal ctlTextBoxItemSelected ucSelectMenJZYiShi;
        internal ctlTextBoxItemSelected ucSelectBianMaYuan;
        internal ctlTextBoxItemSelected ucSelectBingAnFenvelioLiang;
        internal ctlTextBoxItemSelected ucSelectFenvelioKongYiShi;
        internal ctlTextBoxItemSelected ucSelectFenvelioKongHuShi;
        internal ctlTextBoxItemSelected ucSelectShiJian;
        internal ctlTextBoxItemSelected ucSelectLinChuangLuJing;
        internal ctlTextBoxItemSelected ucSelectLinChuangBianYi;
        internal ctlTextBoxItemSelected ucSelectDanBingZhong;
        internal ctlTextBoxItemSelected ucSelectSSZFSYWYL;
        internal ctlTextBoxItemSelected ucSelectFSYYXQX;
        internal ctlTextBoxItemSelected ucSelectFSYYXYW;
        internal ctlTextBoxItemSelected ucSelectRJSS;
        internal ctlTextBoxItemSelected ucSelect31DayZaiRuYuan;
        internal DataGridView dgvOutDiagnose;
        internal DataGridView dgvOprn;

        /// <summary>
        /// 主表属性名 -> 录入控件
        /// </summary>
        private readonly Dictionary<string, Control> m_dicPropertyControl = new Dictionary<string, Control>();

        public frmMedicalRecord()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MedicalRecord();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MedicalRecord Controller
        {
            get { return (clsCtl_MedicalRecord)this.objController; }
        }

        /// <summary>
        /// 打开指定住院登记的病案首页
        /// </summary>
        public void ShowByRegisterId(string p_strRegisterId)
        {
            this.RegisterId = p_strRegisterId;
            this.Show();
        }

        #region 主表与控件
        /// <summary>
        /// 清空主表
        /// </summary>
        public void ClearProperies()
        {
            foreach (Control ctl in m_dicPropertyControl.Values)
            {
                ctlTextBoxItemSelected uc = ctl as ctlTextBoxItemSelected;
                if (uc != null)
                {
                    uc.Text = string.Empty;
                    uc.SelectedValue = string.Empty;
                }
                else if (ctl is ComboBox)
                {
                    ((ComboBox)ctl).SelectedIndex = -1;
                }
                else
                {
                    ctl.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 主表的值放进界面
        /// </summary>
        public void CopyProperies(MedicalRecordViewModel p_objVo)
        {
            if (p_objVo == null) return;
            foreach (KeyValuePair<string, Control> kv in m_dicPropertyControl)
            {
                PropertyInfo pi = typeof(MedicalRecordViewModel).GetProperty(kv.Key);
                string strValue = pi == null ? null : pi.GetValue(p_objVo, null) as string;
                ctlTextBoxItemSelected uc = kv.Value as ctlTextBoxItemSelected;
                if (uc != null)
                {
                    uc.SelectedValue = strValue ?? string.Empty;
                    if (uc.SelectedItem == null) uc.Text = string.Empty;
                }
                else if (kv.Value is ComboBox)
                {
                    ((ComboBox)kv.Value).SelectedValue = strValue ?? string.Empty;
                }
                else
                {
                    kv.Value.Text = strValue;
                }
            }
            if (!string.IsNullOrEmpty(p_objVo.RegisterId))
            {
                this.RegisterId = p_objVo.RegisterId;
            }
        }

        /// <summary>
        /// 界面的值取成主表
        /// </summary>
        private MedicalRecordViewModel m_objGetViewModel()
        {
            MedicalRecordViewModel vo = new MedicalRecordViewModel();
            vo.UUID = this.UUID;
            vo.RegisterId = this.RegisterId;
            foreach (KeyValuePair<string, Control> kv in m_dicPropertyControl)
            {
                PropertyInfo pi = typeof(MedicalRecordViewModel).GetProperty(kv.Key);
                if (pi == null) continue;
                string strValue;
                ctlTextBoxItemSelected uc = kv.Value as ctlTextBoxItemSelected;
                if (uc != null)
                {
                    strValue = uc.SelectedValue;
                }
                else if (kv.Value is ComboBox)
                {
                    strValue = ((ComboBox)kv.Value).SelectedValue == null ? null : ((ComboBox)kv.Value).SelectedValue.ToString();
                }
                else
                {
                    strValue = kv.Value.Text.Trim();
                }
                pi.SetValue(vo, strValue, null);
            }
            return vo;
        }
        #endregion

        private void InitializeComponent()
        {
            this.Text = "病案首页";
            this.Size = new System.Drawing.Size(1200, 760);

            FlowLayoutPanel plTop = new FlowLayoutPanel();
            plTop.Dock = DockStyle.Top;
            plTop.Height = 40;
            Label lblReg = new Label();
            lblReg.Text = "住院登记号：";
            lblReg.AutoSize = true;
            lblReg.Margin = new Padding(4, 10, 0, 0);
            TextBox txtRegisterId = new TextBox();
            txtRegisterId.Width = 160;
            txtRegisterId.Margin = new Padding(4, 8, 4, 0);
            Button btnRead = FormCommon.m_btnCreate("读取", delegate
            {
                this.RegisterId = txtRegisterId.Text.Trim();
                FormCommon.m_mthRun(Controller.GetEmrMedicalData);
            });
            Button btnSave = FormCommon.m_btnCreate("保存", delegate
            {
                dgvOutDiagnose.EndEdit();
                FormCommon.m_mthRun(() => Controller.SaveMedicalRecord(m_objGetViewModel()));
            });
            plTop.Controls.AddRange(new Control[] { lblReg, txtRegisterId, btnRead, btnSave });

            // 主表
            TableLayoutPanel tlpMain = new TableLayoutPanel();
            tlpMain.Dock = DockStyle.Top;
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 8;
            for (int i = 0; i < 4; i++)
            {
                tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
                tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            }
            txtXM = m_txtAdd(tlpMain, "XM", "姓名");
            txtNL = m_txtAdd(tlpMain, "NL", "年龄");
            txtSFZH = m_txtAdd(tlpMain, "SFZH", "身份证号");
            txtBAH = m_txtAdd(tlpMain, "BAH", "病案号");
            txtZYH = m_txtAdd(tlpMain, "ZYH", "住院号");
            txtXZZ = m_txtAdd(tlpMain, "XZZ", "现住址");
            txtLXRXM = m_txtAdd(tlpMain, "LXRXM", "联系人姓名");
            txtLXRDH = m_txtAdd(tlpMain, "LXRDH", "联系人电话");
            cboXB = new ComboBox();
            cboXB.DropDownStyle = ComboBoxStyle.DropDownList;
            m_mthAddField(tlpMain, "性别", cboXB);
            m_dicPropertyControl["XB"] = cboXB;
            txtCSRQ = m_txtAdd(tlpMain, "CSRQ", "出生日期(yyyy-MM-dd HH:mm)");
            txtRYSJ = m_txtAdd(tlpMain, "RYSJ", "入院时间(yyyy-MM-dd HH:mm)");
            txtCYSJ = m_txtAdd(tlpMain, "CYSJ", "出院时间(yyyy-MM-dd HH:mm)");
            ucSelectFenvelioYe = m_ucSelectAdd(tlpMain, "FenvelioYe", "职业");
            ucSelectHunYin = m_ucSelectAdd(tlpMain, "HunYin", "婚姻");
            ucSelectMZ = m_ucSelectAdd(tlpMain, "MZ", "民族");
            ucSelectRuYuanTuJing = m_ucSelectAdd(tlpMain, "RuYuanTuJing", "入院途径");
            ucSelectRuYuanShiQingKuang = m_ucSelectAdd(tlpMain, "RuYuanShiQingKuang", "入院时情况");
            ucSelectLianXiRenGuanXi = m_ucSelectAdd(tlpMain, "LianXiRenGuanXi", "联系人关系");
            ucSelectRuYuanKe = m_ucSelectAdd(tlpMain, "RuYuanKe", "入院科别");
            ucSelectZhuanKe1 = m_ucSelectAdd(tlpMain, "ZhuanKe1", "转科科别1");
            ucSelectZhuanKe2 = m_ucSelectAdd(tlpMain, "ZhuanKe2", "转科科别2");
            ucSelectZhuanKe3 = m_ucSelectAdd(tlpMain, "ZhuanKe3", "转科科别3");
            ucSelectZhuanKe4 = m_ucSelectAdd(tlpMain, "ZhuanKe4", "转科科别4");
            ucSelectZhuanKe5 = m_ucSelectAdd(tlpMain, "ZhuanKe5", "转科科别5");
            ucSelectZhuanKe6 = m_ucSelectAdd(tlpMain, "ZhuanKe6", "转科科别6");
            ucSelectChuYuanKe = m_ucSelectAdd(tlpMain, "ChuYuanKe", "出院科别");
            ucSelectBLFX = m_ucSelectAdd(tlpMain, "BLFX", "病例分型");
            ucSelectABO = m_ucSelectAdd(tlpMain, "ABO", "ABO血型");
            ucSelectRh = m_ucSelectAdd(tlpMain, "Rh", "Rh血型");
            ucSelectShiFouShuXue = m_ucSelectAdd(tlpMain, "ShiFouShuXue", "是否输血");
            ucSelectShuXueFanYing = m_ucSelectAdd(tlpMain, "ShuXueFanYing", "输血反应");
            ucSelectShuYeFanYing = m_ucSelectAdd(tlpMain, "ShuYeFanYing", "输液反应");
            ucSelectShiFouGuoMing = m_ucSelectAdd(tlpMain, "ShiFouGuoMing", "药物过敏");
            ucSelectKeZhuRen = m_ucSelectAdd(tlpMain, "KeZhuRen", "科主任");
            ucSelectFuZhuRen = m_ucSelectAdd(tlpMain, "FuZhuRen", "主任(副主任)医师");
            ucSelectZhuFenvelioYiSheng = m_ucSelectAdd(tlpMain, "ZhuFenvelioYiSheng", "主治医师");
            ucSelectZhuYuanYiShi = m_ucSelectAdd(tlpMain, "ZhuYuanYiShi", "住院医师");
            ucSelectZeRenHuShi = m_ucSelectAdd(tlpMain, "ZeRenHuShi", "责任护士");
            ucSelectJinXiuYiShi = m_ucSelectAdd(tlpMain, "JinXiuYiShi", "进修医师");
            ucSelectShiXiYiShi = m_ucSelectAdd(tlpMain, "ShiXiYiShi", "实习医师");
            ucSelectMenJZYiShi = m_ucSelectAdd(tlpMain, "MenJZYiShi", "门(急)诊医师");
            ucSelectBianMaYuan = m_ucSelectAdd(tlpMain, "BianMaYuan", "编码员");
            ucSelectBingAnFenvelioLiang = m_ucSelectAdd(tlpMain, "BingAnFenvelioLiang", "病案质量");
            ucSelectFenvelioKongYiShi = m_ucSelectAdd(tlpMain, "FenvelioKongYiShi", "质控医师");
            ucSelectFenvelioKongHuShi = m_ucSelectAdd(tlpMain, "FenvelioKongHuShi", "质控护士");
            ucSelectShiJian = m_ucSelectAdd(tlpMain, "ShiJian", "是否发生不良事件");
            ucSelectLinChuangLuJing = m_ucSelectAdd(tlpMain, "LinChuangLuJing", "是否进入临床路径");
            ucSelectLinChuangBianYi = m_ucSelectAdd(tlpMain, "LinChuangBianYi", "临床路径是否变异");
            ucSelectDanBingZhong = m_ucSelectAdd(tlpMain, "DanBingZhong", "是否单病种");
            ucSelectSSZFSYWYL = m_ucSelectAdd(tlpMain, "SSZFSYWYL", "是否实施重症监护");
            ucSelectFSYYXQX = m_ucSelectAdd(tlpMain, "FSYYXQX", "是否发生压疮");
            ucSelectFSYYXYW = m_ucSelectAdd(tlpMain, "FSYYXYW", "是否发生跌倒");
            ucSelectRJSS = m_ucSelectAdd(tlpMain, "RJSS", "是否日间手术");
            ucSelect31DayZaiRuYuan = m_ucSelectAdd(tlpMain, "ZaiRuYuan31Day", "出院31天内再住院计划");
            Panel plMain = new Panel();
            plMain.Dock = DockStyle.Fill;
            plMain.AutoScroll = true;
            plMain.Controls.Add(tlpMain);

            // 出院诊断
            dgvOutDiagnose = m_dgvCreate();
            dgvOutDiagnose.ReadOnly = false;
            m_mthAddColumn(dgvOutDiagnose, "colCYZDZDLB", "诊断类别编码", 80, true);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDZDLBdec", "诊断类别", 80, false);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDCODE", "诊断编码", 100, true);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDNAME", "诊断名称", 220, true);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDRYBQ", "入院病情编码", 80, true);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDRYBQdec", "入院病情", 80, false);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDCYQK", "出院情况编码", 80, true);
            m_mthAddColumn(dgvOutDiagnose, "colCYZDCYQKdec", "出院情况", 80, false);
            FlowLayoutPanel plDiagBtn = new FlowLayoutPanel();
            plDiagBtn.Dock = DockStyle.Top;
            plDiagBtn.Height = 36;
            plDiagBtn.Controls.Add(FormCommon.m_btnCreate("添加诊断", delegate { dgvOutDiagnose.Rows.Add(); }));
            plDiagBtn.Controls.Add(FormCommon.m_btnCreate("删除诊断", delegate
            {
                if (dgvOutDiagnose.CurrentRow != null) dgvOutDiagnose.Rows.Remove(dgvOutDiagnose.CurrentRow);
            }));
            TabPage tpDiag = new TabPage("出院诊断");
            tpDiag.Controls.Add(dgvOutDiagnose);
            tpDiag.Controls.Add(plDiagBtn);

            // 手术及操作(在 frmOprnInfo 中录入)
            dgvOprn = m_dgvCreate();
            m_mthAddColumn(dgvOprn, "colOprnSSCZLX", "手术操作类别编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnSSCZLXdec", "手术操作类别", 90, true);
            m_mthAddColumn(dgvOprn, "colOprnCode", "手术编码", 90, true);
            m_mthAddColumn(dgvOprn, "colOprnName", "手术名称", 180, true);
            m_mthAddColumn(dgvOprn, "colOprnBeginTime", "开始时间", 130, true);
            m_mthAddColumn(dgvOprn, "colOprnEndTime", "结束时间", 130, true);
            m_mthAddColumn(dgvOprn, "colOprnSSJB", "手术级别编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnSSJBdec", "手术级别", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnSZ", "术者编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnSZdec", "术者", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnYiZhu", "一助编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnYiZhudec", "一助", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnErZhu", "二助编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnErZhudec", "二助", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnQKDJ", "切口等级编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnQKDJdec", "切口等级", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnYHQK", "愈合等级编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnYHQKdec", "愈合等级", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnMZFS", "麻醉方式编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnMZFSdec", "麻醉方式", 80, true);
            m_mthAddColumn(dgvOprn, "colOprnMZYS", "麻醉医生编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnMZYSdec", "麻醉医生", 70, true);
            m_mthAddColumn(dgvOprn, "colOprnZQSS", "择期手术编码", 60, false);
            m_mthAddColumn(dgvOprn, "colOprnZQSSdec", "择期手术", 70, true);
            dgvOprn.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) m_mthEditOprn(dgvOprn.Rows[e.RowIndex], RunMode.Edit); };
            FlowLayoutPanel plOprnBtn = new FlowLayoutPanel();
            plOprnBtn.Dock = DockStyle.Top;
            plOprnBtn.Height = 36;
            plOprnBtn.Controls.Add(FormCommon.m_btnCreate("添加手术", delegate
            {
                int intIndex = dgvOprn.Rows.Add();
                if (!m_mthEditOprn(dgvOprn.Rows[intIndex], RunMode.Add)) dgvOprn.Rows.RemoveAt(intIndex);
            }));
            plOprnBtn.Controls.Add(FormCommon.m_btnCreate("修改手术", delegate
            {
                if (dgvOprn.CurrentRow != null) m_mthEditOprn(dgvOprn.CurrentRow, RunMode.Edit);
            }));
            plOprnBtn.Controls.Add(FormCommon.m_btnCreate("删除手术", delegate
            {
                if (dgvOprn.CurrentRow != null) dgvOprn.Rows.Remove(dgvOprn.CurrentRow);
            }));
            TabPage tpOprn = new TabPage("手术及操作");
            tpOprn.Controls.Add(dgvOprn);
            tpOprn.Controls.Add(plOprnBtn);

            TabControl tabDetail = new TabControl();
            tabDetail.Dock = DockStyle.Bottom;
            tabDetail.Height = 260;
            tabDetail.TabPages.Add(tpDiag);
            tabDetail.TabPages.Add(tpOprn);

            this.Controls.Add(plMain);
            this.Controls.Add(tabDetail);
            this.Controls.Add(plTop);
            this.Load += delegate
            {
                txtRegisterId.Text = this.RegisterId;
                FormCommon.m_mthRun(Controller.InitDict);
                if (!string.IsNullOrEmpty(this.RegisterId))
                {
                    FormCommon.m_mthRun(Controller.GetEmrMedicalData);
                }
            };
        }

        private bool m_mthEditOprn(DataGridViewRow p_dgvr, RunMode p_enmMode)
        {
            bool blnOk = false;
            FormCommon.m_mthRun(() =>
            {
                using (frmOprnInfo frm = new frmOprnInfo(p_enmMode, p_dgvr))
                {
                    blnOk = frm.ShowDialog() == DialogResult.OK;
                }
            });
            return blnOk;
        }

        private TextBox m_txtAdd(TableLayoutPanel p_tlp, string p_strProperty, string p_strLabel)
        {
            TextBox txt = new TextBox();
            m_mthAddField(p_tlp, p_strLabel, txt);
            m_dicPropertyControl[p_strProperty] = txt;
            return txt;
        }

        private ctlTextBoxItemSelected m_ucSelectAdd(TableLayoutPanel p_tlp, string p_strProperty, string p_strLabel)
        {
            ctlTextBoxItemSelected uc = new ctlTextBoxItemSelected();
            m_mthAddField(p_tlp, p_strLabel, uc);
            m_dicPropertyControl[p_strProperty] = uc;
            return uc;
        }

        private void m_mthAddField(TableLayoutPanel p_tlp, string p_strLabel, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel + "：";
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Right;
            p_ctl.Dock = DockStyle.Fill;
            p_tlp.Controls.Add(lbl);
            p_tlp.Controls.Add(p_ctl);
        }

        private static DataGridView m_dgvCreate()
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.RowHeadersVisible = false;
            return dgv;
        }

        private static void m_mthAddColumn(DataGridView p_dgv, string p_strName, string p_strHeader, int p_intWidth, bool p_blnVisible)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            col.Visible = p_blnVisible;
            if (p_strName.EndsWith("dec")) col.ReadOnly = true;
            p_dgv.Columns.Add(col);
        }
    }
}
