/*
 * Holds the header data of a herbal prescription list and shows a modal prescription form for a
 * given register id. It also defines UnderLineButton, a panel that draws centered text with a
 * 3-pixel colored bar along its bottom edge. Setting IsSelect to true on one of these buttons
 * inside a FlowLayoutPanel clears the selection on its sibling buttons, so only one is selected at
 * a time.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 中药饮片处方列表
    /// </summary>
    public class RecipeListforZY
    {
        /// <summary>
        /// 开单日期
        /// </summary>
        public string PostDate { get; set; }
        /// <summary>
        /// 开单医生
        /// </summary>
        public string PostName { get; set; }
        /// <summary>
        /// 开单医生ID
        /// </summary>
        public string PostId { get; set; }
        /// <summary>
        /// 处方明细
        /// </summary>
        public IEnumerable<clsBIHOrder> OrderList { get; set; }

        /// <summary>
        /// 显示处方列表
        /// </summary>
        public void m_mthShow(string _registerId)
        {
            // The register id is set before ShowDialog, which blocks the caller until the form
            // closes.
            var objFrm = new frmRecipeList();
            objFrm.RegisterId = _registerId;
            objFrm.ShowDialog();
        }
    }

    public class UnderLineButton:Panel
    {
        private Color unSelectedColor = Color.FromArgb(242, 242, 242);
        private Color selectedColor = Color.FromArgb(255, 137, 32);
        private bool isSelect = false;

        public UnderLineButton()
        {
            this.ForeColor = Color.Black;
            // UserPaint with AllPaintingInWmPaint lets OnPaint draw the whole control, and
            // DoubleBuffer paints off-screen to reduce flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        public Color UnSelectedColor
        {
            get { return unSelectedColor; }
            set { unSelectedColor = value; }
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }

        public bool IsSelect
        {
            get { return isSelect; }
            set 
            { 
                isSelect = value;
                if (value)
                {
                    // Deselection happens only when the parent is a FlowLayoutPanel; siblings
                    // receive false, which skips this block, so the calls do not recurse further.
                    if (this.Parent is System.Windows.Forms.FlowLayoutPanel)
                    {
                        System.Windows.Forms.FlowLayoutPanel flp = this.Parent as System.Windows.Forms.FlowLayoutPanel;
                        foreach (var obj in flp.Controls)
                        {
                            if (obj is UnderLineButton)
                            {
                                if ((obj as UnderLineButton) != this)
                                {
                                    ((obj as UnderLineButton)).IsSelect = false;
                                }
                            }
                        }
                    }
                }
                // Repainting applies the new bar color and the bold or regular font.
                this.Invalidate();
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Color lineColor = UnSelectedColor; Font font = this.Font;
            if (isSelect)
            {
                lineColor = SelectedColor;
                font = new Font(this.Font, FontStyle.Bold);
            }
            // Text is centered in the area above the bar: with a Height of 30, text uses rows 0 to
            // 27 and the bar fills rows 27 to 29.
            e.Graphics.DrawString(this.Text, font, Brushes.Black, new Rectangle(0, 0, this.Width, this.Height - 3), new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });
            e.Graphics.FillRectangle(new SolidBrush(lineColor), new Rectangle(0, this.Height - 3, this.Width, 3));

        }
    }
}
