using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 病人信息查询框: looks patients up by card number, name, mobile, inpatient number or ID card through
    /// Inf_clsRisUtilityQuerySvc.m_lngGetPatientInfo and pops its result grid (m_dgvData) up under the text box that
    /// asked (x, y). m_mthSet*(x, y, value) return the patient when exactly one matched (RowsCount 1), else null with
    /// the list shown for the user to pick (double-click: UserControlDataGridViewCellDoubleClick, then PatientInfo).
    /// </summary>
    public class clsUcl_PatientInfoSearch : UserControl
    {
        public delegate void DataGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e);
        public event DataGridViewCellDoubleClick UserControlDataGridViewCellDoubleClick;

        /// <summary>查询结果</summary>
        public DataGridView m_dgvData = new DataGridView();
        private Dictionary<string, clsPatientInfo_Value> m_dicResult = new Dictionary<string, clsPatientInfo_Value>();
        private DataTable m_dtbResult;

        public string PatCardID { get; set; }
        public string PatName { get; set; }
        public string PatMobile { get; set; }
        public string InPatientID { get; set; }
        public string IDCard { get; set; }

        public clsUcl_PatientInfoSearch()
        {
            PatCardID = PatName = PatMobile = InPatientID = IDCard = "";
            m_dgvData.Dock = DockStyle.Fill;
            m_dgvData.ReadOnly = true;
            m_dgvData.AllowUserToAddRows = false;
            m_dgvData.AllowUserToDeleteRows = false;
            m_dgvData.RowHeadersVisible = false;
            m_dgvData.MultiSelect = false;
            m_dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(m_dgvData);
            m_dgvData.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && UserControlDataGridViewCellDoubleClick != null) UserControlDataGridViewCellDoubleClick(this, e);
            };
            m_dgvData.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && m_dgvData.CurrentRow != null)
                {
                    e.SuppressKeyPress = true;
                    if (UserControlDataGridViewCellDoubleClick != null)
                        UserControlDataGridViewCellDoubleClick(this, new DataGridViewCellEventArgs(0, m_dgvData.CurrentRow.Index));
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Visible = false;
                }
            };
        }

        /// <summary>结果行数</summary>
        public int RowsCount
        {
            get { return m_dtbResult == null ? 0 : m_dtbResult.Rows.Count; }
        }

        /// <summary>The patient of the selected row (the only one when one matched), else null.</summary>
        public clsPatientInfo_Value PatientInfo
        {
            get
            {
                if (m_dtbResult == null || m_dtbResult.Rows.Count == 0) return null;
                int intRow = 0;
                if (m_dgvData.CurrentRow != null && m_dgvData.CurrentRow.DataBoundItem is DataRowView)
                    intRow = m_dtbResult.Rows.IndexOf(((DataRowView)m_dgvData.CurrentRow.DataBoundItem).Row);
                if (intRow < 0) intRow = 0;
                return m_objGetPatient(m_dtbResult.Rows[intRow]);
            }
        }

        private clsPatientInfo_Value m_objGetPatient(DataRow p_dr)
        {
            if (m_dicResult == null) return null;
            // The result dictionary is keyed by the row's first column (the patient id).
            string strKey = Convert.ToString(p_dr[0]);
            clsPatientInfo_Value objValue;
            if (m_dicResult.TryGetValue(strKey, out objValue)) return objValue;
            foreach (DataColumn dc in p_dr.Table.Columns)
            {
                if (m_dicResult.TryGetValue(Convert.ToString(p_dr[dc]), out objValue)) return objValue;
            }
            return null;
        }

        /// <summary>按当前条件查询 (PatCardID, PatName, PatMobile, InPatientID, IDCard).</summary>
        public void m_mthGetPatientInfo()
        {
            DataTable dtbResult = null;
            Dictionary<string, clsPatientInfo_Value> dicResult = null;
            try
            {
                Inf_clsRisUtilityQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsRisUtilityQuerySvc>();
                objSvc.m_lngGetPatientInfo(PatCardID ?? "", PatName ?? "", PatMobile ?? "", InPatientID ?? "", IDCard ?? "",
                    out dtbResult, out dicResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex.ToString());
            }
            m_dtbResult = dtbResult;
            m_dicResult = dicResult ?? new Dictionary<string, clsPatientInfo_Value>();
            m_dgvData.DataSource = m_dtbResult;
        }

        private clsPatientInfo_Value m_objSearch(int x, int y)
        {
            m_mthGetPatientInfo();
            if (RowsCount == 1)
            {
                return m_objGetPatient(m_dtbResult.Rows[0]);
            }
            if (RowsCount > 1)
            {
                Location = new System.Drawing.Point(x, y);
                Visible = true;
                BringToFront();
            }
            else
            {
                Visible = false;
            }
            return null;
        }

        private void m_mthClearKeys()
        {
            PatCardID = PatName = PatMobile = InPatientID = IDCard = "";
        }

        public clsPatientInfo_Value m_mthSetPatientCardID(int x, int y, string p_strValue) { m_mthClearKeys(); PatCardID = p_strValue; return m_objSearch(x, y); }
        public clsPatientInfo_Value m_mthSetPatientName(int x, int y, string p_strValue) { m_mthClearKeys(); PatName = p_strValue; return m_objSearch(x, y); }
        public clsPatientInfo_Value m_mthSetPatientMobile(int x, int y, string p_strValue) { m_mthClearKeys(); PatMobile = p_strValue; return m_objSearch(x, y); }
        public clsPatientInfo_Value m_mthSetInPatientID(int x, int y, string p_strValue) { m_mthClearKeys(); InPatientID = p_strValue; return m_objSearch(x, y); }
        public clsPatientInfo_Value m_mthSetIDCard(int x, int y, string p_strValue) { m_mthClearKeys(); IDCard = p_strValue; return m_objSearch(x, y); }
    }
}
