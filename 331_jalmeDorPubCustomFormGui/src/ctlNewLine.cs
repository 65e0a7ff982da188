/*
 * Represents a forced line break in a custom form layout. It is a self-sizing Label whose text is
 * the newline sequence and which shows an image marking the break. The control is written to XML
 * by MakeSpecialControlXml and rebuilt by ConfigMe, which reads position, size, font size, tab
 * order and an optional validity flag. When printing, it draws the newline at its position, and
 * one Draw overload also advances a running top coordinate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui {
    public class ctlNewLine : System.Windows.Forms.Label,infPublicFuntion {

        //解决此Label的换行后的GridTop值。
        int defaultTop;
        public int DefaultTop {
            get { return defaultTop; }
            set { defaultTop = value; }
        }
       
      //解决此Label的换行后的GridHeight值。
        int defaultHeight;
        public int DefaultHeight {
            get { return defaultHeight; }
            set { defaultHeight = value; }
        }

        /// <summary>
        /// This overload ignores its arguments and prints nothing.
        /// </summary>
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage,ref string GridName)
        {
            //什么都不做
        }

        #region 解决此类中成员隐藏的问题

       
        public event EventHandler m_evtOnPropertyChange;
        #endregion
        #region 构造函数
        private System.ComponentModel.IContainer components = null;

        public ctlNewLine()
        {
            InitializeComponent();
            MyIni();
        }

        private void MyIni()
        {
            this.Text = Environment.NewLine;
            this.AutoSize = true;
        }

        public ctlNewLine(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            MyIni();
        }
        #endregion

       
        #region 公共属性

       

        /// <summary>
        /// 光标索引
        /// </summary>
        public int 光标索引 {
            set {
                // The event fires before TabIndex changes, so handlers still read the old index.
                if (m_evtOnPropertyChange != null)
                    m_evtOnPropertyChange(this, EventArgs.Empty);
                this.TabIndex = value;
            }
            get {
                return this.TabIndex;
            }
        }



        bool boolIsValid = true;
        [Description("获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false"), Category("设置该控件是否有效")]
        public bool 有效 {
            set {
                boolIsValid = value;
            }
            get {
                return boolIsValid;
            }
        }

        #endregion

        #region 公共函数
       
        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            e.Graphics.DrawString(this.DataValue, this.Font, Brushes.Black, this.Left, this.Top);
        }

        public void Draw(System.Drawing.Printing.PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float lasttop, out float thistop, Control ctl) {
            e.Graphics.DrawString(this.DataValue, this.Font, Brushes.Black, this.Left, lasttop);
            // The next top adds this control's height, then the distance from this control's top
            // to ctl's top, then the height again; e.g. lasttop 100, Height 20, Top 30, ctl.Top 50
            // gives 100 + 20 + (50 - 30 + 20) = 160.
            thistop = lasttop + this.Height + (ctl.Top - this.Top + this.Height);
        }
        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            // Only text and tab index are written here, while ConfigMe reads several more
            // attributes.
            p_objWriter.WriteAttributeString("TEXT", Text);
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());

        }

        public void ConfigMe(XmlTextReader p_objReader)
        {
            // Resets the newline text and AutoSize first, so the stored TEXT attribute then
            // overrides the text.
            MyIni();

            // NAME and TEXT must be present, since ToString is called on the attribute value.
            this.Name = p_objReader.GetAttribute("NAME").ToString();
            
            // Convert.ToInt32 turns a missing attribute into 0.
            this.Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            this.Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
            this.Width = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            this.Height = Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));            
            this.Text = p_objReader.GetAttribute("TEXT").ToString();
            // Keeps the current font family and applies only the stored size, which must be
            // positive for Font to accept it.
            this.Font = new Font(Font.FontFamily, Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")));
            this.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));

            //这个控件是否有效
            if (p_objReader.GetAttribute("ISVALID") != null) 有效 = Convert.ToBoolean(p_objReader.GetAttribute("ISVALID"));           

        }

        public string GetName()
        {
            return this.Name;
        }

        public string DataValue
        {
            // Assignments are discarded, so the value is always the newline sequence.
            set
            {
                
            }
            get
            {
                return Environment.NewLine;
            }
        }
        #endregion

        #region 组件设计器生成的代码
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
            this.SuspendLayout();
            // ctlNewLine
            this.Image = global::jalmeDor.Properties.Resources.NewLine;
            this.ResumeLayout(false);

        }
        #endregion

    }
}
