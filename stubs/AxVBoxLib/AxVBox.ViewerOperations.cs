// Stand-in for the rest of AxVBoxLib.AxVBox (see AxVBox.cs): the viewer members that the PACS
// viewer screens (Pacs.Control.Dicom.Gui, Pacs.Control.Dicom_Ex.Gui, Pacs.Opr.Doctor.Gui) call.
// The real OCX is a DICOM renderer (window/level, shapes, 3D/MPR/VRT reconstruction, film layout);
// that engine is not rebuilt. This plain part keeps the state it is handed (the images added from
// files, the cell layout and the active/selected cells, each cell's window, zoom and pan, the shapes
// and their mark text, the patient text per image, the load flag) and answers from that state;
// rendering, reconstruction and printing calls do nothing. Only the members that jalmeDor calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxVBoxLib
{
    public partial class AxVBox
    {
        /// <summary>
        /// 一个形状: type, anchor point and its mark text.
        /// </summary>
        private class clsShape
        {
            public uint m_uintType;
            public int m_intX;
            public int m_intY;
            public string m_strMarkText = "";
            public int m_intFontHeight;
        }

        private int m_intActiveCell = 0;
        private int m_intActiveShape = -1;
        private readonly HashSet<int> m_hsSelectedCell = new HashSet<int>();
        private int m_intSelectTimes = 0;
        private bool m_blnLoadstat = false;
        private bool m_blnPartialScale = false;
        private int m_intDisplayDicomInfo = 1;
        private int m_intDisplayMarkObjects = 1;
        private readonly Dictionary<int, PointF> m_dicCellWindow = new Dictionary<int, PointF>();
        private readonly Dictionary<int, Point> m_dicCellOffset = new Dictionary<int, Point>();
        private readonly Dictionary<int, List<clsShape>> m_dicCellShape = new Dictionary<int, List<clsShape>>();
        private readonly Dictionary<int, Dictionary<string, string>> m_dicImageText = new Dictionary<int, Dictionary<string, string>>();
        private readonly List<string> m_lstUid = new List<string>();

        public event _DVBoxEvents_MouseDownEventHandler MouseDownEvent;
        public event _DVBoxEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DVBoxEvents_MouseUpEventHandler MouseUpEvent;
        public event _DVBoxEvents_KeyDownEventHandler KeyDownEvent;
        public event _DVBoxEvents_KeyUpEventHandler KeyUpEvent;
        public event _DVBoxEvents_DragDropProc2EventHandler DragDropProc2;
        public event EventHandler DblClick;

        #region 影像加载
        /// <summary>
        /// 加入影像文件; -1 when the file is not there, else the new image's index.
        /// </summary>
        public int AddImageFromFile(string strFile)
        {
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
            {
                return -1;
            }
            m_lstImage.Add(strFile);
            this.Invalidate();
            return m_lstImage.Count - 1;
        }

        public int AddDibFile(string strFile)
        {
            return AddImageFromFile(strFile);
        }

        public int AddJpgFile(string strFile)
        {
            return AddImageFromFile(strFile);
        }

        public int AddPngFile(string strFile)
        {
            return AddImageFromFile(strFile);
        }

        /// <summary>
        /// 加入一个序列: every file of the folder of the given file (or the folder itself).
        /// </summary>
        public int AddSerial(string strPath)
        {
            if (string.IsNullOrEmpty(strPath))
            {
                return -1;
            }
            string strDir = Directory.Exists(strPath) ? strPath : Path.GetDirectoryName(strPath);
            if (string.IsNullOrEmpty(strDir) || !Directory.Exists(strDir))
            {
                return -1;
            }
            string[] arrFile = Directory.GetFiles(strDir);
            Array.Sort(arrFile, StringComparer.OrdinalIgnoreCase);
            foreach (string strFile in arrFile)
            {
                m_lstImage.Add(strFile);
            }
            this.Invalidate();
            return arrFile.Length;
        }

        /// <summary>
        /// 打开序列 (the viewer's own file dialog): nothing to open in the stand-in.
        /// </summary>
        public void OpenSerial(string strParam)
        {
        }

        /// <summary>
        /// 把单元格中的影像再加入一次
        /// </summary>
        public void AddImageFromCell(int nCellIndex)
        {
            int intIndex = GetImageIndexOfCell(nCellIndex);
            if (intIndex >= 0)
            {
                m_lstImage.Add(m_lstImage[intIndex]);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 从导出的影像流地址加入影像 (an address of the renderer's memory; nothing the stand-in can read).
        /// </summary>
        public void AddImagesFromStreamAddress(ulong nAddress)
        {
        }

        public void AddImagesFromStreamAddress2(ulong nAddress, string strUids)
        {
        }

        public void DeleteImage(int nImageIndex)
        {
            if (nImageIndex >= 0 && nImageIndex < m_lstImage.Count)
            {
                m_lstImage.RemoveAt(nImageIndex);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 删除文件名相同的影像
        /// </summary>
        public void DropViewListImage(string strFileName)
        {
            m_lstImage.RemoveAll(o => o is string && string.Equals((string)o, strFileName, StringComparison.OrdinalIgnoreCase));
            this.Invalidate();
        }

        public void ClearCell()
        {
            ClearData();
        }

        public bool GetLoadstat()
        {
            return m_blnLoadstat;
        }

        public void SetLoadstat(bool blnLoad)
        {
            m_blnLoadstat = blnLoad;
        }

        public void ShowPosition(string strFileName)
        {
        }
        #endregion

        #region 布局与单元格
        /// <summary>
        /// 布局 "STANDARD\rows,cols"
        /// </summary>
        public void Arrange2(string strLayout)
        {
            int intRows = 1;
            int intCols = 1;
            if (!string.IsNullOrEmpty(strLayout))
            {
                string[] arrPart = strLayout.Substring(strLayout.LastIndexOf('\\') + 1).Split(',');
                if (arrPart.Length == 2)
                {
                    int.TryParse(arrPart[0], out intRows);
                    int.TryParse(arrPart[1], out intCols);
                }
            }
            Arrange(intRows, intCols);
        }

        public uint GetCellCount()
        {
            return (uint)(m_intRows * m_intCols);
        }

        public int GetActiveCellIndex()
        {
            return m_intActiveCell;
        }

        /// <summary>
        /// 根据坐标选中单元格, returns its index.
        /// </summary>
        public int SelectCell(int x, int y)
        {
            m_intActiveCell = CellAt(x, y);
            return m_intActiveCell;
        }

        public int SelectVisualImageByPoint(int x, int y)
        {
            int intCell = SelectCell(x, y);
            if (!m_hsSelectedCell.Remove(intCell))
            {
                m_hsSelectedCell.Add(intCell);
            }
            m_intSelectTimes++;
            return intCell;
        }

        public int SelectVisualImageStreamByPoint(int x, int y)
        {
            return SelectVisualImageByPoint(x, y);
        }

        public void SelectVisualImageStreamInBox()
        {
            SelectVisualImagesInBox();
        }

        public void SelectVisualImagesInBox()
        {
            for (int i = 0; i < m_intRows * m_intCols; i++)
            {
                if (GetImageIndexOfCell(i) >= 0)
                {
                    m_hsSelectedCell.Add(i);
                }
            }
        }

        public void DeselectVisualImageStreamInBox()
        {
            DeselectAllImages();
        }

        public void SelectAllImages()
        {
            SelectVisualImagesInBox();
        }

        public void SelectAllVisualImagesStream()
        {
            SelectVisualImagesInBox();
        }

        public void DeselectAllImages()
        {
            m_hsSelectedCell.Clear();
            m_intSelectTimes = 0;
        }

        public void DeselectAllVisualIMagesStream()
        {
            DeselectAllImages();
        }

        public bool GetCellSelectedState(int nCellIndex)
        {
            return m_hsSelectedCell.Contains(nCellIndex);
        }

        /// <summary>
        /// 选中的单元格 (length gets their number)
        /// </summary>
        public int[] GetSelectedCellIndex(ref int nLength)
        {
            List<int> lst = new List<int>(m_hsSelectedCell);
            lst.Sort();
            nLength = lst.Count;
            return lst.ToArray();
        }

        public int GetSelecttimes()
        {
            return m_intSelectTimes;
        }

        public void ResetAllCells()
        {
            m_dicCellGt.Clear();
            m_dicCellOffset.Clear();
            m_dicCellWindow.Clear();
            this.Invalidate();
        }

        public void NormalizeCells(uint nCellIndex)
        {
            m_dicCellGt.Remove((int)nCellIndex);
            m_dicCellOffset.Remove((int)nCellIndex);
            this.Invalidate();
        }

        public void CellRefresh(int nCellIndex)
        {
            this.Invalidate();
        }

        public void DRefresh()
        {
            this.Invalidate();
        }

        /// <summary>
        /// 翻页 (series): as Stack.
        /// </summary>
        public void StackSerial(int nStep)
        {
            Stack(nStep);
            this.Invalidate();
        }

        /// <summary>
        /// 交换: shows image nImageIndex in the cell.
        /// </summary>
        public void SwitchImage(int nImageIndex, int nCellIndex)
        {
            int intFirst = nImageIndex - nCellIndex;
            if (nImageIndex >= 0 && nImageIndex < m_lstImage.Count && intFirst >= 0)
            {
                m_intFirstImage = intFirst;
                this.Invalidate();
            }
        }

        public void SetCellRect(int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3)
        {
            int[] arr = new int[] { x0, y0, x1, y1, x2, y2, x3, y3 };
            for (int i = 0; i < 4; i++)
            {
                if (arr[i * 2] != -1 || arr[i * 2 + 1] != -1)
                {
                    m_dicCellOffset[i] = new Point(arr[i * 2], arr[i * 2 + 1]);
                }
            }
        }

        public void SetWinSizeOffset(int nOffset)
        {
        }

        public void SetScaleQuality(int nQuality)
        {
        }
        #endregion

        #region 窗宽窗位、缩放、移动
        public void GetCellWindow(int nCellIndex, ref float fWidth, ref float fCenter)
        {
            PointF pt;
            if (m_dicCellWindow.TryGetValue(nCellIndex, out pt))
            {
                fWidth = pt.X;
                fCenter = pt.Y;
            }
        }

        public void SetCellWindow(int nCellIndex, float fWidth, float fCenter)
        {
            m_dicCellWindow[nCellIndex] = new PointF(fWidth, fCenter);
        }

        public void SetImageWindow(int nImageIndex, float fWidth, float fCenter)
        {
            int intCell = nImageIndex - m_intFirstImage;
            if (intCell >= 0)
            {
                SetCellWindow(intCell, fWidth, fCenter);
            }
        }

        public void Window(uint nCellIndex, float fWidth, float fCenter)
        {
            SetCellWindow((int)nCellIndex, fWidth, fCenter);
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标拖动调窗: dx changes the width, dy the center.
        /// </summary>
        public void WindowEx(uint nCellIndex, float fDx, float fDy)
        {
            float fWidth = 0;
            float fCenter = 0;
            GetCellWindow((int)nCellIndex, ref fWidth, ref fCenter);
            SetCellWindow((int)nCellIndex, fWidth + fDx, fCenter + fDy);
            this.Invalidate();
        }

        public void ROIWindow(int nCellIndex)
        {
        }

        public void ROIStatistic(int nCellIndex)
        {
        }

        public int SetCellGt(int nCellIndex, float fGt, int nX, int nY)
        {
            m_dicCellGt[nCellIndex] = fGt;
            m_dicCellOffset[nCellIndex] = new Point(nX, nY);
            this.Invalidate();
            return 1;
        }

        public void MoveImage(uint nCellIndex, int nDx, int nDy)
        {
            Point pt;
            m_dicCellOffset.TryGetValue((int)nCellIndex, out pt);
            m_dicCellOffset[(int)nCellIndex] = new Point(pt.X + nDx, pt.Y + nDy);
            this.Invalidate();
        }

        public int Rotate(int nCellIndex, int nAngle)
        {
            return GetImageIndexOfCell(nCellIndex) >= 0 ? 1 : 0;
        }

        public int Mirror(int nCellIndex, int nDirection)
        {
            return GetImageIndexOfCell(nCellIndex) >= 0 ? 1 : 0;
        }

        public void BogusColor(int nCellIndex, int nColor)
        {
        }

        public void EnablePartialScale(bool blnEnable)
        {
            m_blnPartialScale = blnEnable;
        }

        public void SetPartialScaleSize(int nWidth, int nHeight, float fRatio)
        {
        }

        public void PartialScale(int nCellIndex, int x, int y)
        {
        }
        #endregion

        #region 形状与标注
        public void AddShape(uint nCellIndex, uint nShapeType, int x, int y)
        {
            List<clsShape> lst;
            if (!m_dicCellShape.TryGetValue((int)nCellIndex, out lst))
            {
                lst = new List<clsShape>();
                m_dicCellShape[(int)nCellIndex] = lst;
            }
            lst.Add(new clsShape { m_uintType = nShapeType, m_intX = x, m_intY = y });
            m_intActiveShape = lst.Count - 1;
        }

        /// <summary>
        /// 激活鼠标处的形状 (the last one of the active cell near the point), -1 when none.
        /// </summary>
        public int SelectShape(int x, int y)
        {
            m_intActiveShape = -1;
            List<clsShape> lst;
            if (m_dicCellShape.TryGetValue(m_intActiveCell, out lst))
            {
                for (int i = lst.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs(lst[i].m_intX - x) <= 8 && Math.Abs(lst[i].m_intY - y) <= 8)
                    {
                        m_intActiveShape = i;
                        break;
                    }
                }
            }
            return m_intActiveShape;
        }

        public int GetActiveShapeIndex()
        {
            return m_intActiveShape;
        }

        public void DeleteShape(uint nCellIndex, uint nShapeIndex)
        {
            clsShape obj = GetShape((int)nCellIndex, (int)nShapeIndex);
            if (obj != null)
            {
                m_dicCellShape[(int)nCellIndex].Remove(obj);
                m_intActiveShape = -1;
            }
        }

        public void DeleteCellShapes(int nCellIndex)
        {
            m_dicCellShape.Remove(nCellIndex);
            m_intActiveShape = -1;
        }

        public void OperateShape(int nCellIndex, int nShapeIndex, int x, int y, int nDx, int nDy)
        {
            clsShape obj = GetShape(nCellIndex, nShapeIndex);
            if (obj != null)
            {
                obj.m_intX += nDx;
                obj.m_intY += nDy;
            }
        }

        public void SetShapeMoving(int nCellIndex, int nShapeIndex, int nMoving)
        {
        }

        public void SetShapeSizing(int nCellIndex, int nShapeIndex, int nSizing)
        {
        }

        public string GetShapeMarkText(int nCellIndex, int nShapeIndex)
        {
            clsShape obj = GetShape(nCellIndex, nShapeIndex);
            return obj == null ? "" : obj.m_strMarkText;
        }

        public void SetMarkText(int nCellIndex, int nShapeIndex, string strText)
        {
            clsShape obj = GetShape(nCellIndex, nShapeIndex);
            if (obj != null)
            {
                obj.m_strMarkText = strText;
            }
        }

        public void SetMarkTextFontHeight(int nCellIndex, int nShapeIndex, int nHeight)
        {
            clsShape obj = GetShape(nCellIndex, nShapeIndex);
            if (obj != null)
            {
                obj.m_intFontHeight = nHeight;
            }
        }

        /// <summary>
        /// 把标注烧入影像: the stand-in keeps the shapes as they are.
        /// </summary>
        public void BurnMarkText(int nCellIndex)
        {
        }

        public void BurnActiveShape(int nCellIndex)
        {
        }

        public void EnableDisplayDicomInfo(int nEnable)
        {
            m_intDisplayDicomInfo = nEnable;
            this.Invalidate();
        }

        public void EnableDisplayMarkObjects(int nEnable)
        {
            m_intDisplayMarkObjects = nEnable;
            this.Invalidate();
        }

        public void HideAnnotationText(int nHide)
        {
        }

        public void SetDcmInfoDisplayFont(int nHeight, string strFontName)
        {
        }

        public void SetPatientChineseName(int nImageIndex, string strValue)
        {
            SetImageText(nImageIndex, "Name", strValue);
        }

        public void SetPatientChineseSex(int nImageIndex, string strValue)
        {
            SetImageText(nImageIndex, "Sex", strValue);
        }

        public void SetPatientAge(int nImageIndex, string strValue)
        {
            SetImageText(nImageIndex, "Age", strValue);
        }

        public void SetChineseInstituteName(int nImageIndex, string strValue)
        {
            SetImageText(nImageIndex, "Institute", strValue);
        }
        #endregion

        #region 导出与打印
        /// <summary>
        /// 导出影像为位图字节: the bytes of the image file the cell shows, null when it shows none.
        /// </summary>
        public byte[] ExportBmp(int nCellIndex)
        {
            int intIndex = GetImageIndexOfCell(nCellIndex);
            if (intIndex < 0)
            {
                return null;
            }
            string strFile = m_lstImage[intIndex] as string;
            if (strFile != null && File.Exists(strFile))
            {
                return File.ReadAllBytes(strFile);
            }
            return m_lstImage[intIndex] as byte[];
        }

        /// <summary>
        /// 重载 of Manify, ApplyHqiService and Arrange for callers that pass unsigned indexes.
        /// </summary>
        public void Manify(uint nCellIndex, float fGt)
        {
            Manify((int)nCellIndex, fGt);
        }

        public void ApplyHqiService(uint nCellIndex)
        {
            ApplyHqiService((int)nCellIndex);
        }

        public void Arrange(uint nRows, uint nCols)
        {
            Arrange((int)nRows, (int)nCols);
        }

        /// <summary>
        /// 导出影像到文件: copies the image file of that index to the path.
        /// </summary>
        public void ExportBmpEX(string strPath, int nImageIndex)
        {
            if (nImageIndex < 0 || nImageIndex >= m_lstImage.Count)
            {
                return;
            }
            string strFile = m_lstImage[nImageIndex] as string;
            if (strFile != null && File.Exists(strFile))
            {
                File.Copy(strFile, strPath, true);
            }
        }

        /// <summary>
        /// 导出可见影像流的地址 (renderer memory): 0, nothing exported.
        /// </summary>
        public ulong ExportVisualImagesStreamAddress()
        {
            return 0;
        }

        public ulong ExportPreformattedImagesAddress()
        {
            return 0;
        }

        public ulong ExportPrintTemplateAddressSZU(int nFilmWidth, int nFilmHeight)
        {
            return 0;
        }

        public ulong ExportPrintTemplateAddress2(int nPageWidth, int nPageHeight)
        {
            return 0;
        }

        public void ClearExportPreformattedImages()
        {
        }

        /// <summary>
        /// 已打印影像的UID, separated by ','
        /// </summary>
        public string FetchPrintedImgUids()
        {
            return string.Join(",", m_lstUid.ToArray());
        }
        #endregion

        #region 融合与三维 (engine functions: no work in the stand-in)
        public void MergeImages(int nCellIndex, int nValue, int nMode, string strFun)
        {
        }

        public void MergeImagesNonReverse(int nCellIndex, int nValue, int nMode, string strFun)
        {
        }

        public void RemoveMerge(int nCellIndex)
        {
        }

        public void PuzzleDibs(int nValue, int nRows, int nCols)
        {
        }

        public void Tool(string strParam) { }
        public void VRT(string strParam) { }
        public void MIP(string strParam) { }
        public void MPR(string strParam) { }
        public void GPU(string strParam) { }
        public void TihuiLeft(string strParam) { }

        public void VRTD(string strParam, int nSize, int nX, int nY, IntPtr hWnd, int nType, int nFlag)
        {
        }

        public void HScroll(int nValue, int nType) { }
        public void ClearAllpoint() { }
        public void ClickedInit() { }
        public void Bsling(int nParam) { }
        public void SaveparamBtn(int nParam) { }

        public int ReadparamBtn(int nParam)
        {
            return 0;
        }

        public void Fuzzification() { }
        public void Gauss() { }
        public void Gradient() { }
        public void Clearness() { }
        public void OnBnClickedBtnRemove1() { }
        public void OnBnClickedBtnRemove2() { }
        public void OnBnClickedBtnRemove3() { }
        public void OnBnClickedBtnSegm() { }
        public void OnBnClickedCbCross() { }
        public void CloseShade(bool blnClose) { }
        public void segm_SetUpperAndLowerLimits(int nLower, int nUpper) { }
        public void segm_CheckBoxStatus(int nStatus) { }
        public void SegmShowSegmPanel(int nHandle1, int nHandle2, int nHandle3, int nFlag) { }

        private string m_strSegmXYZV = "";

        public void segm_CppGetXYZVStringFromCSharp(string strXYZV)
        {
            m_strSegmXYZV = strXYZV ?? "";
        }

        public void segm_CppPassXYZVStringToCSharp(ref string strXYZV)
        {
            strXYZV = m_strSegmXYZV;
        }
        #endregion

        #region 事件
        public bool RegisterDragDropEvent()
        {
            this.AllowDrop = true;
            return true;
        }

        /// <summary>
        /// 触发拖放事件 with the dropped text.
        /// </summary>
        public void FireDropEvent(string strText)
        {
            if (DragDropProc2 != null)
            {
                DragDropProc2(this, new _DVBoxEvents_DragDropProc2Event(strText));
            }
        }

        /// <summary>
        /// 结束鼠标拖动
        /// </summary>
        public void SendMouseUpMessage(int x, int y)
        {
            this.Capture = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseDownEvent != null)
            {
                MouseDownEvent(this, new _DVBoxEvents_MouseDownEvent(ToButton(e.Button), ToShift(), e.X, e.Y));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null)
            {
                MouseMoveEvent(this, new _DVBoxEvents_MouseMoveEvent(ToButton(e.Button), ToShift(), e.X, e.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null)
            {
                MouseUpEvent(this, new _DVBoxEvents_MouseUpEvent(ToButton(e.Button), ToShift(), e.X, e.Y));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyDownEvent != null)
            {
                KeyDownEvent(this, new _DVBoxEvents_KeyDownEvent((short)e.KeyValue, ToShift()));
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (KeyUpEvent != null)
            {
                KeyUpEvent(this, new _DVBoxEvents_KeyUpEvent((short)e.KeyValue, ToShift()));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DblClick != null)
            {
                DblClick(this, e);
            }
        }
        #endregion

        #region 内部
        private int CellAt(int x, int y)
        {
            int intCellWidth = Math.Max(1, this.ClientSize.Width / m_intCols);
            int intCellHeight = Math.Max(1, this.ClientSize.Height / m_intRows);
            int intCol = Math.Min(m_intCols - 1, Math.Max(0, x / intCellWidth));
            int intRow = Math.Min(m_intRows - 1, Math.Max(0, y / intCellHeight));
            return intRow * m_intCols + intCol;
        }

        private clsShape GetShape(int nCellIndex, int nShapeIndex)
        {
            List<clsShape> lst;
            if (m_dicCellShape.TryGetValue(nCellIndex, out lst) && nShapeIndex >= 0 && nShapeIndex < lst.Count)
            {
                return lst[nShapeIndex];
            }
            return null;
        }

        private void SetImageText(int nImageIndex, string strKey, string strValue)
        {
            Dictionary<string, string> dic;
            if (!m_dicImageText.TryGetValue(nImageIndex, out dic))
            {
                dic = new Dictionary<string, string>();
                m_dicImageText[nImageIndex] = dic;
            }
            dic[strKey] = strValue;
        }

        private static short ToButton(MouseButtons button)
        {
            short sh = 0;
            if ((button & MouseButtons.Left) != 0) sh |= 1;
            if ((button & MouseButtons.Right) != 0) sh |= 2;
            if ((button & MouseButtons.Middle) != 0) sh |= 4;
            return sh;
        }

        private static short ToShift()
        {
            short sh = 0;
            if ((Control.ModifierKeys & Keys.Shift) != 0) sh |= 1;
            if ((Control.ModifierKeys & Keys.Control) != 0) sh |= 2;
            if ((Control.ModifierKeys & Keys.Alt) != 0) sh |= 4;
            return sh;
        }
        #endregion
    }
}
