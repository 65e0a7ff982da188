/*
 * A form control that prints an image from m_objGetOnePicValue onto a print page, and that saves
 * and restores its layout as XML attributes. The two working Draw overloads differ in where the
 * image goes vertically: one uses the control's own Top, the other a running offset from the
 * caller, and it returns the next offset. ConfigMe reads name, bounds, text, font, tab order and
 * validity from the reader's current element. MakeSpecialControlXml writes only TEXT and TABINDEX.
 * Validity lives in a field that starts as true.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Control;
using System.Xml;
using System.Drawing.Printing;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlPainter : ctlPaintContainer, infPublicFuntion
    {

        /// <summary>
        /// 控件上部边距
        /// </summary>
        private int defaultTop;

        /// <summary>
        /// 控件上部边距
        /// </summary>
        public int DefaultTop
        {
            get { return defaultTop; }
            set { defaultTop = value; }
        }

        /// <summary>
        /// 控件下部边距
        /// </summary>
        private int defaultHeight;

        /// <summary>
        /// 控件边距
        /// </summary>
        public int DefaultHeight
        {
            get { return defaultHeight; }
            set { defaultHeight = value; }
        }

        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="e"></param>
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName)
        {
        }

        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts true, so a control whose XML has no ISVALID attribute keeps counting as valid.
        /// </summary>
        bool boolIsValid = true;

        /// <summary>
        /// Adding to the container lets the container dispose this control along with its other
        /// components.
        /// </summary>
        public ctlPainter(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        public ctlPainter()
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();
        }

        /// <summary>
        /// Hides the base Draw, so it runs only when the caller's static type is ctlPainter. The
        /// image goes at the control's own Left and Top. p_blnNeedTurnPage is never changed. Errors
        /// are logged, not rethrown.
        /// </summary>
        public new void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            try
            {
                jalmeDor.Base.ValueObject.clsPictureBoxValue pbValue;
                pbValue = m_objGetOnePicValue();
                e.Graphics.DrawImage(pbValue.m_imgBack, new System.Drawing.PointF(this.Left, this.Top));
            }
            catch (Exception err)
            {
                Utility.clsLogText objLog = new Utility.clsLogText();
                objLog.LogError("在ctlPainter.Draw方法中报错。错误信息为:" + err.Message);
            }
        }

        /// <summary>
        /// Draws at the caller's running offset lasttop instead of the control's Top.
        /// </summary>
        public new void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float lasttop, out float thistop, System.Windows.Forms.Control ctl)
        {
            try
            {
                jalmeDor.Base.ValueObject.clsPictureBoxValue pbValue;
                pbValue = m_objGetOnePicValue();
                e.Graphics.DrawImage(pbValue.m_imgBack, new System.Drawing.PointF(this.Left, lasttop));
            }
            catch (Exception err)
            {
                Utility.clsLogText objLog = new Utility.clsLogText();
                objLog.LogError("在ctlPainter.Draw方法中报错。错误信息为:" + err.Message);
            }
            // This runs outside the try, so thistop is set even when drawing fails, and ctl must
            // not be null. Example: lasttop 100, Height 20, ctl.Top 50, this.Top 30 gives 100 + 20
            // + (50 - 30 + 20) = 160.
            thistop = lasttop + this.Height + (ctl.Top - this.Top + this.Height);
        }


        public  void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TEXT", this.Text);//Painter不需要TEXT属性，但仍保留
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
        }

        public  void ConfigMe(XmlTextReader p_objReader)
        {
            // GetAttribute returns null for a missing attribute, and ToString on null throws, so
            // NAME and TEXT must be present. Convert.ToInt32(null) gives 0, so a missing bound
            // becomes 0.
            this.Name = p_objReader.GetAttribute("NAME").ToString();
            this.Top = System.Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            this.Left = System.Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
            this.Width = System.Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            this.Height = System.Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));
            this.Text = p_objReader.GetAttribute("TEXT").ToString();

            // A new family and style apply only when FONTNAME and FONTSTYLE are both non-empty.
            // Otherwise the current family is kept and only the size changes. FONTSIZE is read in
            // both branches. A missing size converts to 0, which the Font constructor rejects.
            // Enum.Parse is case-sensitive here and accepts names such as "Bold, Italic".
            if (p_objReader.GetAttribute("FONTNAME") != null && p_objReader.GetAttribute("FONTNAME") != "" && p_objReader.GetAttribute("FONTSTYLE") != null && p_objReader.GetAttribute("FONTSTYLE") != "")
            {
                this.Font = new System.Drawing.Font(p_objReader.GetAttribute("FONTNAME"), System.Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")), (System.Drawing.FontStyle)System.Enum.Parse(typeof(System.Drawing.FontStyle), p_objReader.GetAttribute("FONTSTYLE"), false));
            }
            else
            {
                this.Font = new System.Drawing.Font(this.Font.FontFamily, System.Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")));
            }
            this.TabIndex = System.Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));

            // Applied only when present, so an element without ISVALID leaves the current value
            // unchanged.
            if (p_objReader.GetAttribute("ISVALID") != null)
                this.有效 = System.Convert.ToBoolean(p_objReader.GetAttribute("ISVALID"));
        }

        /// <summary>
        /// 无用方法，为了共用接口函数中有此方法
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return this.Name;
        }

        /// <summary>
        /// Form data for this control is simply its Text.
        /// </summary>
        public string DataValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool 有效
        {
            get
            {
                return this.boolIsValid;
            }
            set
            {
                this.boolIsValid = value;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
