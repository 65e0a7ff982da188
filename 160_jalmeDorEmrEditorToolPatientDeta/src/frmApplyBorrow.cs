/*
 * A WPF window that requests access to the case records of the patients checked in the parent
 * frmCaseHistoryCheckOutApply grid. The constructor loads the permitted departments and copies the
 * name, sex and inpatient number of each checked row into its own grid. On confirm it checks the
 * inputs, sends one request per checked patient through m_lngInsertBorrow and, on success,
 * refreshes the parent's request grid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EmrControl;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// frmApplyBorrow.xaml 的交互逻辑
    /// </summary>
    public partial class frmApplyBorrow : WpfWinBase
    {

        frmCaseHistoryCheckOutApply Grid_PatientLst;
        cls_MainDomain domian = new cls_MainDomain();

        public frmApplyBorrow(frmCaseHistoryCheckOutApply frm)
        {
            InitializeComponent();
            DataTable dt = null;
            domian.m_lngGetPerMitLst(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // DeptID and cboDept get one entry per row in the same order, so a combo box
                    // index also indexes DeptID in button1_Click.
                    DeptID.Add(dr["PERMISSIONDEPT_VCHR"].ToString().Trim());
                    this.cboDept.Items.Add(dr["deptname_vchr"].ToString().Trim());
                }
            }
            DataTable dt1 = new DataTable();
            dt1.Columns.Add(new DataColumn("姓名"));
            dt1.Columns.Add(new DataColumn("性别"));
            dt1.Columns.Add(new DataColumn("住院号"));
            foreach (int i in frm.grid_PatientLst.CheckBoxSelection)
            {
                dt1.Rows.Add(dt1.NewRow());
                for (int j = 0; j < dt1.Columns.Count; j++)
                {
                    dt1.Rows[dt1.Rows.Count - 1]["姓名"] = frm.grid_PatientLst.GridData.Rows[i]["姓名"];
                    dt1.Rows[dt1.Rows.Count - 1]["性别"] = frm.grid_PatientLst.GridData.Rows[i]["性别"];
                    dt1.Rows[dt1.Rows.Count - 1]["住院号"] = frm.grid_PatientLst.GridData.Rows[i]["住院号"];

                }
            }
            this.Lst_Grid.GridData = dt1;
            this.Grid_PatientLst = frm;
        }

        /// <summary>
        /// This field is declared after the constructor, but field initializers run before the
        /// constructor body, so the list already exists when the constructor adds to it.
        /// </summary>
        private List<string> DeptID = new List<string>();

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (this.txtBorrowReason.Text.Trim() == "")
            {
                MessageBox.Show("请输入原因!");
            }
            else if (this.cboDept.SelectedIndex < 0)
            {
                MessageBox.Show("请选择申请借阅科室!");
            }
            else
            {
                List<System.Collections.Generic.List<string>> perMitvalue = new List<List<String>>();
                // The selection is read again at click time. Each index i is used for
                // RegisterIDlst as well as for the grid rows, so the two must stay aligned.
                foreach (int i in Grid_PatientLst.grid_PatientLst.CheckBoxSelection)
                {
                    perMitvalue.Add(new List<string>(new string[] { Grid_PatientLst.RegisterIDlst[i], 
                    DeptID[this.cboDept.SelectedIndex], clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, 
                     this.txtBorrowReason.Text,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    }));
                }
                long lngres = domian.m_lngInsertBorrow(perMitvalue);
                if (lngres > 0)
                {
                    MessageBox.Show("申请成功!");
                    DataTable Dt_Apply = null;
                    domian.m_lngGetApplicantBorrowtLst(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out Dt_Apply);
                    if (Dt_Apply != null)
                    {
                        Grid_PatientLst.CheckList_Grid.GridData = Dt_Apply;
                        Grid_PatientLst.CheckList_Grid.SetThisGrid();
                    }
                    // On success the window closes even if the refresh returned null. On failure
                    // it stays open so the user can try again.
                    this.Close();
                }
                else MessageBox.Show("申请失败!");
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
