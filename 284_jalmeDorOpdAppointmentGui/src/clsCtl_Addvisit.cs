/*
 * Controller for the add-visit form: it looks up patients and fills the form's lists and grid,
 * loads the department and doctor lists, and passes visit records to clsDcl_Appointment for
 * saving. Set_GUI_Apperance must run before the lookup and list methods, since they write through
 * the stored frmAddVisit. A lookup by card number or by name first tries the visit-record query
 * and lists each hit in listView1. If that finds nothing, it queries the patient base and fills
 * one grid row, and if that is empty too, it can open a registration form from another assembly.
 * The form's dtReturnVisit is shared state that each query finding rows overwrites.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 添加回访控制器类
    /// </summary>
    internal class clsCtl_Addvisit : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 覆盖基类方法
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">当前窗体实例</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //赋值窗体实例给内部私有变量
            this.m_objViewer = (frmAddVisit)frmMDI_Child_Base_in;
            // The cast on the line above throws InvalidCastException for any form that is not a
            // frmAddVisit, so this controller serves only that form.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }


        /// <summary>
        /// 添加回访界面实例
        /// </summary>
        private frmAddVisit m_objViewer = null;

        /// <summary>
        /// 添加回访域
        /// </summary>
        private clsDcl_Appointment m_objDomain = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Addvisit()
        {
            // The domain object is created once here and used by every query and the save; the
            // viewer stays null until Set_GUI_Apperance runs.
            this.m_objDomain = new clsDcl_Appointment();
        }

        /// <summary>
        /// 显示病人信息
        /// </summary>
        /// <param name="strPCardID">病人卡号</param>
        /// <param name="p_idx">行索引</param>
        public void m_mthShowPatientInfo(string strPCardID, int p_idx)
        {
            // A null or empty card number ends the lookup without touching the form.
            if (string.IsNullOrEmpty(strPCardID))
                return;

            DataTable dtPatientInfo = null;
            long L_Result = m_objDomain.m_lngGetPatientInfoCardID(strPCardID, out dtPatientInfo);
            // A non-empty result is shown in listView1 for the user to pick from; only an empty or
            // null result falls through to the patient-base query.
            if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
            {
                // The form keeps the table as returned, while the loop reads a copy made from its
                // DefaultView, so the list follows any sort or filter set on that view.
                m_objViewer.dtReturnVisit = dtPatientInfo;
                m_objViewer.listView1.Items.Clear();
                m_objViewer.listView1.BeginUpdate();

                DataView dv1 = dtPatientInfo.DefaultView;
                dtPatientInfo = dv1.ToTable();
                // Each row becomes one item with six trimmed columns in this order: name, record
                // date, diagnosis, department, last name and case-history id.
                foreach (DataRow drSrc in dtPatientInfo.Rows)
                {
                    ListViewItem lvi = new ListViewItem(drSrc["name_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["recorddate_dat"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["DIAG_VCHR"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["deptname_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["lastname_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["casehisid_chr"].ToString().Trim());
                    m_objViewer.listView1.Items.Add(lvi);
                }
                m_objViewer.listView1.EndUpdate();
                m_objViewer.listView1.Visible = true;
                m_objViewer.listView1.Focus();
                m_objViewer.listView1.Items[0].Selected = true;
            }
            else
            {
               
                // The fallback goes on only when the base query returns a value above 0; a zero or
                // negative result leaves the form unchanged.
                if ( m_objDomain.m_lngGetPatientFromBase(strPCardID, out dtPatientInfo) > 0)
                {

                    if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
                    {
                        DataRow dr = dtPatientInfo.Rows[0];


                        int idx = p_idx;
                        // Only the first returned row is used, written into grid row p_idx, which
                        // must be a valid index or the indexer throws ArgumentOutOfRangeException;
                        // status and client type get fixed values and recordDate is cleared.
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["PatientCard"].Value = dr["patientcardid_chr"];
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["pName"].Value =  dr["name_vchr"];
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["pSex"].Value = dr["sex_chr"];
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["pstatus"].Value = "未回访";
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["pClientType"].Value = "普通";
                        m_objViewer.dgvClientInfo.Rows[idx].Cells["PatientID"].Value = dr["patientid_chr"];

                        m_objViewer.dgvClientInfo.Rows[idx].Cells["recordDate"].Value = null;
                       
                        m_objViewer.AddRows();
                    }
                    else
                    {
                        // A successful query with no rows leads here; frmInfo is shown modally and
                        // only an OK result opens the registration form.
                        frmInfo frmInfo = new frmInfo();
                        if (frmInfo.ShowDialog() == DialogResult.OK)
                        {
                            // The registration form is loaded by reflection from
                            // Opd.Register.Gui.dll in the startup folder and driven through
                            // dynamic, so its members bind at run time: a missing file makes
                            // LoadFrom throw, and if CreateInstance finds no such type it returns
                            // null and the next dynamic call throws.
                            System.Reflection.Assembly NextAssemb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Opd.Register.Gui.dll");
                            dynamic Regobj = NextAssemb.CreateInstance("jalmeDor.Opd.Register.Gui.frmPatient");
                            Regobj.m_mthSetExit(m_objViewer);
                            Regobj.MdiParent = m_objViewer.MdiParent;
                            Regobj.Show();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 显示病人信息
        /// </summary>
        /// <param name="strName">病人姓名</param>
        /// <param name="p_idx">行索引</param>
        public void m_mthShowPatientInfoByName(string strName, int p_idx)
        {
            // Follows m_mthShowPatientInfo step for step, with name-based queries in place of the
            // card-number ones; a null or empty name returns at once.
            if (string.IsNullOrEmpty(strName))
                return;

            DataTable dtPatientInfo = null;
            long L_Result = m_objDomain.m_lngGetPatientInfoByName(strName, out dtPatientInfo);
            if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
            {
                m_objViewer.dtReturnVisit = dtPatientInfo;
                m_objViewer.listView1.Items.Clear();
                m_objViewer.listView1.BeginUpdate();

                DataView dv1 = dtPatientInfo.DefaultView;
                dtPatientInfo = dv1.ToTable();
                foreach (DataRow drSrc in dtPatientInfo.Rows)
                {
                    ListViewItem lvi = new ListViewItem(drSrc["name_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["recorddate_dat"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["DIAG_VCHR"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["deptname_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["lastname_vchr"].ToString().Trim());
                    lvi.SubItems.Add(drSrc["casehisid_chr"].ToString().Trim());
                    m_objViewer.listView1.Items.Add(lvi);
                }
                m_objViewer.listView1.EndUpdate();
                m_objViewer.listView1.Visible = true;
                m_objViewer.listView1.Focus();
                m_objViewer.listView1.Items[0].Selected = true;
            }
            else
            {
                    // As in the card lookup, only a result above 0 from the base query leads on to
                    // filling row p_idx or to the registration prompt.
                    if (m_objDomain.m_lngGetPatientFromBaseByName(strName, out dtPatientInfo) > 0)
                    {

                        if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
                        {
                            DataRow dr = dtPatientInfo.Rows[0];


                            int idx = p_idx;
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["PatientCard"].Value = dr["patientcardid_chr"];
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["pName"].Value = dr["name_vchr"];
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["pSex"].Value = dr["sex_chr"];
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["pstatus"].Value = "未回访";
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["pClientType"].Value = "普通";
                            m_objViewer.dgvClientInfo.Rows[idx].Cells["PatientID"].Value = dr["patientid_chr"];

                            m_objViewer.dgvClientInfo.Rows[idx].Cells["recordDate"].Value = null;

                            m_objViewer.AddRows();
                        }
                        else
                        {
                            frmInfo frmInfo = new frmInfo();
                            if (frmInfo.ShowDialog() == DialogResult.OK)
                            {
                                System.Reflection.Assembly NextAssemb = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Opd.Register.Gui.dll");
                                dynamic Regobj = NextAssemb.CreateInstance("jalmeDor.Opd.Register.Gui.frmPatient");
                                Regobj.m_mthSetExit(m_objViewer);
                                Regobj.MdiParent = m_objViewer.MdiParent;
                                Regobj.Show();
                            }
                        }
                    }
            }

        }

        /// <summary>
        /// 保存门诊回访记录
        /// </summary>
        /// <param name="p_lstVisitVO">门诊回访记录信息</param>
        /// <returns>-1为保存失败 1为保存成功</returns>
        public long m_lngSaveVisits(List<clsVisit_VO> p_lstVisitVO)
        {
            // The domain's result is returned unchanged, so the -1 or 1 comes straight from
            // m_objDomain.
            return m_objDomain.m_lngSaveVisits(p_lstVisitVO);
        }

        /// <summary>
        /// 初始化科室和医生
        /// </summary>
        public void m_mthInit()
        {
            // Departments load before doctors; both store their table in dtReturnVisit, so after
            // this call it holds the sorted doctor table whenever doctors were found.
            m_lngGetDeptMent();
            m_lngGetDoctor();
            
        }
        /// <summary>
        /// 获取科室ID
        /// </summary>
        public void m_lngGetDeptMent()
        {
            DataTable dtPatientInfo = null;
            m_objDomain.m_lngGetDeptMent(out dtPatientInfo);
            if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
            {
             
                // Each pass of this outer loop clears lstViewDept and refills it from every row,
                // so the list ends with one item per department whatever the count; the foreach
                // keeps enumerating the first table even after the variable is reassigned inside
                // it.
                foreach (DataRow drRow in dtPatientInfo.Rows)
                {
                    m_objViewer.dtReturnVisit = dtPatientInfo;

                    m_objViewer.lstViewDept.Items.Clear();
                    m_objViewer.lstViewDept.BeginUpdate();

                    DataView dv1 = dtPatientInfo.DefaultView;
                    dtPatientInfo = dv1.ToTable();
                    foreach (DataRow drSrc in dtPatientInfo.Rows)
                    {
                        // Each item shows the department name, with its id as the only sub-item;
                        // the list is hidden once filled.
                        ListViewItem lvi = new ListViewItem(drSrc["deptname_vchr"].ToString().Trim());
                        lvi.SubItems.Add(drSrc["deptid_chr"].ToString().Trim());                      
                        m_objViewer.lstViewDept.Items.Add(lvi);
                    }
                    m_objViewer.lstViewDept.EndUpdate();
                    m_objViewer.lstViewDept.Visible = false;
                }

                
            }

        }
        /// <summary>
        /// 获取医生ID
        /// </summary>
        public void m_lngGetDoctor()
        {
            DataTable dtPatientInfo = null;
            m_objDomain.m_lngGetDoctor(out dtPatientInfo); 

            if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
            {

                // Sorting a new DataView on empid_chr and turning it into a table orders the
                // doctors ascending by that column, e.g. ids 0003 and 0001 are listed as 0001,
                // 0003.
                DataView dv = new DataView(dtPatientInfo);
                dv.Sort = " empid_chr ";
                dtPatientInfo = dv.ToTable();
            }
            
            if (dtPatientInfo != null && dtPatientInfo.Rows.Count > 0)
            {
                // As with departments, every pass rebuilds lstViewDoc from all rows, leaving one
                // item per doctor with the last name and then empid_chr; unlike the department
                // list, its visibility is left as it was.
                foreach (DataRow drRow in dtPatientInfo.Rows)
                {
                    m_objViewer.dtReturnVisit = dtPatientInfo;

                    m_objViewer.lstViewDoc.Items.Clear();
                    m_objViewer.lstViewDoc.BeginUpdate();

                    DataView dv1 = dtPatientInfo.DefaultView;
                    dtPatientInfo = dv1.ToTable();
                    foreach (DataRow drSrc in dtPatientInfo.Rows)
                    {
                        ListViewItem lvi = new ListViewItem(drSrc["lastname_vchr"].ToString().Trim());
                        lvi.SubItems.Add(drSrc["empid_chr"].ToString().Trim());
                        m_objViewer.lstViewDoc.Items.Add(lvi);
                    }
                    m_objViewer.lstViewDoc.EndUpdate();
                }
            }


        }
    }
}
