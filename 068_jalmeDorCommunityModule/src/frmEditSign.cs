/*
 * Lets the user edit the list of participant records for one entry with primary key m_lngSeqID,
 * with the data work done by the clsCtl_EditSign controller. The constructor gives the caller's
 * list to the controller and shows it in m_lsvEidtSign; picking a row loads it into the controls
 * through m_mthSetUI. Typing a name and pressing Enter searches residents through the controller
 * and shows the hits in the hidden m_lsvView popup. Choosing a hit stores its patient ID and
 * inhabitant code in form fields until the next save clears them. Add, save, delete and row
 * selection all hide the popup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class frmEditSign : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmEditSign()
        {       
            InitializeComponent();
            
            // The controller is built only after InitializeComponent, so every control exists by
            // the time the controller gets this form.
            this.m_objController = new clsCtl_EditSign(this);
        }
        private clsCtl_EditSign m_objController;//声明控制层对象
       /// <summary>
       /// Chains to the parameterless constructor so the controller exists first; the controller
       /// keeps a reference to the caller's list.
       /// </summary>
       public frmEditSign(long p_lngSeqID , ref List<clsHealthEducation_SignVO> p_listVisitRecord)
            : this()
        {
            this.m_lngSeqID = p_lngSeqID;// 主键ID
            //加载界面显示
            m_objController.m_ListRecord = p_listVisitRecord;
            // A null or empty list leaves the grid empty; otherwise the controller fills
            // m_lsvEidtSign for this key.
            if (null != p_listVisitRecord && p_listVisitRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_listVisitRecord, this.m_lsvEidtSign, p_lngSeqID);
            }
            
        }

        /// <summary>
        /// Patient ID and inhabitant code of the resident picked in the popup; both are empty when
        /// nothing is picked or the search found no resident.
        /// </summary>
        internal long m_lngSeqID =0 ;
        internal String m_strPatientID = string.Empty;
        internal String m_strInhabitantcode = string.Empty;
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            //关闭本窗体
            this.Close();
        }

        //新增类型
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Clears the controls through the controller for a new entry and closes any open
            // popup.
            m_objController.m_mthClear();
            m_lsvView.Visible = false;
        }

        //保存类型
        private void m_cmdSave_Click(object sender, EventArgs e)
        {            
            m_lsvView.Visible = false;
            m_objController.m_mthSave();
            // After saving, the picked resident is forgotten, so the next entry has no resident
            // link unless a new one is chosen.
            m_strPatientID = "";
            m_strInhabitantcode = "";
        }

        private void m_lsvEidtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_lsvEidtSign.SelectedItems != null && m_lsvEidtSign.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected; a row whose Tag is not a
                // sign record is ignored.
                clsHealthEducation_SignVO objCurrent = m_lsvEidtSign.SelectedItems[0].Tag as clsHealthEducation_SignVO;
                if (null != objCurrent)
                {
                    m_objController.m_mthSetUI(objCurrent);
                }
            }
            if (this.m_lsvView.Visible)
            {
                m_lsvView.Visible = false;
            }
        }

        //删除编辑类型
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
           if (m_lsvView.Visible)
           {
               m_lsvView.Visible = false;
           }
            if (m_lsvEidtSign.SelectedItems == null || m_lsvEidtSign.SelectedItems.Count <= 0 ||
                m_lsvEidtSign.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("请选择要删除的记录内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           // The default button is No, so pressing Enter on this prompt cancels the delete.
           if (MessageBox.Show("确实要删除该条记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
           {
               return;// 取消删除
            }
           clsHealthEducation_SignVO objVO = new clsHealthEducation_SignVO(); 
            
            
           // The record is filled from the controls, then passed with the key of the selected row.
           this.m_objController.m_mthGetUIData(ref objVO);
           m_objController.m_mthDelEidtUsage(((clsHealthEducation_SignVO)(m_lsvEidtSign.SelectedItems[0].Tag)).m_lngSEQID_INT, objVO);//删除相应的数据项
            
        }

   

        private void m_txtSign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The search text is trimmed, and the controller puts the matching rows in
                // m_dtbPatientTable.
                m_objController.m_mthGetPatient(m_txtSign .Text .Trim ());
                // With no match, any earlier pick is cleared and focus moves to Save, so only the
                // typed name is kept.
                if (!(m_objController.m_dtbPatientTable.Rows.Count > 0))
                {
                    m_strPatientID = string.Empty;
                    m_strInhabitantcode = string.Empty;
                    MessageBox.Show("没有该居民的健康档案信息！直接保存名字即可。", "健康宣教", MessageBoxButtons.OK);
                    m_cmdSave.Focus();
                    return;
                }
                m_lsvView.Visible = true;
                m_mthShowToListView (m_objController.m_dtbPatientTable,m_lsvView);
                m_lsvView.Focus ();
                // The first hit is preselected so a second Enter picks it at once.
                if (m_lsvView.Items.Count > 0)
                {
                    m_lsvView.Items[0].Selected = true;
                }
            }
        }
        /// <summary>
        /// Rebuilds a list view from the rows; the subitem order (name, sex, birth date, ID card,
        /// address, patient ID, inhabitant code) matches the popup columns, and
        /// m_lsvView_DoubleClick depends on it.
        /// </summary>
        internal void m_mthShowToListView(DataTable p_objList, ListView p_ListView)
        {
            try
            {
                if (null == p_ListView) return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();

                // A null or empty table leaves the list cleared.
                if (null == p_objList) return;
                if (p_objList.Rows.Count <= 0) return;

                ListViewItem[] objListViewItem = new ListViewItem[p_objList.Rows.Count];

                for (int i = 0; i < p_objList.Rows.Count; i++)
                {                  
                    objListViewItem[i] = new ListViewItem(new string[] { p_objList.Rows[i]["lastname_vchr"].ToString(),
                                                                           p_objList.Rows[i]["sex_chr"].ToString(),
                                                                            p_objList.Rows[i]["birth_dat"].ToString() ==string.Empty ?string.Empty : Convert .ToDateTime( p_objList.Rows[i]["birth_dat"]).ToString ("yyyy-MM-dd"),
                                                                            p_objList.Rows[i]["idcard_chr"].ToString(),
                                                                           p_objList.Rows[i]["homeaddress_vchr"].ToString(),
                                                                           p_objList.Rows[i]["patientid_chr"].ToString(),
                                                                           p_objList.Rows[i]["inhabitantcode_chr"].ToString() });
                    // The full row is kept in Tag, and the patient ID is used as the item key.
                    objListViewItem[i].Tag = p_objList.Rows[i];
                    objListViewItem[i].Name = p_objList.Rows[i]["patientid_chr"].ToString();
                }
                p_ListView.Items.AddRange(objListViewItem);
            }
            catch (System.Exception objEx)
            {
                MessageBox.Show(objEx.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        private void m_lsvView_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvView.SelectedItems == null || m_lsvView.SelectedItems.Count <= 0) return;
            // Subitems 5 and 6 hold the patient ID and inhabitant code; changing the column order
            // in m_mthShowToListView breaks this.
            this.m_strPatientID = m_lsvView.SelectedItems[0].SubItems[5].Text.ToString();
            this.m_strInhabitantcode = m_lsvView.SelectedItems[0].SubItems[6].Text.ToString();
            m_txtSign.Text = m_lsvView.SelectedItems[0].SubItems[0].Text.ToString();
            m_lsvView.Visible = false;
            m_cmdSave.Focus();
        }

        private void m_lsvView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the double-click handler, which does not use its sender or event
                // arguments.
                m_lsvView_DoubleClick(null, null);
            }
        }

      

    }
}
