/*
 * Builds a report query screen and runs its queries. It loads a report definition, builds the grid
 * columns from it, and builds a panel of filter controls from its filters. When a query runs, it
 * collects values from those controls plus system parameters, runs the report SQL inside a wait
 * helper, reshapes the result and binds it to the grid. It also prints the grid with the current
 * filter values as page titles. m_mthInit must run before querying or printing, because it fills
 * interfaceInfo_Vo and the panel that the later steps read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    class clsCtl_ReportQuery : clsController_Base
    {
        /// <summary>
        /// 应用层窗体对象
        /// </summary>
        internal frmReportPreview m_objViewer;
        /// <summary>
        /// Report definition loaded by m_mthInit; m_mthQueryData reads its SQL, columns and
        /// grouping settings, so it must be set before any query.
        /// </summary>
        private InterfaceInfo_Vo interfaceInfo_Vo;
        /// <summary>
        /// First platform record returned for the definition's PlatId, or null when the service
        /// returns no list.
        /// </summary>
        private InterfacePlatInfo_Vo platInfo;

        /// <summary>
        /// 取得应用层窗体对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">应用层窗体</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast fails for any form that is not a frmReportPreview, so this controller only
            // works with that viewer.
            m_objViewer = (frmReportPreview)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 领域层对象声明
        /// </summary>
        private clsDcl_Common m_objSvc;
        /// <summary>
        /// Shared size for every generated filter input; ControlX and ControlY are the layout
        /// cursor, and ControlY only grows as controls are stacked down the panel.
        /// </summary>
        private Size ControlSize = new Size(225, 21);
        private int ControlX = 4;
        private int ControlY = 4;
        /// <summary>
        /// Names of filters whose type is "system"; they get no control, and m_mthQueryData fills
        /// their values from GetSystemParameter.
        /// </summary>
        private List<string> listQuery = new List<string>();
        public clsCtl_ReportQuery()
        {
            m_objSvc = new clsDcl_Common();
        }

        internal void m_mthInit()
        {
            // Each step depends on the previous one, so any failed service call shows the message
            // and stops, leaving the later state unset.
            var res = m_objSvc.m_lngGetInterfaceInfoDetail(m_objViewer.interfaceId);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            this.interfaceInfo_Vo = res.data;
            this.m_objViewer.Text = interfaceInfo_Vo?.Data?.InterfaceName;
            //获取数据平台信息
            var rplat = m_objSvc.m_lngGetPlatInfo(interfaceInfo_Vo.Data.PlatId);
            if (rplat.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(rplat.message);
                return;
            }

            // Only the first platform row is kept; a null list gives a null platInfo instead of an
            // exception.
            this.platInfo = rplat.data?[0];
            // Grid columns are built before the filter panel; the filter step needs only the
            // definition, not the grid.
            m_mthCreateDataGridColum(interfaceInfo_Vo.Columns);
            m_mthCreateDataFilter(interfaceInfo_Vo?.Filters);
        }

        private void m_mthCreateDataGridColum(List<InterfaceInfoColumn_Vo> columns)
        {
            // Clears existing columns first, so m_mthQueryData can call this again to rebuild the
            // base columns before adding pivot columns.
            m_objViewer.dgvData.Columns.Clear();
            if (columns?.Count > 0)
            {
                foreach (var item in columns)
                {
                    DataGridViewColumn dc = new DataGridViewColumn();
                    // The description is used as the header when present, for example "Amount"
                    // over "amt"; otherwise the raw column name is shown. DataPropertyName binds
                    // the column to the SQL field, not to the display name.
                    dc.HeaderText = item.ColumnDec.IsNullOrEmpty() ? item.ColumnName : item.ColumnDec;
                    dc.DataPropertyName = item.SqlFieldName;
                    dc.Name = item.ColumnName;
                    dc.FillWeight = 10;
                    DataGridViewCell cell = new DataGridViewTextBoxCell();
                    dc.CellTemplate = cell;
                    m_objViewer.dgvData.Columns.Add(dc);
                }
            }
        }

        private void m_mthCreateDataFilter(List<ReportItemFilter_Vo> filters)
        {
            // Maps each enum's numeric value text to its name, for example "0" to the first
            // member's name, because filters arrive with numeric control types. A value that is
            // not a defined number throws KeyNotFoundException on the next line.
            Dictionary<string, string> dicControlType = Enum.GetValues(typeof(FilterItemType)).Cast<FilterItemType>().ToDictionary(t => ((int)t).ToString(), t => t.ToString());
            // Rewrites ControlType in place on the definition's filter objects, so the switch
            // below compares against enum names such as "text" or "date".
            filters.ForEach(t => t.ControlType = dicControlType[t.ControlType]);
            // Controls are laid out in ascending Sort order, which is also their top-to-bottom
            // order on the panel.
            var listSource = filters.OrderBy(p => p.Sort).ToList();
            for (int index = 0; index < listSource.Count(); index++)
            {
                ReportItemFilter_Vo jObject = listSource[index];
                // System filters only record their parameter name and take no vertical space.
                if (jObject.ControlType == "system")
                {
                    listQuery.Add(jObject.Param.ToString());
                    continue;
                }
                // Adds a 30-pixel gap before every filter except the one at index 0 of the sorted
                // list; when that first entry is a system filter, the first visible filter still
                // gets the gap.
                ControlY += (index == 0 ? 0 : 30);
                Label label = new Label();
                m_objViewer.plQuery.Controls.Add(label);
                label.AutoSize = true;
                label.Name = "label" + jObject.Param.ToString();
                label.Font = m_objViewer.plQuery.Font;
                label.Text = jObject.Name.ToString();//显示文本
                label.Size = new System.Drawing.Size(82, 14);
                // The label sits 3 pixels below the row's top, and ControlY then moves past the
                // label plus 5 pixels, so the input goes under its label. With a 14-pixel label, a
                // row starting at 4 places its input at 23.
                label.Location = new System.Drawing.Point(ControlX, ControlY + 3);
                label.BringToFront();
                ControlY += (label.Height + 5);
                // Any control type not listed here gets a label but no input, and contributes no
                // query parameter.
                switch (jObject.ControlType.ToString())
                {
                    case "text":
                        AddTextBox(jObject);
                        break;
                    case "date":
                        AddDateTimePicker(jObject);
                        break;
                    case "checkbox":
                        AddCheckBox(jObject);
                        break;
                    case "radio":
                        AddRadioButton(jObject);
                        break;
                    case "select":
                        AddComboBox(jObject);
                        break;
                    case "select2":
                        AddTextBoxItemSelected(jObject);
                        break;
                }
            }
            // Places the query button 50 pixels below the last row's top.
            m_objViewer.btnQuery.Top = ControlY + 50;
        }

        private void AddTextBox(ReportItemFilter_Vo jObject)
        {
            TextBox textBox = new TextBox();
            m_objViewer.plQuery.Controls.Add(textBox);
            textBox.AutoSize = true;
            // The control's Name is the SQL parameter name that m_mthGetParamList uses as the key.
            // Tag holds the display name for print titles.
            textBox.Name = jObject.Param;
            textBox.Text = jObject.Default;
            textBox.Size = ControlSize;//设置大小
            textBox.Tag = jObject.Name;
            textBox.Location = new System.Drawing.Point(ControlX, ControlY);
            textBox.BringToFront();//设置控件显示在最上层
            // Pressing Enter in any text filter runs the query through the query button.
            textBox.KeyUp += new KeyEventHandler(KeyUp_Enter);
        }

        private void AddDateTimePicker(ReportItemFilter_Vo jObject)
        {
            DateTimePicker dateTimePicker = new DateTimePicker();
            m_objViewer.plQuery.Controls.Add(dateTimePicker);
            dateTimePicker.AutoSize = true;
            dateTimePicker.Name = jObject.Param.ToString();
            if (!string.IsNullOrEmpty(jObject.Default))
            {
                // A default that is not a valid date makes Convert.ToDateTime throw here.
                dateTimePicker.Value = Convert.ToDateTime(jObject.Default);
            }
            dateTimePicker.Format = DateTimePickerFormat.Custom;
            dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dateTimePicker.Size = ControlSize;//设置大小
            dateTimePicker.Tag = jObject.Name;
            dateTimePicker.Location = new System.Drawing.Point(ControlX, ControlY);
            dateTimePicker.BringToFront();//设置控件显示在最上层
        }

        private void AddCheckBox(ReportItemFilter_Vo jObject)
        {
            // The filter's own SQL supplies the choices. On a failed call, a warning is shown and
            // the filter keeps its label but gets no input.
            var result = new ReportSqlResult_Vo() { ResultSql = jObject.SqlText, };
            var res = m_objSvc.m_lngVerifyResult(result);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var dtDatas = res.data;
            if (dtDatas != null && dtDatas.Rows.Count > 0)
            {
                var dView = dtDatas.DefaultView;
                // The option rows must have a Sort column, or setting the sort throws; ToTable
                // then copies the rows in that order.
                dView.Sort = "Sort";
                //转为 DataTable
                DataTable dTable = dView.ToTable();
                
                for (int j = 0; j < dTable.Rows.Count; j++)
                {
                    DataRow r = dTable.Rows[j];
                    // Each option gets its own row, and options after the first add 30 pixels. The
                    // last option's position becomes the starting point for the next filter.
                    ControlY += (j == 0 ? 0 : 30);
                    CheckBox checkBox = new CheckBox();
                    m_objViewer.plQuery.Controls.Add(checkBox);
                    checkBox.AutoSize = true;
                    // Every checkbox of one filter shares the parameter name, and each one's Tag
                    // holds its option Id. m_mthGetParamList relies on this to merge them into one
                    // value.
                    checkBox.Name = jObject.Param;
                    checkBox.Tag = r["Id"].ToString();
                    checkBox.Text = r["Name"].ToString();
                    // The default is compared as text with a single Id, so at most one option
                    // matching that Id starts checked.
                    if (jObject.Default == r["Id"].ToString())
                    {
                        checkBox.Checked = true;
                    }
                    checkBox.Size = ControlSize;//设置大小
                    checkBox.Location = new System.Drawing.Point(ControlX, ControlY);
                    checkBox.BringToFront();//设置控件显示在最上层
                }
            }
        }

        private void AddComboBox(ReportItemFilter_Vo jObject)
        {
            var result = new ReportSqlResult_Vo() { ResultSql = jObject.SqlText, };
            var res = m_objSvc.m_lngVerifyResult(result);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var dtDatas = res.data;
            // When the query returns no rows, no combo box is created, so the filter is missing
            // from the parameters.
            if (dtDatas != null && dtDatas.Rows.Count > 0)
            {
                ComboBox comboBox = new ComboBox();
                m_objViewer.plQuery.Controls.Add(comboBox);
                comboBox.AutoSize = true;
                comboBox.Name = jObject.Param;
                comboBox.Text = jObject.Default;
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // The data source is set before ValueMember and DisplayMember, and the default is
                // applied by SelectedValue after binding; the Text set above is superseded once
                // the data is bound.
                comboBox.DataSource = dtDatas;
                comboBox.ValueMember = "ID";
                comboBox.DisplayMember = "Name";
                // A null default becomes an empty string, which selects nothing unless some ID
                // equals "".
                comboBox.SelectedValue = jObject.Default == null ? "" : jObject.Default;
                comboBox.Size = this.ControlSize;//设置大小
                comboBox.Tag = jObject.Name;
                comboBox.Location = new System.Drawing.Point(ControlX, ControlY);
                comboBox.BringToFront();//设置控件显示在最上层
            }
        }

        private void AddTextBoxItemSelected(ReportItemFilter_Vo jObject)
        {
            var result = new ReportSqlResult_Vo
            {
                ResultSql = jObject.SqlText,
            };
            var res = m_objSvc.m_lngVerifyResult(result);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var dtDatas = res.data;
            if (dtDatas != null && dtDatas.Rows.Count > 0)
            {
                ctlTextBoxItemSelected comboBoxItemSelect = new ctlTextBoxItemSelected();
                m_objViewer.plQuery.Controls.Add(comboBoxItemSelect);
                comboBoxItemSelect.Name = jObject.Param;
                comboBoxItemSelect.Text = jObject.Default;
                // The popup list shows two columns, ID and Name, with widths 65 and 150.
                comboBoxItemSelect.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("ID","编码",65),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("Name","名称",150)});
                comboBoxItemSelect.DataSource = dtDatas;
                comboBoxItemSelect.ValueMember = "ID";
                comboBoxItemSelect.DisplayMember = "Name";
                comboBoxItemSelect.SelectedValue = jObject.Default == null ? "" : jObject.Default;
                comboBoxItemSelect.Size = ControlSize;//设置大小
                // This control keeps its display name in Tag2 instead of Tag; both parameter
                // readers read Tag2 for it.
                comboBoxItemSelect.Tag2 = jObject.Name;
                comboBoxItemSelect.Location = new System.Drawing.Point(ControlX, ControlY);
                comboBoxItemSelect.BringToFront();//设置控件显示在最上层
            }
        }

        private void AddRadioButton(ReportItemFilter_Vo jObject)
        {
            var result = new ReportSqlResult_Vo() { ResultSql = jObject.SqlText, };
            var res = m_objSvc.m_lngVerifyResult(result);
            if (res.code != ResultStatus.Success)
            {
                MessageUtil.ShowWarn(res.message);
                return;
            }
            var dtDatas = res.data;
            if (dtDatas != null && dtDatas.Rows.Count > 0)
            {
                //创建一个 DataView 属性以数据表视图
                var dView = dtDatas?.DefaultView;
                // The option rows must have a Sort column here too; the sorted copy decides the
                // top-to-bottom order of the buttons.
                dView.Sort = "Sort";
                //转为 DataTable
                DataTable dTable = dView.ToTable();

                for (int j = 0; j < dTable.Rows.Count; j++)
                {
                    DataRow r = dTable.Rows[j];
                    ControlY += (j == 0 ? 0 : 30);
                    RadioButton radioButton = new RadioButton();
                    m_objViewer.plQuery.Controls.Add(radioButton);
                    radioButton.AutoSize = true;
                    // Buttons of one filter share the Name, and each one's Tag holds its option
                    // id. All of them sit in the same panel, so WinForms lets only one be checked
                    // at a time across every radio filter on the panel.
                    radioButton.Name = jObject.Param;
                    radioButton.Tag = r["id"].ToString();
                    radioButton.Text = r["name"].ToString();
                    if (jObject.Default == r["Id"].ToString())
                    {
                        radioButton.Checked = true;
                    }
                    radioButton.Size = ControlSize;//设置大小
                    radioButton.Location = new System.Drawing.Point(ControlX, ControlY);
                    radioButton.BringToFront();//设置控件显示在最上层
                }
            }
        }

        private void KeyUp_Enter(object sender, KeyEventArgs e)
        {
            var keycode = e.KeyValue;
            // Key value 13 is Enter. Clicking the button runs the same path as a manual query.
            if (keycode == 13)
            {
                m_objViewer.btnQuery.PerformClick();
            }
        }

        /// <summary>
        /// 执行数据查询
        /// </summary>
        internal void m_mthQueryData()
        {
            // Clears the grid and the row-count text before the asynchronous query, so stale
            // results are not shown while it runs.
            this.m_objViewer.dgvData.DataSource = null;
            this.m_objViewer.tlsTips.Text = "";
            var sqlResult = new ReportSqlResult_Vo();
            sqlResult.ResultSql = interfaceInfo_Vo.Sql.SqlStr;
            //查询条件参数
            sqlResult.Parameter = m_mthGetParamList();
            // System parameters are added after the control values. A system name that matches a
            // control's Name makes Dictionary.Add throw.
            var listParams = listQuery.ToList();
            foreach (var param in listParams)
            {
                sqlResult.Parameter.Add(param, new ParameterItem { Value = GetSystemParameter(param), ItemType = FilterItemType.system });
            }

            // The SQL call and data reshaping run inside the wait helper's delegate, and every
            // message or grid change goes through o.Context.Send to the context the helper
            // supplies.
            WaittingUI.WaittingForWork(new Action<WaittingUI.WaittingForWorkObject>(o =>
            {
                var res = m_objSvc.m_lngVerifyResult(sqlResult);
                if (res.code != ResultStatus.Success)
                {
                    o.Context.Send(t =>
                    {
                        MessageUtil.ShowWarn(res.message);
                    }, null);
                    return;
                }

                // Stays null unless ConverDataTable runs; the column loop below then does nothing,
                // because comparing i with a null count is false.
                List<string> newColumns = null;
                var dtDatas = res.data;
                if (dtDatas!=null)
                {
                    if (dtDatas.Columns.Count > 0)
                    {
                        //行列转换
                        dtDatas = DataConvertHelper.ConverDataTable(interfaceInfo_Vo, dtDatas, true, out newColumns);

                        //解析字典
                        dtDatas = DataConvertHelper.PareseDictValue(interfaceInfo_Vo.Columns, dtDatas);
                        //处理分组
                        if (!string.IsNullOrEmpty(interfaceInfo_Vo.Sql.GroupColumnName))
                        {
                            // Grouping runs only when a group column is configured, and it is
                            // skipped if an earlier step returned null.
                            dtDatas = dtDatas == null ? null : DataConvertHelper.AddGroup(dtDatas, interfaceInfo_Vo.Sql.GroupColumnName, interfaceInfo_Vo.Sql.GroupSumColumnName);
                        }
                    }
                }
                o.Context.Send(t =>
                {
                    //非正常SQL的时候，代表要加列
                    if (!interfaceInfo_Vo.Sql.IsNomalSql)
                    {
                        // For non-normal SQL, the base columns are rebuilt and each new pivot
                        // column is added by name, because those columns are known only after the
                        // data is converted.
                        m_mthCreateDataGridColum(interfaceInfo_Vo.Columns);
                        for (int i = 0; i < newColumns?.Count; i++)
                        {
                            DataGridViewColumn dc = new DataGridViewColumn();
                            dc.HeaderText = newColumns[i];
                            dc.DataPropertyName = newColumns[i];
                            dc.Name = newColumns[i];
                            dc.FillWeight = 10;
                            DataGridViewCell cell = new DataGridViewTextBoxCell();
                            dc.CellTemplate = cell;
                            this.m_objViewer.dgvData.Columns.Add(dc);
                        }
                    }
                    // A failed earlier step leaves dtDatas null, which leaves the grid empty.
                    this.m_objViewer.dgvData.DataSource = dtDatas;
                    // Shows the row count, for example 共25条 for 25 rows; with a null table the
                    // count is blank.
                    this.m_objViewer.tlsTips.Text=$@"共{dtDatas?.Rows.Count}条";
                }, null);
            }), null);
        }

        /// <summary>
        /// 获取查询条件集合
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, ParameterItem> m_mthGetParamList()
        {
            // Keyed by control Name. Only exact control types match, so labels and any other
            // controls are ignored. A duplicate name among text, combo, date or select2 controls
            // makes Add throw.
            var resuls = new Dictionary<string, ParameterItem>();
            foreach (var control in m_objViewer.plQuery.Controls)
            {
                var type = control.GetType();
                if (type == typeof(TextBox))
                {
                    // Text values are trimmed before being sent.
                    resuls.Add((control as TextBox).Name,new ParameterItem
                    {
                        Value = (control as TextBox).Text.Trim(),
                        ItemType = FilterItemType.text,
                        Tag = (control as TextBox).Tag?.ToString(),
                    });
                }
                if (type == typeof(ComboBox))
                {
                    resuls.Add((control as ComboBox).Name, new ParameterItem
                    {
                        Value = (control as ComboBox).SelectedValue?.ToString(),
                        ItemType = FilterItemType.select,
                        Tag = (control as ComboBox).Tag?.ToString(),
                    });
                }
                if (type == typeof(RadioButton))
                {
                    var rbutton = control as RadioButton;
                    if (rbutton.Name == null)continue;
                    var name = rbutton.Name;
                    // The first button of a group creates an entry with an empty value, so an
                    // unchecked group still sends "". The checked button's Tag then replaces the
                    // value.
                    if (!resuls.ContainsKey(name))
                    {
                        resuls.Add(name, new ParameterItem { Value = "", ItemType = FilterItemType.radio });
                    }
                    if (rbutton.Checked)
                    {
                        resuls[name].Value = rbutton.Tag.ToString();
                    }
                }
                if (type == typeof(CheckBox))
                {
                    var rbutton = control as CheckBox;
                    if (rbutton.Name == null) continue;
                    var name = rbutton.Name;
                    if (!resuls.ContainsKey(name))
                    {
                        resuls.Add(name, new ParameterItem { Value="", ItemType = FilterItemType.checkbox });
                    }
                    // Ids of checked boxes are joined with a trailing comma each; checking Ids 1
                    // and 3 gives "1,3," (order follows the panel's control order). With nothing
                    // checked the value stays "".
                    if (rbutton.Checked && !string.IsNullOrEmpty(rbutton.Tag.ToString()))
                    {
                        resuls[name].Value = resuls[name].Value+rbutton.Tag.ToString()+",";
                    }
                }
                if (type == typeof(DateTimePicker))
                {
                    resuls.Add((control as DateTimePicker).Name, new ParameterItem
                    {
                        Value = (control as DateTimePicker).Value.ToString("yyyy-MM-dd HH:mm:ss"),
                        ItemType = FilterItemType.date,
                        Tag = (control as DateTimePicker).Tag?.ToString()
                    });
                }
                if (type == typeof(ctlTextBoxItemSelected))
                {
                    resuls.Add((control as ctlTextBoxItemSelected).Name, new ParameterItem
                    {
                        Value = (control as ctlTextBoxItemSelected).SelectedValue,
                        ItemType = FilterItemType.select2,
                        Tag = (control as ctlTextBoxItemSelected).Tag2?.ToString(),
                    });
                }
            }
            return resuls;
        }
        /// <summary>
        /// Builds the name/value pairs printed as titles. It uses display text, such as the combo's
        /// shown text and the select2 control's SelectedText, and it includes no radio or checkbox
        /// filters.
        /// </summary>
        private List<DataGridViewPrintTitle> m_mthGetPrintParamList()
        {
            var resuls = new List<DataGridViewPrintTitle>();
            foreach (var control in m_objViewer.plQuery.Controls)
            {
                var type = control.GetType();
                if (type == typeof(TextBox))
                {
                    resuls.Add(new DataGridViewPrintTitle
                    {
                        ParamValue = (control as TextBox).Text.Trim(),
                        ParamName = (control as TextBox).Tag?.ToString(),
                    });
                }
                if (type == typeof(ComboBox))
                {
                    resuls.Add(new DataGridViewPrintTitle
                    {
                        ParamValue = (control as ComboBox).Text,
                        ParamName = (control as ComboBox).Tag?.ToString(),
                    });
                }
                if (type == typeof(DateTimePicker))
                {
                    resuls.Add(new DataGridViewPrintTitle
                    {
                        ParamValue = (control as DateTimePicker).Value.ToString("yyyy-MM-dd HH:mm:ss"),
                        ParamName = (control as DateTimePicker).Tag?.ToString()
                    });
                }
                if (type == typeof(ctlTextBoxItemSelected))
                {
                    resuls.Add(new DataGridViewPrintTitle
                    {
                        ParamValue = (control as ctlTextBoxItemSelected).SelectedText,
                        ParamName = (control as ctlTextBoxItemSelected).Tag2?.ToString(),
                    });
                }
            }
            return resuls;
        }

        private string GetSystemParameter(string parameter)
        {
            string value;
            // Matching ignores case, so "operDateTime" and "OPERDATETIME" both give the current
            // local time. Every other name, including OPERCODE and OPERNAME, yields an empty
            // string.
            switch (parameter.ToUpper())
            {
                case "OPERCODE":
                    value = "";
                    break;
                case "OPERNAME":
                    value = "";
                    break;
                case "OPERDATETIME":
                    value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                default:
                    value = string.Empty;
                    break;
            }
            return value;
        }

        internal void m_mthPrintView()
        {
            // The preview opens only when the user confirms the print dialog. That step also
            // creates the gridPrinter, which the page handler needs.
            if (InitializePrinting())
            {
                PrintPreviewDialog objPPdialog = new PrintPreviewDialog();

                objPPdialog.Document = m_objViewer.printDocument1;
                objPPdialog.StartPosition = FormStartPosition.CenterScreen;
                objPPdialog.WindowState = FormWindowState.Maximized;
                objPPdialog.ShowDialog();
            }
        }

        private bool InitializePrinting()
        {
            PrintDialog printDialog = new PrintDialog();
            // Cancelling returns false before any settings change, so the previous document
            // settings and printer are kept.
            if (printDialog.ShowDialog() != DialogResult.OK) return false;
            m_objViewer.printDocument1.DocumentName = this.m_objViewer.Text;
            m_objViewer.printDocument1.PrinterSettings = printDialog.PrinterSettings;
            // Page settings come from the chosen printer's defaults, so paper and orientation
            // follow that printer.
            m_objViewer.printDocument1.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;
            var printParams = m_mthGetPrintParamList();
            // A new printer object is built every time, with the grid, the form title in an
            // 18-point bold font, and the current filter values. Each preview or print therefore
            // starts from the first row.
            gridPrinter = new DataGridViewPrinter(m_objViewer.dgvData, m_objViewer.printDocument1, false, true,
                this.m_objViewer.Text,
              new Font("黑体", 18, FontStyle.Bold, GraphicsUnit.Point), printParams);

            return true;
        }

        private DataGridViewPrinter gridPrinter;

        internal void printDocument1_PrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws as much of the grid as fits on this page. HasMorePages starts false for each
            // page, so printing stops once DrawDataGridView returns false.
            bool more = gridPrinter.DrawDataGridView(e.Graphics);
            if (more == true)
                e.HasMorePages = true;
        }
    }
}
