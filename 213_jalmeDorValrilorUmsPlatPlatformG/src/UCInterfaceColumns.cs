using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 接口配置: 一个接口的输出列、查询 SQL(含交叉/分组设置)和报表查询条件。
    /// 设置 InterfaceId 时从平台读取该接口的配置, GetColumnsData 取回编辑后的配置
    /// </summary>
    public class UCInterfaceColumns : UserControl
    {
        private readonly clsDcl_Common m_objSvc = new clsDcl_Common();
        private string m_strInterfaceId = string.Empty;

        private readonly DataGridView dgvColumns;
        private readonly DataGridView dgvFilters;
        private readonly TextBox txtSql;
        private readonly CheckBox chkIsNomalSql;
        private readonly TextBox txtCrossColumnName;
        private readonly TextBox txtCrossRowName;
        private readonly TextBox txtGroupColumnName;
        private readonly TextBox txtGroupSumColumnName;

        private BindingList<InterfaceInfoColumn_Vo> m_lstColumns = new BindingList<InterfaceInfoColumn_Vo>();
        private BindingList<ReportItemFilter_Vo> m_lstFilters = new BindingList<ReportItemFilter_Vo>();

        public UCInterfaceColumns()
        {
            TabControl tab = new TabControl();
            tab.Dock = DockStyle.Fill;

            dgvColumns = m_dgvCreate();
            m_mthAddColumn(dgvColumns, "ColumnName", "列名", 120);
            m_mthAddColumn(dgvColumns, "ColumnDec", "说明", 150);
            m_mthAddColumn(dgvColumns, "ColumnType", "类型", 120);
            m_mthAddColumn(dgvColumns, "ColumnLength", "长度", 60);
            m_mthAddColumn(dgvColumns, "SqlFieldName", "SQL字段", 120);
            m_mthAddColumn(dgvColumns, "DictId", "字典ID", 80);
            m_mthAddColumn(dgvColumns, "DictName", "字典", 100);
            m_mthAddColumn(dgvColumns, "InputColumnVisible", "录入显示", 70);
            dgvColumns.DataSource = m_lstColumns;
            TabPage tpColumns = new TabPage("输出列");
            tpColumns.Controls.Add(dgvColumns);

            txtSql = new TextBox();
            txtSql.Multiline = true;
            txtSql.ScrollBars = ScrollBars.Both;
            txtSql.WordWrap = false;
            txtSql.Dock = DockStyle.Fill;
            txtSql.Font = new System.Drawing.Font("Courier New", 10F);
            TableLayoutPanel tlpSql = new TableLayoutPanel();
            tlpSql.Dock = DockStyle.Top;
            tlpSql.Height = 64;
            tlpSql.ColumnCount = 5;
            chkIsNomalSql = new CheckBox();
            chkIsNomalSql.Text = "普通SQL(非交叉)";
            chkIsNomalSql.AutoSize = true;
            chkIsNomalSql.Checked = true;
            txtCrossColumnName = new TextBox();
            txtCrossRowName = new TextBox();
            txtGroupColumnName = new TextBox();
            txtGroupSumColumnName = new TextBox();
            tlpSql.Controls.Add(chkIsNomalSql, 0, 0);
            tlpSql.Controls.Add(m_lblCreate("交叉列"), 1, 0);
            tlpSql.Controls.Add(txtCrossColumnName, 2, 0);
            tlpSql.Controls.Add(m_lblCreate("交叉行"), 3, 0);
            tlpSql.Controls.Add(txtCrossRowName, 4, 0);
            tlpSql.Controls.Add(m_lblCreate("分组列"), 1, 1);
            tlpSql.Controls.Add(txtGroupColumnName, 2, 1);
            tlpSql.Controls.Add(m_lblCreate("合计列"), 3, 1);
            tlpSql.Controls.Add(txtGroupSumColumnName, 4, 1);
            TabPage tpSql = new TabPage("查询SQL");
            tpSql.Controls.Add(txtSql);
            tpSql.Controls.Add(tlpSql);

            dgvFilters = m_dgvCreate();
            m_mthAddColumn(dgvFilters, "Name", "名称", 100);
            m_mthAddColumn(dgvFilters, "Param", "参数", 100);
            m_mthAddColumn(dgvFilters, "ControlType", "控件类型", 70);
            m_mthAddColumn(dgvFilters, "Default", "默认值", 100);
            m_mthAddColumn(dgvFilters, "SqlText", "取值SQL", 200);
            m_mthAddColumn(dgvFilters, "Sort", "排序", 50);
            m_mthAddColumn(dgvFilters, "Width", "宽", 50);
            m_mthAddColumn(dgvFilters, "Height", "高", 50);
            m_mthAddColumn(dgvFilters, "Flag", "标志", 50);
            dgvFilters.DataSource = m_lstFilters;
            TabPage tpFilters = new TabPage("查询条件");
            tpFilters.Controls.Add(dgvFilters);

            tab.TabPages.Add(tpColumns);
            tab.TabPages.Add(tpSql);
            tab.TabPages.Add(tpFilters);
            this.Controls.Add(tab);

            dgvColumns.CellValueChanged += delegate { IsEditting = true; };
            dgvFilters.CellValueChanged += delegate { IsEditting = true; };
            txtSql.TextChanged += delegate { IsEditting = true; };
        }

        /// <summary>
        /// 配置是否有未保存的修改
        /// </summary>
        public bool IsEditting { get; set; }

        /// <summary>
        /// 当前接口; 设置时读取其配置(空则清空)
        /// </summary>
        public string InterfaceId
        {
            get { return m_strInterfaceId; }
            set
            {
                m_strInterfaceId = value ?? string.Empty;
                InitColumnsData();
                if (m_strInterfaceId.Length == 0)
                {
                    return;
                }
                ResponseResult<InterfaceInfo_Vo> res = m_objSvc.m_lngGetInterfaceInfoDetail(m_strInterfaceId);
                if (res.code != ResultStatus.Success)
                {
                    MessageUtil.ShowWarn(res.message);
                    return;
                }
                if (res.data == null)
                {
                    return;
                }
                m_lstColumns = new BindingList<InterfaceInfoColumn_Vo>(res.data.Columns ?? new List<InterfaceInfoColumn_Vo>());
                dgvColumns.DataSource = m_lstColumns;
                m_lstFilters = new BindingList<ReportItemFilter_Vo>(res.data.Filters ?? new List<ReportItemFilter_Vo>());
                dgvFilters.DataSource = m_lstFilters;
                InterfaceInfoSql_Vo sql = res.data.Sql ?? new InterfaceInfoSql_Vo();
                txtSql.Text = sql.SqlStr;
                chkIsNomalSql.Checked = sql.IsNomalSql;
                txtCrossColumnName.Text = sql.CrossColumnName;
                txtCrossRowName.Text = sql.CrossRowName;
                txtGroupColumnName.Text = sql.GroupColumnName;
                txtGroupSumColumnName.Text = sql.GroupSumColumnName;
                IsEditting = false;
            }
        }

        /// <summary>
        /// 清空配置
        /// </summary>
        public void InitColumnsData()
        {
            m_lstColumns = new BindingList<InterfaceInfoColumn_Vo>();
            dgvColumns.DataSource = m_lstColumns;
            m_lstFilters = new BindingList<ReportItemFilter_Vo>();
            dgvFilters.DataSource = m_lstFilters;
            txtSql.Text = string.Empty;
            chkIsNomalSql.Checked = true;
            txtCrossColumnName.Text = string.Empty;
            txtCrossRowName.Text = string.Empty;
            txtGroupColumnName.Text = string.Empty;
            txtGroupSumColumnName.Text = string.Empty;
            IsEditting = false;
        }

        /// <summary>
        /// 按平台库类型显示列: 类型/长度只对要建表写库的平台(DBF、Mysql 等)有意义, CSV 平台不显示
        /// </summary>
        public void VisibleColumns(string p_strDbType)
        {
            bool blnDbColumns = !string.Equals(p_strDbType, "CSV", StringComparison.OrdinalIgnoreCase);
            dgvColumns.Columns["ColumnType"].Visible = blnDbColumns;
            dgvColumns.Columns["ColumnLength"].Visible = blnDbColumns;
        }

        /// <summary>
        /// 取编辑后的配置; 未选接口或列名为空时返回 -1
        /// </summary>
        public long GetColumnsData(out List<InterfaceInfoColumn_Vo> columns, out InterfaceInfoSql_Vo sql, out List<ReportItemFilter_Vo> filters)
        {
            dgvColumns.EndEdit();
            dgvFilters.EndEdit();
            columns = null;
            sql = null;
            filters = null;
            if (string.IsNullOrEmpty(m_strInterfaceId))
            {
                MessageUtil.ShowWarn("请先选择接口");
                return -1;
            }
            if (m_lstColumns.Any(p => string.IsNullOrEmpty(p.ColumnName)))
            {
                MessageUtil.ShowWarn("列名不能为空");
                return -1;
            }
            columns = m_lstColumns.ToList();
            columns.ForEach(p => p.InterfaceId = m_strInterfaceId);
            filters = m_lstFilters.ToList();
            filters.ForEach(p => p.InterfaceId = m_strInterfaceId);
            sql = new InterfaceInfoSql_Vo
            {
                SqlStr = txtSql.Text,
                IsNomalSql = chkIsNomalSql.Checked,
                CrossColumnName = txtCrossColumnName.Text.Trim(),
                CrossRowName = txtCrossRowName.Text.Trim(),
                GroupColumnName = txtGroupColumnName.Text.Trim(),
                GroupSumColumnName = txtGroupSumColumnName.Text.Trim()
            };
            return 1;
        }

        private static DataGridView m_dgvCreate()
        {
            DataGridView dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = true;
            return dgv;
        }

        private static void m_mthAddColumn(DataGridView p_dgv, string p_strProperty, string p_strHeader, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strProperty;
            col.DataPropertyName = p_strProperty;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            p_dgv.Columns.Add(col);
        }

        private static Label m_lblCreate(string p_strText)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            return lbl;
        }
    }
}
