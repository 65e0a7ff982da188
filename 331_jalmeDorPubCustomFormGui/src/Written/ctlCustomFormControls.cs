// 自定义表单的控件: 表单布局(XML)中按短类名保存、由 clsGenerateControlFactory 生成的控件,
// 以及 clsOprFactory 的操作接口 IControlOpr. 树中没有这些类, 按调用者(clsGenerateControlFactory,
// clsOprFactory 及各 cls*Opr, clsConfigXmlTool, clsVGroupBoxMemento)和同目录下已有的控件
// (ctlNewLine, clsBlankSpace, ctlPictureBox: infPublicFuntion 的写法)写成.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 控件值的读写清空(保存记录时使用)
    /// </summary>
    public interface IControlOpr
    {
        /// <summary>读出控件的展示值</summary>
        string Read(Control p_ctl);
        /// <summary>读出控件的xml值(主要为grid使用)</summary>
        string ReadXML(Control p_ctl);
        /// <summary>清空控件的值</summary>
        void Clear(Control p_ctl);
        /// <summary>写入控件的值</summary>
        void Write(Control p_ctl, string p_strValue, string p_strXMLValue);
    }

    /// <summary>
    /// 各控件共用的 infPublicFuntion 实现: 位置/字体/文本的XML读写与打印
    /// </summary>
    internal static class clsCustomCtlTool
    {
        internal static void s_mthWriteCommon(Control p_ctl, XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TEXT", p_ctl.Text);
            p_objWriter.WriteAttributeString("TABINDEX", p_ctl.TabIndex.ToString());
        }

        internal static void s_mthReadCommon(Control p_ctl, XmlTextReader p_objReader)
        {
            string strName = p_objReader.GetAttribute("NAME");
            if (strName != null) p_ctl.Name = strName;
            p_ctl.Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            p_ctl.Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
            p_ctl.Width = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            p_ctl.Height = Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));
            string strText = p_objReader.GetAttribute("TEXT");
            if (strText != null) p_ctl.Text = strText;
            p_ctl.Font = s_fntRead(p_ctl.Font, p_objReader);
            p_ctl.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));
        }

        /// <summary>按 FONTNAME/FONTSIZE/FONTSTYLE 属性(缺的沿用原字体)得到字体</summary>
        internal static Font s_fntRead(Font p_fntOld, XmlTextReader p_objReader)
        {
            string strName = p_objReader.GetAttribute("FONTNAME");
            float fltSize = Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE"));
            string strStyle = p_objReader.GetAttribute("FONTSTYLE");
            FontStyle style = p_fntOld.Style;
            if (!string.IsNullOrEmpty(strStyle))
            {
                try { style = (FontStyle)Enum.Parse(typeof(FontStyle), strStyle); }
                catch (ArgumentException) { }
            }
            return new Font(string.IsNullOrEmpty(strName) ? p_fntOld.Name : strName, fltSize > 0 ? fltSize : p_fntOld.Size, style);
        }

        internal static void s_mthWriteAttr(XmlTextWriter p_objWriter, string p_strName, object p_objValue)
        {
            if (p_objValue != null) p_objWriter.WriteAttributeString(p_strName, p_objValue.ToString());
        }

        internal static bool s_blnReadValid(XmlTextReader p_objReader, bool p_blnDefault)
        {
            string strValid = p_objReader.GetAttribute("ISVALID");
            return strValid != null ? Convert.ToBoolean(strValid) : p_blnDefault;
        }

        internal static void s_mthDraw(Control p_ctl, string p_strText, PrintPageEventArgs e, float p_fltTop)
        {
            e.Graphics.DrawString(p_strText, p_ctl.Font, Brushes.Black, p_ctl.Left, p_fltTop);
        }

        internal static float s_fltNextTop(Control p_ctl, float p_fltLastTop, Control p_ctlNext)
        {
            return p_fltLastTop + p_ctl.Height + (p_ctlNext.Top - p_ctl.Top + p_ctl.Height);
        }
    }

    #region 文本类控件
    /// <summary>标签</summary>
    public class ctlLabel : Label, infPublicFuntion
    {
        [Description("分页时是否在每页保留打印"), Category("打印")]
        public bool 是否分页需要保留打印 { get; set; }
        #region 计算(自动计算 clsAutoCaculate 按分组、变量名和公式计算)
        [Description("控件计算值"), Category("计算")]
        public string 控件计算值 { get; set; }
        [Description("计算分组"), Category("计算")]
        public string 分组 { get; set; }
        [Description("控件类型"), Category("计算")]
        public string 控件类型 { get; set; }
        [Description("计算公式"), Category("计算")]
        public string 计算公式 { get; set; }
        [Description("变量名"), Category("计算")]
        public string 变量名 { get; set; }
        #endregion
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public ctlLabel() { this.AutoSize = true; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Text; } set { this.Text = value; } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("KEEPPRINT", 是否分页需要保留打印.ToString());
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件计算值", 控件计算值);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "分组", 分组);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件类型", 控件类型);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "计算公式", 计算公式);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "变量名", 变量名);
            clsCustomCtlTool.s_mthWriteCommon(this, p_objWriter);
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
            控件计算值 = p_objReader.GetAttribute("控件计算值");
            分组 = p_objReader.GetAttribute("分组");
            控件类型 = p_objReader.GetAttribute("控件类型");
            计算公式 = p_objReader.GetAttribute("计算公式");
            变量名 = p_objReader.GetAttribute("变量名");
            if (p_objReader.GetAttribute("KEEPPRINT") != null) 是否分页需要保留打印 = Convert.ToBoolean(p_objReader.GetAttribute("KEEPPRINT"));
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>文本框(自定义表单)</summary>
    public class ctlRichTextBox : jalmeDor.Base.Control.ctlRichTextBox, infPublicFuntion
    {
        [Description("分页时是否在每页保留打印"), Category("打印")]
        public bool 是否分页需要保留打印 { get; set; }
        #region 计算(自动计算 clsAutoCaculate 按分组、变量名和公式计算)
        [Description("控件计算值"), Category("计算")]
        public string 控件计算值 { get; set; }
        [Description("计算分组"), Category("计算")]
        public string 分组 { get; set; }
        [Description("控件类型"), Category("计算")]
        public string 控件类型 { get; set; }
        [Description("计算公式"), Category("计算")]
        public string 计算公式 { get; set; }
        [Description("变量名"), Category("计算")]
        public string 变量名 { get; set; }
        #endregion
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        /// <summary>是否</summary>
        public enum enmBool { 是 = 0, 否 = 1 }
        [Description("模板/常用值名称")]
        public string 名称 { get; set; }
        enmBool m_enmUnderLine = enmBool.否;
        [Description("是否加下划线")]
        public enmBool 是否加下划线 { get { return m_enmUnderLine; } set { m_enmUnderLine = value; Invalidate(); } }
        enmBool m_enmDashed = enmBool.否;
        [Description("下划线是否虚线")]
        public enmBool 下划线是否虚线 { get { return m_enmDashed; } set { m_enmDashed = value; Invalidate(); } }
        [Description("最大字符数")]
        public int 最大字符数 { get { return this.MaxLength; } set { this.MaxLength = value; } }
        [Description("是否设置输入范围")]
        public bool 是否设置输入范围 { get; set; }
        [Description("范围上限")]
        public double 范围上限 { get; set; }
        [Description("范围下限")]
        public double 范围下限 { get; set; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Text; } set { this.Text = value; } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            e.Graphics.DrawString(DataValue, this.Font, Brushes.Black, new RectangleF(this.Left, this.Top, this.Width, this.Height));
        }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            e.Graphics.DrawString(DataValue, this.Font, Brushes.Black, new RectangleF(this.Left, LastTop, this.Width, this.Height));
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("KEEPPRINT", 是否分页需要保留打印.ToString());
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件计算值", 控件计算值);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "分组", 分组);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件类型", 控件类型);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "计算公式", 计算公式);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "变量名", 变量名);
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("DESCRIPTION", 名称 ?? string.Empty);
            p_objWriter.WriteAttributeString("MULTILINE", this.Multiline.ToString());
            p_objWriter.WriteAttributeString("UNDERLINE", ((int)m_enmUnderLine).ToString());
            p_objWriter.WriteAttributeString("ISDASHED", ((int)m_enmDashed).ToString());
            p_objWriter.WriteAttributeString("MAXLENGTH", this.MaxLength.ToString());
            p_objWriter.WriteAttributeString("ISRANGE", 是否设置输入范围.ToString());
            p_objWriter.WriteAttributeString("TOPRANGE", 范围上限.ToString());
            p_objWriter.WriteAttributeString("DOWNRANGE", 范围下限.ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            string strText = this.Text;
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            if (p_objReader.GetAttribute("TEXT") == null) this.Text = strText;
            if (p_objReader.GetAttribute("DESCRIPTION") != null) 名称 = p_objReader.GetAttribute("DESCRIPTION");
            if (p_objReader.GetAttribute("MULTILINE") != null) this.Multiline = Convert.ToBoolean(p_objReader.GetAttribute("MULTILINE"));
            if (p_objReader.GetAttribute("UNDERLINE") != null) m_enmUnderLine = (enmBool)Convert.ToInt32(p_objReader.GetAttribute("UNDERLINE"));
            if (p_objReader.GetAttribute("ISDASHED") != null) m_enmDashed = (enmBool)Convert.ToInt32(p_objReader.GetAttribute("ISDASHED"));
            if (p_objReader.GetAttribute("MAXLENGTH") != null) this.MaxLength = Convert.ToInt32(p_objReader.GetAttribute("MAXLENGTH"));
            if (p_objReader.GetAttribute("ISRANGE") != null) 是否设置输入范围 = Convert.ToBoolean(p_objReader.GetAttribute("ISRANGE"));
            if (p_objReader.GetAttribute("TOPRANGE") != null) 范围上限 = Convert.ToDouble(p_objReader.GetAttribute("TOPRANGE"));
            if (p_objReader.GetAttribute("DOWNRANGE") != null) 范围下限 = Convert.ToDouble(p_objReader.GetAttribute("DOWNRANGE"));
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
            控件计算值 = p_objReader.GetAttribute("控件计算值");
            分组 = p_objReader.GetAttribute("分组");
            控件类型 = p_objReader.GetAttribute("控件类型");
            计算公式 = p_objReader.GetAttribute("计算公式");
            变量名 = p_objReader.GetAttribute("变量名");
            if (p_objReader.GetAttribute("KEEPPRINT") != null) 是否分页需要保留打印 = Convert.ToBoolean(p_objReader.GetAttribute("KEEPPRINT"));
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            double dblValue;
            if (是否设置输入范围 && this.Text.Trim().Length > 0 && double.TryParse(this.Text.Trim(), out dblValue)
                && (dblValue > 范围上限 || dblValue < 范围下限))
            {
                MessageBox.Show("输入值超出范围(" + 范围下限 + "~" + 范围上限 + ")!", "提示");
            }
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>复选框</summary>
    public class ctlCheckBox : CheckBox, infPublicFuntion
    {
        #region 计算(自动计算 clsAutoCaculate 按分组、变量名和公式计算)
        [Description("控件计算值"), Category("计算")]
        public string 控件计算值 { get; set; }
        [Description("计算分组"), Category("计算")]
        public string 分组 { get; set; }
        [Description("控件类型"), Category("计算")]
        public string 控件类型 { get; set; }
        [Description("计算公式"), Category("计算")]
        public string 计算公式 { get; set; }
        [Description("变量名"), Category("计算")]
        public string 变量名 { get; set; }
        #endregion
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public ctlCheckBox() { this.AutoSize = true; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        /// <summary>选中时为文本, 否则为空</summary>
        public string DataValue { get { return this.Checked ? this.Text : string.Empty; } set { this.Checked = !string.IsNullOrEmpty(value); } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { m_mthDraw(e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            m_mthDraw(e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        private void m_mthDraw(PrintPageEventArgs e, float p_fltTop)
        {
            int intBox = (int)this.Font.GetHeight(e.Graphics) - 2;
            e.Graphics.DrawRectangle(Pens.Black, this.Left, p_fltTop + 1, intBox, intBox);
            if (this.Checked)
                e.Graphics.DrawString("√", this.Font, Brushes.Black, this.Left - 1, p_fltTop);
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, this.Left + intBox + 2, p_fltTop);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件计算值", 控件计算值);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "分组", 分组);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件类型", 控件类型);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "计算公式", 计算公式);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "变量名", 变量名);
            clsCustomCtlTool.s_mthWriteCommon(this, p_objWriter);
            p_objWriter.WriteAttributeString("CHECKED", this.Checked.ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            if (p_objReader.GetAttribute("CHECKED") != null) this.Checked = Convert.ToBoolean(p_objReader.GetAttribute("CHECKED"));
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
            控件计算值 = p_objReader.GetAttribute("控件计算值");
            分组 = p_objReader.GetAttribute("分组");
            控件类型 = p_objReader.GetAttribute("控件类型");
            计算公式 = p_objReader.GetAttribute("计算公式");
            变量名 = p_objReader.GetAttribute("变量名");
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>单选框</summary>
    public class ctlRadioBox : RadioButton, infPublicFuntion
    {
        #region 计算(自动计算 clsAutoCaculate 按分组、变量名和公式计算)
        [Description("控件计算值"), Category("计算")]
        public string 控件计算值 { get; set; }
        [Description("计算分组"), Category("计算")]
        public string 分组 { get; set; }
        [Description("控件类型"), Category("计算")]
        public string 控件类型 { get; set; }
        [Description("计算公式"), Category("计算")]
        public string 计算公式 { get; set; }
        [Description("变量名"), Category("计算")]
        public string 变量名 { get; set; }
        #endregion
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public ctlRadioBox() { this.AutoSize = true; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Checked ? this.Text : string.Empty; } set { this.Checked = !string.IsNullOrEmpty(value); } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { m_mthDraw(e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            m_mthDraw(e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        private void m_mthDraw(PrintPageEventArgs e, float p_fltTop)
        {
            int intBox = (int)this.Font.GetHeight(e.Graphics) - 2;
            e.Graphics.DrawEllipse(Pens.Black, this.Left, p_fltTop + 1, intBox, intBox);
            if (this.Checked)
                e.Graphics.FillEllipse(Brushes.Black, this.Left + 3, p_fltTop + 4, intBox - 6, intBox - 6);
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, this.Left + intBox + 2, p_fltTop);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件计算值", 控件计算值);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "分组", 分组);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "控件类型", 控件类型);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "计算公式", 计算公式);
            clsCustomCtlTool.s_mthWriteAttr(p_objWriter, "变量名", 变量名);
            clsCustomCtlTool.s_mthWriteCommon(this, p_objWriter);
            p_objWriter.WriteAttributeString("CHECKED", this.Checked.ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            if (p_objReader.GetAttribute("CHECKED") != null) this.Checked = Convert.ToBoolean(p_objReader.GetAttribute("CHECKED"));
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
            控件计算值 = p_objReader.GetAttribute("控件计算值");
            分组 = p_objReader.GetAttribute("分组");
            控件类型 = p_objReader.GetAttribute("控件类型");
            计算公式 = p_objReader.GetAttribute("计算公式");
            变量名 = p_objReader.GetAttribute("变量名");
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>单选列表: 一组互斥的单选项, ITEMS 以 | 分隔</summary>
    public class ctlRadioList : Panel, infPublicFuntion
    {
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        /// <summary>选项</summary>
        public string[] m_strItems
        {
            get
            {
                string[] strArr = new string[this.Controls.Count];
                for (int i = 0; i < strArr.Length; i++) strArr[i] = this.Controls[i].Text;
                return strArr;
            }
            set
            {
                this.Controls.Clear();
                if (value == null) return;
                int intLeft = 0;
                foreach (string str in value)
                {
                    RadioButton rdb = new RadioButton();
                    rdb.AutoSize = true;
                    rdb.Text = str;
                    rdb.Left = intLeft;
                    this.Controls.Add(rdb);
                    intLeft += rdb.PreferredSize.Width + 4;
                }
            }
        }
        public string DataValue
        {
            get
            {
                foreach (Control ctl in this.Controls)
                    if (ctl is RadioButton && ((RadioButton)ctl).Checked) return ctl.Text;
                return string.Empty;
            }
            set
            {
                foreach (Control ctl in this.Controls)
                    if (ctl is RadioButton) ((RadioButton)ctl).Checked = ctl.Text == value;
            }
        }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("ITEMS", string.Join("|", m_strItems));
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            string strItems = p_objReader.GetAttribute("ITEMS");
            if (strItems != null) m_strItems = strItems.Split('|');
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>下拉框</summary>
    public class ctlComboBox : jalmeDor.Base.Control.ctlComboBox, infPublicFuntion
    {
        [Description("控件名称")]
        public string 控件名称 { get { return this.Name; } set { m_mthOnPropertyChange(); this.Name = value; } }
        [Description("宽度")]
        public int 宽度 { get { return this.Width; } set { m_mthOnPropertyChange(); this.Width = value; } }
        [Description("字体名称")]
        public string 字体名称 { get { return this.Font.Name; } set { m_mthOnPropertyChange(); this.Font = new Font(value, this.Font.Size, this.Font.Style); } }
        [Description("字体大小")]
        public float 字体大小 { get { return this.Font.Size; } set { m_mthOnPropertyChange(); this.Font = new Font(this.Font.FontFamily, value, this.Font.Style); } }
        [Description("字体样式")]
        public FontStyle 字体样式 { get { return this.Font.Style; } set { m_mthOnPropertyChange(); this.Font = new Font(this.Font.FontFamily, this.Font.Size, value); } }
        [Description("光标索引")]
        public int 光标索引 { get { return this.TabIndex; } set { m_mthOnPropertyChange(); this.TabIndex = value; } }
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        [Description("模板/常用值名称")]
        public string 名称 { get; set; }
        [Description("最大字符数")]
        public int 最大字符数 { get { return this.MaxLength; } set { this.MaxLength = value; } }
        [Description("是否设置输入范围")]
        public bool 是否设置输入范围 { get; set; }
        [Description("范围上限")]
        public float 范围上限 { get; set; }
        [Description("范围下限")]
        public float 范围下限 { get; set; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Text; } set { this.Text = value; } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            clsCustomCtlTool.s_mthWriteCommon(this, p_objWriter);
            string[] strItems = new string[this.Items.Count];
            for (int i = 0; i < strItems.Length; i++) strItems[i] = Convert.ToString(this.Items[i]);
            p_objWriter.WriteAttributeString("ITEMS", string.Join("|", strItems));
            p_objWriter.WriteAttributeString("DESCRIPTION", 名称 ?? string.Empty);
            p_objWriter.WriteAttributeString("MAXLENGTH", this.MaxLength.ToString());
            p_objWriter.WriteAttributeString("ISRANGE", 是否设置输入范围.ToString());
            p_objWriter.WriteAttributeString("TOPRANGE", 范围上限.ToString());
            p_objWriter.WriteAttributeString("DOWNRANGE", 范围下限.ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            string strItems = p_objReader.GetAttribute("ITEMS");
            if (strItems != null)
            {
                this.Items.Clear();
                foreach (string str in strItems.Split('|'))
                    if (str.Length > 0) this.Items.Add(str);
            }
            if (p_objReader.GetAttribute("DESCRIPTION") != null) 名称 = p_objReader.GetAttribute("DESCRIPTION");
            if (p_objReader.GetAttribute("MAXLENGTH") != null) this.MaxLength = Convert.ToInt32(p_objReader.GetAttribute("MAXLENGTH"));
            if (p_objReader.GetAttribute("ISRANGE") != null) 是否设置输入范围 = Convert.ToBoolean(p_objReader.GetAttribute("ISRANGE"));
            if (p_objReader.GetAttribute("TOPRANGE") != null) 范围上限 = Convert.ToSingle(p_objReader.GetAttribute("TOPRANGE"));
            if (p_objReader.GetAttribute("DOWNRANGE") != null) 范围下限 = Convert.ToSingle(p_objReader.GetAttribute("DOWNRANGE"));
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>日期时间</summary>
    public class ctlDateTimePicker : jalmeDor.Base.Control.ctlDateTimePicker, infPublicFuntion
    {
        [Description("模板/常用值名称")]
        public string 名称 { get; set; }
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        /// <summary>显示格式</summary>
        public enum enmDateTimeFlag { 日期, 日期时间, 时间 }
        enmDateTimeFlag m_enmFlag = enmDateTimeFlag.日期时间;
        [Description("显示格式")]
        public enmDateTimeFlag 显示格式
        {
            get { return m_enmFlag; }
            set
            {
                m_enmFlag = value;
                this.Format = DateTimePickerFormat.Custom;
                this.CustomFormat = value == enmDateTimeFlag.日期 ? "yyyy-MM-dd" : value == enmDateTimeFlag.时间 ? "HH:mm" : "yyyy-MM-dd HH:mm";
            }
        }
        public ctlDateTimePicker() { 显示格式 = enmDateTimeFlag.日期时间; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效"), Category("设置该控件是否有效")]
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Text; } set { DateTime dtm; if (DateTime.TryParse(value, out dtm)) this.Value = dtm; } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("DATETIMEFLAG", ((int)m_enmFlag).ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            string strText = this.Text;
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            if (p_objReader.GetAttribute("DATETIMEFLAG") != null) 显示格式 = (enmDateTimeFlag)Convert.ToInt32(p_objReader.GetAttribute("DATETIMEFLAG"));
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }
    #endregion

    #region 容器与线条
    /// <summary>线条/分组框的共同部分: 是否虚线</summary>
    public class ctlLineBase : Control, infPublicFuntion
    {
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        /// <summary>是否</summary>
        public enum enmBool { 是 = 0, 否 = 1 }
        enmBool m_enmDashed = enmBool.否;
        [Description("是否以虚线显示")]
        public enmBool 是否虚线 { get { return m_enmDashed; } set { m_enmDashed = value; this.Invalidate(); } }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return string.Empty; } set { } }
        protected Pen m_penLine(Color p_clr)
        {
            Pen pen = new Pen(p_clr);
            if (m_enmDashed == enmBool.是) pen.DashStyle = DashStyle.Dash;
            return pen;
        }
        protected virtual void m_mthDrawLine(Graphics g, Pen pen, float p_fltLeft, float p_fltTop) { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = m_penLine(this.ForeColor)) m_mthDrawLine(e.Graphics, pen, 0, 0);
        }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            using (Pen pen = m_penLine(Color.Black)) m_mthDrawLine(e.Graphics, pen, this.Left, this.Top);
        }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            using (Pen pen = m_penLine(Color.Black)) m_mthDrawLine(e.Graphics, pen, this.Left, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("ISDASHED", ((int)m_enmDashed).ToString());
        }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            string strDashed = p_objReader.GetAttribute("ISDASHED");
            if (strDashed != null) m_enmDashed = (enmBool)Convert.ToInt32(strDashed);
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>竖线</summary>
    public class ctlVGroupBox : ctlLineBase
    {
        public ctlVGroupBox() { this.Width = 4; this.Height = 60; }
        protected override void m_mthDrawLine(Graphics g, Pen pen, float p_fltLeft, float p_fltTop)
        {
            g.DrawLine(pen, p_fltLeft + this.Width / 2f, p_fltTop, p_fltLeft + this.Width / 2f, p_fltTop + this.Height);
        }
    }

    /// <summary>横线</summary>
    public class ctlHGroupBox : ctlLineBase
    {
        public ctlHGroupBox() { this.Width = 60; this.Height = 4; }
        protected override void m_mthDrawLine(Graphics g, Pen pen, float p_fltLeft, float p_fltTop)
        {
            g.DrawLine(pen, p_fltLeft, p_fltTop + this.Height / 2f, p_fltLeft + this.Width, p_fltTop + this.Height / 2f);
        }
    }

    /// <summary>方框</summary>
    public class ctlPanelBox : ctlLineBase
    {
        public ctlPanelBox() { this.Width = 100; this.Height = 60; }
        protected override void m_mthDrawLine(Graphics g, Pen pen, float p_fltLeft, float p_fltTop)
        {
            g.DrawRectangle(pen, p_fltLeft, p_fltTop, this.Width - 1, this.Height - 1);
        }
    }
    #endregion

    #region 签名与医生列表
    /// <summary>签名按钮: 文本为签名者</summary>
    public class ctlSignButton : Button, infPublicFuntion
    {
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public ctlSignButton() { this.Text = "签名"; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue { get { return this.Text == "签名" ? string.Empty : this.Text; } set { this.Text = string.IsNullOrEmpty(value) ? "签名" : value; } }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter) { p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString()); }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            if (string.IsNullOrEmpty(this.Text)) this.Text = "签名";
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }

    /// <summary>签名医生列表</summary>
    public class ctlListView : ListView, infPublicFuntion
    {
        public event EventHandler m_evtOnPropertyChange;
        protected void m_mthOnPropertyChange() { if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty); }
        public ctlListView() { this.View = View.List; }
        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }
        bool m_blnValid = true;
        public bool 有效 { get { return m_blnValid; } set { m_blnValid = value; } }
        public string DataValue
        {
            get
            {
                string[] strArr = new string[this.Items.Count];
                for (int i = 0; i < strArr.Length; i++) strArr[i] = this.Items[i].Text;
                return string.Join(",", strArr);
            }
            set { }
        }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage) { clsCustomCtlTool.s_mthDraw(this, DataValue, e, this.Top); }
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            clsCustomCtlTool.s_mthDraw(this, DataValue, e, LastTop);
            thistop = clsCustomCtlTool.s_fltNextTop(this, LastTop, tcl);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter) { p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString()); }
        public void ConfigMe(XmlTextReader p_objReader)
        {
            string strText = this.Text;
            clsCustomCtlTool.s_mthReadCommon(this, p_objReader);
            有效 = clsCustomCtlTool.s_blnReadValid(p_objReader, 有效);
        }
        public string GetName() { return this.Name; }
    }
    #endregion
}
