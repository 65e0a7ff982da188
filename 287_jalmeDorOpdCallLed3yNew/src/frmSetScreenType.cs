using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    /// <summary>
    /// 小屏颜色设置:逐项选择 clsSmallScreenType 的颜色,确定后由 SmallScreenType 取回
    /// </summary>
    public class frmSetScreenType : Form
    {
        private clsSmallScreenType m_objScreenType;

        /// <summary>
        /// 设置后的颜色方案
        /// </summary>
        public clsSmallScreenType SmallScreenType
        {
            get { return m_objScreenType; }
        }

        public frmSetScreenType(clsSmallScreenType p_objValue, string p_strName)
        {
            m_objScreenType = p_objValue ?? new clsSmallScreenType();
            this.Text = "颜色设置 " + p_strName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            int intTop = 10;
            foreach (FieldInfo fi in typeof(clsSmallScreenType).GetFields())
            {
                if (fi.FieldType != typeof(Color)) continue;
                FieldInfo objField = fi;
                Label lbl = new Label();
                lbl.Text = fi.Name;
                lbl.Location = new Point(10, intTop + 4);
                lbl.AutoSize = true;
                Button btn = new Button();
                btn.Location = new Point(170, intTop);
                btn.Size = new Size(80, 23);
                btn.BackColor = (Color)fi.GetValue(m_objScreenType);
                btn.Click += delegate
                {
                    using (ColorDialog dlg = new ColorDialog())
                    {
                        dlg.Color = btn.BackColor;
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            btn.BackColor = dlg.Color;
                            objField.SetValue(m_objScreenType, dlg.Color);
                        }
                    }
                };
                this.Controls.Add(lbl);
                this.Controls.Add(btn);
                intTop += 28;
            }
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(90, intTop + 6);
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(175, intTop + 6);
            this.Controls.Add(cmdOK);
            this.Controls.Add(cmdCancel);
            this.AcceptButton = cmdOK;
            this.CancelButton = cmdCancel;
            this.ClientSize = new Size(262, intTop + 40);
        }
    }
}
