/*
 * Lets a user pick one of their departments, then list, filter, add, edit, delete and export that
 * department's mappings from hjalriria diagnoses to ICD-10 codes, and bulk-import mappings from an
 * .xls file. Selecting a department sets m_strDeptId and reloads lstHjalririaDiagnosisToICD10Item,
 * which backs the main grid through a filtered default view. Add, edit and delete all go through
 * m_objDomain and end by reloading that list. buttonStyle, m_strOldDiagId and m_strEditRId carry
 * state from a row's edit button to the confirm button, which otherwise adds a new row. An import
 * reads four columns into m_objImportDiagToICD10; saving checks those rows on a background thread,
 * writes only the rows that pass, and leaves failed rows in the import grid with labels naming
 * their row numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Emr.EditorValueObject;
using EmrControl;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using Microsoft.Win32;
using System.ComponentModel;
namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// ctlHjalririaDiagnoseToICD10.xaml 的交互逻辑
    /// </summary>
    public partial class ctlHjalririaDiagnoseToICD10 : UserControl
    {
        /// <summary>
        /// Data access object for every lookup, insert, update, delete and import in this control;
        /// it is created once in the constructor.
        /// </summary>
        private clsDiagnosisICD10Domain m_objDomain = null;
        /// <summary>
        /// Record id of the row picked by the edit button; the update in edit mode targets this id.
        /// </summary>
        private string m_strEditRId;
        /// <summary>
        /// Department picked in the department grid. It is null until one is picked, and add,
        /// delete, saving a new row and the import check all refuse to run without it.
        /// </summary>
        private string m_strDeptId;
        /// <summary>
        /// Diagnosis id the row had when edit was clicked, so confirm can skip the duplicate check
        /// when the id is unchanged.
        /// </summary>
        private string m_strOldDiagId;
        /// <summary>
        /// 0 means confirm adds a new row; 1 means it updates the row picked by edit. ClearTxt, add
        /// and a department change set it back to 0.
        /// </summary>
        private int buttonStyle = 0;
        /// <summary>
        /// Rows of the main grid for the current department, refilled on each reload with row
        /// numbers counting from 1.
        /// </summary>
        private ObservableCollection<HjalririaDiagnosisToICD10> lstHjalririaDiagnosisToICD10Item = new ObservableCollection<HjalririaDiagnosisToICD10>();
        /// <summary>
        /// Rows read from the import file that are not yet saved; rows that are saved are removed
        /// after each check.
        /// </summary>
        private ObservableCollection<HjalririaDiagnosisToICD10> m_objImportDiagToICD10 = new ObservableCollection<HjalririaDiagnosisToICD10>();
        /// <summary>
        /// Set true by the background check once any row passes the first checks, and back to false
        /// when a file is opened. While it is true, save only reopens the check panel.
        /// </summary>
        private bool IsCheck = false;
        public ctlHjalririaDiagnoseToICD10()
        {
            InitializeComponent();
            m_objDomain = new clsDiagnosisICD10Domain();
            // The grid is bound to the collection object itself, so later Add and Clear calls show
            // up without rebinding.
            dtgDiagnoseToICD10.ItemsSource = lstHjalririaDiagnosisToICD10Item;
            // Filtering works on the default view of the collection. The items stay in
            // lstHjalririaDiagnosisToICD10Item and are only hidden.
            CollectionView cv = (CollectionView)CollectionViewSource.GetDefaultView(dtgDiagnoseToICD10.ItemsSource);
            cv.Filter = m_blnDiagnoseFilter;
        }

        private void ctlHjalririaDiagnoseToICD10_Loaded(object sender, RoutedEventArgs e)
        {
            initDeptList();
        }
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.F9)
            {
                clsShowICD10QueryForm frmIcd10 = new clsShowICD10QueryForm();
                int p_intICDCode = 0;
                string p_strHosDiagName = string.Empty;
                string p_strHosDiagCode = string.Empty;
                string p_strICDName = string.Empty;
                string p_strICDCode = string.Empty;
                // An ICD-10 lookup on F9. When p_intICDCode is 0, only the ICD-10 boxes are
                // filled; any other value also fills the hjalriria diagnosis boxes.
                if (!frmIcd10.ShowAndReturnCodeAndName(out p_intICDCode, out p_strHosDiagName, out p_strHosDiagCode, out p_strICDName, out p_strICDCode))
                {
                    // Closing the dialog without a choice leaves all four boxes as they were.
                    return;
                }
                if (p_intICDCode == 0)
                {
                    this.txtICD10Id.Text = p_strICDCode;
                    this.txtICD10Name.Text = p_strICDName;
                }
                else
                {
                    this.txtHjalririaDiagnoseId.Text = p_strHosDiagCode;
                    this.txtHjalririaDiagnoseName.Text = p_strHosDiagName;
                    this.txtICD10Id.Text = p_strICDCode;
                    this.txtICD10Name.Text = p_strICDName;
                }
            }
        }

        /// <summary>
        /// Queries by the field m_strDeptId, which each caller also passes as strDeptId.
        /// </summary>
        public void m_mthLoadData(string strDeptId)
        {
            clsHjalririaDiagnosisToICD10VO[] objList = null;
            m_objDomain.m_lngGetDeptDiagnoseToICD10(m_strDeptId, out objList);

            // Clearing the same collection, rather than replacing it, keeps the grid's ItemsSource
            // and its filtered view attached.
            lstHjalririaDiagnosisToICD10Item.Clear();

            if (objList != null && objList.Length > 0)
            {
                int num = 0;
                foreach (var objItem in objList)
                {
                    // Row numbers restart at 1 on each load; for example, three records give "1",
                    // "2" and "3".
                    num++;
                    lstHjalririaDiagnosisToICD10Item.Add(new HjalririaDiagnosisToICD10 { m_strRowNum = num.ToString(), m_strRID = objItem.m_strRID, m_strHjalririaDiagnoseId = objItem.m_strHjalririaDiagnoseId, m_strHjalririaDiagnoseName = objItem.m_strHjalririaDiagnoseName, m_strICD10Id = objItem.m_strICD10Id, m_strICD10Name = objItem.m_strICD10Name });
                }
            }
            // Setting Filter again makes the view re-run the keyword filter over the new rows.
            CollectionView cv = (CollectionView)CollectionViewSource.GetDefaultView(dtgDiagnoseToICD10.ItemsSource);
            cv.Filter = m_blnDiagnoseFilter;
        }

        /// <summary>
        /// Switches to edit mode: copies the clicked row, taken from the button's Tag, into the
        /// four boxes and keeps its old id and record id for cmdTrue_Click.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            buttonStyle = 1;
            var item = sender as Button;
            HjalririaDiagnosisToICD10 objHjalririaDiagnosisICD10 = item.Tag as HjalririaDiagnosisToICD10;
            txtHjalririaDiagnoseId.Text = objHjalririaDiagnosisICD10.m_strHjalririaDiagnoseId;
            txtHjalririaDiagnoseName.Text = objHjalririaDiagnosisICD10.m_strHjalririaDiagnoseName;
            txtICD10Id.Text = objHjalririaDiagnosisICD10.m_strICD10Id;
            txtICD10Name.Text = objHjalririaDiagnosisICD10.m_strICD10Name;
            m_strOldDiagId = objHjalririaDiagnosisICD10.m_strHjalririaDiagnoseId;
            m_strEditRId = objHjalririaDiagnosisICD10.m_strRID;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            ClearTxt();
            buttonStyle = 0;
        }

        /// <summary>
        /// Add only switches to add mode and empties the boxes; the row is written later by the
        /// confirm button.
        /// </summary>
        private void cmdAdd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_strDeptId == "" || m_strDeptId == null)
            {
                MessageBox.Show("请选择一个科室");
                return;
            }
            buttonStyle = 0;
            ClearTxt();
        }

        private void cmdDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_strDeptId == "" || m_strDeptId == null)
            {
                MessageBox.Show("请选择一个科室");
                return;
            }
            var result = MessageBox.Show("是否删除所选中的数据？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                long m_lngRes;
                DataTable m_dtbTem = this.dtgDiagnoseToICD10.ItemsSource as DataTable;
                // The rows to delete are those whose check box flag is set, not the grid's
                // highlighted rows; m_mthGetDataGridSelectItems collects them as a table.
                m_dtbTem = m_mthGetDataGridSelectItems();
                if (m_dtbTem.Rows.Count == 0)
                {
                    MessageBox.Show("请选择一条诊断信息");
                    return;
                }
                foreach (DataRow dr in m_dtbTem.Rows)
                {
                    // Column 0 of the selection table is the hjalriria diagnosis id.
                    m_lngRes = m_objDomain.m_lngDelDeptDiagnoseToICD10(Convert.ToString(dr[0]));
                }
                // One reload follows all the deletes.
                m_mthLoadData(m_strDeptId);
            }
        }

        /// <summary>
        /// Saves the four boxes: in add mode as a new row, in edit mode as an update to
        /// m_strEditRId. Both modes need a diagnosis id and name. The ICD-10 pair must be either
        /// both empty, or both filled and found together by IsExist; for example, an id with an
        /// empty name shows the fill-both-or-neither message.
        /// </summary>
        private void cmdTrue_Click(object sender, RoutedEventArgs e)
        {
            long m_lngRes;
            if (buttonStyle == 0)
            {
                if (m_strDeptId == null || m_strDeptId == "")
                {
                    MessageBox.Show("请选择一个科室");
                    return;
                }
                // Trimming makes a box that holds only spaces count as empty.
                string m_strHjalririaDiagnoseId = this.txtHjalririaDiagnoseId.Text.Trim();
                string m_strHjalririaDiagnoseName = this.txtHjalririaDiagnoseName.Text.Trim();
                string m_strICD10Id = this.txtICD10Id.Text.Trim();
                string m_strICD10Name = this.txtICD10Name.Text.Trim();
                if (m_strHjalririaDiagnoseId == "" || m_strHjalririaDiagnoseName == "")
                {
                    MessageBox.Show("请将诊断信息填写完整");
                    return;
                }
                clsHjalririaDiagnosisToICD10VO informationModel = new clsHjalririaDiagnosisToICD10VO
                {
                    m_strDeptId = m_strDeptId,
                    m_strHjalririaDiagnoseId = m_strHjalririaDiagnoseId,
                    m_strHjalririaDiagnoseName = m_strHjalririaDiagnoseName,
                    m_strICD10Id = m_strICD10Id,
                    m_strICD10Name = m_strICD10Name
                };
                int counts;
                // A hjalriria diagnosis id may appear only once per department.
                m_objDomain.m_lngGetDiagnoseIDCount(m_strDeptId, informationModel.m_strHjalririaDiagnoseId, out counts);
                if (counts > 0)
                {
                    MessageBox.Show("诊断编号已存在！");
                    return;
                }
                // With both ICD-10 boxes empty, the mapping is saved without an ICD-10 code and
                // IsExist is not asked.
                if (m_strICD10Id == "" && m_strICD10Name == "")
                {
                    m_lngRes = m_objDomain.m_lngAddDeptDiagnoseToICD10(m_strDeptId, informationModel);
                    // After an add the boxes keep their text and the control stays in add mode,
                    // while an update clears them.
                    m_mthLoadData(m_strDeptId);
                }
                else if (m_strICD10Id == "" || m_strICD10Name == "")
                {
                    MessageBox.Show("ICD10编码和名称填写完整或者不填写！");
                    return;
                }
                else if (IsExist(m_strICD10Id, m_strICD10Name))
                {
                    m_lngRes = m_objDomain.m_lngAddDeptDiagnoseToICD10(m_strDeptId, informationModel);
                    m_mthLoadData(m_strDeptId);
                }
                else
                {
                    MessageBox.Show("请输入正确的ICD10编码和名称!");
                    return;
                }
            }
            else if (buttonStyle == 1)
            {
                string m_strHjalririaDiagnoseId = this.txtHjalririaDiagnoseId.Text.Trim();
                string m_strHjalririaDiagnoseName = this.txtHjalririaDiagnoseName.Text.Trim();
                string m_strICD10Id = this.txtICD10Id.Text.Trim();
                string m_strICD10Name = this.txtICD10Name.Text.Trim();
                if (m_strHjalririaDiagnoseId == "" || m_strHjalririaDiagnoseName == "")
                {
                    MessageBox.Show("请将诊断信息填写完整");
                    return;
                }
                clsHjalririaDiagnosisToICD10VO informationModel = new clsHjalririaDiagnosisToICD10VO
                {
                    m_strDeptId = m_strDeptId,
                    m_strHjalririaDiagnoseId = m_strHjalririaDiagnoseId,
                    m_strHjalririaDiagnoseName = m_strHjalririaDiagnoseName,
                    m_strICD10Id = m_strICD10Id,
                    m_strICD10Name = m_strICD10Name
                };
                int counts;
                // The duplicate check runs only when the id was changed, so a row can keep its own
                // id while its other fields are edited.
                if (m_strOldDiagId != informationModel.m_strHjalririaDiagnoseId)
                {
                    m_objDomain.m_lngGetDiagnoseIDCount(m_strDeptId, informationModel.m_strHjalririaDiagnoseId, out counts);
                    if (counts > 0)
                    {
                        MessageBox.Show("诊断编号已存在！");
                        return;
                    }
                    if (m_strICD10Id == "" && m_strICD10Name == "")
                    {
                        m_lngRes = m_objDomain.m_lngEditDeptDiagnoseToICD10(m_strEditRId, informationModel);
                        m_mthLoadData(m_strDeptId);
                        // ClearTxt also puts the control back into add mode.
                        ClearTxt();
                    }
                    else if (m_strICD10Id == "" || m_strICD10Name == "")
                    {
                        MessageBox.Show("ICD10编码和名称填写完整或者不填写！");
                        return;
                    }
                    else if (IsExist(m_strICD10Id, m_strICD10Name))
                    {
                        m_lngRes = m_objDomain.m_lngEditDeptDiagnoseToICD10(m_strEditRId, informationModel);
                        m_mthLoadData(m_strDeptId);
                        ClearTxt();
                    }
                    else
                    {
                        MessageBox.Show("请输入正确的ICD10编码和名称!");
                        return;
                    }
                }
                else
                {
                    // The same ICD-10 rules as above apply here, without the duplicate check.
                    if (m_strICD10Id == "" && m_strICD10Name == "")
                    {
                        m_lngRes = m_objDomain.m_lngEditDeptDiagnoseToICD10(m_strEditRId, informationModel);
                        m_mthLoadData(m_strDeptId);
                        ClearTxt();
                    }
                    else if (m_strICD10Id == "" || m_strICD10Name == "")
                    {
                        MessageBox.Show("ICD10编码和名称填写完整或者不填写！");
                        return;
                    }
                    else if (IsExist(m_strICD10Id, m_strICD10Name))
                    {
                        m_lngRes = m_objDomain.m_lngEditDeptDiagnoseToICD10(m_strEditRId, informationModel);
                        m_mthLoadData(m_strDeptId);
                        ClearTxt();
                    }
                    else
                    {
                        MessageBox.Show("请输入正确的ICD10编码和名称!");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Exports only the checked rows; with none checked, the export holds just the four column
        /// headers.
        /// </summary>
        private void cmdExport_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DataSet dsaTem = new DataSet();
            DataTable dtbTem = new DataTable();
            dtbTem = m_mthGetDataGridSelectItems();
            dsaTem.Tables.Add(dtbTem);
            clsExcelExporterNPOI exporter = new clsExcelExporterNPOI(dsaTem);
            // A message appears only when the export reports success.
            bool isSuccess = exporter.m_mthExport();
            if (isSuccess) MessageBox.Show("导出成功！");
        }

        /// <summary>
        /// Builds a table of the checked rows from the full list, including rows the keyword filter
        /// hides. Its columns are in the order id, name, ICD-10 id, ICD-10 name, and cmdDelete
        /// reads the id from column 0.
        /// </summary>
        private DataTable m_mthGetDataGridSelectItems()
        {
            var items = from objHjalririaDiagnosisToICD10Item in lstHjalririaDiagnosisToICD10Item where objHjalririaDiagnosisToICD10Item.m_blnIsSelect == true select objHjalririaDiagnosisToICD10Item;
            DataTable dtbCheckedRows = new DataTable();
            DataColumn m_dclHjalririaDiagnoseId = new DataColumn("诊断编号", Type.GetType("System.String"));
            DataColumn m_dclHjalririaDiagnoseName = new DataColumn("诊断名称", Type.GetType("System.String"));
            DataColumn m_dclICD10Id = new DataColumn("ICD10编号", Type.GetType("System.String"));
            DataColumn m_dclICD10Name = new DataColumn("ICD10名称", Type.GetType("System.String"));
            dtbCheckedRows.Columns.Add(m_dclHjalririaDiagnoseId);
            dtbCheckedRows.Columns.Add(m_dclHjalririaDiagnoseName);
            dtbCheckedRows.Columns.Add(m_dclICD10Id);
            dtbCheckedRows.Columns.Add(m_dclICD10Name);
            foreach (HjalririaDiagnosisToICD10 item in items)
            {
                DataRow dr = dtbCheckedRows.NewRow();
                dr[m_dclHjalririaDiagnoseId] = item.m_strHjalririaDiagnoseId;
                dr[m_dclHjalririaDiagnoseName] = item.m_strHjalririaDiagnoseName;
                dr[m_dclICD10Id] = item.m_strICD10Id;
                dr[m_dclICD10Name] = item.m_strICD10Name;
                dtbCheckedRows.Rows.Add(dr);
            }
            return dtbCheckedRows;
        }

        /// <summary>
        /// Reads an .xls file into the import grid, taking columns 0 to 3 as diagnosis id,
        /// diagnosis name, ICD-10 id and ICD-10 name, the same order as the template written by
        /// cmdDownLoad.
        /// </summary>
        private void cmdOpen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { CheckPathExists = true, Filter = "Excel files (*.xls)|*.xls", RestoreDirectory = true };
            DataTable dtTem = new DataTable();
            if (openFileDialog.ShowDialog() == true)
            {
                dtTem = clsExcelConverterNPOI.ImportExceltoDt(openFileDialog.FileName, 1);
                // The previous import is cleared even when the file yields no rows, so a grid
                // already bound to this collection then shows it empty.
                m_objImportDiagToICD10.Clear();
                if (dtTem != null && dtTem.Rows.Count > 0)
                {
                    int m_intW = 0;
                    for (int m_intX = 0; m_intX < dtTem.Rows.Count; m_intX++)
                    {
                        // m_strRowNum is the 1-based position in this list; the save step relies
                        // on it to find the rows to remove.
                        m_intW++;
                        HjalririaDiagnosisToICD10 objItem = new HjalririaDiagnosisToICD10();
                        objItem.m_strRowNum = m_intW.ToString();
                        objItem.m_strHjalririaDiagnoseId = dtTem.Rows[m_intX][0].ToString();
                        objItem.m_strHjalririaDiagnoseName = dtTem.Rows[m_intX][1].ToString();
                        objItem.m_strICD10Id = dtTem.Rows[m_intX][2].ToString();
                        objItem.m_strICD10Name = dtTem.Rows[m_intX][3].ToString();
                        m_objImportDiagToICD10.Add(objItem);
                    }
                    dtgImportDiagToICD10.ItemsSource = m_objImportDiagToICD10;
                    // A newly read file has not been checked yet, so the next save runs the check.
                    IsCheck = false;
                }
            }
        }

        private void cmdSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (dtgImportDiagToICD10.Items.Count > 0)
            {
                // On the first save for a file, all six warning labels and the check panel are
                // hidden before the background check runs. IsCheck stays false when no row passes
                // the first checks, so the next save checks again.
                if (!IsCheck)
                {
                    gridCheckInfo.Visibility = Visibility.Collapsed;
                    // A row span of 2 lets the import grid take the space of the hidden check
                    // panel.
                    Grid.SetRowSpan(dtgImportDiagToICD10, 2);
                    lblDiagIdNull.Visibility = Visibility.Collapsed;
                    lblDiagNameNull.Visibility = Visibility.Collapsed;
                    lblDiagIdRepeat.Visibility = Visibility.Collapsed;
                    lblDiagIdExist.Visibility = Visibility.Collapsed;
                    lblICD10NotExist.Visibility = Visibility.Collapsed;
                    lblDiagIdOrNameLong.Visibility = Visibility.Collapsed;
                    m_mthCheckAndSaveAsyn("");
                }
                else
                {
                    // Once a file has been checked, save only shows the panel with the last
                    // results.
                    gridCheckInfo.Visibility = Visibility.Visible;
                    Grid.SetRowSpan(dtgImportDiagToICD10, 1);
                }
            }
        }

        /// <summary>
        /// Turns the busy indicator on in the UI thread, then runs m_mthCheckAndSave on a
        /// thread-pool thread through the delegate's BeginInvoke, with EndInvoke as the callback.
        /// The worker turns the indicator off again through the Dispatcher.
        /// </summary>
        private void m_mthCheckAndSaveAsyn(string m_strNull)
        {
            busyIndicator.IsBusy = true;
            Action<string> m_delegate = new Action<string>(m_mthCheckAndSave);
            m_delegate.BeginInvoke(m_strNull, m_delegate.EndInvoke, null);
        }

        /// <summary>
        /// Checks the import rows in three passes and saves the rows that pass all of them. The
        /// first pass looks at each row alone and against earlier rows in the file, the second
        /// against the department's saved ids, and the third against the ICD-10 data. Each failure
        /// adds the row number to a message string.
        /// </summary>
        private void m_mthCheckAndSave(string m_strNull)
        {
            if (m_strDeptId != null)
            {
                if (dtgImportDiagToICD10.Items.Count > 0)
                {
                    long m_lngRes = 0;
                    string m_strNullDiagId = "";
                    string m_strNullDiagName = "";
                    string m_strLongDiagIdOrName = "";
                    string m_strRepeatDiagId = "";
                    string m_strExsitDiagId = "";
                    string m_strNotExistICD10 = "";
                    List<clsHjalririaDiagnosisToICD10VO> m_objFDiagToICD10Snap = new List<clsHjalririaDiagnosisToICD10VO>();
                    for (int m_intW = 0; m_intW < m_objImportDiagToICD10.Count; m_intW++)
                    {
                        // Counts the checks this row fails. Only a row with 0 goes on to the later
                        // passes, but every failure is reported, so one row can appear under
                        // several messages.
                        int m_intSFlag = 0;
                        clsHjalririaDiagnosisToICD10VO objFileItem = new clsHjalririaDiagnosisToICD10VO();
                        objFileItem.m_strRowNum = m_objImportDiagToICD10[m_intW].m_strRowNum;
                        objFileItem.m_strHjalririaDiagnoseId = m_objImportDiagToICD10[m_intW].m_strHjalririaDiagnoseId;
                        objFileItem.m_strHjalririaDiagnoseName = m_objImportDiagToICD10[m_intW].m_strHjalririaDiagnoseName;
                        objFileItem.m_strICD10Id = m_objImportDiagToICD10[m_intW].m_strICD10Id;
                        objFileItem.m_strICD10Name = m_objImportDiagToICD10[m_intW].m_strICD10Name;
                        // Row numbers are joined as "行号" followed by the numbers separated by "，";
                        // for example, rows 3 and 7 with no id give "行号3，7".
                        if (objFileItem.m_strHjalririaDiagnoseId == "")
                        {
                            m_intSFlag++;
                            if (m_strNullDiagId == "")
                                m_strNullDiagId = "行号" + objFileItem.m_strRowNum;
                            else
                                m_strNullDiagId = m_strNullDiagId + "，" + objFileItem.m_strRowNum;
                        }
                        if (objFileItem.m_strHjalririaDiagnoseName == "")
                        {
                            m_intSFlag++;
                            if (m_strNullDiagName == "")
                                m_strNullDiagName = "行号" + objFileItem.m_strRowNum;
                            else
                                m_strNullDiagName = m_strNullDiagName + "，" + objFileItem.m_strRowNum;
                        }
                        // The limits are 10 characters for the id and 100 for the name.
                        if (objFileItem.m_strHjalririaDiagnoseId.Length > 10 || objFileItem.m_strHjalririaDiagnoseName.Length > 100)
                        {
                            m_intSFlag++;
                            if (m_strLongDiagIdOrName == "")
                                m_strLongDiagIdOrName = "行号" + objFileItem.m_strRowNum;
                            else
                                m_strLongDiagIdOrName = m_strLongDiagIdOrName + "，" + objFileItem.m_strRowNum;
                        }
                        // Looks back to the nearest earlier row with the same id and records the
                        // pair; for example, row 5 repeating row 2 gives "5、2", with pairs
                        // separated by "；". Only the later row of a pair is held back, and an
                        // empty id matches an earlier empty id.
                        for (int m_intY = m_intW - 1; m_intY >= 0; m_intY--)
                        {
                            if (objFileItem.m_strHjalririaDiagnoseId == m_objImportDiagToICD10[m_intY].m_strHjalririaDiagnoseId)
                            {
                                m_intSFlag++;
                                if (m_strRepeatDiagId == "")
                                    m_strRepeatDiagId = "行号" + objFileItem.m_strRowNum + "、" + m_objImportDiagToICD10[m_intY].m_strRowNum;
                                else
                                    m_strRepeatDiagId = m_strRepeatDiagId + "；" + objFileItem.m_strRowNum + "、" + m_objImportDiagToICD10[m_intY].m_strRowNum;
                                break;
                            }
                        }
                        if (m_intSFlag == 0)
                        {
                            m_objFDiagToICD10Snap.Add(objFileItem);
                        }
                    }
                    // IsCheck is set here, on the worker thread, whenever a row reaches the
                    // database checks.
                    if (m_objFDiagToICD10Snap.Count > 0)
                    {
                        IsCheck = true;
                        DataTable m_dtbExist = new DataTable();
                        // Column 0 of the department's saved mappings is compared with the
                        // diagnosis id.
                        m_lngRes = m_objDomain.m_lngGetAllDeptDiagnoseToICD10(m_strDeptId, out m_dtbExist);
                        for (int m_intW = 0; m_intW < m_objFDiagToICD10Snap.Count; m_intW++)
                        {
                            for (int m_intX = 0; m_intX < m_dtbExist.Rows.Count; m_intX++)
                            {
                                if (m_objFDiagToICD10Snap[m_intW].m_strHjalririaDiagnoseId == m_dtbExist.Rows[m_intX][0].ToString())
                                {
                                    if (m_strExsitDiagId == "")
                                        m_strExsitDiagId = "行号" + m_objFDiagToICD10Snap[m_intW].m_strRowNum;
                                    else
                                        m_strExsitDiagId = m_strExsitDiagId + "，" + m_objFDiagToICD10Snap[m_intW].m_strRowNum;
                                    // The list is shrunk while it is walked, so the index steps
                                    // back to visit the element that moved into this slot.
                                    m_objFDiagToICD10Snap.RemoveAt(m_intW);
                                    m_intW--;
                                    break;
                                }
                            }
                        }
                        m_dtbExist.Clear();
                    }
                    if (m_objFDiagToICD10Snap.Count > 0)
                    {
                        DataTable m_dtbAllICD10 = new DataTable();
                        m_lngRes = m_objDomain.m_lngGetAllICD10Info(out m_dtbAllICD10);
                        // Column 1 of the ICD-10 table is the code and column 0 the name; a row
                        // passes only if some ICD-10 row matches both.
                        for (int m_intW = 0; m_intW < m_objFDiagToICD10Snap.Count; m_intW++)
                        {
                            bool blnIsISo = false;
                            for (int m_intX = 0; m_intX < m_dtbAllICD10.Rows.Count; m_intX++)
                            {
                                // A row with both ICD-10 fields empty never matches, so it is
                                // listed under the ICD-10-not-found message.
                                if (m_objFDiagToICD10Snap[m_intW].m_strICD10Id != "" || m_objFDiagToICD10Snap[m_intW].m_strICD10Name != "")
                                {
                                    if (m_objFDiagToICD10Snap[m_intW].m_strICD10Id == m_dtbAllICD10.Rows[m_intX][1].ToString() && m_objFDiagToICD10Snap[m_intW].m_strICD10Name == m_dtbAllICD10.Rows[m_intX][0].ToString())
                                    {
                                        blnIsISo = true;
                                    }
                                }
                            }
                            if (!blnIsISo)
                            {
                                if (m_strNotExistICD10 == "")
                                    m_strNotExistICD10 = "行号" + m_objFDiagToICD10Snap[m_intW].m_strRowNum;
                                else
                                    m_strNotExistICD10 = m_strNotExistICD10 + "，" + m_objFDiagToICD10Snap[m_intW].m_strRowNum;
                                m_objFDiagToICD10Snap.RemoveAt(m_intW);
                                m_intW--;
                            }
                        }
                    }
                    // The labels, the import collection and the save are handled on the UI thread,
                    // because they touch controls and the collection bound to the import grid.
                    Dispatcher.Invoke(new Action(() =>
                    {
                        if (m_strNullDiagId != "")
                        {
                            lblDiagIdNull.Visibility = Visibility.Visible;
                            lblDiagIdNullRow.Content = m_strNullDiagId + "：诊断编码为空。";
                        }
                        if (m_strNullDiagName != "")
                        {
                            lblDiagNameNull.Visibility = Visibility.Visible;
                            lblDiagNameNullRow.Content = m_strNullDiagName + "：诊断名称为空。";
                        }
                        if (m_strLongDiagIdOrName != "")
                        {
                            lblDiagIdOrNameLong.Visibility = Visibility.Visible;
                            lblDiagIdOrNameLongRow.Content = m_strLongDiagIdOrName + "：诊断编码或名称过长。";
                        }
                        if (m_strRepeatDiagId != "")
                        {
                            lblDiagIdRepeat.Visibility = Visibility.Visible;
                            lblDiagIdRepeatRow.Content = m_strRepeatDiagId + "：诊断编码重复。";
                        }
                        if (m_strExsitDiagId != "")
                        {
                            lblDiagIdExist.Visibility = Visibility.Visible;
                            lblDiagIdExistRow.Content = m_strExsitDiagId + "：诊断编码已存在。";
                        }
                        if (m_strNotExistICD10 != "")
                        {
                            lblICD10NotExist.Visibility = Visibility.Visible;
                            lblICD10NotExistRow.Content = m_strNotExistICD10 + "：ICD10数据不存在。";
                        }
                        if (m_objFDiagToICD10Snap.Count > 0)
                        {
                            for (int m_intW = 0; m_intW < m_objFDiagToICD10Snap.Count; m_intW++)
                            {
                                // The saved rows are in ascending row order, and each removal
                                // shifts later items down by one. For example, for saved rows 2
                                // and 5, index 1 is removed first, then index 5 - 1 - 1 = 3, which
                                // is where row 5 now sits.
                                m_objImportDiagToICD10.RemoveAt(Convert.ToInt32(m_objFDiagToICD10Snap[m_intW].m_strRowNum) - 1 - m_intW);
                            }
                            // All rows that passed the three checks are sent in a single call.
                            m_lngRes = m_objDomain.m_lngImportDeptDiagnoseToICD10(m_strDeptId, m_objFDiagToICD10Snap.ToArray());
                            m_mthLoadData(m_strDeptId);
                        }
                        dtgImportDiagToICD10.ItemsSource = m_objImportDiagToICD10;
                        // Any row still in the import grid failed a check, so the check panel is
                        // opened.
                        if (m_objImportDiagToICD10.Count > 0)
                        {
                            gridCheckInfo.Visibility = Visibility.Visible;
                            Grid.SetRowSpan(dtgImportDiagToICD10, 1);
                        }
                        busyIndicator.IsBusy = false;
                        // The saved count is shown only when the last domain call returned a
                        // positive value.
                        if (m_lngRes > 0)
                        {
                            MessageBox.Show("已保存成功" + m_objFDiagToICD10Snap.Count.ToString() + "条数据");
                        }
                    }));
                }
                // Turns the busy indicator off even when the import grid held no rows.
                Dispatcher.Invoke(new Action(() =>
                {
                    busyIndicator.IsBusy = false;
                }));
            }
            else
            {
                Dispatcher.Invoke(new Action(() =>
                {
                    busyIndicator.IsBusy = false;
                    MessageBox.Show("请选择一个科室");
                }));
            }
        }

        /// <summary>
        /// Closes the check panel and gives its row back to the import grid.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            gridCheckInfo.Visibility = Visibility.Collapsed;
            Grid.SetRowSpan(dtgImportDiagToICD10, 2);
        }

        /// <summary>
        /// Exports an empty table with the four import column headers, as the template for cmdOpen.
        /// </summary>
        private void cmdDownLoad_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DataSet dsaTem = new DataSet();
            DataTable dtbTem = new DataTable();
            DataColumn m_dclHjalririaDiagnoseId = new DataColumn("诊断编号", Type.GetType("System.String"));
            DataColumn m_dclHjalririaDiagnoseName = new DataColumn("诊断名称", Type.GetType("System.String"));
            DataColumn m_dclICD10Id = new DataColumn("ICD10编号", Type.GetType("System.String"));
            DataColumn m_dclICD10Name = new DataColumn("ICD10名称", Type.GetType("System.String"));
            dtbTem.Columns.Add(m_dclHjalririaDiagnoseId);
            dtbTem.Columns.Add(m_dclHjalririaDiagnoseName);
            dtbTem.Columns.Add(m_dclICD10Id);
            dtbTem.Columns.Add(m_dclICD10Name);
            dsaTem.Tables.Add(dtbTem);
            clsExcelExporterNPOI exporter = new clsExcelExporterNPOI(dsaTem);
            bool isSuccess = exporter.m_mthExport();
            if (isSuccess) MessageBox.Show("导入模板下载成功！");
        }

        private bool m_blnDiagnoseFilter(object p_objData)
        {
            var filter = this.txtKeyWord.Text.Trim();
            // An empty keyword lets every row through.
            if (string.IsNullOrEmpty(filter)) return true;
            // The loop body returns on its first pass, so the loop acts only as a null check.
            while (p_objData != null)
            {
                if (p_objData is HjalririaDiagnosisToICD10)
                {
                    var d = p_objData as HjalririaDiagnosisToICD10;
                    if (d == null) return false;
                    // Case-insensitive substring match on the diagnosis name under the current
                    // culture; for example, the keyword "abc" keeps "xABCy".
                    return d.m_strHjalririaDiagnoseName.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// The keyword is read only when the view refreshes, so typing alone does not filter; this
        /// button and Enter in the keyword box refresh the view.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(this.dtgDiagnoseToICD10.ItemsSource).Refresh();
        }
        public void initDeptList()
        {
            // The departments listed are those returned for the logged-in employee's id.
            string m_strEmpNo = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            clsPatientSelectedBaseInfoDomain objPatientSelectedBaseInfoDomain = new clsPatientSelectedBaseInfoDomain();
            DataTable dtCurDept = new DataTable();
            dtCurDept = objPatientSelectedBaseInfoDomain.m_dtbGetDeptDataByEmp(m_strEmpNo, true);
            if (dtCurDept != null && dtCurDept.Rows.Count > 0)
                dtgDept.ItemsSource = dtCurDept.DefaultView;
            dtgDept.ItemsSource = dtCurDept.DefaultView;
        }
        private void dtgDept_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.dtgDept.SelectedItem == null) return;
            // The keyword is cleared before reloading, so the new department's rows are not hidden
            // by the last search.
            this.txtKeyWord.Text = "";
            var dr = this.dtgDept.SelectedItem as DataRowView;
            m_strDeptId = dr.Row["deptid_chr"].ToString();
            m_mthLoadData(m_strDeptId);
            // Changing department drops an edit in progress back to add mode; the boxes keep their
            // text.
            buttonStyle = 0;
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            HjalririaDiagnosisToICD10 objHjalririaDiagnosisICD10 = checkBox.Tag as HjalririaDiagnosisToICD10;
            // Flips the flag instead of setting it to true, so each Checked event toggles whether
            // the row counts for the delete and export tables.
            objHjalririaDiagnosisICD10.m_blnIsSelect = !objHjalririaDiagnosisICD10.m_blnIsSelect;
        }
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            // Walks the default view, so only rows that pass the current keyword filter are
            // marked.
            var items = CollectionViewSource.GetDefaultView(this.dtgDiagnoseToICD10.ItemsSource);
            if (items != null)
            {
                foreach (HjalririaDiagnosisToICD10 item in items)
                {
                    item.m_blnIsSelect = true;
                    if (item == null) continue;
                    // ContainerFromItem gives null for rows without a generated container, such as
                    // rows scrolled out of a virtualized grid; their flag is still set.
                    var row = this.dtgDiagnoseToICD10.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null) row.IsSelected = true;
                }
            }
        }
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Walks the full collection rather than the filtered view, so unchecking clears every
            // row, including hidden ones.
            var items = this.dtgDiagnoseToICD10.ItemsSource as ObservableCollection<HjalririaDiagnosisToICD10>;
            if (items != null)
            {
                foreach (HjalririaDiagnosisToICD10 item in items)
                {
                    item.m_blnIsSelect = false;
                    if (item == null) continue;
                    var row = this.dtgDiagnoseToICD10.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null) row.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Also resets buttonStyle, so after clearing, the next confirm adds a row.
        /// </summary>
        private void ClearTxt()
        {
            this.txtHjalririaDiagnoseId.Text = "";
            this.txtHjalririaDiagnoseName.Text = "";
            this.txtICD10Id.Text = "";
            this.txtICD10Name.Text = "";
            buttonStyle = 0;
        }

        /// <summary>
        /// Asks the domain how many ICD-10 entries have exactly this code and name; any positive
        /// count gives true.
        /// </summary>
        private bool IsExist(string ICD10Id, string ICD10Name)
        {
            long m_lngRes;
            int counts = 0;
            m_lngRes = m_objDomain.m_lngGetDiagnoseByIdNameCount(ICD10Id, ICD10Name, out counts);
            if (counts > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 按回车键触发查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                CollectionViewSource.GetDefaultView(this.dtgDiagnoseToICD10.ItemsSource).Refresh();
            }
        }

        #region 修改病历诊断注释
        /// <summary>
        /// Bindable row type for both grids. Each setter raises PropertyChanged with its own
        /// property's name, so bound cells, including the check box flag m_blnIsSelect, update when
        /// code changes a value.
        /// </summary>
        public class HjalririaDiagnosisToICD10 : INotifyPropertyChanged
        {
            string rID;
            string hjalririaDiagnoseId;
            string hjalririaDiagnoseName;
            string ICD10Id;
            string ICD10Name;
            string rowNum;
            bool IsSelect;
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Copying the event to a local first means the null check and the call use the same
            /// delegate list.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Database record id; the edit button passes it on to the update call.
            /// </summary>
            public string m_strRID
            {
                set
                {
                    rID = value;
                    OnPropertyChanged("m_strRID");
                }
                get { return this.rID; }
            }

            public string m_strHjalririaDiagnoseId
            {
                set
                {
                    hjalririaDiagnoseId = value;
                    OnPropertyChanged("m_strHjalririaDiagnoseId");
                }
                get { return this.hjalririaDiagnoseId; }
            }

            public string m_strHjalririaDiagnoseName
            {
                set
                {
                    hjalririaDiagnoseName = value;
                    OnPropertyChanged("m_strHjalririaDiagnoseName");
                }
                get { return this.hjalririaDiagnoseName; }
            }
            public string m_strICD10Id
            {
                set
                {
                    ICD10Id = value;
                    OnPropertyChanged("m_strICD10Id");
                }
                get { return this.ICD10Id; }
            }
            public string m_strICD10Name
            {
                set
                {
                    ICD10Name = value;
                    OnPropertyChanged("m_strICD10Name");
                }
                get { return this.ICD10Name; }
            }
            /// <summary>
            /// 1-based position shown in the grid; in the import list it also locates the rows to
            /// remove after a save.
            /// </summary>
            public string m_strRowNum
            {
                set
                {
                    rowNum = value;
                    OnPropertyChanged("m_strRowNum");
                }
                get { return this.rowNum; }
            }
            public bool m_blnIsSelect
            {
                set
                {
                    IsSelect = value;
                    OnPropertyChanged("m_blnIsSelect");
                }
                get { return this.IsSelect; }
            }
        }
        #endregion
    }
}
