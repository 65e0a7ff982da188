/*
 * Controller for a department income report with five report types. m_mthInit sets the DataWindow
 * library, defaults the date range to today and preselects the login department. It loads all
 * departments into m_dtbDeptInfo, and m_mthBindTreeView turns them recursively into a checkable
 * tree. m_mthSearchData picks a DataWindow object by report type and gets the checked department
 * ids from m_lstGetDeptList. It queries clsDcl_YJDeptIncome for every patient or for one inpatient
 * number, then either rebuilds the area and patient tree or filters by its checked nodes,
 * depending on m_intFlags. It then sorts, blanks repeated patient columns and retrieves the table
 * into the DataWindow; m_mthPrint and m_mthExport wrap clsPublic calls on that DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Service;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsCtl_YJDeptIncome : clsController_Base
    {
        private frmRptYJDeptIncome m_objViewer;

        private clsDcl_YJDeptIncome m_objDomain;

        /// <summary>
        /// Mode shared between m_mthSearchData and other internal callers. With 0 or 1, a search
        /// rebuilds the patient tree and leaves the value at 1. With 2, a search filters the
        /// results by the checked tree nodes and resets the value to 0. No method in this class
        /// assigns 2.
        /// </summary>
        internal int m_intFlags;

        /// <summary>
        /// Every department row returned for the login employee, filled in m_mthInit.
        /// m_mthBindTreeView reads it to find each department's children by parentid, and returns
        /// early while it is null or empty.
        /// </summary>
        private System.Data.DataTable m_dtbDeptInfo;

        public clsCtl_YJDeptIncome()
        {
            this.m_objDomain = new clsDcl_YJDeptIncome();
        }

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptYJDeptIncome)frmMDI_Child_Base_in;
        }

        #region 流程业务方法
        /// <summary>
        /// 初始化方法
        /// </summary>
        internal void m_mthInit()
        {
            this.m_objViewer.m_dwdRep.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
            this.m_objViewer.m_dtpStart.Value = DateTime.Now.Date;
            // The end defaults to one second before the next midnight, so the default range covers
            // the whole current day.
            this.m_objViewer.m_dtpEnd.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);

            string _strEmpID = this.m_objViewer.LoginInfo.m_strEmpID;
            // The login department is preselected in m_txtDept before the tree is built.
            this.m_objViewer.m_txtDept.SelectedValue = this.m_objViewer.LoginInfo.m_strDepartmentID;
            this.m_objViewer.m_txtDept.SelectedText = this.m_objViewer.LoginInfo.m_strdepartmentName;
            //加载科室列表
            if (this.m_objDomain.m_lngGetDeptInformation(_strEmpID, out this.m_dtbDeptInfo) > 0 && this.m_dtbDeptInfo != null && this.m_dtbDeptInfo.Rows.Count > 0)
            {
                // Rows with level 1 become root nodes, and the recursion in m_mthBindTreeView
                // attaches every deeper level below them.
                this.m_mthBindTreeView(m_dtbDeptInfo.Select("level = 1"), 1);
                if (this.m_objViewer.m_trvDeptList.Nodes.Count > 0)
                {
                    // The first root is checked, so a search run straight away has that
                    // department's id to send.
                    this.m_objViewer.m_trvDeptList.Nodes[0].Checked = true;
                }
            }
        }

        /// <summary>
        /// 查询数据（共用）
        /// </summary>
        internal void m_mthSearchData(int p_intFlags)
        {
            // The cursor is set back to Default at the end of the method.
            this.m_objViewer.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int _intReportType = this.m_objViewer.m_cboReportType.SelectedIndex;
            // Indexes 0 to 4 each pick a DataWindow object. A negative index means no report type
            // was chosen, so the method stops with a warning.
            if (_intReportType >= 0)
            {
                switch (_intReportType)
                {
                    //医嘱项目明细
                    case 0:
                        this.m_objViewer.m_dwdRep.DataWindowObject = "bih_deptincome_orderic";
                        break;
                    //项目类型收入汇总
                    case 1:
                        this.m_objViewer.m_dwdRep.DataWindowObject = "bih_deptincome1";
                        break;
                    //科室按天收入查询
                    case 2:
                        this.m_objViewer.m_dwdRep.DataWindowObject = "bih_chargeforday";
                        break;
                    //科室收入合计
                    case 3:
                        this.m_objViewer.m_dwdRep.DataWindowObject = "bih_chargefordept";
                        break;
                    //按药品、材料、医疗项目统计的费用明细
                    case 4:
                        this.m_objViewer.m_dwdRep.DataWindowObject = "bih_chargeforitem";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MessageBox.Show("请指定报表类型！", "选择报表类型有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The t_hjalririaname label shows m_strHJALRIRIA_NAME_CHR from the global info.
            string _strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            this.m_objViewer.m_dwdRep.Modify("t_hjalririaname.text = '" + _strHjalririaName + "'");

            DateTime _dtStartTime = this.m_objViewer.m_dtpStart.Value.Date;
            // The time part of both pickers is ignored. The start is taken at 00:00:00 of its day
            // and the end at 23:59:59 of its day, so picking the same day for both gives a valid
            // range covering that full day.
            DateTime _dtEndTime = this.m_objViewer.m_dtpEnd.Value.Date.AddDays(1).AddSeconds(-1);
            if (_dtStartTime.CompareTo(_dtEndTime) > 0)
            {
                MessageBox.Show("指定的开始时间大于结束时间！", "指定时间有误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.m_objViewer.m_dwdRep.Modify("t_date.Text = '" + _dtStartTime.ToString() + " 至 " + _dtEndTime.ToString() + "'");

            System.Data.DataTable m_dtbSearch = null;
            // _lngRes stays at -1 when the tree is empty or no department is checked, and the
            // binding step below is then skipped.
            long _lngRes = -1;

            if (this.m_objViewer.m_trvDeptList.Nodes != null && this.m_objViewer.m_trvDeptList.Nodes.Count > 0)
            {
                System.Collections.Generic.List<string> _lstDeptList = m_lstGetDeptList(this.m_objViewer.m_trvDeptList.Nodes);
                if (_lstDeptList.Count > 0)
                {
                    //医嘱费用明细
                    if (_intReportType == 0)
                    {
                        // A p_intFlags of 0 searches every patient in the checked departments. Any
                        // other value restricts the search to the number in m_txtInhosptalNo, and
                        // returns silently when that box is empty.
                        if (p_intFlags == 0)
                        {
                            _lngRes = this.m_objDomain.m_lngSearchResultDataForOrderic(_lstDeptList, _dtStartTime, _dtEndTime, out m_dtbSearch);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.m_objViewer.m_txtInhosptalNo.Text))
                            {
                                return;
                            }
                            _lngRes = this.m_objDomain.m_lngSearchResultDataForOrderic(_lstDeptList, this.m_objViewer.m_txtInhosptalNo.Text, _dtStartTime, _dtEndTime, out m_dtbSearch);
                        }
                    }
                    //一般费用明细
                    else
                    {
                        if (p_intFlags == 0)
                        {
                            _lngRes = this.m_objDomain.m_lngSearchResultData(_lstDeptList, _dtStartTime, _dtEndTime, out m_dtbSearch);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.m_objViewer.m_txtInhosptalNo.Text))
                            {
                                return;
                            }
                            _lngRes = this.m_objDomain.m_lngSearchResultData(_lstDeptList, this.m_objViewer.m_txtInhosptalNo.Text, _dtStartTime, _dtEndTime, out m_dtbSearch);
                        }
                    }
                }
            }

            if (_lngRes > 0 && m_dtbSearch != null)
            {
                List<string> _lstCheckArea = new List<string>();
                int rowCount = m_dtbSearch.Rows.Count;
                DataView _dvArea;

                // The tree is rebuilt under a single root keyed "00". Each distinct curareaid_chr
                // becomes an area node, except for report type 4. For example, rows (A,p1),
                // (A,p1), (B,p2) give area nodes A and B.
                if (this.m_intFlags == 0 || this.m_intFlags == 1)
                {
                    this.m_objViewer.m_trvPatientList.Nodes.Clear();
                    this.m_objViewer.m_trvPatientList.Nodes.Add("00", "全部");
                    for (int i = 0; i < rowCount; i++)
                    {
                        System.Data.DataRow m_drwCurrentRow = m_dtbSearch.Rows[i];
                        if (_intReportType != 4 && !_lstCheckArea.Contains(m_drwCurrentRow["curareaid_chr"].ToString()))
                        {
                            this.m_objViewer.m_trvPatientList.Nodes["00"].Nodes.Add(m_drwCurrentRow["curareaid_chr"].ToString(), m_drwCurrentRow["curarea"].ToString());
                            // For report types 0 and 1 only, each area node gets one child per
                            // distinct inpatientid_chr. In the example, A gets a single p1 node.
                            if (_intReportType == 0 || _intReportType == 1)
                            {
                                List<string> _lstCheckPatientNo = new List<string>();
                                // The view holds only this area's rows, ordered by bed_no, so
                                // patient nodes appear in bed order.
                                _dvArea = new DataView(m_dtbSearch, "curareaid_chr = '" + m_drwCurrentRow["curareaid_chr"].ToString() + "'", "bed_no asc", DataViewRowState.CurrentRows);
                                int rowCount1 = _dvArea.Count;
                                for (int j = 0; j < rowCount1; j++)
                                {
                                    if (!_lstCheckPatientNo.Contains(_dvArea[j]["inpatientid_chr"].ToString()))
                                    {
                                        // The area node is looked up by the key it was just added
                                        // under.
                                        this.m_objViewer.m_trvPatientList.Nodes["00"].Nodes[m_drwCurrentRow["curareaid_chr"].ToString()].Nodes.Add(_dvArea[j]["inpatientid_chr"].ToString(), _dvArea[j]["lastname_vchr"].ToString());
                                        _lstCheckPatientNo.Add(_dvArea[j]["inpatientid_chr"].ToString());
                                    }
                                }
                                _lstCheckPatientNo = null;
                            }
                            _lstCheckArea.Add(m_drwCurrentRow["curareaid_chr"].ToString());
                        }
                    }
                    // Values 0 and 1 take the same branch, so setting 1 records that a tree was
                    // built without changing what the next search does.
                    m_intFlags = 1;
                }
                else if (this.m_intFlags == 2)
                {
                    //获取筛选条件
                    System.Text.StringBuilder _strFilter = new StringBuilder();
                    // Report types 0 to 2 filter by checked patient nodes, and type 3 filters by
                    // checked area nodes. Type 4 builds no filter, so every row is kept.
                    if (_intReportType == 0 || _intReportType == 1 || _intReportType == 2)
                    {
                        foreach (TreeNode tnArea in this.m_objViewer.m_trvPatientList.Nodes[0].Nodes)
                        {
                            foreach (TreeNode tnPatient in tnArea.Nodes)
                            {
                                if (tnPatient.Checked)
                                {
                                    string _strPatientNo = tnPatient.Name;
                                    _strFilter.Append("inpatientid_chr = '" + _strPatientNo + "' or ");
                                }
                            }
                        }
                    }
                    else if (_intReportType == 3)
                    {
                        foreach (TreeNode tnArea in this.m_objViewer.m_trvPatientList.Nodes[0].Nodes)
                        {
                            if (tnArea.Checked)
                            {
                                string _strAreaID = tnArea.Name;
                                _strFilter.Append("curareaid_chr = '" + _strAreaID + "' or ");
                            }
                        }
                    }
                    string _strRowFilter = string.Empty;
                    if (_strFilter.Length > 0)
                    {
                        // The last four characters, the trailing " or ", are removed. With p1 and
                        // p2 checked, this leaves "inpatientid_chr = 'p1' or inpatientid_chr =
                        // 'p2'". An empty filter keeps every row in the DataView.
                        _strRowFilter = _strFilter.Remove(_strFilter.Length - 4, 4).ToString();
                    }
                    // ToTable copies only the matching rows into a new table. m_intFlags goes back
                    // to 0, so the next search rebuilds the tree.
                    m_dtbSearch = new System.Data.DataView(m_dtbSearch, _strRowFilter, "", System.Data.DataViewRowState.CurrentRows).ToTable();
                    this.m_intFlags = 0;
                }
                _lstCheckArea = null;
                // Each report type sorts by its own columns, and ToTable below copies the rows in
                // that order. The blanking loops depend on this, because they compare each row
                // only with the row kept before it.
                switch (_intReportType)
                {
                    case 0:
                        m_dtbSearch.DefaultView.Sort = "activedate asc,curareaid_chr asc,bed_no asc,inpatientid_chr asc,orderdicid_chr asc";
                        break;
                    case 1:
                        m_dtbSearch.DefaultView.Sort = "chargeactive_dat asc,curareaid_chr asc,bed_no asc,inpatientid_chr asc,chargeitemid_chr asc";
                        break;
                    case 2:
                        m_dtbSearch.DefaultView.Sort = "chargeactive_dat asc,bed_no asc,inpatientid_chr asc";
                        break;
                    case 3:
                        m_dtbSearch.DefaultView.Sort = "curareaid_chr asc,typeid_chr asc";
                        break;
                    case 4:
                        m_dtbSearch.DefaultView.Sort = "chargeitemid_chr asc";
                        break;
                }
                //绑定数据
                DataTable _dtbView = m_dtbSearch.DefaultView.ToTable();
                int _rowCount = _dtbView.Rows.Count;
                // For report type 0, a row with the same activedate, inpatientid_chr and
                // clacarea_chr as the last kept row has its patient columns nulled, so patient
                // details print once per group. For rows r1 (t,p1,a), r2 (t,p1,a) and r3 (t,p2,a),
                // r2 is blanked and r3 becomes the new reference. The starting values, empty
                // strings and the current time, make the first row start a group.
                if (_intReportType == 0)
                {
                    string _strThatPatientId = string.Empty;
                    DateTime _dtmThatChargeActive = System.DateTime.Now;
                    string _strThatArea = string.Empty;
                    for (int i = 0; i < _rowCount; i++)
                    {
                        DataRow m_drwCurrentRow = _dtbView.Rows[i];
                        string _strPatientId = m_drwCurrentRow["inpatientid_chr"].ToString();
                        DateTime _dtmChargeActive = Convert.ToDateTime(m_drwCurrentRow["activedate"]);
                        string _strArea = m_drwCurrentRow["clacarea_chr"].ToString();
                        string cfl_dichr = m_drwCurrentRow["orderdicid_chr"].ToString();
                        if (_dtmChargeActive.Equals(_dtmThatChargeActive) && _strPatientId.Equals(_strThatPatientId) && _intReportType == 0 && _strArea.Equals(_strThatArea))
                        {
                            // Nulling inpatientid_chr does not affect later comparisons, because
                            // they use the saved _strThatPatientId and not the row itself.
                            m_drwCurrentRow["inpatientid_chr"] = DBNull.Value;
                            m_drwCurrentRow["code_chr"] = DBNull.Value;
                            m_drwCurrentRow["lastname_vchr"] = DBNull.Value;
                            m_drwCurrentRow["curarea"] = DBNull.Value;
                            m_drwCurrentRow["sex_chr"] = DBNull.Value;
                            m_drwCurrentRow["age"] = DBNull.Value;
                        }
                        else
                        {
                            _strThatPatientId = _strPatientId;
                            _dtmThatChargeActive = _dtmChargeActive;
                            _strThatArea = _strArea;
                        }
                    }
                }
                // Report type 1 uses the same grouping, keyed on chargeactive_dat instead of
                // activedate.
                if (_intReportType == 1)
                {
                    string _strThatPatientId = string.Empty;
                    DateTime _dtmThatChargeActive = System.DateTime.Now;
                    string _strThatArea = string.Empty;
                    for (int i = 0; i < _rowCount; i++)
                    {
                        DataRow m_drwCurrentRow = _dtbView.Rows[i];
                        string _strPatientId = m_drwCurrentRow["inpatientid_chr"].ToString();
                        DateTime _dtmChargeActive = Convert.ToDateTime(m_drwCurrentRow["chargeactive_dat"]);
                        string _strArea = m_drwCurrentRow["clacarea_chr"].ToString();
                        string cfl_dichr = m_drwCurrentRow["chargeitemid_chr"].ToString();
                        if (_dtmChargeActive.Equals(_dtmThatChargeActive) && _strPatientId.Equals(_strThatPatientId) && _strArea.Equals(_strThatArea))
                        {
                            m_drwCurrentRow["inpatientid_chr"] = DBNull.Value;
                            m_drwCurrentRow["code_chr"] = DBNull.Value;
                            m_drwCurrentRow["lastname_vchr"] = DBNull.Value;
                            m_drwCurrentRow["curarea"] = DBNull.Value;
                            m_drwCurrentRow["sex_chr"] = DBNull.Value;
                            m_drwCurrentRow["age"] = DBNull.Value;
                        }
                        else
                        {
                            _strThatPatientId = _strPatientId;
                            _dtmThatChargeActive = _dtmChargeActive;
                            _strThatArea = _strArea;
                        }
                    }
                }
                // Retrieve loads the already sorted and blanked table. Sort and CalculateGroups
                // then apply the DataWindow object's own sort and grouping, with redraw off until
                // the end.
                this.m_objViewer.m_dwdRep.SetRedrawOff();
                this.m_objViewer.m_dwdRep.Retrieve(_dtbView);
                this.m_objViewer.m_dwdRep.Sort();
                this.m_objViewer.m_dwdRep.CalculateGroups();
                this.m_objViewer.m_dwdRep.SetRedrawOn();
                this.m_objViewer.m_dwdRep.Refresh();
            }
            this.m_objViewer.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 打印
        /// </summary>
        internal void m_mthPrint()
        {
            // Any exception from the print dialog is caught and shown as a message, so the form
            // stays open.
            try
            {
                clsPublic.ChoosePrintDialog(this.m_objViewer.m_dwdRep, false);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("打印失败！");
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        internal void m_mthExport()
        {
            try
            {
                // Export failures are reported the same way, and nothing is rethrown.
                clsPublic.ExportDataWindow(this.m_objViewer.m_dwdRep, null);
            }
            catch
            {
                MessageBox.Show("导出数据失败！");
            }
        }
        #endregion

        /// <summary>
        /// 构造科室
        /// </summary>
        internal void m_mthBindTreeView(System.Data.DataRow[] p_drwCurrentArr, int p_intLevel)
        {
            // Builds the department tree depth-first. Each level-1 row becomes a root. A deeper
            // row is attached under every node, anywhere in the tree, whose Name equals its
            // parentid, and is skipped where that parent already has a child with the same key.
            // After each row, the method recurses into the rows whose parentid equals its id. For
            // D1 (level 1), D2 (parent D1) and D3 (parent D2), D1 becomes a root, D2 goes under D1
            // and D3 goes under D2.
            if (p_drwCurrentArr == null || p_drwCurrentArr.Length <= 0)
            {
                return;
            }
            if (this.m_dtbDeptInfo == null || this.m_dtbDeptInfo.Rows.Count <= 0)
            {
                return;
            }
            System.Windows.Forms.TreeNode tn = null;
            foreach (System.Data.DataRow dr in p_drwCurrentArr)
            {
                tn = new System.Windows.Forms.TreeNode(dr["deptname_vchr"].ToString());
                tn.Name = dr["deptid_chr"].ToString();
                if (p_intLevel == 1)
                {
                    this.m_objViewer.m_trvDeptList.Nodes.Add(tn);
                }
                else
                {
                    string _strParentName = dr["parentid"].ToString();
                    // Nodes.Find with true searches the whole tree. A parent id found on several
                    // nodes gets a copy of the child under each one.
                    System.Windows.Forms.TreeNode[] _tnaParent = this.m_objViewer.m_trvDeptList.Nodes.Find(_strParentName, true);
                    if (_tnaParent != null && _tnaParent.Length > 0)
                    {
                        foreach (System.Windows.Forms.TreeNode tno in _tnaParent)
                        {
                            if (!tno.Nodes.ContainsKey(dr["deptid_chr"].ToString()))
                            {
                                tno.Nodes.Add(dr["deptid_chr"].ToString(), dr["deptname_vchr"].ToString());
                            }
                        }
                    }
                }
                // The recursion runs right after this row's node is added, so the parent exists by
                // the time its children look it up.
                System.Data.DataRow[] _drwCurrentArr = this.m_dtbDeptInfo.Select("parentid = '" + dr["deptid_chr"].ToString() + "'");
                if (_drwCurrentArr.Length > 0)
                {
                    m_mthBindTreeView(_drwCurrentArr, p_intLevel + 1);
                }
            }
        }

        /// <summary>
        /// 获取科室列表
        /// </summary>
        internal System.Collections.Generic.List<string> m_lstGetDeptList(System.Windows.Forms.TreeNodeCollection p_tncDeptList)
        {
            // Walks the tree depth-first and returns the Name of every checked node, whatever the
            // state of its parent. An unchecked parent with a checked child yields only the
            // child's id, and an empty collection yields an empty list. Each checked node is
            // checked with Contains against ids already in this call's list, including those
            // merged from earlier sibling subtrees. The list returned for the current child
            // subtree is appended with AddRange without that check.
            System.Collections.Generic.List<string> _lstDeptList = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> _lstTemp = null;

            foreach (System.Windows.Forms.TreeNode tn in p_tncDeptList)
            {
                if (tn.Checked && !_lstDeptList.Contains(tn.Name))
                {
                    _lstDeptList.Add(tn.Name);
                }
                if (tn.Nodes.Count > 0)
                {
                    _lstTemp = m_lstGetDeptList(tn.Nodes);
                    if (_lstTemp.Count > 0)
                    {
                        _lstDeptList.AddRange(_lstTemp);
                    }
                }
            }
            return _lstDeptList;
        }
    }
}
