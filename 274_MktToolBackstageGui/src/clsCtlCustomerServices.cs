/*
 * Fills two grids on frmCustomerServices with patient message entries for the logged-in employee,
 * read through clsMktDomain. m_thInit must run first: it sets the viewer's doctorId from the login
 * info, then rebuilds the unread grid (shown in red) and the history grid from scratch. GetNew
 * later re-reads the unread list with that same doctorId. It moves each entry to the bottom of the
 * grid and drops older rows that match it. Distinct is a standalone helper over a DataTable.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.Utility;

using Base.Control;
using jalmeDor.Base.Global.Info;

using Mkt.Tool.ValueObject;
using System.Data;

namespace Mkt.Tool.Backstage.Gui
{
    public class clsCtlCustomerServices : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// the _winView.
        /// </summary>
        private frmCustomerServices m_objViewer = null;
        private clsMktDomain m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmCustomerServices)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public clsCtlCustomerServices()
        {
            m_objDomain = new clsMktDomain();
        }

        internal void m_thInit()
        {
            m_objViewer.doctorId = m_objViewer.LoginInfo.m_strEmpNo;
            DataTable dt = null;
            m_objDomain.m_lngGetPatientMessageList(m_objViewer.doctorId,out dt);
            // Clearing first means a second call to m_thInit replaces the grid contents instead of
            // appending to them.
            m_objViewer.dgvPatient.Rows.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                int idx = 0;
                foreach (DataRow dr in dt.Rows)
                {

                    // Rows.Add(1) appends one empty row and returns its index. Only the first
                    // column of each result row is shown.
                    idx = m_objViewer.dgvPatient.Rows.Add(1);
                    m_objViewer.dgvPatient.Rows[idx].Cells[0].Value = dr[0].ToString();
                    m_objViewer.dgvPatient.Rows[idx].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;

                }
            }
            dt = null;
            m_objDomain.m_lngGetPatientHisMessageList(m_objViewer.doctorId, out dt);
            m_objViewer.dgvHistory.Rows.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                int idx = 0;
                foreach (DataRow dr in dt.Rows)
                {

                    idx = m_objViewer.dgvHistory.Rows.Add(1);
                    m_objViewer.dgvHistory.Rows[idx].Cells[0].Value = dr[0].ToString();

                }
            }
        }




        /// <summary>
        /// Returns a new table named Dist that holds only the listed columns, with duplicate value
        /// combinations removed; dt itself is left as it is.
        /// </summary>
        public static DataTable Distinct(DataTable dt, string[] filedNames)
        {
            return dt.DefaultView.ToTable("Dist", true, filedNames);//最后个参数是指前面你所定义的那些字段名，如果去掉后面的字段名则去筛选染回全部列
        }

        public void GetNew()
        {
            DataTable dt = null;
            m_objDomain.m_lngGetPatientMessageList(m_objViewer.doctorId, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                int idx = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    string str = dr[0].ToString();
                    // The loop walks backwards so that removing a row does not shift the indexes
                    // still to be visited. The test is a substring match, so a new entry "12" also
                    // removes an existing row "123".
                    for (int i = m_objViewer.dgvPatient.Rows.Count - 1; i >= 0; i--)
                    {
                        DataGridViewRow item = m_objViewer.dgvPatient.Rows[i];
                        if (item.Cells[0].Value.ToString().Contains(str))
                        {
                            m_objViewer.dgvPatient.Rows.Remove(item);
                        }
                    }
                    idx = m_objViewer.dgvPatient.Rows.Add(1);
                    m_objViewer.dgvPatient.Rows[idx].Cells[0].Value = dr[0].ToString();
                    m_objViewer.dgvPatient.Rows[idx].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;

                }
            }
        }


    }

}
