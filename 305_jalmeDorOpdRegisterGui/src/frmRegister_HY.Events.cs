using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 门诊挂号（HY）：界面事件交给 clsControlRegister_HY——载入时填下拉框、取挂号费用规则、当前发票号、排班并清空；
    /// 卡号框回车查病人；病人类型/挂号类型/科室/医生框回车在各自的候选列表中列出候选、在列表中回车或双击选中，
    /// 双击排班列表（m_lvItem）按该排班挂号；【保存】挂号。
    /// </summary>
    public partial class frmRegister_HY
    {
        private clsControlRegister_HY m_objRegController
        {
            get { return (clsControlRegister_HY)this.objController; }
        }

        private void frmRegister_HY_Load(object sender, EventArgs e)
        {
            m_objRegController.m_FillComboBox();
            m_objRegController.m_GetPay();
            m_objRegController.m_mthGetCurrentInvoiceNo();
            m_objRegController.m_FillDoctorPlan();
            m_objRegController.m_Clear(sender);
            this.m_txtCard.Focus();
        }

        protected void m_txtCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            string strDepName;
            string strDoctorName;
            int intRegisterTime;
            m_objRegController.m_FindPat(out strDepName, out strDoctorName, out intRegisterTime);
        }

        /// <summary>挂号类型/科室/医生/病人类型框各自的候选列表（m_GetlvwItem 按当前框填它）</summary>
        private ListView m_lsvItemsOf(object sender)
        {
            if (sender == this.m_txtPatType) return this.m_lsvAllpay;
            if (sender == this.m_txtRegType) return this.m_lsvAllregtype;
            if (sender == this.m_txtDept) return this.m_lsvAlldept;
            return this.m_lsvAlldoc;
        }

        private void m_txtItem_KeyDown(object sender, KeyEventArgs e)
        {
            ListView lsv = m_lsvItemsOf(sender);
            if (e.KeyCode == Keys.Enter)
            {
                // 候选列表在框下方弹出，上下键选、回车或双击选中
                m_objRegController.m_GetlvwItem(lsv);
                System.Windows.Forms.Control txt = (System.Windows.Forms.Control)sender;
                lsv.Location = new System.Drawing.Point(txt.Left, txt.Bottom + 2);
                lsv.Visible = true;
                lsv.BringToFront();
                lsv.Focus();
            }
            else if (e.KeyCode == Keys.Down && lsv.Items.Count > 0)
            {
                lsv.Focus();
            }
        }

        private void m_lsvItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_mthSelectItem((ListView)sender);
            else if (e.KeyCode == Keys.Escape)
                m_objRegController.m_txtFocus((ListView)sender);
        }

        private void m_lsvItems_DoubleClick(object sender, EventArgs e)
        {
            m_mthSelectItem((ListView)sender);
        }

        private void m_mthSelectItem(ListView p_lsv)
        {
            m_objRegController.m_lvwItemClick(p_lsv);
            p_lsv.Visible = false;
        }

        /// <summary>排班列表中选中一条排班：按它的科室、医生、时段挂号</summary>
        private void m_lvItem_DoubleClick(object sender, EventArgs e)
        {
            m_objRegController.m_SelectPlan();
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            // 挂号成功: 打印挂号单并清空界面 (m_PrintRegister), 再取下一张发票号
            if (m_objRegController.m_lngAddRegister() > 0)
            {
                m_objRegController.m_PrintRegister(sender);
                m_objRegController.m_mthGetCurrentInvoiceNo();
            }
        }

        private void m_mthWireEvents()
        {
            this.Load += this.frmRegister_HY_Load;
            this.m_txtCard.KeyDown += this.m_txtCard_KeyDown;
            this.m_txtPatType.KeyDown += this.m_txtItem_KeyDown;
            this.m_txtRegType.KeyDown += this.m_txtItem_KeyDown;
            this.m_txtDept.KeyDown += this.m_txtItem_KeyDown;
            this.m_txtDoc.KeyDown += this.m_txtItem_KeyDown;
            this.m_lvItem.DoubleClick += this.m_lvItem_DoubleClick;
            foreach (ListView lsv in new ListView[] { this.m_lsvAllpay, this.m_lsvAllregtype, this.m_lsvAlldept, this.m_lsvAlldoc })
            {
                lsv.KeyDown += this.m_lsvItems_KeyDown;
                lsv.DoubleClick += this.m_lsvItems_DoubleClick;
            }
            this.m_btnSave.Click += this.m_btnSave_Click;
        }
    }

    /// <summary>
    /// 门诊挂号：主窗口（导航页"病人挂号"、菜单）按类名打开的挂号界面，即 HY 挂号界面；
    /// 从病人登记界面打开时带着病人的卡号/手机号（m_strPatientPhoneNum），载入后据此查出病人。
    /// </summary>
    public class frmRegister : frmRegister_HY
    {
        /// <summary>病人登记界面传来的卡号（或手机号）</summary>
        public string m_strPatientPhoneNum = string.Empty;

        public frmRegister()
        {
            this.Name = "frmRegister";
            this.Text = "门诊挂号";
            this.Load += this.frmRegister_Load;
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strPatientPhoneNum))
                return;
            this.m_txtCard.Text = m_strPatientPhoneNum;
            this.m_txtCard.Focus();
            m_txtCard_KeyDown(this.m_txtCard, new KeyEventArgs(Keys.Enter));
        }
    }
}
