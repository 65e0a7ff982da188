/*
 * Runs a department charge-item income report. m_mthShow or m_mthShowSOLLAVIO sets the type, the
 * hidden type codes and the template flag, then shows the form. Load fills the hjalriria list,
 * writes the title and loads every department id into m_lstDeptID. The user can narrow that list
 * through either department link, choose types in medType (filled by the data event) and pick open
 * or executing department mode. btnQuery_Click passes these filters through objController, then
 * loads the returned table and header texts into the data window. doMain is a second controller
 * instance, used only for the department and catalog lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.Charge.Rpt.Gui.Controller;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmChargeitemStatBydept : frmDataWindowReportBase
    {
        #region 变量
        /// <summary>
        /// Used by m_mthGetDept and medType_lsvGetDataEvnt. The query itself goes through
        /// objController.
        /// </summary>
        clsCtl_CheckitemStatBydept doMain;

        /// <summary>
        /// Parsed from strParmType. It is read twice with different tests. With 1, the type list
        /// comes from the charge item catalog and the query mode gets a '*' suffix. With 0, the six
        /// fixed codes are listed and the mode has no suffix. Any other value gets the fixed codes
        /// but the starred mode.
        /// </summary>
        int type;

        /// <summary>
        /// Department ids passed to the query. It holds every department from m_mthGetDept until a
        /// department dialog returns OK and replaces it.
        /// </summary>
        List<String> m_lstDeptID;

        /// <summary>
        /// Set only when a department dialog returns OK and stays null until then. It feeds only
        /// the t_deptname label text.
        /// </summary>
        List<String> m_lstSelectedDeptName;

        public bool m_blnFlagSOLLAVIO = false;

        /// <summary>
        /// Type codes removed from the medType list, parsed from strTypenot with '*' as the
        /// separator.
        /// </summary>
        List<String> m_arrTypeNot = new List<string>();

        /// <summary>
        /// 记录科室集合
        /// </summary>
        private List<clsDepartmentVO> lstDeptVo;

        /// <summary>
        /// This list and lstExecDeptVo are cleared whenever the hjalriria or the department mode
        /// changes.
        /// </summary>
        List<clsDepartmentVO> lstchoseDeptVo = new List<clsDepartmentVO>();

        List<clsDepartmentVO> lstExecDeptVo = new List<clsDepartmentVO>();

        #endregion

        public frmChargeitemStatBydept()
            : base()
        {
            InitializeComponent();
            // doMain is created after InitializeComponent. It is first used in Load, and the
            // handlers wired in InitializeComponent use it later.
            doMain = new clsCtl_CheckitemStatBydept();
        }

        /// <summary>
        /// btnQuery_Click casts objController to clsCtl_CheckitemStatBydept. Another type would
        /// throw there, and its catch would report the query as failed.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_CheckitemStatBydept();
            this.objController.Set_GUI_Apperance(this);
        }

        public void m_mthShow(string strParmType,string strTypenot)
        {
            // A non-numeric strParmType throws FormatException here, before the form is shown.
            type = Int32.Parse(strParmType);
            m_arrTypeNot = clsOpdPublic.m_lstGettoken(strTypenot, '*');
            if (type == 1) 
            {
                Text = "科室项目收入统计(按药品类型)";
            }
            else 
            {
                Text = "科室项目收入统计(按处方类型)";
            }
            // The first Show raises Load, which reads the fields set above.
            this.Show();
        }

        public void m_mthShowSOLLAVIO(string strParmType, string strTypenot)
        {
            // The flag must be set before Show, because Load reads it to pick the _sollavio template.
            m_blnFlagSOLLAVIO = true;
            type = Int32.Parse(strParmType);
            m_arrTypeNot = clsOpdPublic.m_lstGettoken(strTypenot, '*');
            if (type == 1)
            {
                Text = "科室项目收入统计(按药品类型)";
            }
            else
            {
                Text = "科室项目收入统计(按处方类型)";
            }
            this.Show();
        }
        /// <summary>
        /// ctlHospSelected is initialised first, because the title edit uses its Text and
        /// m_mthGetDept reads its SelectedValue.
        /// </summary>
        private void frmChargeitemStatBydept_Load(object sender, EventArgs e)
        {
            //绑定机构列表
            this.ctlHospSelected.m_mthInit();

            //多模板
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            if (m_blnFlagSOLLAVIO == true) 
            {
                DataWindowObject = "op_execdeptcharitem_sollavio";
            }
            else
            {
                DataWindowObject = "op_execdeptcharitem";
            }
            // The title becomes the hjalriria text placed before the title's current text. It runs
            // after DataWindowObject is set, so it edits the object just chosen.
            this.DataWindowControl.Modify("t_title.text = '" + this.ctlHospSelected.Text + this.DataWindowControl.Describe("t_title.text") + "'");

            // Replaces the null source set in the designer with an empty table before the selector
            // is used.
            medType.m_dtSource = new DataTable();
            // This fills m_lstDeptID, so a query run without opening a dialog covers every
            // department returned for this hjalriria and employee.
            this.m_mthGetDept();
        }

        /// <summary>
        /// A new hjalriria reloads m_lstDeptID, dropping any department picked for the previous
        /// hjalriria.
        /// </summary>
        private void ctlHospSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstchoseDeptVo != null)
            {
                lstchoseDeptVo.Clear();
            }

            if (lstExecDeptVo != null)
            {
                lstExecDeptVo.Clear();
            }

            this.m_mthGetDept();
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice with the same result.
        /// Only the link for the checked mode stays clickable. m_lstDeptID is not reset here, so a
        /// dialog selection carries over into the other mode.
        /// </summary>
        private void radDept_CheckedChanged(object sender, EventArgs e)
        {
            if (radOpenDept.Checked)
            {
                linkOpenDept.Enabled = true;
                linkExeDept.Enabled = false;
            }
            else
            {
                linkOpenDept.Enabled = false;
                linkExeDept.Enabled = true;
            }

            if (lstchoseDeptVo != null)
            {
                lstchoseDeptVo.Clear();
            }

            if (lstExecDeptVo != null)
            {
                lstExecDeptVo.Clear();
            }
        }

        /// <summary>
        /// 获取科室记录集合
        /// </summary>
        private void m_mthGetDept()
        {
            if (this.m_lstDeptID == null)
            {
                this.m_lstDeptID = new List<string>();
            }
            // Cleared before the lookup, so a failed lookup leaves the list empty rather than
            // holding the previous hjalriria's ids.
            this.m_lstDeptID.Clear();

            // With no hjalriria selected, an empty id is passed.
            string strHjalririaId = string.Empty;
            if (this.ctlHospSelected.SelectedValue != null)
            {
                strHjalririaId = this.ctlHospSelected.SelectedValue.ToString().Trim();
            }

            DataTable dt = null;
            // Only a return value above zero counts as success. Zero or a negative value shows the
            // failure message and leaves the list empty. A successful call with a null table does
            // the same, but without the message.
            if (doMain.m_lngGetDepartmentList(strHjalririaId, this.LoginInfo.m_strEmpID, ref dt) > 0)
            {
                if (null != dt)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        this.m_lstDeptID.Add(row["deptid_chr"].ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("获取科室列表失败!", "门诊管理平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// The dialog gets the current m_lstDeptID and is tied to the selected hjalriria when there
        /// is one. Cancelling keeps both lists unchanged.
        /// </summary>
        private void linkOpenDept_Click(object sender, EventArgs e)
        {
            frmAidChooseAllDept f = new frmAidChooseAllDept(0, this.m_lstDeptID, null, null);
            //强制指定当前科室对应的院区
            if (this.ctlHospSelected.SelectedValue != null)
            {
                f.m_strHjalririaId = this.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.m_lstDeptID = f.m_lstSelectedItem;
                this.m_lstSelectedDeptName = f.m_lstSelectedDeptName;
            }
        }

        /// <summary>
        /// 获取科室信息
        /// </summary>
        public DataTable m_dtbConstructData(ref List<clsDepartmentVO> p_lstDept)
        {
            // Copies each department object into five untyped string columns, so
            // intInPatientOrOutPatient is stored as text. A null or empty list returns the columns
            // with no rows.
            DataTable dt = new DataTable();

            dt.Columns.Add("deptid_chr");
            dt.Columns.Add("deptname_vchr");
            dt.Columns.Add("parentId");
            dt.Columns.Add("attributeid");//科室属性 1，临床、护理单元，2医技科室,3自科室,4其他科室
            dt.Columns.Add("inpatientoroutpatient_int");

            if (p_lstDept != null && p_lstDept.Count != 0)
            {
                DataRow row = null;
                for (int i = 0; i < p_lstDept.Count; i++)
                {
                    row = dt.NewRow();
                    row["deptid_chr"] = p_lstDept[i].strDeptID;
                    row["deptname_vchr"] = p_lstDept[i].strDeptName;
                    row["parentId"] = p_lstDept[i].strPARENTID;
                    row["attributeid"] = p_lstDept[i].strATTRIBUTEID;//科室属性 1，临床、护理单元，2医技科室,3自科室,4其他科室
                    row["inpatientoroutpatient_int"] = p_lstDept[i].intInPatientOrOutPatient;
                    dt.Rows.Add(row);
                }
            }
            // AcceptChanges marks every added row Unchanged, so the table reports no pending
            // changes.
            dt.AcceptChanges();
            return dt;
        }


        /// <summary>
        /// Opens the same dialog as the open-department link and writes the same two fields. Only
        /// the radio mode decides how the query reads the ids.
        /// </summary>
        private void linkExeDept_Click(object sender, EventArgs e)
        {
            frmAidChooseAllDept f = new frmAidChooseAllDept(0, this.m_lstDeptID, null, null);
            if (this.ctlHospSelected.SelectedValue != null)
            {
                f.m_strHjalririaId = this.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.m_lstDeptID = f.m_lstSelectedItem;
                this.m_lstSelectedDeptName = f.m_lstSelectedDeptName;
            }

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            //多模板
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // The template is chosen again, the same way as in Load, before any input is checked.
            this.DataWindowObject = null;
            if (m_blnFlagSOLLAVIO == true)
            {
                DataWindowObject = "op_execdeptcharitem_sollavio";
            }
            else
            {
                DataWindowObject = "op_execdeptcharitem";
            }
            String[] arrTypeID = medType.m_arrSelectItems;
            // With no type selected, the method returns before the try block, so the progress bar
            // is never shown and the data window keeps its previous rows.
            if (arrTypeID.Length == 0)
            {
                MessageBox.Show("请选中一个类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.medType.Focus();
                return;
            }

            // The finally block restores the cursor and hides the progress bar on success and on
            // any exception.
            try
            {
                //显示进度条
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示","正在统计数据，请稍候...");
                Cursor = Cursors.WaitCursor;

                // The dates are widened to whole days, from 00:00:00 on the begin day to 23:59:59
                // on the end day. The begin date is not compared with the end date.
                String strBegin = dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00");
                String strEnd = dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");
                DataTable dtbResult = null;

                string strShow = "";
                string strlblShow = "";
                String strHjalririaId = "";//医院ID
                if (this.ctlHospSelected.SelectedValue != null)
                {
                    strHjalririaId = this.ctlHospSelected.SelectedValue.ToString().Trim();
                }
                // The mode string starts with "0" for open departments and "1" for executing
                // departments. The '*' suffix follows the type rule described at the type field.
                if (radOpenDept.Checked)
                {
                        if (type == 0)
                        {
                            ((clsCtl_CheckitemStatBydept)objController).m_lngGetDeptCharitemStat(strHjalririaId,"0", strBegin, strEnd, arrTypeID, m_lstDeptID, out dtbResult);
                        }
                        else
                        {
                            ((clsCtl_CheckitemStatBydept)objController).m_lngGetDeptCharitemStat(strHjalririaId, "0*", strBegin, strEnd, arrTypeID, m_lstDeptID, out dtbResult);
                        }

                        strShow = "开单科室：";
                        if (m_lstSelectedDeptName != null && m_lstSelectedDeptName.Count > 0)
                        {
                            for (int i = 0; i < m_lstSelectedDeptName.Count; i++)
                            { 
                                // At most three names are shown. For names A,B,C,D the loop builds
                                // "A," then "A,B," then "A,B,C,", and at i == 3 it appends "...",
                                // giving "A,B,C,...". For A,B,C it ends at the last name without a
                                // comma, giving "A,B,C".
                                if(i==3)
                                {
                                    strlblShow= strlblShow+"...";
                                    break;
                                }
                                if (i == m_lstSelectedDeptName.Count - 1)
                                {
                                    strlblShow = strlblShow + m_lstSelectedDeptName[i];
                                }
                                else
                                {
                                    strlblShow = strlblShow + m_lstSelectedDeptName[i] + ",";
                                }
                            }
                        }
                    
                }
                else
                {
                        if (type == 0)
                        {
                            ((clsCtl_CheckitemStatBydept)objController).m_lngGetDeptCharitemStat(strHjalririaId,"1", strBegin, strEnd, arrTypeID, m_lstDeptID, out dtbResult);
                        }
                        else
                        {
                            ((clsCtl_CheckitemStatBydept)objController).m_lngGetDeptCharitemStat(strHjalririaId, "1*", strBegin, strEnd, arrTypeID, m_lstDeptID, out dtbResult);

                        }
                        // Same label rule as the open-department branch, with a different prefix.
                        strShow = "执行科室：";
                        if (m_lstSelectedDeptName != null && m_lstSelectedDeptName.Count > 0)
                        {
                            for (int i = 0; i < m_lstSelectedDeptName.Count; i++)
                            {
                                if (i == 3)
                                {
                                    strlblShow = strlblShow + "...";
                                    break;
                                }
                                if (i == m_lstSelectedDeptName.Count - 1)
                                {
                                    strlblShow = strlblShow + m_lstSelectedDeptName[i];
                                }
                                else
                                {
                                    strlblShow = strlblShow + m_lstSelectedDeptName[i] + ",";
                                }
                            }
                        }
                }

                // DataWindowObject was reassigned above, so the hjalriria text goes in front of
                // that object's title.
                this.DataWindowControl.Modify("t_title.text = '" + this.ctlHospSelected.Text + this.DataWindowControl.Describe("t_title.text") + "'");
                
                // Reset drops rows from any earlier query. Redraw stays off while the three header
                // texts are set and the rows load. The date range in t_2 is joined with "~~".
                this.DataWindowControl.Reset();
                this.DataWindowControl.SetRedrawOff();
                this.DataWindowControl.Modify("t_6.text = '" + strShow + "'");
                this.DataWindowControl.Modify("t_2.text = '" + dtpBegin.Value.ToString("yyyy-MM-dd")+ "~~" + dtpEnd.Value.ToString("yyyy-MM-dd") + "'");
                this.DataWindowControl.Modify("t_deptname.text = '" + strlblShow + "'");
                this.DataWindowControl.Retrieve(dtbResult);
                // Group results are recalculated after the new rows are retrieved, then the
                // control is refreshed again once redraw is back on.
                this.DataWindowControl.CalculateGroups();
                this.DataWindowControl.Refresh();
                this.DataWindowControl.SetRedrawOn();
                this.DataWindowControl.Refresh();
            }
            catch (Exception ex)
            {
                // Any exception from the controller or the data window ends up here. Whatever the
                // data window already holds is left in place.
                MessageBox.Show(ex.Message + "\r\n查询失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                Cursor = Cursors.Default;
                //隐藏进度条
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        /// <summary>
        /// Fills e.objDataResult with code-to-name pairs for medType. With type 1 these come from
        /// the charge item catalog; a failed or empty lookup adds nothing. Any other type gets the
        /// six fixed codes 0001 to 0006.
        /// </summary>
        private void medType_lsvGetDataEvnt(object sender, clsGettingDataEventArgs e)
        {
            if (type == 1)
            {
                clsCharegeItemCat_VO[] _objOutArr = null;
                if (doMain.m_lngFindChargeItemCatList(out _objOutArr) > 0)
                {
                    if (_objOutArr != null && _objOutArr.Length != 0)
                    {
                        for (int i = 0; i < _objOutArr.Length; i++)
                        {
                            e.objDataResult.Add(_objOutArr[i].m_strItemCatID, _objOutArr[i].m_strItemCatName);
                        }
                    }
                }
            }
            else
            {
                e.objDataResult.Add("0001", "西|成药");
                e.objDataResult.Add("0002", "草药");
                e.objDataResult.Add("0003", "检验");
                e.objDataResult.Add("0004", "检查");
                e.objDataResult.Add("0005", "手术|治疗");
                e.objDataResult.Add("0006", "其他");
            }

            // Removes each hidden code that is present and skips the rest. For example, type 0
            // with m_arrTypeNot holding "0002" and "0006" leaves four entries.
            for (int i = 0; i < m_arrTypeNot.Count; i++)
            {
                if (e.objDataResult.ContainsKey(m_arrTypeNot[i].ToString()))
                {
                    e.objDataResult.Remove(m_arrTypeNot[i].ToString());
                
                }
            }
        }
    }
}
