// frmYBIpdManage 费用明细表格的列: 按控制器 clsCtl_IpdManage 按名所读的列写出, 绑定其 m_mthFillData 给出的费用明细列.
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class frmYBIpdManage
    {
        private void m_mthAddColumns()
        {
            this.m_gdvChargeDetail.AutoGenerateColumns = false;
            // column 0 is the tick "T"/"F" that the upload, cancel and select-all read
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn() { Name = "selectflag", HeaderText = "选择", DataPropertyName = "selectflag", Width = 40, TrueValue = "T", FalseValue = "F" };
            this.m_gdvChargeDetail.Columns.Add(colSelect);
            string[,] strColumns = new string[,] {
                { "serno", "序号", "serno", "40" }, { "Column1", "项目代码", "colxmdm", "80" }, { "itemcode", "医保编码", "ybcode", "110" },
                { "itemname", "项目名称", "chargeitemname_chr", "160" }, { "standard", "规格", "spec_vchr", "80" }, { "nums", "数量", "amount_dec", "60" },
                { "price", "单价", "unitprice_dec", "70" }, { "money", "金额", "newtotalmny", "70" }, { "Col_InsSelfPayRatio", "自付比例", "SELFPAYRATIO_DEC", "60" },
                { "colfpfl", "发票分类", "colfpfl", "70" }, { "colszbq", "所在病区", "colszbq", "90" }, { "begindate", "计价时间", "chargeactive_dat", "130" },
                { "status", "状态", "status", "50" }, { "sendFlag", "上传", "sendflag_vchr", "60" }, { "colly", "来源", "colly", "70" },
                { "collr", "录入人", "collr", "70" }, { "hosSerial", "费用流水号", "pchargeid_chr", "130" }, { "struts", "结算状态", "pstatus_int", "40" },
                { "clacarea_chr", "执行科室", "clacarea_chr", "40" }, { "createarea_chr", "开单科室", "createarea_chr", "40" },
                { "packqty_dec", "包装量", "packqty_dec", "40" }, { "ipchargeflg_int", "住院收费单位", "ipchargeflg_int", "40" } };
            for (int i = 0; i < strColumns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn() { Name = strColumns[i, 0], HeaderText = strColumns[i, 1], DataPropertyName = strColumns[i, 2], Width = int.Parse(strColumns[i, 3]) };
                col.ReadOnly = col.Name != "Col_InsSelfPayRatio";
                col.Visible = i < 17;
                this.m_gdvChargeDetail.Columns.Add(col);
            }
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
