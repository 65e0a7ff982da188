/*
 * Lets the user pick a cell grid for the image viewer, either a single ctlViewBox or a
 * ctlViewBoxCompare that holds two viewers, and applies it straight to that viewer. The
 * constructor used decides the target and sets bolIsCompare, and every click handler branches on
 * that flag. Each preset handler sends a fixed layout string to Arrange2, calls CellsAutoFit and
 * m_mthInitWinWidth, sets the overlay font with a size from m_intGetHeight, records the row and
 * column counts on the target, and closes with DialogResult.OK. The custom handler builds the same
 * kind of string from the two spin boxes and picks the font reduction from a small table.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pacs.Control.Dicom;
using System.Drawing;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public partial class frmLayout : Form
    {
        /// <summary>
        /// Target in single-viewer mode; only the handlers' non-compare branches use it, and they
        /// assume it is set.
        /// </summary>
        public ctlViewBox viewBox;

        /// <summary>
        /// Target in compare mode; both of its viewers, axViewBox and axViewBoxCompare, get the
        /// same layout string.
        /// </summary>
        public Dicom_Ex.Gui.ctlViewBoxCompare viewBoxCompare;

        /// <summary>
        /// Chooses which branch every handler takes. Only the compare constructor sets it to true,
        /// so it stays false otherwise.
        /// </summary>
        public bool bolIsCompare;

        /// <summary>
        /// Sets neither target, so the caller must assign viewBox (or viewBoxCompare with
        /// bolIsCompare) through the public fields before any layout button is clicked.
        /// </summary>
        public frmLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single-viewer mode: bolIsCompare keeps its default of false, so all handlers work on
        /// p_ctlVBox.
        /// </summary>
        public frmLayout(ctlViewBox p_ctlVBox)
        {
            InitializeComponent();
            this.viewBox = p_ctlVBox;
        }

        /// <summary>
        /// Compare mode: every handler then changes both viewers inside p_ctlVBoxCompare and
        /// records counts on it.
        /// </summary>
        public frmLayout(Dicom_Ex.Gui.ctlViewBoxCompare p_ctlVBoxCompare)
        {
            InitializeComponent();
            this.viewBoxCompare = p_ctlVBoxCompare;
            this.bolIsCompare = true;
        }

        /// <summary>
        /// One cell. This is the only preset that keeps DefaultFont at full size for the overlay
        /// text, because a single cell has the most room.
        /// </summary>
        private void btn1x1_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // The layout strings give the column count before the row count. Here both are 1,
                // so the order makes no difference.
                this.viewBox.axViewBox.Arrange2("STANDARD\\1,1");
                this.viewBox.axViewBox.CellsAutoFit();

                // Runs after the grid is rebuilt and fitted, the same order every preset handler
                // uses.
                this.viewBox.m_mthInitWinWidth();

                // The font is used as is here, so m_intGetHeight converts the unchanged point
                // size. A 12 pt font, for example, becomes 16 pixels.
                Font fnt = this.viewBox.DefaultFont;
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBox.m_intRow =1;
                this.viewBox.m_intCol =1;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // In compare mode both viewers get the same string and fit, so they stay in step
                // cell for cell.
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\1,1");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\1,1");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                // Called once for the compare control as a whole, not once per viewer.
                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 1;
                this.viewBoxCompare.m_intCol = 1;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// One row, two columns. The string "2,1" follows the columns-then-rows order, and the
        /// stored counts are row 1, column 2.
        /// </summary>
        private void btn1x2_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                this.viewBox.axViewBox.Arrange2("STANDARD\\2,1");
                this.viewBox.m_intRow = 1;
                this.viewBox.m_intCol = 2;
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                // The two-cell and four-cell presets shrink the overlay font by 4 points. This
                // needs DefaultFont.Size above 4, because Font throws ArgumentException for a size
                // of zero or less.
                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 4);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The compare branches of the preset handlers do not shrink the font. Both viewers
                // get DefaultFont at full size whatever the grid.
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,1");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,1");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                // Both viewers get the same pixel height and face name, so their overlay text
                // matches.
                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 1;
                this.viewBoxCompare.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Two rows, one column, sent as "1,2" (columns first). The counts are stored after the
        /// font is set, not before the fit as in btn1x2_Click.
        /// </summary>
        private void btn2x1_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // The string "1,2" means one column and two rows, the swap of the 1x2 preset.
                this.viewBox.axViewBox.Arrange2("STANDARD\\1,2");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 4);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow =2;
                this.viewBox.m_intCol =1;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\1,2");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\1,2");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 1;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Two by two grid. The string and the stored counts match because the grid is square.
        /// </summary>
        private void btn2x2_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                this.viewBox.axViewBox.Arrange2("STANDARD\\2,2");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 4);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 2;
                this.viewBox.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,2");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,2");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Two rows of four columns. In the string the columns come first, giving "4,2".
        /// </summary>
        private void btn2x4_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // Four columns and two rows. The stored counts below are row 2, column 4.
                this.viewBox.axViewBox.Arrange2("STANDARD\\4,2");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                // Eight cells shrink the overlay text by 6 points. This needs DefaultFont.Size
                // above 6.
                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 6);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 2;
                this.viewBox.m_intCol = 4;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\4,2");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\4,2");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 4;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Four rows of two columns, the reverse of btn2x4_Click. The string is "2,4" and the
        /// stored counts are row 4, column 2.
        /// </summary>
        private void btn4x2_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // Two columns and four rows, the reverse of the string in btn2x4_Click.
                this.viewBox.axViewBox.Arrange2("STANDARD\\2,4");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 6);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 4;
                this.viewBox.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\2,4");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\2,4");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 4;
                this.viewBoxCompare.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here. When the form is shown with ShowDialog, WinForms then
            // reports Cancel, so the caller can tell this path from an applied layout. The button
            // starts hidden in the designer.
            this.Close();
        }

        /// <summary>
        /// Custom grid from the two spin boxes, whose designer range is 1 to 5 with defaults of 2
        /// rows and 3 columns. The button also has DialogResult.OK set in the designer, and the
        /// handler sets it again before closing.
        /// </summary>
        private void btnAplly_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                uint uintRow = 0, uintCol = 0;
                // The spin boxes only hold whole numbers from 1 to 5, so the cast from decimal to
                // uint loses nothing and never goes negative.
                uintRow =(uint) this.nudRows.Value;
                uintCol =(uint) this.nudCols.Value;
                // Columns come first, to match the preset strings. With 2 rows and 3 columns the
                // string is "STANDARD\\3,2".
                string strGrid = "STANDARD\\" + uintCol.ToString() + "," + uintRow.ToString();
                this.viewBox.axViewBox.Arrange2(strGrid);
                this.viewBox.m_mthInitWinWidth();
                // The font reduction depends on the longer side of the grid. It maps 1 to 0, 2 to
                // 4, 3 to 5, and 4 or 5 (through the default case) to 6 points. With 2 rows and 3
                // columns the maximum is 3, so the font shrinks by 5.
                int intSize = Math.Max((int)uintRow, (int)uintCol);
                switch (intSize)
                { 
                    case 1:
                        intSize = 0;
                        break;
                    case 2:
                        intSize =4;
                        break;
                    case 3:
                        intSize = 5;
                        break;
                    case 4:
                        intSize = 6;
                        break;
                    default:
                        intSize = 6;
                        break;
                }
                // At the largest reduction of 6 points, DefaultFont.Size must be above 6 for the
                // Font constructor to accept it.
                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - intSize);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                // These are the counts as entered, not swapped like the string, so m_intRow is the
                // row count.
                this.viewBox.m_intRow = uintRow;
                this.viewBox.m_intCol = uintCol;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Same flow as the single-viewer branch, but one grid string goes to both viewers.
                uint uintRow = 0, uintCol = 0;
                uintRow = (uint)this.nudRows.Value;
                uintCol = (uint)this.nudCols.Value;
                // Built once and passed to both viewers, so the two grids always match.
                string strGrid = "STANDARD\\" + uintCol.ToString() + "," + uintRow.ToString();
                this.viewBoxCompare.axViewBox.Arrange2(strGrid);
                this.viewBoxCompare.axViewBoxCompare.Arrange2(strGrid);

                // Called once for both viewers after both have been rearranged.
                this.viewBoxCompare.m_mthInitWinWidth();

                // Same table as the single branch. Unlike the preset compare branches, this path
                // does shrink the font in compare mode.
                int intSize = Math.Max((int)uintRow, (int)uintCol);
                switch (intSize)
                {
                    case 1:
                        intSize = 0;
                        break;
                    case 2:
                        intSize = 4;
                        break;
                    case 3:
                        intSize = 5;
                        break;
                    case 4:
                        intSize = 6;
                        break;
                    default:
                        intSize = 6;
                        break;
                }
                // A single reduced font is shared by both viewers.
                Font fnt = new Font(this.viewBoxCompare.DefaultFont.Name, this.viewBoxCompare.DefaultFont.Size - intSize);
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = uintRow;
                this.viewBoxCompare.m_intCol = uintCol;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Four rows of three columns, sent as "3,4" with the columns first.
        /// </summary>
        private void btn4x3_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // Three columns by four rows. The stored counts are row 4, column 3.
                this.viewBox.axViewBox.Arrange2("STANDARD\\3,4");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 6);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 4;
                this.viewBox.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\3,4");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\3,4");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 4;
                this.viewBoxCompare.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Five rows of four columns, the largest preset. Its single-viewer font reduction of 8
        /// points is more than the custom table's 6 for a side of 5.
        /// </summary>
        private void btn5x4_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // Four columns and five rows, making 20 cells.
                this.viewBox.axViewBox.Arrange2("STANDARD\\4,5");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                // Needs DefaultFont.Size above 8 for the Font constructor to accept the result.
                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 8);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 5;
                this.viewBox.m_intCol = 4;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("STANDARD\\4,5");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("STANDARD\\4,5");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 5;
                this.viewBoxCompare.m_intCol = 4;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }        

        /// <summary>
        /// 根据字体获得字号。
        /// </summary>
        /// <param name="p_fnt"></param>
        /// <returns></returns>
        private int m_intGetHeight(Font p_fnt)
        {
            // Converts points to pixels at 96 per inch, so points times 96/72. For example 9 pt
            // gives 12 and 10.5 pt gives 14. Convert.ToInt32 rounds a fractional result to the
            // nearest whole number, and an exact half goes to the even neighbour.
            return Convert.ToInt32((p_fnt.Size / 72) * 96);
        }

        /// <summary>
        /// ROW layouts use a different prefix from STANDARD. Their stored counts are set by hand in
        /// each handler, not read from the string.
        /// </summary>
        private void btnRow1x2_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                // This string is passed unchanged to Arrange2 under the ROW prefix.
                this.viewBox.axViewBox.Arrange2("ROW\\1,2");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 8);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                // Stored as one row of two cells.
                this.viewBox.m_intRow = 1;
                this.viewBox.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("ROW\\1,2");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 1;
                this.viewBoxCompare.m_intCol = 2;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The ROW handlers all shrink the single-viewer font by 8 points, as the 5x4 preset does.
        /// </summary>
        private void btnRow2x3_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                this.viewBox.axViewBox.Arrange2("ROW\\2,3");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 8);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                this.viewBox.m_intRow = 2;
                this.viewBox.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("ROW\\2,3");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\2,3");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// This and btnRow1x2x2_Click send different strings but record the same counts as
        /// btnRow2x3_Click: 2 rows and 3 columns.
        /// </summary>
        private void btnRow1x2x3_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                this.viewBox.axViewBox.Arrange2("ROW\\1,2,3");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 8);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                // These are fixed values, not derived from the three numbers in the string.
                this.viewBox.m_intRow = 2;
                this.viewBox.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("ROW\\1,2,3");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2,3");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Same structure as btnRow1x2x3_Click. Only the layout string differs.
        /// </summary>
        private void btnRow1x2x2_Click(object sender, EventArgs e)
        {
            if (!this.bolIsCompare)
            {
                this.viewBox.axViewBox.Arrange2("ROW\\1,2,2");
                this.viewBox.axViewBox.CellsAutoFit();

                this.viewBox.m_mthInitWinWidth();

                Font fnt = new Font(this.viewBox.DefaultFont.Name, this.viewBox.DefaultFont.Size - 8);
                this.viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);

                // Same stored counts as the other two three-column ROW handlers, so code that
                // reads m_intRow and m_intCol cannot tell these layouts apart.
                this.viewBox.m_intRow = 2;
                this.viewBox.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.viewBoxCompare.axViewBox.Arrange2("ROW\\1,2,2");
                this.viewBoxCompare.axViewBox.CellsAutoFit();
                this.viewBoxCompare.axViewBoxCompare.Arrange2("ROW\\1,2,2");
                this.viewBoxCompare.axViewBoxCompare.CellsAutoFit();

                this.viewBoxCompare.m_mthInitWinWidth();

                Font fnt = this.viewBoxCompare.DefaultFont;
                this.viewBoxCompare.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.axViewBoxCompare.SetDcmInfoDisplayFont(m_intGetHeight(fnt), fnt.Name);
                this.viewBoxCompare.m_intRow = 2;
                this.viewBoxCompare.m_intCol = 3;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
