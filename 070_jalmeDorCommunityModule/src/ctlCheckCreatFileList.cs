/*
 * Lists patients who have no health record, queried through a controller by resident name and
 * address, and lets the user create a record for the selected row, drop a row from the list, or
 * see per-group counts of people without records. Creating and removing both reload the list with
 * the same name and address filters. After every binding, the grid handler paints abnormal blood
 * sugar and blood pressure cells red. Exit removes the control from its form and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using ControlLibrary;
namespace jalmeDor.CommunityModule
{
    public partial class ctlCheckCreatFileList : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        ctsCtl_CheckCreatFileList m_objController;
        public ctlCheckCreatFileList()
        {
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, each bound by its
            // DataPropertyName, so extra table columns stay hidden.
            this.m_dvgChecInfo.AutoGenerateColumns = false;
            m_objController = new ctsCtl_CheckCreatFileList();
        }
        DataTable dtNoCreateFile = null;
        private void btnQuery_Click(object sender, EventArgs e)
        {
            DataTable dtCheck = null;
            bool blInfer = false;
            if (chkIsShowHIS.Checked)
            {
                blInfer = true ;
            }
            // The checkbox state is the third argument. The grid is rebound only when the
            // controller returns a positive value; otherwise the previous rows stay on screen.
            long lngRes = m_objController.m_lngGetNoCreateFileMainInfoByLastName(txtHomeName.Text,this.txtHomeAddress.Text,blInfer, out dtCheck);
            if (lngRes > 0)
            {
                 m_dvgChecInfo.DataSource = dtCheck;
                  
            }
        }

        #region IWorkItem 成员

        public void Activate()
        {
            
        }
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            Form owner = this.FindForm();
            // The control is taken out of its form's Controls before it is disposed.
            owner.Controls.Remove(this);
            this.Dispose();
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public void onKeyDown(KeyEventArgs e)
        {
           
        }

        #endregion
        private void btnCreatFile_Click(object sender, EventArgs e)
        {
            if (m_dvgChecInfo.SelectedRows.Count <= 0)
                return;
            // Only the first selected row is used; MultiSelect is false, so at most one row is
            // selected.
            int intIndex = m_dvgChecInfo.SelectedRows[0].Index;
            // DataBoundItem is a DataRowView here because the grid is bound to a DataTable.
            DataRow dtRow=(this.m_dvgChecInfo.Rows[intIndex].DataBoundItem as DataRowView).Row;

           
            using(frmBatchRecordInhabitantInfo frmRecord=new frmBatchRecordInhabitantInfo(dtRow)){
                // ShowDialog blocks, so the reload below runs only after the record form closes.
                frmRecord.ShowDialog();
            }

            DataTable dtTemp = null;
            // The reload always passes false for the third argument, whatever the checkbox shows.
            long lngRes = m_objController.m_lngGetNoCreateFileMainInfoByLastName(txtHomeName.Text, txtHomeAddress.Text,false ,out dtTemp);
            if (lngRes > 0)
            {
                m_dvgChecInfo.DataSource = dtTemp;

            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int intOldNotCreate=0;
            int intTangNianBingNotCreate=0;
            int intGaoXueYaNotCreate=0;
            int intChildNotCreate=0;
            int intFumanNotCreate=0;
            // The five counters start at zero and the controller fills them by ref; the argument
            // order differs from the order in the message.
            m_objController.m_lngGetRecodeNotContInfo(ref intGaoXueYaNotCreate,ref intTangNianBingNotCreate,ref intOldNotCreate,ref intChildNotCreate,ref intFumanNotCreate);
            MessageBox.Show("老年人未建档人数" + intOldNotCreate.ToString() + "  糖尿病未建档人数" + intTangNianBingNotCreate.ToString() + "  高血压未建档人数" + intGaoXueYaNotCreate.ToString() + "  儿童未建档人数" + intChildNotCreate.ToString() + "  妇女未建档人数" + intFumanNotCreate.ToString()); 
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (m_dvgChecInfo.SelectedRows.Count <= 0)
                return;
            int intIndex = m_dvgChecInfo.SelectedRows[0].Index;
            DataRow dtRow = (this.m_dvgChecInfo.Rows[intIndex].DataBoundItem as DataRowView).Row;
            string strPatientID=dtRow["patientid_chr"].ToString();
            // The controller removes the row by patient ID, and the list is then reloaded so the
            // row disappears.
            m_objController.m_lngRemoveNoCreateFileMainInfoByPatientID(strPatientID);

            DataTable dtTemp = null;
            long lngRes = m_objController.m_lngGetNoCreateFileMainInfoByLastName(txtHomeName.Text, txtHomeAddress.Text, false, out dtTemp);
            if (lngRes > 0)
            {
                m_dvgChecInfo.DataSource = dtTemp;

            }
            
        }

        private void m_dvgChecInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // A single red style object is shared by every flagged cell.
            DataGridViewCellStyle costome = new DataGridViewCellStyle();
             costome.BackColor = Color.Red;
            for (int i = 0; i < this.m_dvgChecInfo.Rows.Count; i++)
             {
                 try
                 {
                     DataRow dtRow = (this.m_dvgChecInfo.Rows[i].DataBoundItem as DataRowView).Row;
                     string tem = dtRow["pressure_chr"].ToString();
                     string strBloodPre = dtRow["suger_chr"].ToString();
                     try
                     {
                       // An empty or non-numeric value throws and is caught by the inner catch, so
                       // the pressure check below still runs. For example, 7.2 is above 6.1, so
                       // cell 11, the blood sugar column, turns red.
                       double dbTang=  Convert.ToDouble(strBloodPre);
                       if (dbTang < 3.9 || dbTang > 6.1)
                       {
                           this.m_dvgChecInfo.Rows[i].Cells[11].Style = costome;
                       }
                     }
                     catch
                     { }
                     // A reading such as "150/85" splits into two parts; 150 >= 140 paints cell
                     // 10, the blood pressure column. Values not in the form "a/b" are skipped. A
                     // non-numeric part throws to the outer catch, which skips only the rest of
                     // that row.
                     string[] arr = tem.Split('/');
                     if (arr.Length == 2)
                     {
                         decimal shuzhang = Convert.ToDecimal(arr[0]);
                         decimal shuya = Convert.ToDecimal(arr[1]);
                         if (shuzhang >= 140 || shuya >= 90)
                         {
                             this.m_dvgChecInfo.Rows[i].Cells[10].Style = costome;
                         }

                     }

                 }
                 catch (Exception)
                 {
                     
      
                 }
                 
             }
        }
    }
}
