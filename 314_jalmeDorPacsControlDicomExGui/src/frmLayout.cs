/*
 * Lets the user pick an image grid for a viewer control, either from preset buttons or from custom
 * row and column counts, then applies it and closes the form with DialogResult.OK. The constructor
 * chooses the target. It is either a single ctlViewBox, or a ctlViewBoxCompare whose two panes
 * (axViewBox and axViewBoxCompare) receive the same mask. bolIsCompare records which, and each
 * layout handler branches on it. A handler passes a layout mask to Arrange2 (or Arrange for the
 * single-view 1x1), calls m_mthInitWinWidth, sets the overlay font through m_intGetHeight, and
 * writes the grid shape into the target's m_intRow, m_intCol and m_intCellCnt fields. In
 * single-view mode the overlay font shrinks as the grid grows, and the compare branches of the
 * preset buttons keep the full DefaultFont.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class frmLayout : Form
    {
        /// <summary>
        /// Target grid for single-view mode, set by the ctlViewBox constructor.
        /// </summary>
        public ctlViewBox viewBox;
        /// <summary>
        /// Target for compare mode; each layout handler arranges both of its panes identically.
        /// </summary>
        public ctlViewBoxCompare viewBoxCompare;
        /// <summary>
        /// Selects the branch in each layout handler: false drives viewBox, true drives
        /// viewBoxCompare. Only the ctlViewBoxCompare constructor sets it to true.
        /// </summary>
        public bool bolIsCompare = false;
        /// <summary>
        /// Leaves viewBox and viewBoxCompare null with single-view mode selected, so a caller using
        /// this constructor must assign the public viewBox field before any layout button is
        /// clicked, because the single-view branches dereference it.
        /// </summary>
        public frmLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single-view constructor: the layout buttons act on p_ctlVBox.axViewBox and update that
        /// control's row, column and cell-count fields.
        /// </summary>
        public frmLayout(ctlViewBox p_ctlVBox)
        {
            InitializeComponent();
            viewBox = p_ctlVBox;
        }
        /// <summary>
        /// Compare constructor: switches every layout handler to the branch that arranges both
        /// panes of p_ctlVBoxCompare with one mask.
        /// </summary>
        public frmLayout(ctlViewBoxCompare p_ctlVBoxCompare)
        {
            InitializeComponent();
            viewBoxCompare = p_ctlVBoxCompare;
            bolIsCompare = true;
        }
        /// <summary>
        /// One image per pane. The single-view branch calls Arrange(1, 1) with numbers, while every
        /// other preset passes a mask string to Arrange2. The compare branch uses the mask
        /// STANDARD\\1,1 for both panes.
        /// </summary>
        private void btn1x1_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange(1, 1);
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                // No size reduction for a single cell. This gives the same result btnAplly
                // produces when both counts are 1, since its table maps a largest dimension of 1
                // to a reduction of 0.
                Font fntRate = viewBox.DefaultFont;
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 1;
                viewBox.m_intCol = 1;
                // Cell count is rows times columns: 1 x 1 = 1.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                // Setting DialogResult before Close lets a ShowDialog caller see OK; closing a
                // modal form without it reports Cancel.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Both panes get the same mask so the two sides of the comparison keep matching
                // grids.
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\1,1");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\1,1");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 1;
                viewBoxCompare.m_intCol = 1;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// One row of two columns. The mask lists the column count before the row count, so row 1
        /// and column 2 become STANDARD\\2,1; btn2x1 is the mirror case with STANDARD\\1,2.
        /// </summary>
        private void btn1x2_Click(object sender, EventArgs e)
        {

            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\2,1");
                viewBox.m_intRow = 1;
                viewBox.m_intCol = 2;
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                // Overlay text shrinks by 4 points for a grid whose larger side is 2. For example,
                // a 9 pt DefaultFont becomes 5 pt, which m_intGetHeight turns into 7 pixels
                // (5/72*96 ≈ 6.67, rounded).
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 4);

                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                // 1 x 2 = 2 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,1");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,1");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                // The compare branch of this preset keeps the full DefaultFont for both panes
                // instead of shrinking it.
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 1;
                viewBoxCompare.m_intCol = 2;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Two rows of one column: mask STANDARD\\1,2 (columns first), with the same 4-point font
        /// reduction as the 1x2 preset.
        /// </summary>
        private void btn2x1_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\1,2");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 4);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 2;
                viewBox.m_intCol = 1;
                // 2 x 1 = 2 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\1,2");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\1,2");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 1;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Two-by-two grid with mask STANDARD\\2,2, which reads the same in either order. The font
        /// shrinks by 4 points, matching btnAplly's reduction when the larger count is 2.
        /// </summary>
        private void btn2x2_Click(object sender, EventArgs e)
        {

            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\2,2");
                viewBox.axViewBox.CellsAutoFit();

                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 4);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 2;
                viewBox.m_intCol = 2;
                // 2 x 2 = 4 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,2");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,2");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 2;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Two rows of four columns: the mask is STANDARD\\4,2 because columns come first. The
        /// larger side is 4, so the font shrinks by 6 points, the same step btnAplly uses for 4 or
        /// more.
        /// </summary>
        private void btn2x4_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\4,2");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 6);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);

                viewBox.m_intRow = 2;
                viewBox.m_intCol = 4;
                // 2 x 4 = 8 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\4,2");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\4,2");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 4;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();

            }
        }

        /// <summary>
        /// Four rows of two columns, mask STANDARD\\2,4, with the same 6-point font reduction as
        /// the 2x4 preset.
        /// </summary>
        private void btn4x2_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\2,4");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 6);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 4;
                viewBox.m_intCol = 2;
                // 4 x 2 = 8 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,4");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,4");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 4;
                viewBoxCompare.m_intCol = 2;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();

            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a ShowDialog caller receives Cancel and no
        /// layout field is changed. The designer creates this button with Visible set to false.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Applies the custom counts from the two NumericUpDown controls. Their designer ranges
        /// keep rows in 1..5 and columns in 1..7, so the casts to UInt16 cannot overflow and
        /// neither count in the mask is zero. Unlike the presets, the compare branch here also
        /// shrinks the font, using the same table as single-view mode.
        /// </summary>
        private void btnAplly_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                UInt16 intRow = 0, intCol = 0;
                intRow = (UInt16)nudRows.Value;
                intCol = (UInt16)nudCols.Value;

                // Columns first, then rows, as in the presets: 2 rows and 3 columns produce
                // STANDARD\\3,2.
                string strMask = "STANDARD\\" + intCol.ToString() + "," + intRow.ToString();
                viewBox.axViewBox.Arrange2(strMask);
                viewBox.m_mthInitWinWidth();

                // The font reduction depends on the larger of the two counts; intMax is then
                // reused to hold the reduction in points.
                Int32 intMax = (Int32)Math.Max((Int32)intRow, (Int32)intCol);
                // Reduction table: 1 gives 0, 2 gives 4, 3 gives 5, and 4 or more gives 6. For
                // example, 5 rows by 7 columns takes the maximum 7, falls to default and shrinks
                // by 6, while 2 rows by 3 columns takes 3 and shrinks by 5.
                switch (intMax)
                {
                    case 1:
                        intMax = 0;
                        break;
                    case 2:
                        intMax = 4;
                        break;
                    case 3:
                        intMax = 5;
                        break;
                    case 4:
                        intMax = 6;
                        break;
                    default:
                        intMax = 6;
                        break;
                }

                Font fntRate;
                // With a 9 pt DefaultFont and a reduction of 5 this yields a 4 pt font, which
                // m_intGetHeight turns into 5 pixels (4/72*96 ≈ 5.33).
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - intMax);

                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = intRow;
                viewBox.m_intCol = intCol;
                // Rows times columns, e.g. 2 x 3 = 6 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                UInt16 intRow = 0, intCol = 0;
                intRow = (UInt16)nudRows.Value;
                intCol = (UInt16)nudCols.Value;

                string strMask = "STANDARD\\" + intCol.ToString() + "," + intRow.ToString();

                // Same mask for both panes; a single pass through the switch table then sizes the
                // overlay font for both.
                viewBoxCompare.axViewBox.Arrange2(strMask);
                viewBoxCompare.axViewBoxCompare.Arrange2(strMask);
                viewBoxCompare.m_mthInitWinWidth();

                Int32 intMax = (Int32)Math.Max((Int32)intRow, (Int32)intCol);
                switch (intMax)
                {
                    case 1:
                        intMax = 0;
                        break;
                    case 2:
                        intMax = 4;
                        break;
                    case 3:
                        intMax = 5;
                        break;
                    case 4:
                        intMax = 6;
                        break;
                    default:
                        intMax = 6;
                        break;
                }

                Font fntRate;
                fntRate = new Font(viewBoxCompare.DefaultFont.Name, viewBoxCompare.DefaultFont.Size - intMax);

                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = intRow;
                viewBoxCompare.m_intCol = intCol;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Four rows of three columns: mask STANDARD\\3,4, with the 6-point reduction used for any
        /// grid whose larger side is 4.
        /// </summary>
        private void btn4x3_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\3,4");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 6);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 4;
                viewBox.m_intCol = 3;
                // 4 x 3 = 12 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\3,4");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\3,4");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 4;
                viewBoxCompare.m_intCol = 3;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Five rows of four columns: mask STANDARD\\4,5. This preset shrinks by 8 points, more
        /// than btnAplly's largest step of 6. The DefaultFont must therefore be larger than 8
        /// points, because the Font constructor rejects a size of zero or less.
        /// </summary>
        private void btn5x4_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("STANDARD\\4,5");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 8);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 5;
                viewBox.m_intCol = 4;
                // 5 x 4 = 20 cells.
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Compare mode arranges both panes with STANDARD\\4,5 and leaves their overlay
                // font at the full DefaultFont size.
                viewBoxCompare.axViewBox.Arrange2("STANDARD\\4,5");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\4,5");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 5;
                viewBoxCompare.m_intCol = 4;
                viewBox.m_intCellCnt = viewBox.m_intRow * viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Converts a font size in points to pixels at a fixed 96 pixels per inch (72 points per
        /// inch), without reading the screen's actual DPI. Convert.ToInt32 rounds to the nearest
        /// integer, with ties going to even. For example, 9 pt gives 12, 7.5 pt gives exactly 10,
        /// and 5 pt gives 6.67, which becomes 7. Fonts built in this form with new Font(name, size)
        /// are measured in points, so Size is read as points.
        /// </summary>
        private Int32 m_intGetHeight(Font p_fnt)
        {
            return Convert.ToInt32(((p_fnt.Size / 72) * 96));
        }

        /// <summary>
        /// For ROW masks, m_intRow and m_intCol hold the two numbers from the mask (1 and 2), and
        /// the cell count is their sum, 1 + 2 = 3, rather than a product. Every ROW preset in
        /// single-view mode shrinks the font by 8 points.
        /// </summary>
        private void btnRow1x2_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("ROW\\1,2");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 8);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 1;
                viewBox.m_intCol = 2;
                viewBox.m_intCellCnt = viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Compare mode gives both panes the same ROW mask and keeps the full DefaultFont
                // for their overlays.
                viewBoxCompare.axViewBox.Arrange2("ROW\\1,2");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 1;
                viewBoxCompare.m_intCol = 2;
                viewBox.m_intCellCnt = viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Mask ROW\\2,3. The fields take 2 and 3, so the cell count is 2 + 3 = 5.
        /// </summary>
        private void btnRow2x3_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("ROW\\2,3");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 8);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 2;
                viewBox.m_intCol = 3;
                viewBox.m_intCellCnt = viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("ROW\\2,3");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\2,3");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 3;
                viewBox.m_intCellCnt = viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Three-part mask ROW\\1,2,3. Only the last two numbers go into m_intRow and m_intCol (2
        /// and 3), and the leading 1 is added as a constant, giving 1 + 2 + 3 = 6 cells.
        /// </summary>
        private void btnRow1x2x3_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("ROW\\1,2,3");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 8);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 2;
                viewBox.m_intCol = 3;
                viewBox.m_intCellCnt = 1 + viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                viewBoxCompare.axViewBox.Arrange2("ROW\\1,2,3");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2,3");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 3;
                viewBox.m_intCellCnt = 1 + viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Mask ROW\\1,2,2. It is stored as 2 and 2, with the leading 1 added as a constant: 1 + 2
        /// + 2 = 5 cells.
        /// </summary>
        private void btnRow1x2x2_Click(object sender, EventArgs e)
        {
            if (!bolIsCompare)
            {
                viewBox.axViewBox.Arrange2("ROW\\1,2,2");
                viewBox.axViewBox.CellsAutoFit();
                viewBox.m_mthInitWinWidth();
                Font fntRate;
                fntRate = new Font(viewBox.DefaultFont.Name, viewBox.DefaultFont.Size - 8);
                viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBox.m_intRow = 2;
                viewBox.m_intCol = 2;
                viewBox.m_intCellCnt = 1 + viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // Both panes receive ROW\\1,2,2 and keep the full DefaultFont, as in the other
                // compare-mode presets.
                viewBoxCompare.axViewBox.Arrange2("ROW\\1,2,2");
                viewBoxCompare.axViewBox.CellsAutoFit();
                viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2,2");
                viewBoxCompare.axViewBoxCompare.CellsAutoFit();
                viewBoxCompare.m_mthInitWinWidth();
                Font fntRate = viewBoxCompare.DefaultFont;
                viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fntRate), fntRate.Name);
                viewBoxCompare.m_intRow = 2;
                viewBoxCompare.m_intCol = 2;
                viewBox.m_intCellCnt = 1 + viewBox.m_intRow + viewBox.m_intCol;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
