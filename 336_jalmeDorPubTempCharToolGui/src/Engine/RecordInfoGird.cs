using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using jalmeDor.Pub.TempCharTool.ValueObject;
using RowInfo = jalmeDor.Pub.TempCharTool.ValueObject.RowInfo;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 三测数据录入表格。
    /// 单个病人（SetThisGrid）：每个逻辑行占 4 个表格行，第 i 个逻辑行从第 i*4 行开始；第 0 行为刻度名标题，
    /// 第 1..Int_TimeCount.Count 行为各时间点，之后是 RowInfos 的各信息行（每行 Int_ManyColumn 格）。
    /// 多个病人（SetThisGridForManyPatient）：第 0 行标题（床号、姓名、各刻度、各信息行），之后每个病人一行，
    /// 显示 IndexOfTime 时间点的数据。
    /// </summary>
    public class RecordInfoGird : SourceGrid.Grid
    {
        private const int c_intRowUnit = 4;
        private const int c_intPatientFixCols = 2;

        public bool isEditing = false;
        public CellContext editingContext;
        public bool OpenRender = false;

        private List<ScaleInfo> m_lstManyScale = new List<ScaleInfo>();
        private List<int> m_lstTimeCount = new List<int>();
        private List<RowInfo> m_lstRowInfos = new List<RowInfo>();
        private List<PatientOneDayData> m_lstPatientInfos = new List<PatientOneDayData>();

        /// <summary>
        /// 各刻度（列）
        /// </summary>
        public List<ScaleInfo> Int_ManyScale { get { return m_lstManyScale; } set { m_lstManyScale = value ?? new List<ScaleInfo>(); } }
        /// <summary>
        /// 一天中的各时间点（小时）
        /// </summary>
        public List<int> Int_TimeCount { get { return m_lstTimeCount; } set { m_lstTimeCount = value ?? new List<int>(); } }
        /// <summary>
        /// 信息行（如出入量、大便次数）
        /// </summary>
        public List<RowInfo> RowInfos { get { return m_lstRowInfos; } set { m_lstRowInfos = value ?? new List<RowInfo>(); } }
        /// <summary>
        /// 多个病人时各病人当天的数据
        /// </summary>
        public List<PatientOneDayData> PatientInfos { get { return m_lstPatientInfos; } set { m_lstPatientInfos = value ?? new List<PatientOneDayData>(); } }
        /// <summary>
        /// 多个病人时当前的时间点序号
        /// </summary>
        public int IndexOfTime = 0;

        public RecordInfoGird()
        {
            DefaultHeight = 7;
            DefaultWidth = 70;
        }

        public RecordInfoGird(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        private int m_intDataColumns()
        {
            int cols = Math.Max(1, m_lstManyScale.Count);
            foreach (RowInfo info in m_lstRowInfos) cols = Math.Max(cols, Math.Max(1, info.Int_ManyColumn));
            return cols;
        }

        private EditCell m_objNewEditCell(bool canEdit)
        {
            EditCell cell = new EditCell(this);
            cell.Editor.EditableMode = canEdit ? EditableMode.DoubleClick | EditableMode.AnyKey | EditableMode.Focus : EditableMode.None;
            return cell;
        }

        private void m_mthPut(int row, int col, SourceGrid.Cells.Cell cell, int rowSpan, int colSpan)
        {
            this[row, col] = cell;
            cell.RowSpan = rowSpan;
            cell.ColumnSpan = colSpan;
        }

        #region 单个病人
        /// <summary>
        /// 按 Int_ManyScale、Int_TimeCount、RowInfos 建立单个病人的录入表格
        /// </summary>
        public void SetThisGrid()
        {
            int cols = m_intDataColumns();
            int logicRows = 1 + m_lstTimeCount.Count + m_lstRowInfos.Count;
            Redim(0, 0);
            Redim(logicRows * c_intRowUnit, cols + 1);
            Columns[0].Width = 110;
            m_mthPut(0, 0, new SourceGrid.Cells.Header("时间"), c_intRowUnit, 1);
            for (int j = 0; j < cols; j++)
            {
                // 标题只占第 0 行; 其下 1..c_intRowUnit-1 行为不可编辑的录入格, 调用方按 [row>=1, col>=1] 遍历时都取到 EditCell
                m_mthPut(0, j + 1, new SourceGrid.Cells.Header(j < m_lstManyScale.Count ? m_lstManyScale[j].ScaleName : ""), 1, 1);
                m_mthPut(1, j + 1, m_objNewEditCell(false), c_intRowUnit - 1, 1);
            }
            for (int i = 1; i <= m_lstTimeCount.Count; i++)
            {
                m_mthPut(i * c_intRowUnit, 0, new SourceGrid.Cells.Header(m_lstTimeCount[i - 1].ToString() + "时"), c_intRowUnit, 1);
                for (int j = 0; j < cols; j++)
                {
                    EditCell cell = m_objNewEditCell(j < m_lstManyScale.Count);
                    if (j < m_lstManyScale.Count)
                    {
                        cell.isPanduan = true;
                        cell.min = m_lstManyScale[j].Min;
                        cell.max = m_lstManyScale[j].Max;
                    }
                    m_mthPut(i * c_intRowUnit, j + 1, cell, c_intRowUnit, 1);
                }
            }
            for (int k = 0; k < m_lstRowInfos.Count; k++)
            {
                int row = (1 + m_lstTimeCount.Count + k) * c_intRowUnit;
                m_mthPut(row, 0, new SourceGrid.Cells.Header(m_lstRowInfos[k].Title), c_intRowUnit, 1);
                m_mthPutInfoCells(row, 1, cols, Math.Max(1, m_lstRowInfos[k].Int_ManyColumn));
            }
            Invalidate();
        }

        /// <summary>
        /// 在 row 行从 startCol 起的 cols 列内放入 count 个录入格（平分列数，余数给最后一格）
        /// </summary>
        private void m_mthPutInfoCells(int row, int startCol, int cols, int count)
        {
            int span = Math.Max(1, cols / count);
            int col = startCol;
            for (int n = 0; n < count; n++)
            {
                int thisSpan = n == count - 1 ? cols - (col - startCol) : span;
                m_mthPut(row, col, m_objNewEditCell(true), c_intRowUnit, Math.Max(1, thisSpan));
                col += thisSpan;
            }
        }
        #endregion

        #region 多个病人
        /// <summary>
        /// 建立多个病人的录入表格标题
        /// </summary>
        public void SetThisGridForManyPatient()
        {
            Redim(0, 0);
            Redim(1, c_intPatientFixCols + m_lstManyScale.Count + m_lstRowInfos.Count);
            Rows[0].Height = 24;
            this[0, 0] = new SourceGrid.Cells.Header("床号");
            this[0, 1] = new SourceGrid.Cells.Header("姓名");
            for (int j = 0; j < m_lstManyScale.Count; j++)
                this[0, c_intPatientFixCols + j] = new SourceGrid.Cells.Header(m_lstManyScale[j].ScaleName);
            for (int k = 0; k < m_lstRowInfos.Count; k++)
                this[0, c_intPatientFixCols + m_lstManyScale.Count + k] = new SourceGrid.Cells.Header(m_lstRowInfos[k].Title);
            Invalidate();
        }

        /// <summary>
        /// 按 PatientInfos 放入病人行，并显示当前时间点的数据
        /// </summary>
        public void SetPatient()
        {
            if (ColumnsCount == 0) SetThisGridForManyPatient();
            if (RowsCount > 1) Rows.RemoveRange(1, RowsCount - 1);
            for (int p = 0; p < m_lstPatientInfos.Count; p++)
            {
                int row = RowsCount;
                Rows.Insert(row);
                Rows[row].Height = 24;
                this[row, 0] = new SourceGrid.Cells.Cell(m_lstPatientInfos[p].bedNo);
                this[row, 1] = new SourceGrid.Cells.Cell(m_lstPatientInfos[p].PaitentName);
                for (int j = 0; j < m_lstManyScale.Count; j++)
                {
                    EditCell cell = m_objNewEditCell(true);
                    cell.isPanduan = true;
                    cell.min = m_lstManyScale[j].Min;
                    cell.max = m_lstManyScale[j].Max;
                    this[row, c_intPatientFixCols + j] = cell;
                }
                for (int k = 0; k < m_lstRowInfos.Count; k++)
                    this[row, c_intPatientFixCols + m_lstManyScale.Count + k] = m_objNewEditCell(true);
            }
            indexChangedSet();
        }

        /// <summary>
        /// 信息行在当前时间点对应的格序号
        /// </summary>
        private int m_intInfoIndex(RowInfo info)
        {
            int count = Math.Max(1, info.Int_ManyColumn);
            if (m_lstTimeCount.Count == 0) return 0;
            return Math.Min(count - 1, IndexOfTime * count / m_lstTimeCount.Count);
        }

        private clsTempCharData.OneDateNColumnsData m_objScaleData(clsTempCharData.OneDayData day, string scaleName, bool create)
        {
            foreach (clsTempCharData.OneDateNColumnsData d in day.DayDatas)
                if (d.ScaleID != null && d.ScaleID.Trim() == scaleName.Trim() && d.ValueType == 0) return d;
            if (!create) return null;
            clsTempCharData.OneDateNColumnsData n = new clsTempCharData.OneDateNColumnsData();
            n.ScaleID = scaleName;
            day.DayDatas.Add(n);
            return n;
        }

        private clsTempCharData.InfoVO m_objInfo(clsTempCharData.OneDayData day, RowInfo info, bool create)
        {
            clsTempCharData.OneDateNColumnsData data = null;
            foreach (clsTempCharData.OneDateNColumnsData d in day.DayDatas)
                if (d.ValueType == 2) { data = d; break; }
            if (data == null)
            {
                if (!create) return null;
                data = new clsTempCharData.OneDateNColumnsData();
                data.ValueType = 2;
                day.DayDatas.Add(data);
            }
            foreach (clsTempCharData.InfoVO v in data.InfoV)
                if (v.RowIndex == info.RowIndex) return v;
            if (!create) return null;
            clsTempCharData.InfoVO vo = new clsTempCharData.InfoVO();
            vo.RowIndex = info.RowIndex;
            vo.title = info.Title;
            data.InfoV.Add(vo);
            return vo;
        }

        /// <summary>
        /// 显示各病人在 IndexOfTime 时间点的数据
        /// </summary>
        public void indexChangedSet()
        {
            for (int p = 0; p < m_lstPatientInfos.Count && p + 1 < RowsCount; p++)
            {
                clsTempCharData.OneDayData day = m_lstPatientInfos[p].OneDayData;
                for (int j = 0; j < m_lstManyScale.Count; j++)
                {
                    EditCell cell = this[p + 1, c_intPatientFixCols + j] as EditCell;
                    string value = "";
                    clsTempCharData.OneDateNColumnsData d = day == null ? null : m_objScaleData(day, m_lstManyScale[j].ScaleName, false);
                    if (d != null && IndexOfTime < d.Value.Count && d.Value[IndexOfTime] != m_lstManyScale[j].Min.ToString())
                        value = d.Value[IndexOfTime];
                    m_mthSetCellText(cell, value);
                    cell.FastDownValue = d != null && IndexOfTime < d.FastDownValue.Count ? m_fltParse(d.FastDownValue[IndexOfTime]) : -999;
                }
                for (int k = 0; k < m_lstRowInfos.Count; k++)
                {
                    EditCell cell = this[p + 1, c_intPatientFixCols + m_lstManyScale.Count + k] as EditCell;
                    clsTempCharData.InfoVO vo = day == null ? null : m_objInfo(day, m_lstRowInfos[k], false);
                    int idx = m_intInfoIndex(m_lstRowInfos[k]);
                    m_mthSetCellText(cell, vo != null && idx < vo.InfoValue.Count && vo.InfoValue[idx] != null ? vo.InfoValue[idx] : "");
                }
            }
            Invalidate();
        }

        private static float m_fltParse(string s)
        {
            float f;
            return float.TryParse(s, out f) ? f : -999;
        }

        private void m_mthSetCellText(EditCell cell, string value)
        {
            if (cell == null) return;
            cell.Value = PublicMethod.TurnToRichText(value);
            cell.DisplayString = value;
            cell.IsClear = false;
        }

        /// <summary>
        /// 把表格中当前时间点的数据写回各病人的 OneDayData，有改变的病人标记 needToUpdate
        /// </summary>
        public void synsData()
        {
            if (isEditing) EndEdit(false);
            for (int p = 0; p < m_lstPatientInfos.Count && p + 1 < RowsCount; p++)
            {
                PatientOneDayData patient = m_lstPatientInfos[p];
                if (patient.OneDayData == null) continue;
                for (int j = 0; j < m_lstManyScale.Count; j++)
                {
                    EditCell cell = this[p + 1, c_intPatientFixCols + j] as EditCell;
                    string value = cell == null || cell.Value == null ? "" : cell.DisplayText.Trim();
                    clsTempCharData.OneDateNColumnsData d = m_objScaleData(patient.OneDayData, m_lstManyScale[j].ScaleName, value != "");
                    if (d == null) continue;
                    string strMin = m_lstManyScale[j].Min.ToString();
                    while (d.Value.Count < m_lstTimeCount.Count) d.Value.Add(strMin);
                    while (d.FastDownValue.Count < d.Value.Count) d.FastDownValue.Add("-999");
                    if (IndexOfTime >= d.Value.Count) continue;
                    string newValue = value == "" ? strMin : value;
                    string newFast = cell == null ? "-999" : cell.FastDownValue.ToString();
                    if (d.Value[IndexOfTime] != newValue || d.FastDownValue[IndexOfTime] != newFast)
                    {
                        d.Value[IndexOfTime] = newValue;
                        d.FastDownValue[IndexOfTime] = newFast;
                        patient.needToUpdate = true;
                    }
                }
                for (int k = 0; k < m_lstRowInfos.Count; k++)
                {
                    EditCell cell = this[p + 1, c_intPatientFixCols + m_lstManyScale.Count + k] as EditCell;
                    string value = cell == null || cell.Value == null ? "" : cell.DisplayText.Trim();
                    clsTempCharData.InfoVO vo = m_objInfo(patient.OneDayData, m_lstRowInfos[k], value != "");
                    if (vo == null) continue;
                    int count = Math.Max(1, m_lstRowInfos[k].Int_ManyColumn);
                    while (vo.InfoValue.Count < count) vo.InfoValue.Add(null);
                    int idx = m_intInfoIndex(m_lstRowInfos[k]);
                    string newValue = value == "" ? null : value;
                    if (vo.InfoValue[idx] != newValue)
                    {
                        vo.InfoValue[idx] = newValue;
                        patient.needToUpdate = true;
                    }
                }
            }
        }

        /// <summary>
        /// 清除数据：0 当前格，1 当前行，2 当前列，3 全部
        /// </summary>
        public void m_mthClear(int clearFlag)
        {
            Position act = Selection.ActivePosition;
            int firstRow = PatientInfos.Count > 0 ? 1 : c_intRowUnit;
            for (int r = firstRow; r < RowsCount; r++)
                for (int c = 1; c < ColumnsCount; c++)
                {
                    bool clear = clearFlag == 3
                        || (clearFlag == 0 && !act.IsEmpty() && PositionToCellRange(act).Contains(new Position(r, c)))
                        || (clearFlag == 1 && !act.IsEmpty() && PositionToCellRange(act).Start.Row == PositionToCellRange(new Position(r, c)).Start.Row)
                        || (clearFlag == 2 && !act.IsEmpty() && act.Column == c);
                    EditCell cell = this[r, c] as EditCell;
                    if (!clear || cell == null || cell.Range.Start != new Position(r, c)) continue;
                    m_mthSetCellText(cell, "");
                    cell.FastDownValue = -999;
                    cell.IsClear = true;
                }
            Invalidate();
        }
        #endregion
    }
}
