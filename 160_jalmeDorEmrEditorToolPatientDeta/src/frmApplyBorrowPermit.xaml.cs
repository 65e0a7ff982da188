/*
 * Lets the user choose which departments hold a borrow permit for the m_strHJALRIRIAID_CHR value,
 * and saves that choice through cls_MainDomain. The constructor loads all departments into dt_Dept
 * and DeptIDlst, and the stored permits into PERMISSIONDEPTlst. setDataTableToTwoGrid splits the
 * department table by PERMISSIONDEPTlst into HasDept_grid (permitted) and Dept_grid (the rest).
 * The add and delete buttons only edit PERMISSIONDEPTlst and redraw both grids. Nothing reaches
 * the database until save, which reloads the stored permits, passes their chbpid values to
 * m_lngDelPerMit and passes rows built from PERMISSIONDEPTlst to m_lngInsertPerMit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using System.Data;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// frmApplyBorrowPermit.xaml 的交互逻辑
    /// </summary>
    public partial class frmApplyBorrowPermit : EmrControl.WpfWinBase
    {
        private List<string> DeptIDlst = new List<string>();
        private DataTable dt_Dept = null;
        private List<string> PERMISSIONDEPTlst = new List<string>(); //已借阅科室编号lst
        private List<string> chbpidlst = new List<string>(); //已借阅科室chbpid

        cls_MainDomain domian = new cls_MainDomain();
        public frmApplyBorrowPermit():base()
        {
            InitializeComponent();
            this.HasDept_grid.HiddenColumn.Add(0);
            this.Dept_grid.HiddenColumn.Add(0);

            //获取科室列表
            domian.m_lngGetDeptList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dt_Dept);
            if (dt_Dept != null)
            {
                foreach (DataRow dr in dt_Dept.Rows)
                {
                    // DeptIDlst keeps the same order as dt_Dept.Rows, so an index into it is also
                    // a row index in dt_Dept, and setDataTableToTwoGrid relies on this.
                    DeptIDlst.Add(dr["deptid_chr"].ToString().Trim());
                }
                dt_Dept.Columns["deptname_vchr"].ColumnName = "科室";
            }

            //获取已借阅科室
            DataTable dt = null;
            domian.m_lngGetPerMitLst(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    PERMISSIONDEPTlst.Add(dr["PERMISSIONDEPT_VCHR"].ToString().Trim());
                    chbpidlst.Add(dr["chbpid_vchr"].ToString().Trim());
                }
            }
            setDataTableToTwoGrid();
        }

        /// <summary>
        /// DataTable传入两个Grid 中
        /// </summary>
        private void setDataTableToTwoGrid()
        {
            if (dt_Dept == null)
            {
                return;
            }
            List<string> Hasdeptids = new List<string>(DeptIDlst);
            // Copy keeps every department row for the unpermitted side, while Clone gives an empty
            // table with the same columns for the permitted side.
            DataTable dt_deptOne = dt_Dept.Copy();
            DataTable dt_deptTwo = dt_Dept.Clone();
            foreach (string s in PERMISSIONDEPTlst)
            {
                // Ids not found in the department list are skipped. A found index picks the
                // matching dt_Dept row, whose values are copied cell by cell into the permitted
                // table.
                int i = Hasdeptids.IndexOf(s);
                if (i < 0)
                {
                    continue;
                }
                dt_deptTwo.Rows.Add(dt_deptTwo.NewRow());
                for (int m = 0; m < dt_deptTwo.Columns.Count; m++)
                {
                    dt_deptTwo.Rows[dt_deptTwo.Rows.Count - 1][m] = dt_Dept.Rows[i][m];
                }
                // Only the first row with that id is removed. For example, with departments A, B
                // and C and PERMISSIONDEPTlst holding only C, HasDept_grid shows C and Dept_grid
                // shows A and B.
                for (int k = 0; k < dt_deptOne.Rows.Count; k++)
                {
                    if (dt_deptOne.Rows[k]["deptid_chr"].ToString().Trim() == s)
                    {
                        dt_deptOne.Rows.Remove(dt_deptOne.Rows[k]);
                        break;
                    }
                }
            }
            this.HasDept_grid.GridData = dt_deptTwo;
            this.Dept_grid.GridData = dt_deptOne;

        }
        //新增
        private void btn_Add_Click(object sender, RoutedEventArgs e)
        {
            foreach (int row in this.Dept_grid.CheckBoxSelection)
            {
                // Ids are read from the grid's current data, which setDataTableToTwoGrid filled
                // only with departments not in PERMISSIONDEPTlst.
                PERMISSIONDEPTlst.Add(this.Dept_grid.GridData.Rows[row]["deptid_chr"].ToString().Trim());
            }
            setDataTableToTwoGrid();
        }
        //删除
        private void btn_Del_Click(object sender, RoutedEventArgs e)
        {
            List<string> deptidlst = new List<string>(PERMISSIONDEPTlst);
            foreach (int row in this.HasDept_grid.CheckBoxSelection)
            {
                // Remove drops only the first match of each selected id, and it matches because
                // both the list and this value are trimmed.
                deptidlst.Remove(this.HasDept_grid.GridData.Rows[row]["deptid_chr"].ToString().Trim());
            }
            PERMISSIONDEPTlst = new List<string>(deptidlst);
            setDataTableToTwoGrid();
        }
        //保存
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            DataTable alldept = null;
            List<string> ALLdeptlist = new List<string>();
            List<string> a_ALLdeptlist = new List<string>(ALLdeptlist);

            List<string> difA = new List<string>(PERMISSIONDEPTlst);
            List<string> ChbpidforDel = new List<string>();

            // Stored permits are read again here instead of reusing the lists filled in the
            // constructor.
            domian.m_lngGetPerMitLst(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out alldept);
            if (alldept != null)
            {
                foreach (DataRow dr in alldept.Rows)
                {
                    ALLdeptlist.Add(dr["PERMISSIONDEPT_VCHR"].ToString().Trim());
                    ChbpidforDel.Add(dr["chbpid_vchr"].ToString().Trim());
                }
            }
            long returnNum = 0;
            long returnInsertNum = 0;

            #region 计算要增加的科室与删除的科室
            foreach (string s in a_ALLdeptlist)
            {
                difA.Remove(s);
            }
            if (a_ALLdeptlist.Count > 0)
            {
                foreach (string s in PERMISSIONDEPTlst)
                {
                    a_ALLdeptlist.Remove(s);
                    ChbpidforDel.RemoveAt(ALLdeptlist.IndexOf(s));
                }
            }
            #endregion
            List<List<string>> PermitdeptList = new List<List<string>>();
            foreach (string s in difA)
            {
                // Each insert row holds the department id, then the m_strHJALRIRIAID_CHR value,
                // then the current employee id.
                PermitdeptList.Add(new List<string> { s,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR});
            }
            // Both calls always run, whatever the other returns. A negative result from either one
            // is reported as a failure below.
            returnNum = domian.m_lngDelPerMit(ChbpidforDel, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            returnInsertNum = domian.m_lngInsertPerMit(PermitdeptList);

            if (returnNum >= 0 && returnInsertNum >= 0)
            {
                MessageBox.Show("保存成功!");
            }
            else
            {
                MessageBox.Show("保存失败!");
            }
        }
    }
}
