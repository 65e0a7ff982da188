using System;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉用药窗体: 按类型承载单次药品(0)、持续药品(1)、液体(2)的录入窗体
    /// (frmOperationAnaDrug / frmAnaContinuesDrug / frmOperationAnaLiquid)
    /// </summary>
    public class frmAnaUseDrug : Form
    {
        /// <summary>
        /// 0 单次药品, 1 持续药品, 2 液体
        /// </summary>
        private int m_intType = 0;
        private Form m_frmInner = null;
        private bool m_blnClosing = false;

        /// <summary>
        /// 新增用药
        /// </summary>
        public frmAnaUseDrug(Form p_frmParent, clsParamSetting p_objSetting, int p_intType)
            : this(p_frmParent, (clsGoodsArg)null, p_objSetting, enmRecordType.NULL, p_intType)
        {
        }

        /// <summary>
        /// 记录单上点击已有药品时(p_objGoodsArg 为空则同新增)
        /// </summary>
        public frmAnaUseDrug(Form p_frmParent, clsGoodsArg p_objGoodsArg, clsParamSetting p_objSetting, enmRecordType p_enmRecordType, int p_intType)
        {
            m_intType = p_intType;
            switch (p_intType)
            {
                case 1:
                    m_frmInner = p_objGoodsArg == null ? new frmAnaContinuesDrug(p_frmParent, p_objSetting)
                        : new frmAnaContinuesDrug(p_frmParent, p_objGoodsArg, p_objSetting, p_enmRecordType);
                    break;
                case 2:
                    m_frmInner = p_objGoodsArg == null ? new frmOperationAnaLiquid(p_frmParent, p_objSetting)
                        : new frmOperationAnaLiquid(p_frmParent, p_objGoodsArg, p_objSetting, p_enmRecordType);
                    break;
                default:
                    m_frmInner = p_objGoodsArg == null ? new frmOperationAnaDrug(p_frmParent, p_objSetting)
                        : new frmOperationAnaDrug(p_frmParent, p_objGoodsArg, p_objSetting, p_enmRecordType);
                    break;
            }
            m_mthInitHost();
        }

        /// <summary>
        /// 麻醉ID, 转给所承载的录入窗体
        /// </summary>
        internal int m_intAnaID
        {
            get
            {
                if (m_frmInner is frmAnaContinuesDrug) return ((frmAnaContinuesDrug)m_frmInner).m_intAnaID;
                if (m_frmInner is frmOperationAnaLiquid) return ((frmOperationAnaLiquid)m_frmInner).m_intAnaID;
                return ((frmOperationAnaDrug)m_frmInner).m_intAnaID;
            }
            set
            {
                if (m_frmInner is frmAnaContinuesDrug) ((frmAnaContinuesDrug)m_frmInner).m_intAnaID = value;
                else if (m_frmInner is frmOperationAnaLiquid) ((frmOperationAnaLiquid)m_frmInner).m_intAnaID = value;
                else ((frmOperationAnaDrug)m_frmInner).m_intAnaID = value;
            }
        }

        private void m_mthInitHost()
        {
            // The inner forms carry the old AutoScaleBaseSize (7, 16) for 宋体 10.5pt; Mono measures the
            // substitute font much larger and scaled the entry fields off the bottom of the dialog,
            // so the designed layout is kept as it is.
#pragma warning disable 618
            m_frmInner.AutoScale = false;
#pragma warning restore 618
            this.Text = m_frmInner.Text;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = m_frmInner.ClientSize;
            this.Font = m_frmInner.Font;

            m_frmInner.TopLevel = false;
            m_frmInner.FormBorderStyle = FormBorderStyle.None;
            m_frmInner.Dock = DockStyle.Fill;
            this.Controls.Add(m_frmInner);
            m_mthHookDialogButtons(m_frmInner);
            m_frmInner.FormClosed += new FormClosedEventHandler(m_frmInner_FormClosed);
            m_frmInner.Disposed += new EventHandler(m_frmInner_Disposed);
            this.Load += new EventHandler(frmAnaUseDrug_Load);
            this.FormClosing += new FormClosingEventHandler(frmAnaUseDrug_FormClosing);
        }

        /// <summary>
        /// 录入窗体中带 DialogResult 的按钮(如取消)按下后关闭本窗体
        /// </summary>
        private void m_mthHookDialogButtons(System.Windows.Forms.Control p_ctlParent)
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                IButtonControl objButton = ctl as IButtonControl;
                if (objButton != null && objButton.DialogResult != DialogResult.None)
                {
                    ctl.Click += new EventHandler(m_mthDialogButton_Click);
                }
                if (ctl.HasChildren) m_mthHookDialogButtons(ctl);
            }
        }

        private void m_mthDialogButton_Click(object sender, EventArgs e)
        {
            IButtonControl objButton = sender as IButtonControl;
            if (objButton != null) this.DialogResult = objButton.DialogResult;
            m_mthCloseHost();
        }

        private void frmAnaUseDrug_Load(object sender, EventArgs e)
        {
            m_frmInner.Show();
        }

        private void m_frmInner_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_mthCloseHost();
        }

        private void m_frmInner_Disposed(object sender, EventArgs e)
        {
            m_mthCloseHost();
        }

        private void m_mthCloseHost()
        {
            if (m_blnClosing || this.IsDisposed) return;
            m_blnClosing = true;
            this.BeginInvokeClose();
        }

        private void BeginInvokeClose()
        {
            if (this.IsHandleCreated) this.BeginInvoke(new MethodInvoker(this.Close));
            else this.Close();
        }

        private void frmAnaUseDrug_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_blnClosing = true;
            if (m_frmInner != null && !m_frmInner.IsDisposed)
            {
                m_frmInner.Close();
            }
        }
    }
}
