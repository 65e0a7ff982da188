using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 东莞医保界面公共布局：控件按加入顺序自上而下、两列排放（界面由控制器的用法写成，无设计器文件）
    /// </summary>
    public class frmYBBase : frmMDI_Child_Base
    {
        private int m_intIndex = 0;

        protected T m_objAdd<T>(T p_ctl, string p_strText) where T : System.Windows.Forms.Control
        {
            int intCol = m_intIndex % 2;
            int intRow = m_intIndex / 2;
            m_intIndex++;
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = false;
            lbl.Size = new Size(90, 22);
            lbl.Location = new Point(10 + intCol * 300, 12 + intRow * 28);
            p_ctl.Location = new Point(100 + intCol * 300, 10 + intRow * 28);
            if (p_ctl is Label)
            {
                p_ctl.Size = new Size(190, 22);
            }
            else if (p_ctl.Width > 190 || p_ctl.Width < 60)
            {
                p_ctl.Width = 190;
            }
            this.Controls.Add(lbl);
            this.Controls.Add(p_ctl);
            return p_ctl;
        }

        protected Button m_objAddButton(string p_strText, EventHandler p_evt)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Size = new Size(90, 28);
            int intCount = 0;
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is Button) intCount++;
            }
            btn.Location = new Point(10 + intCount * 96, this.ClientSize.Height - 40);
            btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            if (p_evt != null) btn.Click += p_evt;
            this.Controls.Add(btn);
            return btn;
        }

        protected ComboBox m_cboNew(params string[] p_strItems)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Items.AddRange(p_strItems);
            return cbo;
        }
    }
}
