using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Emr.Base.Gui
{
    public partial class clsJumpControl
    {
        /// <summary>
        /// 窗体上全部输入控件(文本框、组合框、日期框)按 Tab 次序跳转
        /// </summary>
        public clsJumpControl(Form p_frmOwner, Keys p_keyJump)
            : this(p_frmOwner, s_ctlGetInputControls(p_frmOwner), p_keyJump)
        {
        }

        private static System.Windows.Forms.Control[] s_ctlGetInputControls(System.Windows.Forms.Control p_ctlParent)
        {
            List<System.Windows.Forms.Control> lstControl = new List<System.Windows.Forms.Control>();
            if (p_ctlParent != null)
            {
                s_mthAddInputControls(p_ctlParent, lstControl);
            }
            return lstControl.ToArray();
        }

        private static void s_mthAddInputControls(System.Windows.Forms.Control p_ctlParent, List<System.Windows.Forms.Control> p_lstControl)
        {
            List<System.Windows.Forms.Control> lstChild = new List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                lstChild.Add(ctl);
            }
            lstChild.Sort(delegate(System.Windows.Forms.Control a, System.Windows.Forms.Control b) { return a.TabIndex.CompareTo(b.TabIndex); });
            foreach (System.Windows.Forms.Control ctl in lstChild)
            {
                if (ctl is TextBoxBase || ctl is ComboBox || ctl is DateTimePicker)
                {
                    p_lstControl.Add(ctl);
                }
                else if (ctl.HasChildren && !(ctl is DataGrid))
                {
                    s_mthAddInputControls(ctl, p_lstControl);
                }
            }
        }
    }
}
