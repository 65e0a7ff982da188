/*
 * Runs a dialog that either tiles images into a grid or fuses several images on the AxVBox viewer
 * passed in, with the mode string choosing which. At load the mode enables the matching group
 * boxes and retitles the form, and OK later dispatches on the same string. Two track bars are kept
 * in step with their text boxes in both directions. Each action checks its selection, calls the
 * viewer, calls ApplyHqiService(0) and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using AxVBoxLib;
namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class frmMegre : Form
    {
        /// <summary>
        /// Viewer that every action reads from and writes to; set by the constructor.
        /// </summary>
        public AxVBox viewBox;
        /// <summary>
        /// Puzzle grid size; both stay 0 until a layout button or the custom apply button sets
        /// them, and 0 makes m_mthPuzzle refuse to run.
        /// </summary>
        internal int col;
        internal int row;
        /// <summary>
        /// Mode string compared case-insensitively: "P" puzzle, "M" non-reversible merge, "MA"
        /// reversible merge.
        /// </summary>
        internal string strType;
        public frmMegre(AxVBox p_ctlVBox, string p_strType) 
        {
            InitializeComponent();
            viewBox = p_ctlVBox;
            strType = p_strType;
        }
        /// <summary>
        /// 窗口加载时初始化对应值
        /// </summary>
        private void frmMegre_Load(object sender, EventArgs e)
        {
            // The count slider runs from its default minimum 0 up to the viewer's image count, so
            // 0 means nothing chosen and each action rejects it.
            tkbMerge.Maximum = (int)viewBox.GetImageCount();
            tkbMerge.TickFrequency = 1;
            tkbMerge.LargeChange = 1;
            tkbMerge.SmallChange = 1;
            txtMerge.Text = tkbMerge.Value.ToString();

            // Blend slider spans 0 to 100 and starts at 50; its value reaches the viewer as a
            // string.
            tkbMergeFun.Maximum = 100;
            tkbMergeFun.TickFrequency = 10;
            tkbMergeFun.LargeChange = 5;
            tkbMergeFun.SmallChange = 1;
            tkbMergeFun.Value = 50;
            txtMergeFun.Text = tkbMergeFun.Value.ToString();

            // Any other mode string leaves the designer defaults, with all three groups enabled
            // and the original title.
            switch (strType.ToUpper())
            {
                case "P"://拼图
                    btnOK.Text = "拼图";
                    groupBox4.Text = "拼图数量";
                    this.Text = "拼图";
                    groupBox3.Enabled = false;
                    groupBox1.Enabled = true;
                    groupBox2.Enabled = true;
                    break;
                case "M"://不可逆融合
                    btnOK.Text = "融合";
                    this.Text = "不可逆融合";
                    groupBox4.Text = "融合数量";
                    groupBox3.Enabled = true;
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                    break;
                case "MA"://可逆融合
                    btnOK.Text = "融合";
                    this.Text = "可逆融合";
                    groupBox4.Text = "融合数量";
                    groupBox3.Enabled = true;
                    groupBox1.Enabled = false;
                    groupBox2.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// 滑动滚动条，其值赋给文本框
        /// </summary>
        private void tkbMerge_Scroll(object sender, EventArgs e)
        {
            txtMerge.Text = tkbMerge.Value.ToString();
        }
        /// <summary>
        /// 滑动滚动条，其值赋给文本框
        /// </summary>
        private void tkbMergeFun_Scroll(object sender, EventArgs e)
        {
            txtMergeFun.Text = tkbMergeFun.Value.ToString();
        }
        /// <summary>
        /// 拼图或融合
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same switch as at load, so an unknown mode makes OK do nothing.
            switch (strType.ToUpper())
            {
                case "P":
                    m_mthPuzzle();
                    break;
                case "M":
                    m_mthMergeImagesNonReverse();
                    break;
                case "MA":
                    m_mthMegre();
                    break;
            }
        }
        /// <summary>
        /// 选择拼图布局
        /// </summary>
        private void btn1x1_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            string s = b.Name;
            // Row and column are the single digits on either side of the first "x" in the button
            // name: for btn4x3, i is 4, row is 4 and col is 3.
            int i = s.IndexOf("x");
            row = int.Parse(s.Substring(i - 1, 1));
            col = int.Parse(s.Substring(i + 1, 1));

            // The chosen button is drawn flat, which shows the designer's 3-pixel blue border, and
            // every other button in groupBox2 goes back to Standard; the cast in the loop holds
            // because groupBox2 holds only buttons.
            if (b.FlatStyle == FlatStyle.Standard)
            {
                b.FlatStyle = FlatStyle.Flat;
            }

            foreach (Button btn in groupBox2.Controls)
            {
                if (btn.Name != b.Name)
                    btn.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// 拼图
        /// </summary>
        private void m_mthPuzzle()
        {
            // Layout is checked before count, so with neither chosen only the layout message
            // appears.
            if (col == 0 || row == 0)
            {
                MessageBox.Show("请选择拼图的布局", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (tkbMerge.Value == 0)
            {
                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string strRow = row.ToString();
            string strCol = col.ToString();
            // For row 2 and col 3 this builds STANDARD, one backslash, then 2,3.
            string argLayout = "STANDARD\\" + strRow + "," + strCol;
            //按拼图参数设置拼图插件（界面显示）
            viewBox.Arrange2(argLayout);
            //强迫显示窗口界面（在拼图时不显示下一个影像操作界面）
            ((System.Windows.Forms.Control)viewBox).Invalidate();
            //按拼图参数对影像进行拼图
            viewBox.PuzzleDibs(tkbMerge.Value, row, col);
            viewBox.ApplyHqiService(0);

            // Setting DialogResult before Close lets a ShowDialog caller see OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 融合
        /// </summary>
        private void m_mthMegre()
        {
            if (tkbMerge.Value == 0)
            {

                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Merging starts at the active cell and takes tkbMerge.Value images; a blend of 50 is
            // sent as "50".
            int activeIndex = viewBox.GetActiveCellIndex();
            viewBox.MergeImages(activeIndex, tkbMerge.Value, 1, tkbMergeFun.Value.ToString());
            viewBox.ApplyHqiService(0);
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 不可逆融合
        /// </summary>
        private void m_mthMergeImagesNonReverse()
        {
            if (tkbMerge.Value == 0)
            {
                MessageBox.Show("请选择拼图的数量", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int activeIndex = viewBox.GetActiveCellIndex();
            // Same call shape as m_mthMegre; only the viewer method differs.
            viewBox.MergeImagesNonReverse(activeIndex, tkbMerge.Value, 1, tkbMergeFun.Value.ToString());
            viewBox.ApplyHqiService(0);
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// 退出窗口
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a modal caller sees Cancel.
            Close();
        }
        /// <summary>
        /// 自定义的行数和列数生效
        /// </summary>
        private void btnAplly_Click(object sender, EventArgs e)
        {
            // Only stores the custom size; the layout buttons keep their look. The designer gives
            // this button DialogResult.OK, so in a modal dialog clicking it also closes the form
            // with OK without calling m_mthPuzzle.
            row = (int)nudRows.Value;
            col = (int)nudCols.Value;
        }

        /// <summary>
        /// Typed text moves the slider only when it parses to an integer inside the slider's range;
        /// anything else leaves the slider alone. Setting Value does not raise Scroll, so the two
        /// handlers do not loop.
        /// </summary>
        private void txtMergeFun_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(txtMergeFun.Text.Trim(), out value)
                && value >= tkbMergeFun.Minimum && value <= tkbMergeFun.Maximum)
                tkbMergeFun.Value = value;
        }

        /// <summary>
        /// Same rule for the count box, bounded by the image count set at load.
        /// </summary>
        private void txtMerge_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(txtMerge.Text.Trim(), out value)
                && value >= tkbMerge.Minimum && value <= tkbMerge.Maximum)
                tkbMerge.Value = value;
        }
    }
}
