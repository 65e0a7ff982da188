/*
 * A Label that stands for a run of blank characters on a custom form. Its text is filled with
 * full-width spaces, and it is printed as that many spaces. It saves TEXT and TABINDEX to XML and
 * rebuilds its name, position, size, text, font size, tab index and validity flag from XML
 * attributes. MyIni sets the default text, color and auto-size; ConfigMe calls it first so that
 * the XML values override those defaults. The setters of 空格数 and 光标索引 raise m_evtOnPropertyChange
 * before they change anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public class clsBlankSpace : Label, infPublicFuntion
    {
        private int defaultTop;
        public int DefaultTop
        {
            get { return defaultTop; }
            set { defaultTop = value; }
        }
        private int defaultHeight;
        public int DefaultHeight
        {
            get { return defaultHeight; }
            set { defaultHeight = value; }
        }

        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName)
        {

        }

        public event EventHandler m_evtOnPropertyChange;
        /// <summary>
        /// Starts true and only changes through 有效, so a control read from XML without an ISVALID
        /// attribute stays valid.
        /// </summary>
        bool boolIsValid = true;

        private System.ComponentModel.IContainer components = null;

        public clsBlankSpace()
        {
            InitializeComponent();
            MyIni();
        }

        public clsBlankSpace(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            InitializeComponent();

            MyIni();
        }

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void MyIni()
        {
            this.Text = "　";
            this.BackColor = Color.NavajoWhite;
            this.AutoSize = true;
        }

        public int 空格数
        {
            // The count is the length of Text, so after ConfigMe loads any TEXT the count is that
            // text's character count, whatever the characters are.
            get { return this.Text.Length; }
            set
            {
                // The event fires before Text is rebuilt, so handlers still see the old count.
                if (m_evtOnPropertyChange != null)
                {
                    m_evtOnPropertyChange(this, new EventArgs());
                }

                // Text is rebuilt from empty: a value of 3 gives three full-width spaces, while 0
                // or a negative value leaves it empty.
                this.Text = "";
                for (int i = 0; i < value; i++)
                {
                    this.Text += "　";
                }
            }
        }

        public int 光标索引
        {
            get { return this.TabIndex; }
            set
            {
                // Like 空格数, this notifies listeners before TabIndex changes.
                if (m_evtOnPropertyChange != null)
                {
                    m_evtOnPropertyChange(this, new EventArgs());
                }
                this.TabIndex = value;
            }
        }

        [Description("获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false")]
        [Category("设置该控件是否有效")]
        public bool 有效
        {
            get { return boolIsValid; }
            set { boolIsValid = value; }
        }

        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            // Prints at the control's own Left and Top, using DataValue rather than Text.
            e.Graphics.DrawString(this.DataValue, this.Font, Brushes.Black, this.Left, this.Top);
        }

        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float lasttop, out float thistop, Control ctl)
        {
            e.Graphics.DrawString(this.DataValue, this.Font, Brushes.Black, this.Left, lasttop);

            // Gives the top for the next item. For example, lasttop 100, Height 20, ctl.Top 60 and
            // Top 50 give 100 + 20 + (60 - 50 + 20) = 150.
            thistop = lasttop + this.Height + (ctl.Top - this.Top + this.Height);

        }

        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TEXT", this.Text);

            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
        }

        public void ConfigMe(XmlTextReader p_objReader)
        {
            // Reset to defaults first so every attribute below overrides them.
            MyIni();

            // If NAME or TEXT is missing, GetAttribute returns null and ToString throws; a missing
            // TOP, LEFT, WIDTH, HEIGHT or TABINDEX converts to 0.
            this.Name = p_objReader.GetAttribute("NAME").ToString();
            this.Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            this.Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));

            this.Width = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            this.Height = Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));

            this.Text = p_objReader.GetAttribute("TEXT").ToString();
            //文本字体大小
            this.Font = new Font(this.Font.FontFamily, Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")));

            this.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));

            //如果该属性有效，将参与自动生成文本，否则不参与
            if (p_objReader.GetAttribute("ISVALID") != null)
                this.有效 = Convert.ToBoolean(p_objReader.GetAttribute("ISVALID"));
        }

        /// <summary>
        /// 获取 空格控件的名称
        /// </summary>
        /// <returns>空格控件的名称</returns>
        public string GetName()
        {
            return this.Name;
        }

        /// <summary>
        /// 获取 空格
        /// </summary>
        public string DataValue
        {
            get
            {

                // Builds one full-width space per character of Text, so only the length of Text
                // matters; the setter discards assigned values.
                string lable = string.Empty;
                for (int i = 0; i < this.Text.Length; i++)
                {
                    lable += "　";
                }
                return lable;

            }
            set { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
