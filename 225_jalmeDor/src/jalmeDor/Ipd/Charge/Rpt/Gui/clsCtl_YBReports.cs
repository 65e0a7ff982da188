/*
 * Runs the insurance report form. m_mthInit loads system parameters 0038 and 3037 into the
 * insurance and self-pay patient type arrays, fills the m_lsvYBType and m_lsvYBDistict list views
 * and binds the department picker. m_mthQuery reads the filters from the viewer and calls one
 * query method chosen by the current report type. Each query method suspends redraw, resets the
 * DataWindow, calls clsDcl_YBReports, writes header text, retrieves the returned table and
 * restores redraw in finally. Empty results and exceptions raise no box; they are left in
 * m_strQueryMessage for the caller, and Set_GUI_Apperance must run first since every method uses
 * m_objViewer.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ins.ValueObject;
using System.Windows.Forms;
using System.Data;
using DataWin = Sybase.DataWindow;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsCtl_YBReports : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 领域对象
        /// </summary>
        private clsDcl_YBReports m_objDomain;

        /// <summary>
        /// 界面对象
        /// </summary>
        private frmYBReports m_objViewer;
        /// <summary>
        /// 科室列表
        /// </summary>
        internal DataTable m_dtDept;
        /// <summary>
        /// 医保病人类型
        /// </summary>
        internal string[] m_strYBPatTypeArr=null;
        /// <summary>
        /// 医保标识
        /// </summary>
        internal string m_strYBCode;
        /// <summary>
        /// 自费病人类型
        /// </summary>
        internal string[] m_strSelfPatTypeIDArr;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The viewer is stored before the base call, and it must be set before m_mthInit or
            // any query runs.
            this.m_objViewer = (frmYBReports)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalriRiaName = "";

        /// <summary>
        /// 查询返回信息
        /// </summary>
        internal string m_strQueryMessage = "";
        /// <summary>
        /// 权限范围 0 全部权限 1 科室权限
        /// </summary>
        internal int m_intScope = 0;


        public clsCtl_YBReports()
            : base()
        {
            this.m_objDomain = new clsDcl_YBReports();
            // Read once at construction and written into the header of three of the reports.
            m_strHjalriRiaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        internal void m_mthInit()
        {
            // The value is split on ';' with empty entries dropped; if nothing remains,
            // initialisation stops with a message, and the list views and department picker stay
            // unfilled.
            string v_m_strYBPatTypeString = clsPublic.m_strGetSysparm("0038");


            if (!string.IsNullOrEmpty(v_m_strYBPatTypeString))
            {
                m_strYBPatTypeArr = v_m_strYBPatTypeString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (m_strYBPatTypeArr == null || m_strYBPatTypeArr.Length==0)
            { 
                MessageBox.Show("请设置好系统参数-0038 ！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
            }

            // Unlike 0038, a missing 3037 only warns: the self-pay type array becomes empty and
            // initialisation goes on.
            v_m_strYBPatTypeString = clsPublic.m_strGetSysparm("3037");
            if (!string.IsNullOrEmpty(v_m_strYBPatTypeString))
            {
                m_strSelfPatTypeIDArr = v_m_strYBPatTypeString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (m_strSelfPatTypeIDArr == null || m_strSelfPatTypeIDArr.Length == 0)
            {
                MessageBox.Show("请设置好系统参数-3037 ！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_strSelfPatTypeIDArr = new string[0];
            }


            // Both list views are cleared so a repeated call does not duplicate items.
            m_objViewer.m_lsvYBType.Items.Clear();
            m_objViewer.m_lsvYBDistict.Items.Clear();


            Dictionary<string, string> v_dicTmp = null;
            // Each returned pair becomes one item showing the value, with the key kept in Tag; a
            // failed or empty result leaves the list empty without a message.
            long v_lngRes = this.m_objDomain.m_lngGetYBType(m_strYBPatTypeArr, out v_dicTmp);
            if (v_lngRes > 0 && v_dicTmp != null && v_dicTmp.Count > 0)
            {
                ListViewItem lvw = null;
                foreach (string strKey in v_dicTmp.Keys)
                {
                    lvw = new ListViewItem(v_dicTmp[strKey]);
                    lvw.Tag = strKey;
                    this.m_objViewer.m_lsvYBType.Items.Add(lvw);
                }
            }

            jalmeDor.Ipd.ValueObject.clsAIDDICT_VO[] v_objTmp=null;
            // Dictionary set "0000000066" fills the second list view, with the display name as
            // text and the dictionary ID in Tag.
            v_lngRes = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_lngGetDictSet("0000000066", ref v_objTmp);
            if (v_lngRes > 0 && v_objTmp != null && v_objTmp.Length > 0)
            {
                ListViewItem lvw = null;
                foreach (jalmeDor.Ipd.ValueObject.clsAIDDICT_VO objDict in v_objTmp)
                {
                    lvw = new ListViewItem(objDict.m_strDICTNAME_VCHR);
                    lvw.Tag = objDict.m_strDICTID_CHR;
                    this.m_objViewer.m_lsvYBDistict.Items.Add(lvw);
                }
            }


            // m_intScope 1 requests departments by the logged-in employee ID; the default 0, and
            // any other value, loads the list without one.
            if (m_intScope == 1)
            {
                v_lngRes = this.m_objDomain.m_lngGetDeptAndArea(m_objViewer.LoginInfo.m_strEmpID, out m_dtDept);
            }
            else
            {
                v_lngRes = this.m_objDomain.m_lngGetDeptAndArea(out m_dtDept);
            }		

            if (!(v_lngRes > 0))
            {
                MessageBox.Show("获取科室信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_dtDept != null)
            {
                // The picker shows name and pinyin code; the ID column has width 0 and is the
                // value member.
                m_objViewer.m_txtDept.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]{new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "部门ID", 0),
                new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "部门名称"),new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码")} );
                this.m_objViewer.m_txtDept.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtDept.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtDept.DataSource = m_dtDept;
            } 
        }



        /// <summary>
        /// 查询医保超额清单
        /// </summary>
        internal void m_mthQuery()
        {
            // Cleared first so the caller reads only this query's outcome; the query methods set
            // it on empty results or exceptions.
            m_strQueryMessage = "";
            string v_strDateFrom = this.m_objViewer.m_dtpOverDataFrom.Text;
            string v_strDateTo = this.m_objViewer.m_dtpOverDateTo.Text;
            bool v_blnFlag = this.m_objViewer.m_rdbOutDate.Checked;
            // "as" yields null when the button's Tag holds no string array, and that null is
            // passed on to the domain.
            string[] v_strYBTypes = this.m_objViewer.m_cmdYBType.Tag as string[];
            string[] v_strYBDistict = this.m_objViewer.m_cmdYBDistict.Tag as string[];
            string v_strDeptID="";
            // A department ID is passed only when a value is selected and the box still shows
            // text; otherwise the empty string goes instead.
            if (string.IsNullOrEmpty(m_objViewer.m_txtDept.SelectedValue) || string.IsNullOrEmpty(this.m_objViewer.m_txtDept.Text))
            {
                v_strDeptID = "";
            }
            else
            {
                v_strDeptID=m_objViewer.m_txtDept.SelectedValue;
            }

            
            
            // All cases except 自费转换统计 also pass txtRationMny as a decimal and cboType's
            // SelectedIndex as a string, e.g. "0" for the first item or "-1" when nothing is
            // selected.
            switch (this.m_objViewer.m_objCurrentReportType.m_enuReportType)
            {
                case enuYBReportType.异地超限:
                    break;
                case enuYBReportType.向上超:
                    this.m_mthQueryYBOverCharge(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), m_objViewer.cboType.SelectedIndex.ToString(), v_strDateTo);
                    break;
                case enuYBReportType.特殊向上超限:
                    this.m_mthQueryYBOverChargeSpetial(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), m_objViewer.cboType.SelectedIndex.ToString(), v_strDateTo);
                    break;
                case enuYBReportType.自费转换统计:
                    this.m_mthQueryYBOverChargeConTrans(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, v_strDateTo);
                    break;
                case enuYBReportType.门诊大病特殊项目报销明细: 
                    this.m_mthQueryYBoutpatientinsurechargeinfo(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, v_strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), m_objViewer.cboType.SelectedIndex.ToString());
                    break;
                case enuYBReportType.门诊大病结算明细表://门诊大病住院
                    this.m_mthQueryYBoutinsurechargeinfo_disesase(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, v_strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), m_objViewer.cboType.SelectedIndex.ToString());
                    break;
                case enuYBReportType.门诊住院患者费用帐户统计表:
                    this.m_mthQueryYBPersonChargeInfo(this.m_objViewer.m_dwControl, v_strYBTypes, v_strYBDistict, v_strDeptID, v_blnFlag, v_strDateFrom, v_strDateTo, clsPublic.ConvertObjToDecimal(m_objViewer.txtRationMny.Text), m_objViewer.cboType.SelectedIndex.ToString());
                    break;
            }
            
        }

        /// <summary>
        /// Over-limit query: the flag picks the date caption, and the domain receives the same flag
        /// together with the ration and over-type values.
        /// </summary>
        internal void m_mthQueryYBOverCharge(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, decimal p_dmlRation, string p_strOverType,string p_strDateTo)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                v_lngRes = this.m_objDomain.m_lngQueryYBOutPatientOverChargeByOutDate(p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out v_dtb);
                // Retrieve runs only when the call succeeds and returns rows; otherwise the
                // DataWindow stays as Reset left it, and a message is set instead.
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
                {
                    // p_blnFlag comes from m_rdbOutDate and decides which date the caption names.
                    if (p_blnFlag)
                    {
                        p_dwRep.Modify("t_conditioan.text = 'HIS结算时间：'");
                    }
                    else
                    {
                        p_dwRep.Modify("t_conditioan.text = '医保结算时间：'");
                    }

                    p_dwRep.Modify("t_conditionvalue.text = '" + p_strDateFrom + " 到 " + p_strDateTo+ "'");
                    p_dwRep.Retrieve(v_dtb);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                // Exceptions become the query message rather than a box; finally still restores
                // redraw.
                m_strQueryMessage=e.Message ;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }

        /// <summary>
        /// 病人医保费用超标明细表
        /// </summary> 
        internal void m_mthQueryYBOverChargeSpetial(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, decimal p_dmlRation, string p_strOverType, string p_strDateTo)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                // Same flow as m_mthQueryYBOverCharge, using the special-limit domain query and a
                // different caption for the true flag; Sort and CalculateGroups after Retrieve
                // recompute grouping for the new rows.
                v_lngRes = this.m_objDomain.m_lngQueryYBOutPatientOverChargeBySpetial(p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out v_dtb);
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
                {
                    if (p_blnFlag)
                    {
                        p_dwRep.Modify("t_conditioan.text = '出院时间：'");
                    }
                    else
                    {
                        p_dwRep.Modify("t_conditioan.text = '医保结算时间：'");
                    }

                    p_dwRep.Modify("t_conditionvalue.text = '" + p_strDateFrom + " 到 " + p_strDateTo + "'");
                    p_dwRep.Retrieve(v_dtb);
                    p_dwRep.Sort();
                    p_dwRep.CalculateGroups();
                    p_dwRep.Refresh();
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                m_strQueryMessage = e.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }


        /// <summary>
        /// 医保自费费用转换明细表
        /// </summary> 
        internal void m_mthQueryYBOverChargeConTrans(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                // Also passes m_strSelfPatTypeIDArr, which is empty when 3037 is unset and null if
                // m_mthInit stopped at the 0038 check.
                v_lngRes = this.m_objDomain.m_lngQueryYBOutPatientOverChargeByDept(p_strYBTypeArr, this.m_strYBCode, p_strYBDistictArr, p_strDeptID,m_strSelfPatTypeIDArr,p_strDateFrom, p_strDateTo, p_blnFlag, out v_dtb);
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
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
                    p_dwRep.Retrieve(v_dtb);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                m_strQueryMessage = e.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }

        /// <summary>
        /// 医保门诊大病特殊项目报销明细
        /// </summary> 
        internal void m_mthQueryYBoutpatientinsurechargeinfo(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                v_lngRes = this.m_objDomain.m_lngQueryYBoutpatientinsurechargeinfo(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out v_dtb);
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
                {
                    // The header gets the hospital name and the raw date strings as entered.
                    p_dwRep.Modify("txthjalririaname.text = '" + m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");

                    // Output columns and their order for the DataWindow; each must exist once age
                    // is added, or ToTable throws and its message becomes the query message.
                    string[] fieldNames = new string[] { "inpatientid_chr", "outdiagnose_vchr",
                        "casedoctor", "idcard_chr","age", "lastname_vchr", "outhjalriria",
                        "totalsum_mny", "partitempay_mny", "oneselftexpenses",
                        "deptration_int", "deptname_vchr" };

                    // The age column starts as "" and is filled per row by clsCalculateAge from
                    // birth_dat and inpatient_dat, using the global m_enmHjalriria; a null
                    // inpatient_dat makes Convert.ToDateTime throw, which ends the query with that
                    // message.
                    DataColumn colAge = new DataColumn("age", typeof(string));
                    colAge.DefaultValue = "";
                    v_dtb.Columns.Add(colAge);
                    foreach (DataRow dataRow in v_dtb.Rows)
                    {
                        dataRow["age"] = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(dataRow["birth_dat"].ToString(),
                            Convert.ToDateTime(dataRow["inpatient_dat"]), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                    }
                    // ToTable(false, ...) keeps duplicate rows and drops every unlisted column, so
                    // birth_dat and inpatient_dat do not reach the report.
                    v_dtb = v_dtb.DefaultView.ToTable(false, fieldNames);
                    p_dwRep.Retrieve(v_dtb);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                m_strQueryMessage = e.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }

        /// <summary>
        /// 门诊大病住院患者医保结算明细
        /// </summary> 
        internal void m_mthQueryYBoutinsurechargeinfo_disesase(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                // Same flow as the special-item report, but the column list carries
                // aloneentityname_vchr and aloneentityration_int in place of deptration_int.
                v_lngRes = this.m_objDomain.m_lngQueryYBoutinsurechargeinfo_disesase(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out v_dtb);
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
                {
                    p_dwRep.Modify("txthjalririaname.text = '" + m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");

                   string[] fieldNames = new string[] { "inpatientid_chr", "outdiagnose_vchr",
                        "casedoctor", "idcard_chr", "age","lastname_vchr", "outhjalriria",
                        "totalsum_mny", "partitempay_mny", "oneselftexpenses",
                        "aloneentityname_vchr", "aloneentityration_int", "deptname_vchr" };
                    
                   
                   DataColumn colAge = new DataColumn("age", typeof(string));
                   colAge.DefaultValue = "";
                    v_dtb.Columns.Add(colAge);
                   foreach (DataRow dataRow in v_dtb.Rows)                   {                        
                       dataRow["age"]= jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(dataRow["birth_dat"].ToString(),
                           Convert.ToDateTime(dataRow["inpatient_dat"]),jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria );

                   }     
                    v_dtb = v_dtb.DefaultView.ToTable(false, fieldNames);
                    p_dwRep.Retrieve(v_dtb);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                m_strQueryMessage = e.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }

        }
        /// <summary>
        /// The result's last row holds totals that feed the header fields, and only the rows before
        /// it are shown as detail.
        /// </summary>
        public void m_mthQueryYBPersonChargeInfo(DataWin.DataWindowControl p_dwRep, string[] p_strYBTypeArr, string[] p_strYBDistictArr, string p_strDeptID, bool p_blnFlag, string p_strDateFrom, string p_strDateTo, decimal p_dmlRation, string p_strOverType)
        {
            try
            {
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                DataTable v_dtb = null;
                long v_lngRes = 0;
                // The progress form's text is updated before the domain query runs.
                m_objViewer.m_frmProgressBar.m_mthSetContent("正在查询病人基本信息!");
                v_lngRes = this.m_objDomain.m_lngQueryYBPersonChargeInfo_new(p_strYBTypeArr, p_strYBDistictArr, this.m_strYBCode, p_strDeptID, p_strDateFrom, p_strDateTo, p_blnFlag, p_dmlRation, p_strOverType, out v_dtb);
                if (v_lngRes > 0 && v_dtb != null && v_dtb.Rows.Count > 0)
                {
                    // With m_cboDept checked, rows are ordered by curareaid_chr and then
                    // registerid_chr, and ToTable fixes that order before the sort columns are
                    // removed below.
                    if (m_objViewer.m_cboDept.Checked)
                    {
                        v_dtb.DefaultView.Sort = "curareaid_chr,registerid_chr";
                        v_dtb = v_dtb.DefaultView.ToTable();
                    }
                    // Remove throws if a column is missing, which ends the query with that
                    // message.
                    v_dtb.Columns.Remove("curareaid_chr");
                    v_dtb.Columns.Remove("registerid_chr");
                    v_dtb.Columns.Remove("areaid_chr");

                    // The last row, taken after any sort, acts as the totals row: its
                    // inpatientid_chr becomes the patient count with "人" appended and its three
                    // amounts go to header fields, then it is removed so Retrieve gets only detail
                    // rows.
                    DataRow dr = v_dtb.Rows[v_dtb.Rows.Count - 1];
                    p_dwRep.Modify("txthjalririaname.text = '" + m_strHjalriRiaName + "'");
                    p_dwRep.Modify("txtstratdate.text = '" + p_strDateFrom + "'");
                    p_dwRep.Modify("txtenddate.text='" + p_strDateTo + "'");

                    p_dwRep.Modify("t_patientcount.text='" + dr["inpatientid_chr"].ToString() + "人'");
                    // "###0.00" has no digit grouping, so 12345.6 shows as "12345.60".
                    p_dwRep.Modify("t_allacctmny.text='" + Convert.ToDecimal(dr["acctsum_mny"]).ToString("###0.00") + "'");
                    p_dwRep.Modify("t_deptacctmny.text='" + Convert.ToDecimal(dr["deptacctmny"]).ToString("###0.00") + "'");
                    p_dwRep.Modify("t_compute_deptaccanddepttra.text='" + Convert.ToDecimal(dr["deptration"]).ToString("###0.00") + "'");
                    v_dtb.Rows.Remove(dr);

                    p_dwRep.Retrieve(v_dtb);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception e)
            {
                m_strQueryMessage = e.Message;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }


        /// <summary>
        /// 获取科室医保比率
        /// </summary>
        /// <param name="p_strDeptID">区域科室ID</param>
        public void m_mthGetDeptRation(string p_strDeptID)
        {
            decimal v_strRatio;
            // On failure txtRationMny keeps its previous text and Tag.
            long v_lngRes = this.m_objDomain.m_lngGetDeptRation(p_strDeptID, out v_strRatio);
            if (v_lngRes > 0)
            {
                this.m_objViewer.txtRationMny.Text = v_strRatio.ToString();
                // Tag records which department the displayed ratio belongs to.
                this.m_objViewer.txtRationMny.Tag = p_strDeptID;
            }
        }

        /// <summary>
        /// 保存科室医保比率
        /// </summary>
        /// <param name="p_strDeptID">区域科室ID</param>
        /// <param name="p_strRation">科室医保比率</param>
        public void m_mthSaveDeptRation(string p_strDeptID, string p_strRation)
        {
            // The ratio string is passed as given; a positive result is reported as saved, any
            // other as failed.
            long v_lngRes = this.m_objDomain.m_lngSaveDeptRation(p_strDeptID, p_strRation);
            if (v_lngRes > 0)
            {
                MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }






    }
}
