// Stand-in for AxVBoxLib.AxVBox, the ActiveX host of the VBox DICOM image viewer (a vendor
// renderer, outside library, not served by NuGet). The real control decodes DICOM images, lays
// them out in cells and renders them with window/level and zoom. The renderer is not rebuilt: this
// plain control keeps the images it is given (as the objects passed in), the cell layout, the
// image shown in each cell and each cell's zoom factor, pages through the images (Stack), raises
// MouseWheelEvent from the mouse wheel, and paints each cell as a black box with its image number.
// LoadDcmDict only checks that the dictionary file is there. Only the members that jalmeDor calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxVBoxLib
{
    public partial class AxVBox : Control, ISupportInitialize
    {
        /// <summary>
        /// Win32 MK_CONTROL: Ctrl held during a mouse message.
        /// </summary>
        private const int MK_CONTROL = 0x0008;

        private readonly List<object> m_lstImage = new List<object>();
        private int m_intRows = 1;
        private int m_intCols = 1;
        /// <summary>
        /// Index of the image shown in cell 0; cell i shows image m_intFirstImage + i.
        /// </summary>
        private int m_intFirstImage = 0;
        private readonly Dictionary<int, float> m_dicCellGt = new Dictionary<int, float>();

        public event _DVBoxEvents_MouseWheelEventHandler MouseWheelEvent;

        public AxVBox()
        {
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Saved state of the ActiveX control; the stand-in keeps what it is given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// 初始化控件: starts with no images and a 1x1 layout.
        /// </summary>
        public void InitControl(string strParam)
        {
            ClearData();
            Arrange(1, 1);
        }

        /// <summary>
        /// 加载DICOM数据字典; returns 0 when the file is not there, else 1.
        /// </summary>
        public int LoadDcmDict(string strDictPath)
        {
            if (string.IsNullOrEmpty(strDictPath) || !File.Exists(strDictPath))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 布局: rows x cols cells.
        /// </summary>
        public void Arrange(int nRows, int nCols)
        {
            m_intRows = Math.Max(1, nRows);
            m_intCols = Math.Max(1, nCols);
            this.Invalidate();
        }

        /// <summary>
        /// 清除所有影像
        /// </summary>
        public void ClearData()
        {
            m_lstImage.Clear();
            m_dicCellGt.Clear();
            m_intFirstImage = 0;
            this.Invalidate();
        }

        /// <summary>
        /// 从流中加入一幅影像 (the object the service returned for it); returns its index.
        /// </summary>
        public int AddImageFromStream(object objStream)
        {
            m_lstImage.Add(objStream);
            this.Invalidate();
            return m_lstImage.Count - 1;
        }

        public uint GetImageCount()
        {
            return (uint)m_lstImage.Count;
        }

        /// <summary>
        /// Index of the image shown in the cell, -1 when the cell shows none.
        /// </summary>
        public int GetImageIndexOfCell(int nCellIndex)
        {
            int intIndex = m_intFirstImage + nCellIndex;
            if (nCellIndex < 0 || nCellIndex >= m_intRows * m_intCols || intIndex >= m_lstImage.Count)
            {
                return -1;
            }
            return intIndex;
        }

        /// <summary>
        /// 翻页: moves the images nStep places through the cells, kept within the images.
        /// </summary>
        public void Stack(int nStep)
        {
            int intIndex = m_intFirstImage + nStep;
            if (intIndex > m_lstImage.Count - 1)
            {
                intIndex = m_lstImage.Count - 1;
            }
            if (intIndex < 0)
            {
                intIndex = 0;
            }
            m_intFirstImage = intIndex;
        }

        /// <summary>
        /// 计算放缩系数: every cell back to a factor of 1.
        /// </summary>
        public void CellsAutoFit()
        {
            m_dicCellGt.Clear();
        }

        /// <summary>
        /// 获得单元格的放大系数及原点
        /// </summary>
        public void GetCellGt(int nCellIndex, ref float fGt, ref int nX, ref int nY)
        {
            float fltGt;
            fGt = m_dicCellGt.TryGetValue(nCellIndex, out fltGt) ? fltGt : 1f;
            nX = 0;
            nY = 0;
        }

        /// <summary>
        /// 设置单元格的放大系数
        /// </summary>
        public void Manify(int nCellIndex, float fGt)
        {
            m_dicCellGt[nCellIndex] = fGt;
        }

        /// <summary>
        /// 应用系数: redraws.
        /// </summary>
        public void ApplyHqiService(int nCellIndex)
        {
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelEvent != null)
            {
                int nFlags = ((Control.ModifierKeys & Keys.Control) == Keys.Control) ? MK_CONTROL : 0;
                MouseWheelEvent(this, new _DVBoxEvents_MouseWheelEvent(nFlags, e.Delta));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int intCellWidth = this.ClientSize.Width / m_intCols;
            int intCellHeight = this.ClientSize.Height / m_intRows;
            using (Pen objPen = new Pen(Color.DimGray))
            using (Brush objBrush = new SolidBrush(this.ForeColor))
            {
                for (int i = 0; i < m_intRows * m_intCols; i++)
                {
                    Rectangle rect = new Rectangle((i % m_intCols) * intCellWidth, (i / m_intCols) * intCellHeight, intCellWidth - 1, intCellHeight - 1);
                    e.Graphics.DrawRectangle(objPen, rect);
                    int intIndex = GetImageIndexOfCell(i);
                    if (intIndex >= 0)
                    {
                        e.Graphics.DrawString((intIndex + 1).ToString() + "/" + m_lstImage.Count.ToString(), this.Font, objBrush, rect.X + 4, rect.Y + 4);
                    }
                }
            }
        }
    }
}
