/*
 * Lists temporarily saved records in a grid and lets the user unlock a locked one, with an area
 * picker to narrow the list. All business calls go through types loaded by reflection from
 * assemblies in the startup folder and invoked through dynamic, so their method names and
 * signatures are checked only at run time. The constructor fills the grid with every record. Load
 * fetches the department table into m_dtbDept, which the picker button, the search box filter and
 * the list view then share. Picking an item stores its id in m_cboAra.Tag, which the area query
 * requires before it runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Qc.Gui
{
    public partial class frmzancunserch : Form
    {
        public frmzancunserch()
        {
            InitializeComponent();
            dgvgeRecord();
        }
        /// <summary>
        /// Loads the records type again on every call and replaces the grid's DataSource with the
        /// table filled through the out parameter, so the empty DataTable made first is
        /// overwritten; the constructor and the refresh button both come here.
        /// </summary>
        void dgvgeRecord()
        {
            Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Base.Gui.dll");
            object obj = asm.CreateInstance("jalmeDor.Emr.Base.Gui.clszanshiDomain");
            DataTable dt=new DataTable() ;
            dynamic _biz = obj;
            _biz.m_lngGetallRecord(out dt);
            dgvRecord.DataSource = dt;
        }

        private void m_cmdlock_Click(object sender, EventArgs e)
        {

            long lngRes = 0;
          
            // MultiSelect is off on the grid, so at most one row is selected and SelectedRows[0]
            // is the only candidate.
            int count = this.dgvRecord.SelectedRows.Count;
            if (count == 0)
            {
                clsMessageBox.Show("请选定一行记录");
                return;
            }
            else if(dgvRecord.SelectedRows[0].Cells[Column9.Index].Value.ToString()=="0")
            {
                // Reached when the row's STA cell reads "0", which the column header marks as
                // normal rather than locked; any other value goes on to unlock.
                clsMessageBox.Show("此记录未锁定，请选择锁定的记录解锁");
                return;
            }
            else
            {
                // The values below are read from the selected row through the grid's bound columns.
                clszanshiContent_sb objcontent = new clszanshiContent_sb();
                // The request is stamped with the current local time, and the logged-in employee's
                // number is recorded as the unlocker id.
                objcontent.m_strCREATEDATE = System.DateTime.Now.ToString();
                objcontent.m_strLOCKID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                objcontent.m_strINPATIENTID = dgvRecord.SelectedRows[0].Cells[Column3.Index].Value.ToString();
                objcontent.m_strINPATIENTDATE=dgvRecord.SelectedRows[0].Cells[Column5.Index].Value.ToString();
                objcontent.m_stremployid = dgvRecord.SelectedRows[0].Cells[Column4.Index].Value.ToString();
                objcontent.m_strRegistid = dgvRecord.SelectedRows[0].Cells[Column14.Index].Value.ToString();
                Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Base.Gui.dll");
                object obj = asm.CreateInstance("jalmeDor.Emr.Base.Gui.clszanshiDomain");
                dynamic _biz = obj;
                // Any result above zero counts as success, and zero or below as failure; the form
                // closes in both cases, so the grid is not reloaded here.
                lngRes = _biz.m_lngUpdateRecord(objcontent);
                if(lngRes>0)
                {
                    clsMessageBox.Show("解锁成功");
                    this.Close();
                }
                else
                {
                    clsMessageBox.Show("解锁失败");
                    this.Close();
                }
            }


         }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmzancunserch_Load(object sender, EventArgs e)
        {
            // The department list comes from a consultation type in a different assembly; while
            // m_dtbDept stays null, the picker button and the search filter both skip their work.
            Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Doctor.Intohjalriria.Gui.Consult.dll");

            object obj = asm.CreateInstance("jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult.clsConsultationDomain");
            dynamic _biz = obj;
            long lngRes = _biz.m_lngGetAllDept(out m_dtbDept);

        }

        private void m_btnAra_Click(object sender, EventArgs e)
        {
            if (m_dtbDept != null)
            {
                try
                {
                    this.lsvAra.BeginUpdate();
                    // Each row becomes an item showing code and name, with DEPTID kept in Tag for
                    // later copying into m_cboAra.Tag; EndUpdate sits in finally so redrawing
                    // resumes even if a column lookup throws.
                    this.lsvAra.Items.Clear();
                    for (int i = 0; i < m_dtbDept.Rows.Count; i++)
                    {
                        ListViewItem lvi = new ListViewItem(new string[] {
                                    m_dtbDept.Rows[i]["code_vchr"].ToString()
                                    ,m_dtbDept.Rows[i]["deptname"].ToString()
                                     });
                        lvi.Tag = m_dtbDept.Rows[i]["DEPTID"].ToString();
                        lsvAra.Items.Add(lvi);
                    }
                }
                finally
                {
                    this.lsvAra.EndUpdate();
                }
                // Places the panel directly under the combo box, for example combo at (196, 10)
                // with height 23 gives (196, 33).
                m_pnlSearchWindow.Location = new Point(this.m_cboAra.Location.X,
                    this.m_cboAra.Location.Y + this.m_cboAra.Size.Height);
                m_pnlSearchWindow.Visible = true;
                m_txtSearchDept.Focus();
            }
        }

        private void lsvAra_DoubleClick(object sender, EventArgs e)
        {
            if (lsvAra.SelectedItems.Count > 0)
            {
                // SubItems[1] is the department name and SubItems[0] the code; clearing the search
                // text fires TextChanged, which refilters the list from an empty prefix.
                m_cboAra.Text = lsvAra.SelectedItems[0].SubItems[1].Text;
                m_cboAra.Tag = lsvAra.SelectedItems[0].Tag;
                m_txtSearchDept.Text = string.Empty;
                m_pnlSearchWindow.Visible = false;
            }
        }

        private void lsvAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the double-click handler, which ignores its arguments, so nulls are
                // passed.
                this.lsvAra_DoubleClick(null, null);
            }
        }

        private void lsvAra_Leave(object sender, EventArgs e)
        {
            // The panel hides only when focus has gone somewhere other than the search box or
            // combo; m_txtSearchDept_Leave uses the same rule, so focus can move between the box
            // and the list without closing it.
            if (!m_txtSearchDept.Focused && !m_cboAra.Focused)
            {
                m_pnlSearchWindow.Visible = false;
            }
        }

        private void m_txtSearchDept_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the list and selects the first item, so Enter can pick
            // it right away.
            if (e.KeyCode == Keys.Down)
            {
                if (lsvAra.Items.Count > 0)
                {
                    lsvAra.Focus();
                    lsvAra.Items[0].Selected = true;
                }
            }
        }

        private void m_txtSearchDept_Leave(object sender, EventArgs e)
        {
            if (!this.lsvAra.Focused && !this.m_cboAra.Focused)
            {
                m_pnlSearchWindow.Visible = false;
            }
        }

        private void m_txtSearchDept_TextChanged(object sender, EventArgs e)
        {
            if (m_dtbDept != null)
            {
                DataView dv = new DataView(m_dtbDept);
                // Matches rows whose code, name or PYCODE_CHR starts with the trimmed text; single
                // quotes are doubled so the text stays inside the filter literal, e.g. O'B becomes
                // 'O''B%'.
                string str = "code_vchr like '" 
                    + m_txtSearchDept.Text.Trim().Replace("'", "''") 
                    + "%' or deptname like '" 
                    + m_txtSearchDept.Text.Trim().Replace("'", "''") 
                    + "%' or PYCODE_CHR like '" 
                    + m_txtSearchDept.Text.Trim().Replace("'", "''") 
                    + "%'";
                dv.RowFilter = str;
                try
                {
                    this.lsvAra.BeginUpdate();
                    this.lsvAra.Items.Clear();
                    for (int i = 0; i < dv.Count; i++)
                    {
                        ListViewItem lvi = new ListViewItem(new string[] {
                                    dv[i]["code_vchr"].ToString()
                                    ,dv[i]["deptname"].ToString()
                                     });
                        lvi.Tag = dv[i]["deptid"].ToString();
                        lsvAra.Items.Add(lvi);
                    }
                }
                finally
                {
                    this.lsvAra.EndUpdate();
                }
                m_txtSearchDept.Focus();
            }
        }

        private void buttonXP1_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Tag is set only by picking from the list, so text typed into the combo alone does
            // not count as a selection.
            if (this.m_cboAra.Tag == null)
            {
                clsMessageBox.Show("请选择病区");
                return;
            }
            Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\Emr.Base.Gui.dll");
            object obj = asm.CreateInstance("jalmeDor.Emr.Base.Gui.clszanshiDomain");
            dynamic _biz = obj;
            // Fetches the records for the chosen area id and replaces the grid's DataSource;
            // lngRes is not read.
            long lngRes = _biz.m_lngGetRecordbyid(this.m_cboAra.Tag.ToString(), out dt);

            dgvRecord.DataSource = dt;

        }

        private void m_cmdResh_Click(object sender, EventArgs e)
        {
            // Reloads all records, dropping any area filter currently shown.
            dgvgeRecord();
        }

    }
}
