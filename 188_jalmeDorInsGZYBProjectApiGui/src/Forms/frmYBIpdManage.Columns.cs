// frmYBIpdManage 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBIpdManage
    {
        private void m_mthAddColumns()
        {
            // The controller fills each row as 29 strings in this order (clsCtl_IpdManage: index 0 the tick "T"/"F", 20 the raw status,
            // 25 and 26 left empty) and reads the named columns.
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn() { Name = "selectflag", HeaderText = "选择", Width = 40, TrueValue = "T", FalseValue = "F" };
            this.m_gdvChargeDetail.Columns.Add(colSelect);
            string[,] strColumns = new string[,] {
                { "colNo", "序号", "40" }, { "colOrderNo", "医嘱号", "70" }, { "colInvType", "费用类别", "80" }, { "colYBCode", "医保编码", "110" },
                { "colItemName", "项目名称", "160" }, { "colSpec", "规格", "80" }, { "colMemo", "备注", "50" }, { "nums", "数量", "50" },
                { "colUnit", "单位", "40" }, { "price", "单价", "60" }, { "colStopped", "停嘱", "40" }, { "money", "金额", "70" },
                { "begindate", "计价时间", "130" }, { "colPercent", "自付比例", "60" }, { "colSelfPay", "自付金额", "60" }, { "status", "状态", "50" },
                { "colMediType", "项目类型", "50" }, { "hosSerial", "费用流水号", "100" }, { "oppSerialFee", "原流水号", "100" }, { "struts", "状态码", "40" },
                { "sendFlag", "上传", "60" }, { "colItemID", "项目ID", "80" }, { "colInvTypeID", "发票分类", "60" }, { "colInvName", "发票名称", "80" },
                { "colXZYY", "限制用药", "60" }, { "colXZYYValue", "审批", "40" }, { "colMsState", "限价", "40" }, { "colLimitNum", "限量", "40" } };
            for (int i = 0; i < strColumns.GetLength(0); i++)
            {
                int intCol = this.m_gdvChargeDetail.Columns.Add(strColumns[i, 0], strColumns[i, 1]);
                this.m_gdvChargeDetail.Columns[intCol].Width = int.Parse(strColumns[i, 2]);
                this.m_gdvChargeDetail.Columns[intCol].ReadOnly = strColumns[i, 0] != "colXZYYValue";
            }
            foreach (string strHidden in new string[] { "struts", "colItemID", "colInvTypeID", "colInvName", "colMediType" })
                this.m_gdvChargeDetail.Columns[strHidden].Visible = false;
            // Mono draws a check-box cell from a bool, and keeps a bool once clicked: the cell shows "T" as ticked and a click is
            // turned back into "T"/"F", the strings the controller compares.
            this.m_gdvChargeDetail.CellFormatting += (s, e) =>
            {
                if (e.ColumnIndex == colSelect.Index && e.RowIndex >= 0 && e.Value is string)
                {
                    e.Value = (string)e.Value == "T";
                    e.FormattingApplied = true;
                }
            };
            this.m_gdvChargeDetail.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (this.m_gdvChargeDetail.IsCurrentCellDirty && this.m_gdvChargeDetail.CurrentCell != null && this.m_gdvChargeDetail.CurrentCell.ColumnIndex == colSelect.Index)
                    this.m_gdvChargeDetail.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            this.m_gdvChargeDetail.CellValueChanged += (s, e) =>
            {
                if (e.ColumnIndex == colSelect.Index && e.RowIndex >= 0 && this.m_gdvChargeDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool)
                    this.m_gdvChargeDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (bool)this.m_gdvChargeDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ? "T" : "F";
            };
        }
    }
}
