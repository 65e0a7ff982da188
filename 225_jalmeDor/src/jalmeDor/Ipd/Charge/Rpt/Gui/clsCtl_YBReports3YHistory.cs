/*
 * Runs a history report screen for insured inpatient charges: it loads filter lists into the form,
 * reads those filters back when a query runs, asks the domain object for a DataTable and binds it
 * to a DataWindow report. Set_GUI_Apperance must run first, because every other method reaches the
 * form through m_objViewer. m_mthInit fills the insurance type, district and department pickers,
 * and m_mthQuery then dispatches on the current report type to one query method. Each query method
 * clears and redraws the report, writes header text, and reports no data or an exception through
 * m_strQueryMessage instead of throwing. Two further methods read and save a per-department ratio
 * through the same domain object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller behind frmYBReports_3YHistory; it holds the filter state shared between
    /// initialisation and the query methods.
    /// </summary>
    internal class clsCtl_YBReports3YHistory : clsController_Base
    {
        /// <summary>
        /// Domain object that every database read and write in this controller goes through; it is
        /// created in the constructor, so it is never null afterwards.
        /// </summary>
        private clsDcl_YBReports m_objDomain;
        /// <summary>
        /// Set only by Set_GUI_Apperance; every method except the constructor dereferences it, so
        /// calling them before the form is attached throws NullReferenceException.
        /// </summary>
        private frmYBReports_3YHistory m_objViewer;
        /// <summary>
        /// 科室字典表
        /// </summary>
        internal DataTable m_dtDept;
        /// <summary>
        /// Insurance patient type IDs taken from system parameter 0038 by m_mthInit; they feed the
        /// type lookup that fills m_lsvYBType.
        /// </summary>
        internal string[] m_strYBPatTypeArr;
        /// <summary>
        /// Passed unchanged to every domain query call below; note that its position in the
        /// argument list differs between domain methods.
        /// </summary>
        internal string m_strYBCode;
        /// <summary>
        /// Self-pay patient type IDs from system parameter 3037; among the query methods, only the
        /// ward history query passes them on. This field is never left null after m_mthInit gets
        /// past the 0038 check.
        /// </summary>
        internal string[] m_strSelfPatTypeIDArr;
        /// <summary>
        /// Hospital name written into the txthjalririaname header of the report layouts that have
        /// one.
        /// </summary>
        private string m_strHjalriRiaName="";
        #region 公共变量
        /// <summary>
        /// Outcome text of the last query: it stays empty when rows were bound, and it is set to a
        /// no-data notice or an exception message otherwise, for the form to show.
        /// </summary>
        internal string m_strQueryMessage = "";
        /// <summary>
        /// 范围：0-全院；1-本岗位
        /// </summary>
        internal int m_intScope = 0;
        #endregion
        /// <summary>
        /// Casts the incoming form to frmYBReports_3YHistory, so any other form type throws
        /// InvalidCastException here before the base setup runs.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmYBReports_3YHistory)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        /// <summary>
        /// Creates the domain object that every later database call goes through.
        /// </summary>
        public clsCtl_YBReports3YHistory()
        {
            m_objDomain = new clsDcl_YBReports();
            // The hjalriria name is captured once here and reused in every report header.
            m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        /// <summary>
        /// Loads the filter controls. A missing parameter 0038 shows a prompt and stops before any
        /// list is filled, while a missing 3037 only prompts and continues with an empty self-pay
        /// list.
        /// </summary>
        internal void m_mthInit()
        {
            //医保患者类型
            string strTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Splitting on ';' with RemoveEmptyEntries turns "A;B;;C;" into ["A","B","C"]; an
            // empty or null value skips the split and leaves the array as it was.
            if (!string.IsNullOrEmpty(strTemp))
            {
                m_strYBPatTypeArr = strTemp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            // Returning here leaves the type, district and department pickers unfilled, so a query
            // run afterwards has no selections to use.
            if (m_strYBPatTypeArr == null || m_strYBPatTypeArr.Length == 0)
            {
                MessageBox.Show("请设置好系统参数-0038 ！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            //自费患者类型
            strTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3037", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Same parsing as the 0038 value above.
            if (!string.IsNullOrEmpty(strTemp))
            {
                m_strSelfPatTypeIDArr = strTemp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (m_strSelfPatTypeIDArr == null || m_strSelfPatTypeIDArr.Length == 0)
            {
                MessageBox.Show("请设置好系统参数-3037 ！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // An empty array lets the ward history query run without a self-pay filter instead
                // of receiving null.
                m_strSelfPatTypeIDArr = new string[0];
            }


            //加载医保类型
            m_objViewer.m_lsvYBType.Items.Clear();
            m_objViewer.m_lsvYBDistict.Items.Clear();
            // The domain call maps type ID to display name; each list item shows the name and
            // keeps the ID in Tag for the selection code to read back.
            Dictionary<string, string> dirPatType = null;
            //获取医保患者类型
            long lngRes = m_objDomain.m_lngGetYBType(this.m_strYBPatTypeArr, out dirPatType);
            // Any failure or empty result leaves the type list empty without a message, and
            // initialisation carries on.
            if (lngRes > 0 && dirPatType != null && dirPatType.Count > 0)
            {
                ListViewItem lvi = null;
                foreach (string strID in dirPatType.Keys)
                {
                    lvi = new ListViewItem(dirPatType[strID]);
                    lvi.Tag = strID;
                    m_objViewer.m_lsvYBType.Items.Add(lvi);
                }
            }

            clsAIDDICT_VO[] objDict = null;
            // Dictionary set 0000000066 supplies the district list; as with the types, the name is
            // shown and the ID is kept in Tag.
            lngRes = clsBIHPublic.m_lngGetDictSet("0000000066",out objDict);
            if (lngRes > 0 && objDict != null && objDict.Length >0)
            {
                ListViewItem lvi = null;
                foreach (clsAIDDICT_VO obj in objDict)
                {
                    lvi = new ListViewItem(obj.m_strDICTNAME_VCHR);
                    lvi.Tag = obj.m_strDICTID_CHR;
                    m_objViewer.m_lsvYBDistict.Items.Add(lvi);
                }
            }
            //加载科室信息
            if (this.m_intScope == 1)
            {
                //加载职工可访问科室
                lngRes = m_objDomain.m_lngGetDeptAndArea(m_objViewer.LoginInfo.m_strEmpID, out this.m_dtDept);
            }
            else
            {
                lngRes = m_objDomain.m_lngGetDeptAndArea(out this.m_dtDept);
            }
            // With no department table the lookup box is not configured, so the department filter
            // cannot be used; the lists above stay loaded.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取科室信息失败！", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            m_objViewer.m_txtDept.Columns.Clear();
            // The third argument is the column width, so the ID column is carried with width 0
            // while code and name are shown at 80 and 120.
            m_objViewer.m_txtDept.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0));
            m_objViewer.m_txtDept.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 80));
            m_objViewer.m_txtDept.Columns.Add(new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室",120));
            // SelectedValue returns deptid_chr and the box shows deptname_vchr; m_mthQuery reads
            // both to decide whether a department is chosen.
            m_objViewer.m_txtDept.ValueMember = "deptid_chr";
            m_objViewer.m_txtDept.DisplayMember = "deptname_vchr";
            m_objViewer.m_txtDept.DataSource = this.m_dtDept;
        }
        /// <summary>
        /// 查询医保-自费超定补统计
        /// </summary>
        internal void m_mthQuery()
        {
            // Cleared first so the form sees only the outcome of this run; an unmatched report
            // type leaves it empty and touches no report.
            m_strQueryMessage = "";
            string strDateFrom = m_objViewer.m_dtpOverDataFrom.Text;
            string strDateTo = m_objViewer.m_dtpOverDateTo.Text;
            // This flag picks which date the queries filter on, and it also sets the header label
            // each report writes.
            bool blnFlag = m_objViewer.m_rdbOutDate.Checked;
            // The type and district selections are read from the buttons' Tag as string arrays; a
            // Tag holding anything else, or nothing, gives null here.
            string[] strYBTypeArr = m_objViewer.m_cmdYBType.Tag as string[];
            string[] strYBDistictArr = m_objViewer.m_cmdYBDistict.Tag as string[];
            string strDeptID = "";
            // A department counts only when both the value and the shown text are set, so text
            // cleared by the user while a stale value remains means all departments ("").
            if (string.IsNullOrEmpty(m_objViewer.m_txtDept.SelectedValue) || string.IsNullOrEmpty(m_objViewer.m_txtDept.SelectedText))
            {
                strDeptID = "";
            }
            else
            {
                strDeptID = m_objViewer.m_txtDept.SelectedValue;
            }
            

            switch (m_objViewer.m_objCurrentReportType.m_enuReportType)
            {
                case enuYBReportType.YBOverCharge://医保自费超定补统计
                    // cboType.SelectedIndex is passed as text, so with nothing selected the domain
                    // receives "-1"; the ratio text goes through clsPublic.ConvertObjToDecimal
                    // before the call.
                    m_mthQueryYBOverCharge(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), this.m_objViewer.cboType.SelectedIndex.ToString(), strDateTo);
                    break;
                case enuYBReportType.YBOverChargeSpetial:
                    m_mthQueryYBOverChargeSpetial(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), this.m_objViewer.cboType.SelectedIndex.ToString(), strDateTo);
                    break;
                case enuYBReportType.YBOverChargeConTrans:
                    // This report takes no ratio or over-type filter.
                    m_mthQueryYBOverChargeConTrans(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, strDateTo);
                    break;
                case enuYBReportType.YBoutpatientinsurechargeinfo:
                    m_mthQueryYBoutpatientinsurechargeinfo(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), this.m_objViewer.cboType.SelectedIndex.ToString());
                    break;
                case enuYBReportType.YBoutinsurechargeinfo_disesase:
                    m_mthQueryYBoutinsurechargeinfo_disesase(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), this.m_objViewer.cboType.SelectedIndex.ToString());
                    break;
                case enuYBReportType.YBPersonChargeInfo:
                    m_mthQueryYBPersonChargeInfo(m_objViewer.m_dwControl, strYBTypeArr, strYBDistictArr, strDeptID, blnFlag, strDateFrom, strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), this.m_objViewer.cboType.SelectedIndex.ToString());
                    break;
            }
        }
        /// <summary>
        /// 查询医保超定额、自费补统计
        /// </summary>
        internal void m_mthQueryYBOverCharge(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom,decimal p_dmlRation,string p_strOverType,string p_strDateTo)
        {
            // All query methods follow this shape: redraw off, reset, fetch, bind on rows, and in
            // finally turn redraw on and refresh so the control is never left frozen after an
            // exception.
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                lngRes = m_objDomain.m_lngQueryYBOutPatientOverChargeByOutDate( p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                // A positive result with at least one row is needed to bind; a failed call, null
                // table or zero rows all give the same no-data notice.
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    if (p_blnFlag)
                    {
                        // Header label text follows p_blnFlag: true labels the range as HIS
                        // settlement time, false as insurance settlement time.
                        p_dwRep.Modify("t_conditioan.text = 'HIS结算时间：'");
                    }
                    else
                    {
                        p_dwRep.Modify("t_conditioan.text = '医保结算时间：'");
                    }

                    // Produces the header text in the form "<from> 到 <to>", taking the two date
                    // strings exactly as the pickers showed them.
                    p_dwRep.Modify("t_conditionvalue.text = '" + p_strDateFrom + " 到 " + p_strDateTo + "'");
                    p_dwRep.Retrieve(dtbData);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message ;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }
        /// <summary>
        /// 查询医保超定额、自费补统计专项表
        /// </summary>
        internal void m_mthQueryYBOverChargeSpetial(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, decimal p_dmlRation, string p_strOverType, string p_strDateTo)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;
                //医保-自费费用统计
                lngRes = m_objDomain.m_lngQueryYBOutPatientOverChargeBySpetial( p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    if (p_blnFlag)
                    {
                        // In this report a true flag labels the range as discharge time rather
                        // than HIS settlement time.
                        p_dwRep.Modify("t_conditioan.text = '出院时间：'");
                    }
                    else
                    {
                        p_dwRep.Modify("t_conditioan.text = '医保结算时间：'");
                    }

                    p_dwRep.Modify("t_conditionvalue.text = '" + p_strDateFrom + " 到 " + p_strDateTo + "'");
                    p_dwRep.Retrieve(dtbData);
                    // Sorting must come after Retrieve, and the group totals are recalculated on
                    // the sorted rows so the group breaks match the order that is shown.
                    p_dwRep.Sort();
                    p_dwRep.CalculateGroups();
                    p_dwRep.Refresh();
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }
        /// <summary>
        /// 医保-自费明细-按病区统计
        /// </summary>
        internal void m_mthQueryYBOverChargeConTrans(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                lngRes = m_objDomain.m_lngQueryYBOutPatientOverChargeByDeptHistory( p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID, this.m_strSelfPatTypeIDArr, p_strDateFrom, p_strDateTo, p_blnFlag, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    if (p_blnFlag)
                    {
                        p_dwRep.Modify("t_conditioan.text = 'HIS结算时间：'");
                    }
                    else
                    {
                        p_dwRep.Modify("t_conditioan.text = '医保结算时间：'");
                    }


                    p_dwRep.Modify("t_conditionvalue.text = '" + p_strDateFrom + " 到 " + p_strDateTo + "'");
                    p_dwRep.Retrieve(dtbData);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
        /// <summary>
        /// 审核表-按出院日期统计在院人数
        /// </summary>
        internal void m_mthQueryYBoutpatientinsurechargeinfo(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                lngRes = m_objDomain.m_lngQueryYBoutpatientinsurechargeinfo(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    // This layout shows the hospital name and the two dates in separate header
                    // fields instead of a combined condition label.
                    p_dwRep.Modify("txthjalririaname.text = '" + this.m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");

                    // Output column list and order for the bound table; every name must exist
                    // after the age column is added, or ToTable throws and the error text becomes
                    // the query message.
                    string[] s = new string[] {"inpatientid_chr","outdiagnose_vchr","casedoctor","idcard_chr","age","lastname_vchr","outhjalriria","totalsum_mny","partitempay_mny","oneselftexpenses","deptration_int","deptname_vchr"};
                    // The age column is added as text with default "" so that each row can hold
                    // the formatted age string before projection.
                    DataColumn dcolum = new DataColumn("age");                    
                    dcolum.DefaultValue = "";
                    dtbData.Columns.Add(dcolum);
                    foreach (DataRow row in dtbData.Rows)
                    {
                        // Age is computed from birth date relative to the admission date, not
                        // today, using the hjalriria's age rule. A null inpatient_dat makes
                        // Convert.ToDateTime throw, which ends up in m_strQueryMessage.
                        row["age"]= jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(row["birth_dat"].ToString(), Convert.ToDateTime(row["inpatient_dat"]), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }                    
                    // Projection with distinct=false keeps every row but drops columns such as
                    // birth_dat and inpatient_dat that were only needed to compute age.
                    dtbData = dtbData.DefaultView.ToTable(false, s); 
                    p_dwRep.Retrieve(dtbData);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
        /// <summary>
        /// Same flow as the audit report above, but the projection keeps the per-entity name and
        /// ratio columns instead of the department ratio.
        /// </summary>
        internal void m_mthQueryYBoutinsurechargeinfo_disesase(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                lngRes = m_objDomain.m_lngQueryYBoutinsurechargeinfo_disesase(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    p_dwRep.Modify("txthjalririaname.text = '" + this.m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");

                    // The column order here sets the field order the layout receives, so it must
                    // match the DataWindow definition.
                    string[] s = new string[] { "inpatientid_chr", "outdiagnose_vchr", "casedoctor", "idcard_chr", "age", "lastname_vchr", "outhjalriria", "totalsum_mny", "partitempay_mny", "oneselftexpenses", "aloneentityname_vchr", "aloneentityration_int","deptname_vchr" };
                    DataColumn dcolum = new DataColumn("age");
                    dcolum.DefaultValue = "";
                    dtbData.Columns.Add(dcolum);
                    foreach (DataRow row in dtbData.Rows)
                    {
                        // The age is measured against the admission date, using the same rule and
                        // the same null behaviour as the audit report.
                        row["age"] = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(row["birth_dat"].ToString(), Convert.ToDateTime(row["inpatient_dat"]), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    // As above, helper columns are dropped and all rows are kept.
                    dtbData = dtbData.DefaultView.ToTable(false, s); 
                    p_dwRep.Retrieve(dtbData);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
        /// <summary>
        /// 重大疾病医疗补助个人帐户垫资并计自费核算统计
        /// </summary>
        public void m_mthQueryYBPersonChargeInfo_old(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            // Computes the department charge for each patient row on the client by one
            // trial-balance call per row, with progress text on the form's progress bar.
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                this.m_objViewer.m_frmProgressBar.m_mthSetContent("正在查询病人基本信息!");
                lngRes = m_objDomain.m_lngQueryYBPersonChargeInfo(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    // When the department box is checked, the rows are reordered by target
                    // department before the charges are spread.
                    if (this.m_objViewer.m_cboDept.Checked)
                    {
                        dtbData.DefaultView.Sort = "targetdeptid_chr";
                        dtbData = dtbData.DefaultView.ToTable() ;
                    }
                    p_dwRep.Modify("txthjalririaname.text = '" + this.m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");
                    string[] strColumns = new string[] { "trandeptname", "lastname_vchr", "inpatientid_chr", "acctsum_mny", "deptacctmny", "deptration_int", "casedoctor", "outdiagnose_vchr" };
                    // The new decimal column defaults to 0, so a row keeps 0 until the loop
                    // overwrites it.
                    DataColumn dcolum = new DataColumn("deptacctmny", typeof(decimal));                   
                    dcolum.DefaultValue = 0;
                    dtbData.Columns.Add(dcolum);
                    string strRegisterID = "";
                    string strTargetID = "";
                    clsYBPatientChargeInfo_VO objYBPatientChargeInfo = null;
                    m_objViewer.m_frmProgressBar.m_mthSetContent("分摊处理");
                    int cunt = dtbData.Rows.Count;
                    int lngInSum = cunt;
                    // Collects distinct registration IDs; rows for registrations A, A and B give a
                    // count of 2 for the header.
                    List<string> lstSum = new List<string>();
                    #region 职工分摊自己出
                    foreach (DataRow row in dtbData.Rows)
                    {
                        //原分摊模式，每个病人按科室重新分摊一次费用，科室记账额则以分摊后为准
                        if (!lstSum.Contains(row["registerid_chr"].ToString()))
                        {
                            lstSum.Add(row["registerid_chr"].ToString());
                        }
                        strRegisterID = row["registerid_chr"].ToString();
                        strTargetID = row["targetdeptid_chr"].ToString();
                        // The progress text shows the total row count and a remaining counter that
                        // starts at that count and goes down by one per row.
                        m_objViewer.m_frmProgressBar.m_mthSetContent("总人数:" + cunt.ToString() + " 当前病人:" + row["lastname_vchr"] + " 剩余:" + lngInSum.ToString());
                        this.m_objDomain.m_lngTrialBalanceByPatientRegID(strRegisterID, strTargetID, out objYBPatientChargeInfo);
                        // The department charge is the socialised amount the trial balance returns
                        // for this registration and target department.
                        row["deptacctmny"] = objYBPatientChargeInfo.m_decSocializeMoney;
                        lngInSum--;
                    }
                    #endregion

                    // With distinct=true, rows that become identical over these eight columns
                    // collapse into one, so repeated lines for the same patient and department
                    // appear once.
                    dtbData = dtbData.DefaultView.ToTable(true,strColumns);
                  
                    // The header count comes from distinct registrations, not from rows, so it can
                    // be lower than the number of lines shown.
                    p_dwRep.Modify("t_count.text='" + lstSum.Count.ToString() + "人'");
                    p_dwRep.Retrieve(dtbData);
                    lstSum.Clear();
                    lstSum = null;
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
        public void m_mthQueryYBPersonChargeInfo(DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();
                DataTable dtbData = null;
                long lngRes = 0;

                //医保-自费费用统计
                this.m_objViewer.m_frmProgressBar.m_mthSetContent("正在查询病人基本信息!");
                // The history query returns the patient rows followed by a final totals row, which
                // this method reads and then removes.
                lngRes = m_objDomain.m_lngQueryYBPersonChargeInfo_history(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out dtbData);
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    // With the department box checked, rows are ordered by current area and then
                    // by registration before the totals row is read.
                    if (this.m_objViewer.m_cboDept.Checked)
                    {
                        dtbData.DefaultView.Sort = "curareaid_chr,registerid_chr";
                        dtbData = dtbData.DefaultView.ToTable();
                    }

                    // These three columns are used only for sorting; Remove throws if one is
                    // absent, and the catch then turns that into the query message.
                    dtbData.Columns.Remove("curareaid_chr");
                    dtbData.Columns.Remove("registerid_chr");
                    dtbData.Columns.Remove("areaid_chr");

                    // The last row is taken as the totals row: its inpatientid_chr holds the
                    // patient count and its money columns hold the grand totals.
                    DataRow drTmp = dtbData.Rows[dtbData.Rows.Count-1];
                    p_dwRep.Modify("txthjalririaname.text = '" + this.m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");
                    
                    p_dwRep.Modify("t_patientcount.text='" + drTmp["inpatientid_chr"].ToString() + "人'");
                    // The "###0.00" format gives at least one integer digit and two decimals, e.g.
                    // 1234.5 becomes "1234.50" and 0 becomes "0.00"; a DBNull total makes
                    // Convert.ToDecimal throw.
                    p_dwRep.Modify("t_allacctmny.text='" + Convert.ToDecimal(drTmp["acctsum_mny"]).ToString("###0.00") + "'");
                    p_dwRep.Modify("t_deptacctmny.text='" + Convert.ToDecimal(drTmp["deptacctmny"]).ToString("###0.00") + "'");
                    p_dwRep.Modify("t_compute_deptaccanddepttra.text='" + Convert.ToDecimal(drTmp["deptration"]).ToString("###0.00") + "'");
                    // The totals row is removed before binding so that it does not appear as a
                    // patient line.
                    dtbData.Rows.Remove(drTmp);
                    p_dwRep.Retrieve(dtbData);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
        /// <summary>
        /// 获取科室分摊比例
        /// </summary>
        public void m_mthGetDeptRation(string p_strDeptID)
        {
            decimal dmlRation = 0;
            long lngRes =m_objDomain.m_lngGetDeptRation(p_strDeptID,out dmlRation);
            if (lngRes > 0)
            {
                m_objViewer.txtRationMny.Text = dmlRation.ToString();
                m_objViewer.txtRationMny.Tag = p_strDeptID;
            }
        }
        /// <summary>
        /// 保存科室系数分摊比例
        /// </summary>
        public void m_mthSaveDeptRation(string p_strDeptID,string p_strRation)
        {
            // The ratio is passed on as the raw text given; only a positive result counts as
            // saved.
            long lngRes = m_objDomain.m_lngSaveDeptRation(p_strDeptID, p_strRation);
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功!", "系统提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存失败!", "系统提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
