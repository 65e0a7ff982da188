/*
 * Fills the docked liquid and transfusion picker with medicine categories on Load and keeps its
 * medication time current. Each time the pane gets focus, the control's time is set to the current
 * system time.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;

#endregion

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public partial class frmLiquid : jalmeDor.Ana.Control.Docking.DockContent
    {
        /// <summary>
        /// 页面初始化
        /// </summary>
        public frmLiquid()
        {
            InitializeComponent();
            // Uses the form's designed width (324) as the auto-hide portion.
            this.AutoHidePortion = Width;
        }

        /// <summary>
        /// 加载页面
        /// </summary>
        private void frmLiquid_Load(object sender, EventArgs e)
        {
            m_mthInitMedication();
        }

        /// <summary>
        /// 确定按钮处理
        /// </summary>
        private void m_mthInput()
        {
        }

        /// <summary>
        /// 页面切换焦点时处理
        /// </summary>
        private void frmLiquid_Enter(object sender, System.EventArgs e)
        {
            DateTime dtmNow = clsSystemTime.m_dtmNow;
            m_ctlLiquidSelection.MedicationTime = dtmNow;
        }

        /// <summary>
        /// 初始化药物设置
        /// </summary>
        private void m_mthInitMedication()
        {
            Dictionary<string, clsMedicineCategory> dicMedicine = clsMedicineDomain.GetInstance().m_lstGetMedicine();
            if (dicMedicine.Count > 0)
            {
                foreach (clsMedicineCategory item in dicMedicine.Values)
                {
                    // A substring match, so every category whose type contains this text is passed
                    // to the control, in the dictionary's order.
                    if (item.m_strType.Contains("补液输血"))
                    {
                        m_ctlLiquidSelection.m_mthInitMedication(item);
                    }
                }
            }
        }
    }
}
