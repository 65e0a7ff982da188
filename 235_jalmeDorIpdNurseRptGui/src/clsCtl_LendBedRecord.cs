/*
 * Runs a bed-lending record form. It looks a patient up by number, checks the lending period
 * against the admission date, and inserts or updates the record through clsDcl_ReportZY. Records
 * appear in two grids: m_dgvNewRecord holds entries saved in this session, and m_dgvHistoryRecord
 * holds records queried by department and date range. m_objCurLendInfo carries the record being
 * edited: an empty m_strIndex means insert, and the index set by m_mthModify means update. Cells
 * are addressed by column name plus suffix N or H for the two grids, so the 13-string rows written
 * on save and on query must keep the same column order. m_lngFillData loads the department lists
 * behind both department pickers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data ;

using jalmeDor;
using jalmeDor.Pub.Utility;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// Controller bound to a frmLendBedRecord. It keeps the record being edited and the last grid
    /// row picked between the form's actions.
    /// </summary>
    public class clsCtl_LendBedRecord : jalmeDor.Base.Gui.clsController_Base
    {
        private frmLendBedRecord m_objViewer;
        /// <summary>
        /// Last grid row picked for modify or delete. Lookups and deletes reset it.
        /// </summary>
        private DataGridViewRow m_objSelectRow;
        /// <summary>
        /// 借床信息
        /// </summary>
        clsLendBedRecord_VO m_objCurLendInfo = new clsLendBedRecord_VO();

        public clsCtl_LendBedRecord()
		{}
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmLendBedRecord)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 取得病人资料
        /// </summary>
        /// <param name="p_strZyh"></param>
        /// <param name="p_strType"></param>
        public void m_mthGetPatientInfo(string p_strZyh, string p_strType)
        {
            m_objCurLendInfo = new clsLendBedRecord_VO();
            m_objSelectRow = null;

            clsDcl_Charge l_objcharge = new clsDcl_Charge();
            DataTable l_dtbRefund = null;
            long l_lngres = 0;
            if (p_strType == "2")
            {
                //根据住院号 
                l_lngres = l_objcharge.m_lngGetPatientinfoByNO(p_strZyh, out l_dtbRefund, 0, 2);
            }
            if (p_strType == "3")
            {
                //根据登记号 
                l_lngres = l_objcharge.m_lngGetPatientinfoByNO(p_strZyh, out l_dtbRefund, 0, 3);
            }

            // The table is read only when the lookup succeeded. If several rows match, only the
            // first is used.
            if (l_lngres > 0 && l_dtbRefund.Rows.Count > 0)
            {
                // After a lookup, the Tag holds this DataTable rather than an index string.
                // m_mthDelete's index match therefore succeeds only once m_mthModify has stored an
                // index here.
                m_objViewer.txtZyh.Tag = l_dtbRefund;
                DataRow l_dtr = l_dtbRefund.Rows[0];

                m_objViewer.txtZyh.Text = l_dtr["inpatientid_chr"].ToString();
                m_objViewer.txtName.Tag = l_dtr["registerid_chr"].ToString();
                m_objViewer.txtName.Text = l_dtr["lastname_vchr"].ToString();
                m_objViewer.dtmInHosDate.Value = Convert.ToDateTime (l_dtr["rysj"]);
                // The start date defaults to the admission time, so a same-day period passes
                // m_blCheck.
                m_objViewer.dteRq1.Value = Convert.ToDateTime(l_dtr["rysj"]);

                m_objCurLendInfo.m_strRegisterID = l_dtr["registerid_chr"].ToString();
                // An empty index selects the insert path in m_mthSaveLendBedInfo.
                m_objCurLendInfo.m_strIndex = "";

            }
            else
            {
                MessageBox.Show("没有找到对应病人,请重新输入住号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtName.Text = "";
                m_objViewer.dtmInHosDate.Value = System.DateTime.Now;
                m_objViewer.txtZyh.SelectAll();
            }
        }

        /// <summary>
        /// 保存借床信息
        /// </summary>
        public void m_mthSaveLendBedInfo()
        {
            // Validation runs first; a failed check has already shown its message, so this just
            // returns.
            if (!m_blCheck())
            {
                return;
            }

            m_objCurLendInfo.m_strSrcDeptID = m_objViewer.txtSrcDept.SelectedValue;
            m_objCurLendInfo.m_strStartDate = m_objViewer.dteRq1.Value.ToString();
            m_objCurLendInfo.m_strEndDate = m_objViewer.dtmRp2.Value.ToString();

            clsDcl_ReportZY m_objReport = new clsDcl_ReportZY();
            string l_strIndex = "";
            long m_lngRes = 0;
            if (m_objCurLendInfo.m_strIndex == "")
            {
                // The new key comes back in l_strIndex and becomes the first cell of the grid row.
                m_lngRes = m_objReport.m_lngSaveLendBedInfo(m_objCurLendInfo, out l_strIndex);
                if (m_lngRes > 0)
                {
                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Row layout: index, sequence number, inpatient number, name, admission date,
                    // sex (blank), start, end, source department ID and name, lending department
                    // ID and name (both blank), register ID. The sequence is the current row count
                    // plus one, so with 3 rows the new one gets "4".
                    string[] rowItems = new string[13] {l_strIndex,
                                                        (m_objViewer.m_dgvNewRecord.RowCount + 1).ToString (),
                                                         m_objViewer.txtZyh.Text, 
                                                         m_objViewer.txtName.Text,
                                                         m_objViewer.dtmInHosDate.Value.ToShortDateString (), "",
                                                         m_objViewer.dteRq1.Value.ToShortDateString (), 
                                                         m_objViewer.dtmRp2.Value.ToShortDateString (),
                                                         m_objViewer.txtSrcDept.SelectedValue, 
                                                         ((TextBoxBase)m_objViewer.txtSrcDept).SelectedText.ToString (),
                                                         "", "",
                                                         m_objViewer.txtName.Tag.ToString () };
                    int intRow = m_objViewer.m_dgvNewRecord.Rows.Add(rowItems);
                    // The row keeps its own string array in Tag, the same way m_mthSelectLendInfo
                    // does.
                    m_objViewer.m_dgvNewRecord.Rows[intRow].Tag = rowItems;

                    m_objViewer.txtZyh.Text = "";
                    m_objViewer.txtZyh.Focus();
                    m_objViewer.txtName.Text = "";
                    m_objViewer.dtmInHosDate.Value = System.DateTime.Now;
                }
                else
                {
                    MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Update path. m_objCurLendInfo keeps its index afterwards, so the next save
                // updates the same record again unless a lookup or delete resets it.
                m_lngRes = m_objReport.m_lngModifyLendBedInfo(m_objCurLendInfo);
                if (m_lngRes > 0)
                {
                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    m_objViewer.txtZyh.Text = "";
                    m_objViewer.txtZyh.Focus();
                    m_objViewer.txtName.Text = "";
                    // The history grid is re-queried so the change shows there; this returns early
                    // if no department is chosen.
                    m_mthSelectLendInfo();
                }
                else
                {
                    MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <returns></returns>
        public bool m_blCheck()
        {
            // Compares dates only: the round trip through ToShortDateString drops the time.
            // Example: admission at 10:30 and start at 08:00 on the same day both become that day,
            // so the check passes. It is valid only when admission ≤ start ≤ end.
            DateTime l_datInHosDate, l_datStartDate, l_datEndDate;
            l_datInHosDate = Convert.ToDateTime (m_objViewer.dtmInHosDate.Value.ToShortDateString ());
            l_datStartDate = Convert.ToDateTime (m_objViewer.dteRq1.Value.ToShortDateString());
            l_datEndDate = Convert.ToDateTime(m_objViewer.dtmRp2.Value.ToShortDateString());

            if (l_datStartDate >= l_datInHosDate && l_datStartDate <= l_datEndDate)
            {
                return true;
            }
            else
            {
                // Only one message is shown, and the start-before-admission case is checked first.
                if (l_datStartDate < l_datInHosDate)
                {
                    MessageBox.Show("开始时间大于入院时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (l_datStartDate > l_datEndDate)
                {
                    MessageBox.Show("开始时间大于结束时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return false;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_dgvView"></param>
        public void m_mthModify(DataGridView p_dgvView)
        {
            if (p_dgvView.SelectedRows.Count <= 0)
            {
                return;
            }
            m_objSelectRow = null;
            string l_strIndex = "";
            if (p_dgvView.Name == "m_dgvNewRecord")
            {
                m_objSelectRow = p_dgvView.SelectedRows[0];
                l_strIndex = "N";
            }
            else 
            {
                m_objSelectRow = p_dgvView.SelectedRows[0];
                l_strIndex = "H";
            }

            m_objViewer.txtZyh.Text = m_objSelectRow.Cells["inpatientid" + l_strIndex].Value.ToString();
            // The index string put in this Tag is what m_mthDelete later compares against.
            m_objViewer.txtZyh.Tag = m_objSelectRow.Cells["index" + l_strIndex].Value.ToString();

            m_objViewer.txtName.Text = m_objSelectRow.Cells["name" + l_strIndex].Value.ToString();
            m_objViewer.txtName.Tag = m_objSelectRow.Cells["registerId" + l_strIndex].Value.ToString();

            // The admission-date cell must parse as a DateTime. New rows hold a short date string
            // there.
            m_objViewer.dtmInHosDate.Value = Convert.ToDateTime(m_objSelectRow.Cells["inHosDate" + l_strIndex].Value.ToString());
            m_objViewer.txtSrcDept.SelectedValue = m_objSelectRow.Cells["srcDeptId" + l_strIndex].Value.ToString();
            ((TextBoxBase)m_objViewer.txtSrcDept).SelectedText = m_objSelectRow.Cells["deptName" + l_strIndex].Value.ToString();
            // Dates are set through Text so the stored strings are parsed back into the pickers.
            m_objViewer.dteRq1.Text = m_objSelectRow.Cells["startDate" + l_strIndex].Value.ToString();
            m_objViewer.dtmRp2.Text = m_objSelectRow.Cells["endDate" + l_strIndex].Value.ToString();

            // A fresh record holding the row's index switches the next save to the update path.
            m_objCurLendInfo = new clsLendBedRecord_VO();
            m_objCurLendInfo.m_strIndex = m_objSelectRow.Cells["index" + l_strIndex].Value.ToString();
            m_objCurLendInfo.m_strRegisterID = m_objSelectRow.Cells["registerId" + l_strIndex].Value.ToString();
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void m_mthDelete()
        {
            if (m_objViewer.m_dgvNewRecord.SelectedRows.Count <= 0 && m_objViewer.m_dgvHistoryRecord.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择借床信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult l_dlgMessagebox = MessageBox.Show("是否确定删除病人借信息?", "系统提示",
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (l_dlgMessagebox == DialogResult.OK)
            {
                m_objSelectRow = null;
                string l_strTag = "";
                DataGridView l_dgvView = null;
                clsLendBedRecord_VO l_objDelInfo = new clsLendBedRecord_VO();
                if (m_objViewer.m_dgvNewRecord.SelectedRows.Count > 0)
                {
                    m_objSelectRow = m_objViewer.m_dgvNewRecord.SelectedRows[0];
                    l_strTag = "N";
                    if (m_objViewer.txtZyh.Tag.ToString() == m_objSelectRow.Cells["index" + l_strTag].Value.ToString())
                    {
                        l_objDelInfo.m_strIndex = m_objSelectRow.Cells["index" + l_strTag].Value.ToString();
                        l_dgvView = m_objViewer.m_dgvNewRecord;
                    }
                    else
                    {
                        m_objSelectRow = null;
                    }
                }
                if (m_objViewer.m_dgvHistoryRecord.SelectedRows.Count > 0)
                {
                    m_objSelectRow = m_objViewer.m_dgvHistoryRecord.SelectedRows[0];
                    l_strTag = "H";
                    if (m_objViewer.txtZyh.Tag.ToString() == m_objSelectRow.Cells["index" + l_strTag].Value.ToString())
                    {
                        l_objDelInfo.m_strIndex = m_objSelectRow.Cells["index" + l_strTag].Value.ToString();
                        l_dgvView = m_objViewer.m_dgvHistoryRecord;
                    }
                    else
                    {
                        m_objSelectRow = null;
                    }
                }
                
                // Reached when no selected row matches the loaded index. The same message as for
                // an empty selection is shown.
                if (l_dgvView == null)
                {
                    MessageBox.Show("请选择借床信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                clsDcl_ReportZY m_objReport = new clsDcl_ReportZY();
                // If the result is not positive, no message is shown and the grids are left as
                // they were.
                long l_lngRes = m_objReport.m_lngdeleteLendBedInfo(l_objDelInfo);
                if (l_lngRes > 0)
                {
                    // Removes the first selected row of whichever grid matched.
                    l_dgvView.Rows.RemoveAt(l_dgvView.SelectedRows[0].Index);
                    MessageBox.Show("删除成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    m_objViewer.txtZyh.Text = "";
                    m_objViewer.txtZyh.Focus();
                    m_objViewer.txtName.Text = "";
                    // Going back to an empty record puts the form into insert mode again.
                    m_objCurLendInfo = new clsLendBedRecord_VO();
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public void m_mthSelectLendInfo()
        {
            if (m_objViewer.txtDept.SelectedValue == "")
            {
                return;
            }

            // Clearing first makes the sequence numbers run 1 to n for each query.
            m_objViewer.m_dgvHistoryRecord.Rows.Clear();

            clsDcl_ReportZY m_objRepor = new clsDcl_ReportZY();
            List<clsLendBedRecord_VO> l_lstLendInfo = new List<clsLendBedRecord_VO>();
            clsLendBedRecord_VO l_objLend = null;

            string l_strStartDate = "";
            string l_strEndDate = "";

            l_strStartDate = m_objViewer.dtmStartDate.Value.ToShortDateString() + " 00:00:00";
            l_strEndDate = m_objViewer.dtmEndDate.Value.ToShortDateString() + " 23:59:59";

            // The department may be "00", the whole-hjalriria entry added in m_lngFillData.
            long m_lngRes = m_objRepor.m_lngSelectLendBedInfo(m_objViewer.txtDept .SelectedValue , l_strStartDate, l_strEndDate, out l_lstLendInfo);

            if (m_lngRes > 0)
            {
                if (l_lstLendInfo.Count > 0)
                {
                    for (int inti = 0; inti < l_lstLendInfo.Count; inti++)
                    {
                        l_objLend = l_lstLendInfo[inti];
                        // Same 13-column layout as rows added on save, so modify and delete read
                        // both grids alike.
                        string[] rowItems = new string[13] {
                                            l_objLend.m_strIndex,
                                            (m_objViewer.m_dgvHistoryRecord.RowCount + 1).ToString (),
                                            l_objLend.m_strInPatientID,
                                             l_objLend.m_strName,
                                             Convert.ToDateTime (l_objLend.m_strInHosDate).ToShortDateString () ,
                                             l_objLend.m_strSex,
                                             l_objLend.m_strStartDate, 
                                             l_objLend.m_strEndDate,
                                             l_objLend.m_strSrcDeptID,
                                             l_objLend.m_strSrcDeptName,
                                             l_objLend.m_strLendDeptID, 
                                             l_objLend.m_strLendDeptName,
                                             l_objLend.m_strRegisterID  };
                        int intRow = m_objViewer.m_dgvHistoryRecord.Rows.Add(rowItems);
                        m_objViewer.m_dgvHistoryRecord.Rows[intRow].Tag = rowItems;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the departments for the current hjalriria through a service proxy and sets up both
        /// pickers with four columns; the ID and pinyin columns have zero width. If the call
        /// throws, the error is logged and dtblDept stays null, so neither picker is set up.
        /// </summary>
        public void m_lngFillData()
        {
            DataTable dtblDept = null;

            WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc clsIn = null;
            try
            {
                clsIn = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<WcfInterface.Inf_clsHISDoctorAdviceNoTransation_Svc>();

              clsIn.m_lngGetDept(objPrincipal, out dtblDept, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
             
                clsLogText objLog = new clsLogText();

                objLog.LogError("连接中间件clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                // The finally block only drops the proxy reference.
                if (clsIn != null)
                    clsIn = null;
            }
  
            if (dtblDept != null && dtblDept.Rows.Count > 0)
            {
                m_objViewer.txtSrcDept.DisplayMember = "deptname_vchr";
                m_objViewer.txtSrcDept.ValueMember = "deptid_chr";
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn objIPD_Dept_ID;
                objIPD_Dept_ID = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
                m_objViewer.txtSrcDept.Columns.Add(objIPD_Dept_ID);
                objIPD_Dept_ID = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 80);
                m_objViewer.txtSrcDept.Columns.Add(objIPD_Dept_ID);
                objIPD_Dept_ID = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
                m_objViewer.txtSrcDept.Columns.Add(objIPD_Dept_ID);
                objIPD_Dept_ID = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
                m_objViewer.txtSrcDept.Columns.Add(objIPD_Dept_ID);

                // Both pickers share this one table, so the whole-hjalriria row inserted below is
                // in txtSrcDept's source too.
                m_objViewer.txtSrcDept.DataSource = dtblDept;

                if (dtblDept != null && dtblDept.Rows.Count > 0)
                {
                    // The "00" row gets code "00" and pinyin "QY". InsertAt(0) makes it the first
                    // entry in both pickers.
                    DataRow dtrNewDept = dtblDept.NewRow();
                    dtrNewDept["deptid_chr"] = "00";
                    dtrNewDept["code_vchr"] = "00";
                    dtrNewDept["deptname_vchr"] = "全院科室";
                    dtrNewDept["pycode_chr"] = "QY";
                    dtblDept.Rows.InsertAt(dtrNewDept, 0);

                }

                // txtDept gets the same four columns as txtSrcDept. Its "00" choice is passed to
                // m_lngSelectLendBedInfo like any other department ID.
                m_objViewer.txtDept.DisplayMember = "deptname_vchr";
                m_objViewer.txtDept.ValueMember = "deptid_chr";
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn objColumns;
                objColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
                m_objViewer.txtDept.Columns.Add(objColumns);
                objColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 80);
                m_objViewer.txtDept.Columns.Add(objColumns);
                objColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
                m_objViewer.txtDept.Columns.Add(objColumns);
                objColumns = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 0);
                m_objViewer.txtDept.Columns.Add(objColumns);

                m_objViewer.txtDept.DataSource = dtblDept;
            }
        }


    }

}
