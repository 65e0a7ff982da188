/*
 * Shows three to-do counters for the current employee (record maintenance, cross-department
 * assistance and record borrowing) as "(n)" labels, and opens the matching dialog from each
 * button. The maintenance and assistance counts are entries 0 and 2 of one three-element string
 * array from the shared EMR domain object. The borrowing count comes from a borrow-list table
 * filtered to the employee's own department. m_mthShowData refreshes all three, while each button
 * handler and the two setter-only properties re-query a single counter.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Windows.Interop;
using System.Windows.Media.Effects;

namespace WpfControlLib
{
    /// <summary>
    /// ucToBeDone.xaml 的交互逻辑
    /// </summary>
    public partial class ucToBeDone : UserControl
    {
        public delegate void CrossDeptColseedHandler();
        private clsGetEMRShareDataDomain objEmrShareDomain;
        /// <summary>
        /// Raised after the cross-department dialog closes, and only when a handler is attached.
        /// </summary>
        public event CrossDeptColseedHandler CrossDeptColseed;
        private string m_strRegisterID = "";//病人登记号
        public ucToBeDone()
        {
            InitializeComponent();

            objEmrShareDomain = new clsGetEMRShareDataDomain();
        }

        public void m_mthShowData()
        {
            // If the query throws before assigning its out array, these three null entries remain
            // and both labels below show "(0)".
            string[] strCounts = new string[3];

            try
            {

                long re = objEmrShareDomain.m_lngGetToBeDoneCountByEmpID(out strCounts);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // A failed query is only logged; the method goes on with whatever array it has.
                objLog.LogError("连接中间件HISPatientOrder_Svc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            // Guards the fixed indexes 0 and 2; a null or differently sized array leaves all three
            // labels unchanged, including the borrow count.
            if (strCounts == null || strCounts.Count() != 3)
            {
                return;
            }
            // Null or empty entries are shown as zero: a null first entry gives "(0)" and "7"
            // gives "(7)".
            txtBLWHSQCount.Text = "(" + (string.IsNullOrEmpty(strCounts[0]) ? "0" : strCounts[0]) + ")";
            txtKKXZSQCount.Text = "(" + (string.IsNullOrEmpty(strCounts[2]) ? "0" : strCounts[2]) + ")";
            s_mthShowBLJYcount();
        }

        private void btnBLJYSQ_Click(object sender, RoutedEventArgs e)//病历借阅 
        {
            //调用病历借阅
            jalmeDor.Emr.EditorTool.PatientDetailView.frmBorrowList frmCaseBorrow = new jalmeDor.Emr.EditorTool.PatientDetailView.frmBorrowList();
            frmCaseBorrow.ShowDialog();
            // The dialog is modal, so the borrow count is refreshed only after it closes.
            s_mthShowBLJYcount();
        }

        private void btnBLWHSQ_Click(object sender, RoutedEventArgs e)//病历维护
        {
            //调用病历维护
            frmCaseBorrow frmCaseBorrow = new frmCaseBorrow(this);
            // Unlike the borrow button, this refreshes the count before the modal dialog opens.
            s_mthShowstrBLWHcount();
            frmCaseBorrow.ShowDialog();
        }
        private void s_mthShowstrBLWHcount()//病历维护
        {
            string[] strCounts = new string[3];
            long re = objEmrShareDomain.m_lngGetToBeDoneCountByEmpID(out strCounts);
            if (strCounts != null)
            {
                string nn = strCounts[0];
                txtBLWHSQCount.Text = "(" + (string.IsNullOrEmpty(nn) ? "0" : nn) + ")";
            }
            else
            {
                txtBLWHSQCount.Text = "(0)";
            }
        }
        public string strBLWHcount
        {
            set
            {
                // The assigned value is ignored; any assignment re-queries and relabels the
                // maintenance counter from entry 0.
                string[] strCounts = new string[3];
                long re = objEmrShareDomain.m_lngGetToBeDoneCountByEmpID(out strCounts);
                string nn = strCounts[0];
                txtBLWHSQCount.Text = "(" + (string.IsNullOrEmpty(nn) ? "0" : nn) + ")";
            }
        }

        private void btnKKXZSQ_Click(object sender, RoutedEventArgs e)//科室协助
        {
            frmCrossDept frmCrossDept = new frmCrossDept(this);
            s_mthShowstrKKXZcount();
            frmCrossDept.ShowDialog();
            // Runs only after the modal dialog has closed.
            if (CrossDeptColseed != null)
            {
                CrossDeptColseed();
            }
        }

        private void s_mthShowstrKKXZcount()//科室协助
        {
            string[] strCounts = new string[3];
            long re = objEmrShareDomain.m_lngGetToBeDoneCountByEmpID(out strCounts);

            if (strCounts != null)
            {
                string nn = strCounts[2];
                txtKKXZSQCount.Text = "(" + (string.IsNullOrEmpty(nn) ? "0" : nn) + ")";
            }
            else
            {
                txtKKXZSQCount.Text = "(0)";
            }

        }

        public string strKKXZcount
        {
            set
            {

                // As with strBLWHcount, the value is ignored and entry 2 of a new query is shown.
                string[] strCounts = new string[3];
                long re = objEmrShareDomain.m_lngGetToBeDoneCountByEmpID(out strCounts);
                string nn = strCounts[2];
                txtKKXZSQCount.Text = "(" + (string.IsNullOrEmpty(nn) ? "0" : nn) + ")";

            }
        }

        private void s_mthShowBLJYcount()//病历借阅
        {
            System.Data.DataTable dt = null;
          
            objEmrShareDomain.m_lngGetBorrowtLst(out dt);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string myipdid = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
                    if (dt.Rows[i]["申请科室ID"].ToString().Trim() != myipdid)
                    {
                        dt.Rows.RemoveAt(i);
                        // Stepping back after RemoveAt rechecks the row that shifted into this
                        // index. With departments A, B, A and own department A, B is removed at
                        // index 1, the last row moves to index 1 and is kept, giving "(2)".
                        i--;
                    }
                }
                txtBLJYSQCount.Text = "(" + dt.Rows.Count.ToString() + ")";
            }
            else
            {
                txtBLJYSQCount.Text = "(0)";
            }
        }
    }
}
