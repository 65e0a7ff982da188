using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 编辑用药: 一次随访的用药列表, 新增/修改/删除用药
    /// (no file held this view; written from its callers in clsCtl_ChronicManageMain and its controller clsCtl_EditDrugUsage)
    /// </summary>
    public class frmEditDrugUsage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_EditDrugUsage m_objController;

        /// <summary>
        /// 病种: 1 高血压, 2 糖尿病, 3 冠心病, 4 肿瘤, 5 脑卒中
        /// </summary>
        internal int intType;
        /// <summary>
        /// 随访记录序号
        /// </summary>
        internal long m_lngSeqID;
        /// <summary>
        /// 当前慢病居民
        /// </summary>
        internal clsChrInBasInfo m_objBaseInfoVO;
        /// <summary>
        /// 列表是否为上一次随访的用药
        /// </summary>
        internal bool m_blnIsLastTimeDrugUsage;

        internal TextBox m_txtDrugName, m_txtUsage, m_txtUnit, m_txtOneTimeDose, m_txtFrequency, m_txtTotilDose, m_txtEffect;
        internal ComboBox m_cboDrugUseTime;
        internal RadioButton m_rdbBLFY_W, m_rdbBLFY_Y;
        internal ListView m_listDrugUsage;
        internal Button m_cmdNew, m_cmdSave, m_cmdDelete, m_cmdClose;

        public frmEditDrugUsage(int p_intType, clsChrInBasInfo p_objBaseInfo, long p_lngSeqID, ref List<clsVisitRecordDrugVO> p_lstRecord)
            : this(p_intType, p_objBaseInfo, p_lngSeqID, ref p_lstRecord, false)
        {
        }

        public frmEditDrugUsage(int p_intType, clsChrInBasInfo p_objBaseInfo, long p_lngSeqID, ref List<clsVisitRecordDrugVO> p_lstRecord, bool p_blnIsLastTimeDrugUsage)
        {
            intType = p_intType;
            m_objBaseInfoVO = p_objBaseInfo;
            m_lngSeqID = p_lngSeqID;
            m_blnIsLastTimeDrugUsage = p_blnIsLastTimeDrugUsage;
            if (p_lstRecord == null)
            {
                p_lstRecord = new List<clsVisitRecordDrugVO>();
            }
            InitializeComponent();
            m_objController.m_ListRecord = p_lstRecord;
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_EditDrugUsage(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.Text = "编辑用药";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(900, 480);
            this.MinimizeBox = false;
            m_txtDrugName = new TextBox(); m_txtUsage = new TextBox(); m_txtUnit = new TextBox(); m_txtOneTimeDose = new TextBox();
            m_txtFrequency = new TextBox(); m_txtTotilDose = new TextBox(); m_txtEffect = new TextBox();
            m_cboDrugUseTime = new ComboBox();
            m_cboDrugUseTime.Items.AddRange(new object[] { "早", "中", "晚", "早晚", "早中晚", "睡前" });
            m_rdbBLFY_W = new RadioButton(); m_rdbBLFY_W.Text = "无"; m_rdbBLFY_W.AutoSize = true;
            m_rdbBLFY_Y = new RadioButton(); m_rdbBLFY_Y.Text = "有"; m_rdbBLFY_Y.AutoSize = true;
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Top;
            flp.Height = 110;
            object[] objItemArr = new object[] { "药物名称", m_txtDrugName, "用法", m_txtUsage, "每次剂量", m_txtOneTimeDose, "单位", m_txtUnit,
                "频率", m_txtFrequency, "用药时间", m_cboDrugUseTime, "总剂量", m_txtTotilDose, "不良反应", m_rdbBLFY_W, null, m_rdbBLFY_Y, "反应情况", m_txtEffect };
            for (int i = 0; i < objItemArr.Length; i += 2)
            {
                if (objItemArr[i] != null)
                {
                    Label lbl = new Label();
                    lbl.Text = (string)objItemArr[i];
                    lbl.AutoSize = true;
                    lbl.Margin = new Padding(6, 8, 0, 0);
                    flp.Controls.Add(lbl);
                }
                Control ctl = (Control)objItemArr[i + 1];
                if (!(ctl is RadioButton))
                {
                    ctl.Width = ctl == m_txtDrugName || ctl == m_txtEffect ? 200 : 90;
                }
                flp.Controls.Add(ctl);
            }
            m_listDrugUsage = new ListView();
            m_listDrugUsage.View = View.Details;
            m_listDrugUsage.FullRowSelect = true;
            m_listDrugUsage.HideSelection = false;
            m_listDrugUsage.MultiSelect = false;
            m_listDrugUsage.Dock = DockStyle.Fill;
            foreach (string strHeader in new string[] { "序号", "药物名称", "用法", "每次剂量", "用药时间", "单位", "不良反应", "频率", "反应情况" })
            {
                m_listDrugUsage.Columns.Add(strHeader, 95);
            }
            m_listDrugUsage.SelectedIndexChanged += new EventHandler(m_listDrugUsage_SelectedIndexChanged);
            FlowLayoutPanel flpButton = new FlowLayoutPanel();
            flpButton.Dock = DockStyle.Bottom;
            flpButton.Height = 36;
            flpButton.FlowDirection = FlowDirection.RightToLeft;
            m_cmdClose = new Button(); m_cmdClose.Text = "关闭"; m_cmdClose.Click += delegate { this.Close(); };
            m_cmdDelete = new Button(); m_cmdDelete.Text = "删除"; m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            m_cmdSave = new Button(); m_cmdSave.Text = "保存"; m_cmdSave.Click += delegate { m_objController.m_mthSave(); };
            m_cmdNew = new Button(); m_cmdNew.Text = "新增"; m_cmdNew.Click += delegate { m_listDrugUsage.SelectedItems.Clear(); m_objController.m_mthClear(); };
            flpButton.Controls.AddRange(new Control[] { m_cmdClose, m_cmdDelete, m_cmdSave, m_cmdNew });
            this.Controls.Add(m_listDrugUsage);
            this.Controls.Add(flp);
            this.Controls.Add(flpButton);
            this.Load += new EventHandler(frmEditDrugUsage_Load);
        }

        private void frmEditDrugUsage_Load(object sender, EventArgs e)
        {
            m_objController.m_mthClear();
            if (m_blnIsLastTimeDrugUsage)
            {
                m_objController.m_mthShowToListView(m_objController.m_ListRecord, m_listDrugUsage, m_lngSeqID, true);
            }
            else
            {
                m_objController.m_mthShowToListView(m_objController.m_ListRecord, m_listDrugUsage, m_lngSeqID);
            }
        }

        private void m_listDrugUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_listDrugUsage.SelectedItems.Count == 0)
            {
                return;
            }
            clsVisitRecordDrugVO objVO = m_listDrugUsage.SelectedItems[0].Tag as clsVisitRecordDrugVO;
            if (objVO != null)
            {
                m_objController.m_mthSetUI(objVO);
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_listDrugUsage.SelectedItems.Count == 0)
            {
                return;
            }
            clsVisitRecordDrugVO objVO = m_listDrugUsage.SelectedItems[0].Tag as clsVisitRecordDrugVO;
            if (objVO != null)
            {
                m_objController.m_mthDelEidtUsage(objVO.m_lngseqdrugid_int);
                m_objController.m_mthClear();
            }
        }
    }
}
