// 与 175_talvaNex/src/RithTextShape.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System.Drawing;
using System.Drawing.Design;
using jalmeDor;

namespace Base.Nurse.Report
{
    /// <summary>
    /// Design view draws ShowText with plain DrawString. Printing and height measurement go through
    /// the rich-text context built from PrintData.
    /// </summary>
    public abstract class RithTextShape : jalmeDorShape
    {
        private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintRichText; 
        

        #region Constructors

        public RithTextShape()
            : base()
        {
          m_objPrintRichText = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, this.Font);
         
        }
        #endregion

        #region Overriden methods

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
        {
            base.OnPaint(e);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            // Maps the nine ContentAlignment values to horizontal (Alignment) and vertical
            // (LineAlignment) placement. Any other value keeps the top-left set above. DoPrint
            // repeats this table, so change both together.
            switch (this.TextAlignment)
            {
                case ContentAlignment.TopLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            // The text box is inset by BorderWidth on every side. For example, 100x40 with a
            // border of 2 gives 96x36 at (2,2).
            e.Graphics.DrawString(ShowText, this.Font, new SolidBrush(this.ForeColor), new RectangleF(this.BorderWidth, this.BorderWidth, this.Width - this.BorderWidth * 2, this.Height - this.BorderWidth * 2), sf);
        }

        public override void DoPrint(Base.Nurse.Report.IPrintPage printPage, int printTop, int bandTop)
        {
            base.DoPrint(printPage, printTop, bandTop);

            // Converts the design position into page space: offset inside the band plus where the
            // band prints. Top 50, bandTop 30 and printTop 200 give 220.
            int top = this.Top - bandTop + printTop;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            switch (this.TextAlignment)
            {
                case ContentAlignment.TopLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            int resInt=0;
            jalmeDor.Base.Control.clsPrintRichTextContext objSub = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, this.Font);
            // Both branches read positions 0 and 1, so PrintData must be null, empty or hold at
            // least two items.
            object[] datas = this.PrintData;
            if (datas != null && datas.Length > 0)
            {
                // With print marks on, the context is built against the report's first-print time.
                // Otherwise the variant without a time is used.
                if (Page.CurReport.m_blnIsPrintMark)
                {
                    objSub.m_mthSetContextWithCorrectBefore(datas[0].ToString(),datas[1].ToString(),Page.CurReport.m_dtmFirstPrint);
                }
                else
                {
                    objSub.m_mthSetContextWithAllCorrect(datas[0].ToString(), datas[1].ToString());
                }
            

                Rectangle myRec = new Rectangle(Left + BorderWidth, top + BorderWidth, this.Width - BorderWidth * 2, this.Height - BorderWidth * 2);

                // resInt receives the rendered height. It is not used when printing.
                objSub.m_blnPrintAllBySimSun(this.Font.Size, myRec, printPage.getCurGraphics(),out resInt,false);
            }
        }

        /// <summary>
        /// Measures how far the rich text runs past the shape's height without printing it. The
        /// text is rendered into an off-screen bitmap of the shape's inner size.
        /// </summary>
        public override void m_mthGetIncHeight(int printTop, int bandTop)
        {
            jalmeDor.Base.Control.clsPrintRichTextContext objSub = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, this.Font);
            int top = this.Top - bandTop + printTop;


            object[] datas = this.PrintData;
            // With no data, fIncHeight keeps its previous value.
            if (datas == null || datas.Length == 0)
            {
                return;
            }

            if (Page.CurReport.m_blnIsPrintMark)
            {
                objSub.m_mthSetContextWithCorrectBefore(datas[0].ToString(), datas[1].ToString(), Page.CurReport.m_dtmFirstPrint);
            }
            else
            {
                objSub.m_mthSetContextWithAllCorrect(datas[0].ToString(), datas[1].ToString());
            }

            Rectangle myRec = new Rectangle(Left + BorderWidth, top + BorderWidth, this.Width - BorderWidth * 2, this.Height - BorderWidth * 2);
            int resInt = 0;
            // Bitmap throws ArgumentException when Width or Height is not greater than twice
            // BorderWidth.
            Image bmp = new System.Drawing.Bitmap(myRec.Width, myRec.Height);
            Graphics g = System.Drawing.Graphics.FromImage(bmp);

            objSub.m_blnPrintAllBySimSun(this.Font.Size, myRec, g, out resInt,false);

            // Positive when the text needs more room than the shape and negative when it needs
            // less. For example, resInt 130 with Height 100 gives 30.
            this.fIncHeight = resInt - this.Height;

        }


        #endregion

        #region Properties
        /// <summary>
        /// The base returns an empty array, not null.
        /// </summary>
        public virtual object[] PrintData
        {
            get 
            {
                return new object[0]; 
            }
        }

        public string ShowText = "";

        private ContentAlignment fTextAlignment = ContentAlignment.TopLeft;
        public ContentAlignment TextAlignment
        {
            get { return fTextAlignment; }
            set 
            {
                // Repaints only when the value actually changes.
                if (fTextAlignment != value)
                {
                    fTextAlignment = value;
                    Invalidate();
                }
            }
        }
        #endregion

    }
}
