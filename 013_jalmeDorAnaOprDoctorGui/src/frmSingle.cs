using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 单次用药停靠面板(自动记录界面), 同 frmLiquid 的做法: 列出非补液输血类的药品
    /// </summary>
    public class frmSingle : jalmeDor.Ana.Control.Docking.DockContent
    {
        protected jalmeDor.Ana.Control.Gui.clsMedicationSelection m_ctlMedicationSelection;

        public frmSingle()
        {
            m_ctlMedicationSelection = new jalmeDor.Ana.Control.Gui.clsMedicationSelection();
            m_ctlMedicationSelection.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(324, 471);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(m_ctlMedicationSelection);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowHint = jalmeDor.Ana.Control.Docking.DockState.DockRightAutoHide;
            this.Text = "单次用药";
            this.AutoHidePortion = Width;
            this.Load += new EventHandler(frmSingle_Load);
            this.Enter += new EventHandler(frmSingle_Enter);
        }

        private void frmSingle_Load(object sender, EventArgs e)
        {
            Dictionary<string, clsMedicineCategory> dicMedicine = clsMedicineDomain.GetInstance().m_lstGetMedicine();
            if (dicMedicine == null) return;
            foreach (clsMedicineCategory item in dicMedicine.Values)
            {
                if (item.m_strType == null || !item.m_strType.Contains("补液输血"))
                {
                    m_ctlMedicationSelection.m_mthInitMedication(item);
                }
            }
        }

        private void frmSingle_Enter(object sender, EventArgs e)
        {
            m_ctlMedicationSelection.MedicationTime = clsSystemTime.m_dtmNow;
        }
    }

    /// <summary>
    /// 持续用药停靠面板(自动记录界面)
    /// </summary>
    public class frmContinuous : frmSingle
    {
        public frmContinuous()
        {
            this.Text = "持续用药";
        }
    }
}
