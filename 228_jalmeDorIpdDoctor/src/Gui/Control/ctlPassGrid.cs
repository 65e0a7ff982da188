using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 合理用药(PASS)结果列: 医嘱列表旁的窄表格, 每行对应医嘱列表的一行, 显示审查结果灯(eIcon).
    /// </summary>
    public class ctlPassGrid : DataGridView
    {
        /// <summary>
        /// 新行的行高(与医嘱列表行高一致)
        /// </summary>
        public int newRowHeigh = 22;

        private static Bitmap[] s_bmpLight;

        public ctlPassGrid()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.ColumnHeadersHeight = 22;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.MultiSelect = false;
            this.ScrollBars = ScrollBars.None;
            this.BackgroundColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.None;
            this.Width = 30;
            DataGridViewImageColumn colIcon = new DataGridViewImageColumn();
            colIcon.Name = "PassCheckIcon";
            colIcon.HeaderText = "";
            colIcon.Width = 28;
            colIcon.ImageLayout = DataGridViewImageCellLayout.Normal;
            colIcon.DefaultCellStyle.NullValue = null;
            this.Columns.Add(colIcon);
        }

        /// <summary>
        /// 增加一行
        /// </summary>
        public int m_mthAddNewRow()
        {
            int intRow = this.Rows.Add();
            this.Rows[intRow].Height = newRowHeigh;
            return intRow;
        }

        /// <summary>
        /// 设置某行某列的结果灯(eIcon 的值)
        /// </summary>
        public void m_mthSetCellLightB(int p_intRow, int p_intColumn, int p_intIcon)
        {
            if (p_intRow < 0 || p_intRow >= this.Rows.Count || p_intColumn < 0 || p_intColumn >= this.Columns.Count) return;
            this.Rows[p_intRow].Cells[p_intColumn].Value = m_bmpGetLight(p_intIcon);
        }

        private static Bitmap m_bmpGetLight(int p_intIcon)
        {
            if (s_bmpLight == null)
            {
                Color[] arrLight = new Color[] { Color.Gold, Color.Orange, Color.Red, Color.Red, Color.Red };
                Color[] arrMark = new Color[] { Color.Empty, Color.Empty, Color.Empty, Color.Gold, Color.Orange };
                s_bmpLight = new Bitmap[6];
                for (int i = 0; i < 6; i++)
                {
                    Bitmap bmp = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Transparent);
                        if (i < 5)
                        {
                            using (Brush br = new SolidBrush(arrLight[i])) g.FillEllipse(br, 1, 1, 13, 13);
                            if (arrMark[i] != Color.Empty)
                            {
                                using (Brush br = new SolidBrush(arrMark[i])) g.FillRectangle(br, 10, 10, 6, 6);
                            }
                        }
                    }
                    s_bmpLight[i] = bmp;
                }
            }
            return (p_intIcon >= 0 && p_intIcon < s_bmpLight.Length) ? s_bmpLight[p_intIcon] : s_bmpLight[5];
        }
    }
}
