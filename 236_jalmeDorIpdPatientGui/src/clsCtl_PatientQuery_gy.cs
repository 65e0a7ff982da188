/*
 * Runs an inpatient query screen. It reads filter controls into a query condition, fetches
 * matching patients, and adds computed columns to the result before binding it to the grid. It
 * also fills the doctor and ward pickers, prints an itemised self-pay invoice for one selected
 * patient, and saves a reply status for one patient or for several selected patients. Every method
 * works through the form stored by Set_GUI_Apperance, so that call must come first. LoadAreaID
 * also sets YBCity, which later decides which invoice layout is printed, so it needs to run before
 * an invoice is printed.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 集团病人查询控制器
    /// </summary>
    public class clsCtl_PatientQuery_gy : jalmeDor.Base.Gui.clsController_Base
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_PatientQuery_gy()
        {
        }
        #endregion

        #region 属性
        /// <summary>
        /// The form this controller drives. It stays null until Set_GUI_Apperance runs, and every
        /// other method here reads or writes its controls.
        /// </summary>
        private frmPatientQuery_gy m_objViewer;
        #endregion

        #region 界面
        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Lets the base controller do its own setup with the form before this class keeps its
            // typed reference.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the form passed in is not a
            // frmPatientQuery_gy, so this controller can only serve that form.
            m_objViewer = (frmPatientQuery_gy)frmMDI_Child_Base_in;
        }
        #endregion

        #region 医院病人查询
        /// <summary>
        /// 数据加载
        /// 根据医院病人查询条件，查询并加载数据
        /// </summary> 
        public void LoadPatientInfo()
        {
            // Opens the waiting animation. CloseAvi at the end of the method closes it on both the
            // found and the not-found paths.
            clsBIHPublic.PlayAvi("正在查询数据，请稍候................");
            // Clears the old total first, so it stays empty when the new query finds no rows.
            m_objViewer.m_lblNumCount.Text = string.Empty;
            clsPatientQueryCondition objQueryCondition;
            // Builds the condition from the current control values. The same condition object is
            // passed again to the charge queries below, so totals and patients use the same
            // filters.
            SetQueryCondition(out objQueryCondition);
            DataTable dtbControlSource;
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            // Passed to the data layer as a plain number. It stays 0 when neither global check
            // below matches.
            int deriveVersion = 0;
            // The derive-version check is tested first, so it takes precedence over the hjalriria
            // check. 1 means BJS_TIAN, 2 means JSBX, and 0 means neither.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.BJS_TIAN))
            {
                deriveVersion = 1;
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JSBX)
            {
                deriveVersion = 2;
            }
            // Both the return code and the row count must be positive before any enrichment is
            // done; otherwise the raw result is bound as it is.
            long lngRes = objDcl.GetPatientInfoByCondition_gyxlh(deriveVersion, objQueryCondition, out dtbControlSource);
            // Treats a null table as zero rows, so the check below never touches Rows on null.
            int iRow = dtbControlSource != null ? dtbControlSource.Rows.Count : 0;
            if (lngRes > 0 && iRow > 0)
            {
                // Shows the head count, e.g. 42 rows gives "合计：42人".
                m_objViewer.m_lblNumCount.Text = "合计：" + iRow.ToString() + "人";

                // The code column is typed Int16 so the relation below can match it against the
                // result's pstatus_int values. The string "0"…"4" added to each row is converted
                // to Int16 on insert.
                DataColumn[] aOblstatusint = new DataColumn[]{
                           new DataColumn("pstatus_int",typeof(System.Int16)),
                           new DataColumn("pstatusname")};

                #region 判断病人是否在床
                // Lookup table from a bed-status code to its display name, joined to each result
                // row through the "pstatus" relation.
                DataTable dtbPstatus = new DataTable();
                dtbPstatus.Columns.AddRange(aOblstatusint);
                string[] aryPstatus_0 = new string[2] { "0", "下床" };
                string[] aryPstatus_1 = new string[2] { "1", "在床" };
                string[] aryPstatus_2 = new string[2] { "2", "预出院" };
                string[] aryPstatus_3 = new string[2] { "3", "出院" };
                string[] aryPstatus_4 = new string[2] { "4", "请假" };
                dtbPstatus.Rows.Add(aryPstatus_0);
                dtbPstatus.Rows.Add(aryPstatus_1);
                dtbPstatus.Rows.Add(aryPstatus_2);
                dtbPstatus.Rows.Add(aryPstatus_3);
                dtbPstatus.Rows.Add(aryPstatus_4);
                #endregion

                #region 病人危急程度

                // Lookup table for the severity code (state_int) shown as 危 / 急 / 普通 through the
                // "state" relation.
                DataTable dtbOblstate = new DataTable();
                DataColumn[] aState = new DataColumn[]{
                           new DataColumn("state_int",typeof(System.Int16)),
                           new DataColumn("statename")};
                dtbOblstate.Columns.AddRange(aState);
                string[] aryState1 = new string[2] { "1", "危" };
                string[] aryState2 = new string[2] { "2", "急" };
                string[] aryState3 = new string[2] { "3", "普通" };
                dtbOblstate.Rows.Add(aryState1);
                dtbOblstate.Rows.Add(aryState2);
                dtbOblstate.Rows.Add(aryState3);

                #endregion

                #region 医保批复

                // Lookup table for the xlh_gy reply code. Code 0 maps to an empty name, so rows
                // carrying 0 show a blank reply column rather than a code.
                DataTable dtbXLH_gy = new DataTable();
                DataColumn[] dcXLH_gy = new DataColumn[]{
                           new DataColumn("xlh_int",typeof(System.Int16)),
                           new DataColumn("xlhname")};
                dtbXLH_gy.Columns.AddRange(dcXLH_gy);
                // Codes 2, 4, 0 and 5 here are the same values XLHReply stores, so a saved reply
                // shows up with these names after the reload.
                string[] aryXLH_gy_1 = new string[2] { "1", "未批复" };
                string[] aryXLH_gy_2 = new string[2] { "2", "通过" };
                string[] aryXLH_gy_3 = new string[2] { "3", "未通过" };
                string[] aryXLH_gy_4 = new string[2] { "4", "待定" };
                string[] aryXLH_gy_5 = new string[2] { "5", "★" };
                string[] aryXLH_gy_6 = new string[2] { "0", "" };
                dtbXLH_gy.Rows.Add(aryXLH_gy_1);
                dtbXLH_gy.Rows.Add(aryXLH_gy_2);
                dtbXLH_gy.Rows.Add(aryXLH_gy_3);
                dtbXLH_gy.Rows.Add(aryXLH_gy_4);
                dtbXLH_gy.Rows.Add(aryXLH_gy_5);
                dtbXLH_gy.Rows.Add(aryXLH_gy_6);

                #endregion


                //创建数据集
                DataSet dsSource = new DataSet();
                // All tables must sit in the same DataSet before a DataRelation can link them.
                // This is why every table is named and added before any relation is created.
                dtbControlSource.TableName = "dtbResult";
                dtbPstatus.TableName = "dtbPstatus";
                dtbOblstate.TableName = "dtbState";
                dtbXLH_gy.TableName = "dtbXLH_gy";
                dsSource.Tables.Add(dtbControlSource);
                dsSource.Tables.Add(dtbPstatus);
                dsSource.Tables.Add(dtbOblstate);
                dsSource.Tables.Add(dtbXLH_gy);


                // The last argument false creates no constraints. The lookup table is not forced
                // to be unique and result rows whose code has no lookup row are still allowed.
                DataRelation dlnPstatus = new DataRelation("pstatus", dtbPstatus.Columns["pstatus_int"], dtbControlSource.Columns["pstatus_int"], false);
                dsSource.Relations.Add(dlnPstatus);
                DataRelation dlnState = new DataRelation("state", dtbOblstate.Columns["state_int"], dtbControlSource.Columns["state_int"], false);
                dsSource.Relations.Add(dlnState);
                // Links the reply lookup to the result column xlh_gy; the child column is named
                // differently from the parent's xlh_int.
                DataRelation dlnXLH_gy = new DataRelation("XLHReply", dtbXLH_gy.Columns["xlh_int"], dtbControlSource.Columns["xlh_gy"], false);
                dsSource.Relations.Add(dlnXLH_gy);

                //为结果新增病人危急程度列、病人在床状态列
                DataColumn MyDataColumn;
                // Expression columns that use Parent(name) need the named relation to exist
                // already. They are therefore added only after the three relations above.
                MyDataColumn = new DataColumn("pstatusname", typeof(string));
                MyDataColumn.DefaultValue = "";
                MyDataColumn.Expression = "Parent(pstatus).pstatusname";
                dtbControlSource.Columns.Add(MyDataColumn);
                DataColumn MyDataColumnOBL = new DataColumn("statename", typeof(string));
                MyDataColumnOBL.DefaultValue = "";
                MyDataColumnOBL.Expression = "Parent(state).statename";
                dtbControlSource.Columns.Add(MyDataColumnOBL);

                // Reads the reply name through "XLHReply", e.g. a row with xlh_gy = 2 shows "通过".
                DataColumn MyDataColumnXLH_gyname = new DataColumn("xlh_gyname", typeof(string));
                MyDataColumnXLH_gyname.DefaultValue = "";
                MyDataColumnXLH_gyname.Expression = "Parent(XLHReply).xlhname";
                dtbControlSource.Columns.Add(MyDataColumnXLH_gyname);

                // Plain string columns with no expression, so the row loop further down can write
                // into them.
                DataColumn colAge = new DataColumn("age", typeof(System.String));
                colAge.DefaultValue = "";
                dtbControlSource.Columns.Add(colAge);

                DataColumn colInDays = new DataColumn("indays", typeof(System.String));
                colInDays.DefaultValue = "";
                dtbControlSource.Columns.Add(colInDays);

                //收费总金额，计价金额
                DataTable dtbCharge = null;
                DataTable dtbCharge_zifei = null;
                DataTable dtbCharge_tc = null;

                // The charge columns exist only when this box is ticked. The grid's three money
                // columns are shown or hidden to match, so the grid never asks for a column that
                // was not added.
                if (m_objViewer.chkCharge.Checked)
                {
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["col_jbmny"].Visible = true;

                    // Per-registration totals. They join to the result rows by registerid_chr, so
                    // each patient picks up the total and account amounts of its own registration.
                    objDcl.m_lngGetPatientCharge(objQueryCondition, out dtbCharge);
                    dtbCharge.TableName = "dtbCharge";
                    dsSource.Tables.Add(dtbCharge);
                    DataRelation dlnCharge = new DataRelation("charge", dtbCharge.Columns["registerid_chr"], dtbControlSource.Columns["registerid_chr"], false);
                    dsSource.Relations.Add(dlnCharge);
                    DataColumn colTotalMny = new DataColumn("totalmny", typeof(decimal));
                    colTotalMny.DefaultValue = 0;
                    colTotalMny.Expression = "Parent(charge).totalmny";
                    dtbControlSource.Columns.Add(colTotalMny);


                    DataColumn colAcctMny = new DataColumn("acctmny", typeof(decimal));
                    colAcctMny.DefaultValue = 0;
                    colAcctMny.Expression = "Parent(charge).acctmny";
                    dtbControlSource.Columns.Add(colAcctMny);

                    //收费金额自费
                    objDcl.m_lngGetPatientCharge_zhifei(objQueryCondition, "自费", out dtbCharge_zifei);
                    dtbCharge_zifei.TableName = "dtbCharge_zifei";
                    dsSource.Tables.Add(dtbCharge_zifei);
                    DataRelation dlnCharge_zifei = new DataRelation("Charge_zifei", dtbCharge_zifei.Columns["registerid_chr"], dtbControlSource.Columns["registerid_chr"], false);
                    dsSource.Relations.Add(dlnCharge_zifei);
                    DataColumn coldclCharge_zifei = new DataColumn("dclCharge_zifei", typeof(decimal));
                    coldclCharge_zifei.DefaultValue = 0;
                    coldclCharge_zifei.Expression = "Parent(Charge_zifei).totalmny";
                    dtbControlSource.Columns.Add(coldclCharge_zifei);

                    //收费金额特材
                    objDcl.m_lngGetPatientCharge_zhifei(objQueryCondition, "特材", out dtbCharge_tc);
                    dtbCharge_tc.TableName = "dtbCharge_tc";
                    dsSource.Tables.Add(dtbCharge_tc);
                    DataRelation dlnCharge_tc = new DataRelation("Charge_tc", dtbCharge_tc.Columns["registerid_chr"], dtbControlSource.Columns["registerid_chr"], false);
                    dsSource.Relations.Add(dlnCharge_tc);
                    DataColumn coldclCharge_tc = new DataColumn("dclCharge_tc", typeof(decimal));
                    coldclCharge_tc.DefaultValue = 0;
                    coldclCharge_tc.Expression = "Parent(Charge_tc).totalmny";
                    dtbControlSource.Columns.Add(coldclCharge_tc);


                    // Depends on totalmny, dclCharge_zifei and dclCharge_tc, so it has to be added
                    // after all three. Each input defaults to 0 for a patient with no charges of
                    // that kind.
                    DataColumn coldclCharge_jbylf = new DataColumn("dclCharge_jbylf", typeof(decimal));
                    coldclCharge_jbylf.DefaultValue = 0;
                    // Subtracts the first category in full and 30% of the second, then scales by
                    // 100, converts to Int32 and divides by 100 to bring the result to cents. The
                    // tiny addend nudges a value stored just under a whole cent up onto it before
                    // conversion. Example: 1000 − 200 − 100×0.3 = 770 → 77000 → 770.
                    coldclCharge_jbylf.Expression = "Convert( (totalmny -dclCharge_zifei -dclCharge_tc * 0.3)* 100 + 0.000000001,'System.Int32') / 100"; ;
                    dtbControlSource.Columns.Add(coldclCharge_jbylf);
                }
                else
                {
                    // Without the charge columns, the grid's money columns are hidden so they
                    // don't display empty.
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["col_jbmny"].Visible = false;
                }

                //住院病人住院天数显示
                int iRowCount = dtbControlSource.Rows.Count;
                DataRow dtrResult = null;
                int iOutDay = 0;
                DateTime dtmOutHjalriria = DateTime.Now;
                // Fills the two plain columns row by row, because stay length and age depend on
                // dates and helper methods that a column expression cannot call.
                for (int i = 0; i < iRowCount; i++)
                {
                    dtrResult = dtbControlSource.Rows[i];
                    // A patient not yet discharged has no discharge date. Their stay is counted up
                    // to the current time, so it grows each time the query is run.
                    if (dtrResult["outhjalriria_dat"] != DBNull.Value)
                    {
                        dtmOutHjalriria = Convert.ToDateTime(dtrResult["outhjalriria_dat"]);
                    }
                    else
                    {
                        dtmOutHjalriria = DateTime.Now;
                    }
                    // Convert.ToDateTime on inpatient_dat assumes every returned row has an
                    // admission date.
                    iOutDay = clsGlobalValueTool.s_intCalInHjalririaDays(Convert.ToDateTime(dtrResult["inpatient_dat"]), dtmOutHjalriria);
                    dtrResult["indays"] = iOutDay.ToString();
                    // Age is worked out at admission, not today, from birth_dat and the global
                    // hjalriria type.
                    dtrResult["age"] = clsCalculateAge.m_strCalAge(dtrResult["birth_dat"].ToString(), Convert.ToDateTime(dtrResult["inpatient_dat"]), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
            }

            // Both assignments run even when nothing was found, so the grid and the print data
            // always follow the latest query.
            m_objViewer.m_dtbPrintData = dtbControlSource;
            m_objViewer.m_dgvPatientInfo.DataSource = dtbControlSource;
            clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// 组织医院病人查询条件
        /// 组织医院病人查询条件
        /// </summary>
        /// <param name="objCondition">返回查询条件对象 clsDIH_QueryCondition</param>
        /// <returns></returns>
        public void SetQueryCondition(out clsPatientQueryCondition objCondition)
        {
            // Every filter starts unset. Each check below fills one property only when its control
            // holds a value, and unset properties are left for the data layer to ignore.
            objCondition = new clsPatientQueryCondition();
            // The whole-area picker row carries '%' as its value (see LoadAreaID). That value
            // passes this check and is sent like any ward id.
            if (m_objViewer.m_txtAREAID_CHR.SelectedValue != null)
            {
                if (!m_objViewer.m_txtAREAID_CHR.SelectedValue.Equals(""))
                {
                    objCondition.AreaID = m_objViewer.m_txtAREAID_CHR.SelectedValue;
                }
            }
            if (m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim() != "")
            {
                objCondition.InhjalririaNo = m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim();
            }
            //条件
            if (m_objViewer.m_txtDoctor.SelectedValue != null && m_objViewer.m_txtDoctor.SelectedValue.Trim() != "")
            {
                objCondition.MainDoctor = m_objViewer.m_txtDoctor.SelectedValue;
            }
            if (m_objViewer.m_txtPatientName.Text.ToString().Trim() != "")
            {
                objCondition.PatientName = m_objViewer.m_txtPatientName.Text.ToString().Trim();
            }
            //病人在床
            if (m_objViewer.m_cboSickStatus.SelectedIndex != 3)//不是全部
            {
                objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex + 1;
            }
            if (m_objViewer.m_cboSickStatus.SelectedIndex == -1)//不显示出院病人
            {
                objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex;
            }
            //病人状态
            if (m_objViewer.m_cboInhjalririaStatus.SelectedIndex != 7)//不是全部
            {
                objCondition.InHjalririaContion = m_objViewer.m_cboInhjalririaStatus.SelectedIndex;
            }
            else
            {
                if (m_objViewer.m_cboInhjalririaStatus.SelectedIndex == 2)//已审核
                {
                    objCondition.intCheckStatus = 2;
                }
                if (m_objViewer.m_cboInhjalririaStatus.SelectedIndex == 3)//未审核
                {
                    objCondition.intCheckStatus = 7;
                }
            }

            //住院时间
            if (m_objViewer.m_cbInPatientDate.Checked)
            {
                objCondition.strBeginDate = m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd");
                objCondition.strEndDate = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd");
            }
            //出院时间
            if (m_objViewer.m_cbOutPatientDate.Checked)
            {
                objCondition.strStartDate = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd");
                objCondition.strOverDate = m_objViewer.m_dtpOverDate.Value.ToString("yyyy-MM-dd");
            }
            if (m_objViewer.m_txtProtectType.Text != null && !m_objViewer.m_txtProtectType.Text.Equals(""))
            {
                objCondition.strProtectType = m_objViewer.m_txtProtectType.Text;
            }
            if (m_objViewer.m_txtCardNo.Text != null && !m_objViewer.m_txtCardNo.Text.Equals(""))
            {
                objCondition.strCardNo = m_objViewer.m_txtCardNo.Text;
            }
            //意外伤害类别属性为其他
            if (m_objViewer.m_chkAccidenttype.Checked)
            {
                objCondition.m_blnAccidenttypeFilter = true;
                objCondition.intAccidenttype = m_objViewer.m_cbbAccidenttype.SelectedIndex;
            }

            // The index is stored as is; −1 (no selection) leaves InXLH unset.
            if (m_objViewer.m_cbbXLH.SelectedIndex != -1)
            {
                objCondition.InXLH = m_objViewer.m_cbbXLH.SelectedIndex;
            }

            return;
        }

        /// <summary>
        /// 清空医院病人查询条件
        /// </summary>
        public void clearQueryCondition()
        {
            // Resets the pickers to −1, which SetQueryCondition then maps to −1 for both status
            // filters. Dates, card number and the accident filter are not reset here.
            m_objViewer.m_lsvPatientInfo.Items.Clear();
            m_objViewer.m_cboInhjalririaStatus.SelectedIndex = -1;
            m_objViewer.m_cboSickStatus.SelectedIndex = -1;
            ((TextBoxBase)m_objViewer.m_txtAREAID_CHR).SelectedText = "";
            // Clears both the bound value and the visible text of the doctor picker, so the next
            // SetQueryCondition sees no doctor.
            m_objViewer.m_txtDoctor.SelectedValue = "";
            ((TextBoxBase)m_objViewer.m_txtDoctor).SelectedText = null;
            m_objViewer.m_txtInhjalririaNo.Text = "";
            m_objViewer.m_txtInhjalririaNo.Tag = null;
            m_objViewer.m_txtPatientName.Text = "";
            m_objViewer.m_txtPatientName.Tag = null;
            m_objViewer.m_txtProtectType.Text = "";
        }
        #endregion

        #region LoadDoctor 加载医生数据
        /// <summary>
        /// 加载医生数据
        /// </summary>
        /// <returns></returns>
        public void LoadDoctor()
        {
            // Stays null if the service call throws. The binding below is then skipped and the
            // picker keeps whatever it had.
            DataTable dtbResult = null;
            Inf_clsBaseHISZYNoTransation_Svc objClass = null;
            try
            {
                // Any failure in creating the proxy or calling it is only written to the log. The
                // user gets no message and the method carries on.
                objClass = clsServiceProxyFactory.Create<Inf_clsBaseHISZYNoTransation_Svc>();
                objClass.m_lngGetIpdDoctor(null, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objErr)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetIpdDoctor)操作异常，" + objErr.Message);
            }
            finally
            {
                if (objClass != null)
                {
                    // Only drops the local reference; nothing else is released here.
                    objClass = null;
                }
            }

            if (dtbResult != null)
            {
                // Declares which result columns the picker shows and searches. Each is given a
                // header label and a number, with 0 for the ID and pinyin-code columns.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] objColumn ={   
                                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","ID",0),            
                                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","编号",50), 
                                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",0),	 
                                                     new ctlTextBoxItemSelected.TextBoxFilterColumn("doctorname","医生",100) 
                                                  };

                m_objViewer.m_txtDoctor.Columns.AddRange(objColumn);
                // ValueMember decides what SetQueryCondition receives as MainDoctor, so it must
                // stay the employee id column.
                m_objViewer.m_txtDoctor.ValueMember = "empid_chr";
                m_objViewer.m_txtDoctor.DisplayMember = "doctorname";
                m_objViewer.m_txtDoctor.DataSource = dtbResult;
                // Columns must be added and the members set before DataSource is assigned, so the
                // picker is set up when the data arrives.
                m_objViewer.m_txtDoctor.IsEnterShow = true;
            }
        }
        #endregion

        #region LoadAreaID 加载科室ID
        /// <summary>
        /// 加载科室ID
        /// </summary>
        /// <returns></returns>
        public void LoadAreaID()
        {
            // The first branch yields one constant "whole hjalriria" row with id '%'. rownum = 1
            // keeps it to a single row, and code '00' sorts it ahead of the ward codes.
            string strCondition = @"select '%' deptid_chr,
                                       '全院' deptname_vchr,
                                       'qy' pycode_chr,
                                       '00' code_vchr
                                  from t_bse_deptdesc
                                 where rownum = 1
                                union all
                                select a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr
                                  from t_bse_deptdesc a
                                 where a.attributeid = '0000002'
                                   and a.status_int = 1
                                   and a.category_int = 0
                                   and a.inpatientoroutpatient_int = 1
                                 order by code_vchr";
            // Starts as an empty table rather than null.
            DataTable dtbResult = new DataTable();
            Inf_clsCommonQuery_Bse objClass = null;
            try
            {
                objClass = clsServiceProxyFactory.Create<Inf_clsCommonQuery_Bse>();
                // The SQL text is passed to a generic query service for the current hjalriria id.
                // Failures are only logged.
                objClass.m_lngGetCtlTextBoxItemInfo(null, strCondition, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objErr)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCommonQuery.m_lngGetCtlTextBoxItemInfo)操作异常，" + objErr.Message);
            }
            finally
            {
                if (objClass != null)
                {
                    objClass = null;
                }
            }
            if (dtbResult != null)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] objColumn ={   
                                               
                                              new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","ID",0),            
                                              new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号",50), 
                                              new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",0),	 
                                              new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","病区名称",130) 
                                              
                                              };

                m_objViewer.m_txtAREAID_CHR.Columns.AddRange(objColumn);
                // The deptid_chr value, '%' for the whole-hjalriria row, is what SetQueryCondition
                // sends as AreaID.
                m_objViewer.m_txtAREAID_CHR.ValueMember = "deptid_chr";
                m_objViewer.m_txtAREAID_CHR.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAREAID_CHR.DataSource = dtbResult;
                m_objViewer.m_txtAREAID_CHR.IsEnterShow = true;
            }
            // Read on every LoadAreaID call and kept in YBCity. It is unrelated to the picker but
            // is set here so it is ready before an invoice is printed.
            YBCity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// Stays "" until LoadAreaID runs. m_mthGetPatientInfo prints the "008" layout only when it
        /// equals "008", otherwise the other layout.
        /// </summary>
        internal string YBCity = "";
        #endregion

        #region 自费项目汇总发票
        /// <summary>
        /// 自费项目汇总发票
        /// </summary>
        public void m_mthGetPatientInfo()
        {
            #region Check

            // Stops with a prompt unless at least one grid row is selected. Only the first
            // selected row is printed.
            if (m_objViewer.m_dgvPatientInfo.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion

            // The cell names must match the grid's column names; a missing column throws here.
            string strRegisterid = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["registerId"].Value.ToString();
            string strDeptName = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["currentdept"].Value.ToString();
            string strInpatientID = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["InPatientId"].Value.ToString();
            string strPayType = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["payType"].Value.ToString();
            string strPatientName = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["pName"].Value.ToString();
            // Left empty, so the non-"008" layout prints a blank invoice number.
            string rowno = "";//发票号
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;//医院名称
            // Department id compared with each item's clacarea_chr below; a match marks the line
            // 术.
            string m_strOPR_DEPT_ROOM = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            DataTable dtbResult;
           
            DataStore objSource = null;
            DataWindowChild objChild_head = null;
            DataWindowChild objChild_label = null;
            long lngRes = 0;

            #region 第一种打印方式（按ChargeFee来汇总项目总费用）

            // One row per charge record for the registration. Nothing is printed unless the return
            // code is positive and a table came back.
            lngRes = objDcl.m_lngRptInvoiceEntry2(strRegisterid, out dtbResult);
            if (lngRes > 0 && dtbResult != null)
            {
                objSource = new DataStore();
                // The DataWindow library for this module. DataWindowObject must be set after it so
                // the object can be found.
                objSource.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");

                #region YBCity = "008" 医保结算改版

                // Chooses between a layout with a header child plus an item child and a single
                // flat layout. This depends on YBCity from LoadAreaID.
                if (YBCity == "008")
                {
                    objSource.DataWindowObject = "d_bih_invoice_entrynew_tornevel";
                    objChild_head = objSource.GetChild("d_bih_invoice_entrynew_head_tornevel");
                    // Header texts are set by Modify on the child window, so these values appear
                    // in the printed header.
                    objChild_head.Modify("t_hjalririaname.text= '" + strHjalririaName + "'");
                    objChild_head.Modify("t_ksmc.text = '" + strDeptName + "'");
                    objChild_head.Modify("t_zyh.text = '" + strInpatientID + "'");
                    objChild_head.Modify("t_xm.text = '" + strPatientName + "'");
                    objChild_head.Modify("t_invoiceno.text=' '");
                    objChild_head.Modify("t_fylb.text='" + strPayType + "'");

                    //打印表头日期范围
                    ArrayList aryRow = new ArrayList();
                    int iRow = 0;
                    DataRow dtrResult = null;

                    iRow = dtbResult.Rows.Count;
                    if (iRow > 0)
                    {
                        // The date range is read from the first row only, which assumes all rows
                        // carry the same startdate and enddate.
                        dtrResult = dtbResult.Rows[0];
                        if (dtrResult["startdate"].ToString() != "")
                        {
                            objChild_head.Modify("t_date.text='" + Convert.ToDateTime(dtrResult["startdate"]).ToString("yyyy-MM-dd") + "～00:00:00'");
                            objChild_head.Modify("t_enddate.text='" + Convert.ToDateTime(dtrResult["enddate"]).ToString("yyyy-MM-dd") + "～23:59:59'");
                        }
                    }

                    //分类显示发票金额
                    DataRow[] drTemps = dtbResult.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                    DataTable resultTypeName = new DataTable();
                    string[] typeID = { "invcateid_chr", "typename_vchr" };

                    // Distinct (invcateid_chr, typename_vchr) pairs give one header line per
                    // invoice category.
                    resultTypeName = dtbResult.DefaultView.ToTable(true, typeID);
                    iRow = resultTypeName.Rows.Count;
                    int rowNO = 0;
                    if (lngRes > 0)
                    {
                        decimal calterTotalmoney = 0;

                        if (iRow > 0)
                        {
                            for (int i = 0; i < iRow; i++)
                            {
                                // InsertRow(0) appends a new row and returns its number, which the
                                // SetItem calls then fill.
                                rowNO = objChild_head.InsertRow(0);

                                dtrResult = resultTypeName.Rows[i];
                                calterTotalmoney = 0;

                                // Sums totalmoney per category. Any single quote in the id is
                                // doubled so the filter string stays valid. Example: rows of 10.00
                                // and 5.50 in one category give 15.50.
                                calterTotalmoney = clsCommon.ConvertObjToDecimal(dtbResult.Compute("Sum(totalmoney)", "invcateid_chr = '" + dtrResult["invcateid_chr"].ToString().Replace("'", "''") + "'"));

                                //显示发票类别
                                objChild_head.SetItemString(rowNO, "typename", dtrResult["typename_vchr"].ToString());
                                //显示发票类别总金额
                                objChild_head.SetItemDecimal(rowNO, "invoicemny", calterTotalmoney);
                            }
                            //总金额
                            objChild_head.Modify("t_submny.text='" + dtbResult.Rows[0]["sbsum_mny"].ToString() + "'");
                            //自费金额
                            objChild_head.Modify("t_acctmny.text='" + dtbResult.Rows[0]["acctsum_mny"].ToString() + "'");

                            //基金支付
                            objChild_head.Modify("t_nocharge.text='0'");
                            //预交金
                            objChild_head.Modify("t_prepay.text='0'");
                            //余  额
                            objChild_head.Modify("t_blancemny.text='0'");
                        }
                    }

                    // The item pass walks drTemps, the sorted copy, by index. aryRow holds the
                    // indices already merged into an earlier line.
                    iRow = dtbResult.Rows.Count;
                    objChild_label = objSource.GetChild("d_bih_invoice_entrynew_list_tornevel");
                    for (int i = 0; i < iRow; i++)
                    {
                        // A row merged into an earlier line is skipped, so each group prints once
                        // at its first row.
                        if (aryRow.IndexOf(i) < 0)
                        {
                            dtrResult = drTemps[i];

                            string strDate = "";
                            string itemcode = dtrResult["itemcode_vchr"].ToString();
                            string strUnitPrice = dtrResult["unitprice_dec"].ToString().Trim();
                            string chargeitemname = dtrResult["chargeitemname_chr"].ToString();
                            decimal dclSubNum = clsCommon.ConvertObjToDecimal(dtrResult["amount_dec"]);
                            decimal dclSubMny = (clsCommon.ConvertObjToDecimal(dtrResult["totalmoney"]));
                            string strItemSpec = dtrResult["itemspec_vchr"].ToString().Trim();
                            string strUnit = string.Empty;
                            decimal dclPrecent = clsCommon.ConvertObjToDecimal(dtrResult["precent_dec"].ToString());
                            string strOrderSign = dtrResult["executetype_int"].ToString().Trim();
                            //[加][长][临] 
                            switch (strOrderSign)
                            {
                                case "0":
                                    strOrderSign = "[加]";
                                    break;
                                case "1":
                                    strOrderSign = "[长]";
                                    break;
                                case "2":
                                    strOrderSign = "[临]";
                                    break;
                                case "3":
                                    strOrderSign = "[长]";
                                    break;
                                case "4":
                                    strOrderSign = "[临]";
                                    break;
                                case "7":
                                    strOrderSign = "[疗]";
                                    break;
                                case "8":
                                    strOrderSign = "[疗]";
                                    break;
                                case "9":
                                    strOrderSign = "[疗]";
                                    break;
                            }

                            // 7―疗长   8―疗临   9―一次性
                            if (dtrResult["clacarea_chr"].ToString() == m_strOPR_DEPT_ROOM)
                            {
                                strOrderSign = "[术]";
                            }

                            if (dtrResult["unit_vchr"] != System.DBNull.Value)
                            {
                                strUnit = dtrResult["unit_vchr"].ToString();
                            }
                            string strZFBL = dtrResult["precent_dec"].ToString().Trim();
                            string strBZ = "";
                            // Looks ahead for rows with the same item code, price, self-pay ratio,
                            // spec, name, order type and charging department. Their amounts and
                            // money are added to this line and their indices recorded. Example: 2
                            // × 10.00 and 1 × 10.00 give quantity 3 and money 30.00.
                            for (int j = i + 1; j < iRow; j++)
                            {
                                if (drTemps[j]["itemcode_vchr"].ToString().Trim() == itemcode && drTemps[j]["unitprice_dec"].ToString().Trim() == strUnitPrice &&
                                    drTemps[j]["precent_dec"].ToString().Trim() == strZFBL && drTemps[j]["itemspec_vchr"].ToString().Trim() == strItemSpec && drTemps[j]["chargeitemname_chr"].ToString().Trim() == chargeitemname
                                    && drTemps[j]["executetype_int"].ToString().Trim() == dtrResult["executetype_int"].ToString() //为解决同一计价项目一样，执行科室不一样的情况
                                    && drTemps[j]["clacarea_chr"].ToString().Trim() == dtrResult["clacarea_chr"].ToString())
                                {
                                    dclSubNum += clsCommon.ConvertObjToDecimal(drTemps[j]["amount_dec"]);
                                    dclSubMny += clsCommon.ConvertObjToDecimal(drTemps[j]["totalmoney"]);
                                    aryRow.Add(j);
                                }
                            }
                            // Lines whose merged quantity is zero are dropped, e.g. a charge of +2
                            // and a refund of −2 for the same item print nothing.
                            if (dclSubNum != 0)
                            {
                                rowNO = objChild_label.InsertRow(0);
                                objChild_label.SetItemString(rowNO, "colxmdm", itemcode);
                                objChild_label.SetItemString(rowNO, "colrq", strDate);
                                objChild_label.SetItemString(rowNO, "colxmmc", dtrResult["chargeitemname_chr"].ToString());
                                objChild_label.SetItemString(rowNO, "colfpfl", dtrResult["typename_vchr"].ToString());
                                objChild_label.SetItemDecimal(rowNO, "coldj", clsCommon.ConvertObjToDecimal(strUnitPrice));
                                objChild_label.SetItemDecimal(rowNO, "colsl", dclSubNum);
                                objChild_label.SetItemDecimal(rowNO, "colzfbl", dclPrecent);
                                objChild_label.SetItemDecimal(rowNO, "colje", dclSubMny);
                                objChild_label.SetItemString(rowNO, "colyzlb", strOrderSign);
                                objChild_label.SetItemString(rowNO, "colgg", strItemSpec);
                                objChild_label.SetItemString(rowNO, "coldw", strUnit);
                                objChild_label.SetItemString(rowNO, "colbz", strBZ);
                            }

                        }
                    }//end for
                    // Recomputes the group totals after all rows are inserted, so subtotals cover
                    // the final data.
                    objChild_label.CalculateGroups();
                }

                #endregion
                
                else//其他版本
                {
                    // The flat layout: header texts and item rows go straight onto the DataStore,
                    // and there are no per-category header lines.
                    objSource.DataWindowObject = "d_bih_invoice_entrynew";

                    objSource.Modify("t_hjalririaname.text= '" + strHjalririaName + "'");
                    objSource.Modify("t_ksmc.text = '" + strDeptName + "'");
                    objSource.Modify("t_zyh.text = '" + strInpatientID + "'");
                    objSource.Modify("t_xm.text = '" + strPatientName + "'");
                    objSource.Modify("t_invoiceno.text='" + rowno + "'");
                    objSource.Modify("t_fylb.text='" + strPayType + "'");

                    //打印表头日期范围
                    ArrayList aryRow = new ArrayList();
                    int iRow = dtbResult.Rows.Count;
                    DataRow dtrResult = null;
                    if (iRow > 0)
                    {
                        dtrResult = dtbResult.Rows[0];
                        if (dtrResult["startdate"].ToString() != "")
                        {
                            // Prints the range as one text "start 至 end", where the other layout
                            // uses two fields.
                            objSource.Modify("t_date.text='" + Convert.ToDateTime(dtrResult["startdate"]).ToString("yyyy-MM-dd") + " 至" + Convert.ToDateTime(dtrResult["enddate"]).ToString("yyyy-MM-dd") + "'");
                        }
                    }

                    DataRow[] drTemps = dtbResult.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                    for (int i = 0; i < iRow; i++)
                    {
                        if (aryRow.IndexOf(i) < 0)
                        {
                            dtrResult = drTemps[i];
                            string strDate = "";
                            string itemcode = dtrResult["itemcode_vchr"].ToString();
                            string strUnitPrice = dtrResult["unitprice_dec"].ToString().Trim();
                            string chargeitemname = dtrResult["chargeitemname_chr"].ToString();
                            decimal dclSubNum = clsCommon.ConvertObjToDecimal(dtrResult["amount_dec"]);
                            decimal dclSubMny = (clsCommon.ConvertObjToDecimal(dtrResult["totalmoney"]));
                            string strItemSpec = dtrResult["itemspec_vchr"].ToString().Trim();
                            string strUnit = string.Empty;
                            if (dtrResult["unit_vchr"] != System.DBNull.Value)
                            {
                                strUnit = dtrResult["unit_vchr"].ToString();
                            }
                            string strZFBL = dtrResult["precent_dec"].ToString().Trim();
                            string strBZ = "";
                            for (int j = i + 1; j < iRow; j++)
                            {
                                // The merge key here leaves out order type and charging
                                // department. Rows that differ only in those are combined into one
                                // line, and no order tag or ratio column is filled.
                                if (drTemps[j]["itemcode_vchr"].ToString().Trim() == itemcode && drTemps[j]["unitprice_dec"].ToString().Trim() == strUnitPrice &&
                                    drTemps[j]["precent_dec"].ToString().Trim() == strZFBL && drTemps[j]["itemspec_vchr"].ToString().Trim() == strItemSpec && drTemps[j]["chargeitemname_chr"].ToString().Trim() == chargeitemname)
                                {
                                    dclSubNum += clsCommon.ConvertObjToDecimal(drTemps[j]["amount_dec"]);
                                    dclSubMny += clsCommon.ConvertObjToDecimal(drTemps[j]["totalmoney"]);
                                    aryRow.Add(j);
                                }
                            }
                            if (dclSubNum != 0)
                            {
                                int rowNO = objSource.InsertRow(0);
                                objSource.SetItemString(rowNO, "colxmdm", itemcode);
                                objSource.SetItemString(rowNO, "colrq", strDate);
                                objSource.SetItemString(rowNO, "colxmmc", dtrResult["chargeitemname_chr"].ToString());
                                objSource.SetItemString(rowNO, "colfpfl", dtrResult["typename_vchr"].ToString());
                                objSource.SetItemDecimal(rowNO, "coldj", clsCommon.ConvertObjToDecimal(strUnitPrice));
                                objSource.SetItemDecimal(rowNO, "colsl", dclSubNum);
                                objSource.SetItemDecimal(rowNO, "colje", dclSubMny);
                                objSource.SetItemString(rowNO, "colgg", strItemSpec);
                                objSource.SetItemString(rowNO, "coldw", strUnit);
                                objSource.SetItemString(rowNO, "colbz", strBZ);
                            }
                        }
                    }//end for
                    objSource.CalculateGroups();
                }
                // Shown modally; the user prints or closes from the dialog, and the method returns
                // after it closes.
                frmPrintDialog objFrmPrintDialog = new frmPrintDialog(objSource);
                objFrmPrintDialog.ShowDialog();
            }

            #endregion
        }
        #endregion

        #region 保存医保审核信息
        /// <summary>
        /// 单个保存医保审核信息
        /// </summary>
        public void XLHReply()
        {
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            string m_strYBShRole = "";
            // Parameter 4004 gives the role id that may save replies. If it is missing or empty
            // the user is told and nothing is saved.
            long lngRes = objDcl.GetSysparmInfo_gy("4004", out m_strYBShRole);
            bool blnIsRoleShYB = false;
            if (lngRes > 0 && m_strYBShRole != "")
            {
                // Checks whether the logged-in employee holds that role. The result decides
                // between saving and the no-permission message.
                lngRes = objDcl.GetEmprolemapInfo_gy(m_objViewer.LoginInfo.m_strEmpID, m_strYBShRole, out blnIsRoleShYB);
            }
            else
            {
                MessageBox.Show("保存失败，您没有在“系统参数表”中设置医保审核角色的参数。参数代码：4004，参数值：为医保审核角色id");
                return;
            }
            if (lngRes > 0 & blnIsRoleShYB)
            {
                // The pay type and the id checked against parameter 4008 are carried in the Tag of
                // these two text boxes. They must have been set before this runs, or ToString on a
                // null Tag throws.
                string m_strPayType = m_objViewer.m_txtXLHPatientName.Tag.ToString().Trim();
                string m_strHjalririaId = m_objViewer.m_txtXLHInhjalririaNo.Tag.ToString().Trim();
                int m_intXLHStatus = -1;
                // With no status chosen the method returns without a message.
                if (m_objViewer.m_cboXLHStatus.SelectedIndex == -1)
                {
                    return;
                }
                string m_strYBReplyHos = string.Empty;//可以医保批复的医院
                m_strYBReplyHos = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // For a hjalriria id listed in parameter 4008, index 0 is stored as 2 (通过) and
                // index 1 as 4 (待定), matching the xlh lookup table in LoadPatientInfo.
                if (m_strYBReplyHos.Contains(m_strHjalririaId))//自定义参数“住院医保批复类型”参数不为空且该参数中包含当前医院ID，则批复类型为“医保批复”
                {
                    if (m_objViewer.m_cboXLHStatus.SelectedIndex == 0)
                    {
                        m_intXLHStatus = 2;
                    }
                    if (m_objViewer.m_cboXLHStatus.SelectedIndex == 1)
                    {
                        m_intXLHStatus = 4;
                    }
                }
                // Checked after the parameter 4008 test, so a cash pay type overrides it. Index 0
                // becomes 0 (blank) and index 1 becomes 5 (★). Example: a listed id with cash pay
                // and index 1 first gets 4, then 5.
                if (m_strPayType.Contains("现金"))
                {
                    if (m_objViewer.m_cboXLHStatus.SelectedIndex == 0)
                    {
                        m_intXLHStatus = 0;
                    }
                    if (m_objViewer.m_cboXLHStatus.SelectedIndex == 1)
                    {
                        m_intXLHStatus = 5;
                    }
                }
                // When neither rule applied the status stays −1 and the method returns silently
                // without saving.
                if (m_intXLHStatus == -1)
                {
                    return;
                }
                // Saves for the single patient whose registration id, name and number are in the
                // reply text boxes, along with the operator and the message text.
                lngRes = objDcl.SaveXLHReply_gy(m_objViewer.m_txtRegisterid.Text.ToString().Trim(),
                    m_objViewer.m_txtXLHPatientName.Text.ToString().Trim(),
                    m_objViewer.m_txtXLHInhjalririaNo.Text.ToString().Trim(),
                    m_objViewer.LoginInfo.m_strEmpID, m_intXLHStatus, m_objViewer.m_txtXLHMessage.Text.ToString());
                if (lngRes > 0)
                {
                    MessageBox.Show("住院医保批复成功。");
                    // Reloads with the current filters so the grid shows the new reply name at
                    // once.
                    LoadPatientInfo();
                }
            }
            else
            {
                MessageBox.Show("保存失败，您没有操作权限,请在角色管理处添加您为医保审核角色。");
                return;
            }
        }
        /// <summary>
        /// 多个保存医保审核信息
        /// </summary>
        public void XLHReplyMul()
        {
            clsDcl_PatientQuery objDcl = new clsDcl_PatientQuery();
            string m_strYBShRole = "";
            // Same role check as XLHReply: the parameter must exist and the employee must hold the
            // role before anything is saved.
            long lngRes = objDcl.GetSysparmInfo_gy("4004", out m_strYBShRole);
            bool blnIsRoleShYB = false;
            if (lngRes > 0 && m_strYBShRole != "")
            {
                lngRes = objDcl.GetEmprolemapInfo_gy(m_objViewer.LoginInfo.m_strEmpID, m_strYBShRole, out blnIsRoleShYB);
            }
            else
            {
                MessageBox.Show("保存失败，您没有在“系统参数表”中设置医保审核角色的参数。参数代码：4004，参数值：为医保审核角色id");
                return;
            }
            if (lngRes > 0 & blnIsRoleShYB)
            {
                // Works on a string copy of the selected grid rows, so removing rows below does
                // not change the grid.
                DataTable dtbPatient = GetDgvToTable(m_objViewer.m_dgvPatientInfo);

                string m_strYBReplyHos = string.Empty;//可以医保批复的医院
                m_strYBReplyHos = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // Drops every row whose Col_paytypeid does not appear in the parameter 4008 text,
                // and every row that already has a Col_ReplayMan. After each removal i is set to
                // −1 so the loop's i++ restarts the scan from row 0.
                for (int i = 0; i < dtbPatient.Rows.Count; i++)
                {
                    if (dtbPatient.Rows.Count <= 0)
                    {
                        break;
                    }
                    if (!m_strYBReplyHos.Contains(dtbPatient.Rows[i]["Col_paytypeid"].ToString()))//自定义参数“住院医保批复类型”参数包含该医院,才能医保批复。
                    {
                        dtbPatient.Rows.RemoveAt(i);
                        i = -1;
                    }
                    else
                    {
                        if (dtbPatient.Rows[i]["Col_ReplayMan"] != null && dtbPatient.Rows[i]["Col_ReplayMan"].ToString() != "")//自定义参数“住院医保批复类型”参数包含该医院,已审批的医保病人不能审批。
                        {
                            dtbPatient.Rows.RemoveAt(i);
                            i = -1;
                        }
                    }
                }

                // If the filter removed every row, the user is told and nothing is saved.
                if (dtbPatient.Rows.Count <= 0)
                {
                    MessageBox.Show("没有符合批量审批通过条件的病人！（提示：非新农合身份和已审批的新农合病人不能批量审批通过。）");
                    return;
                }

                // Saves the remaining rows in one call with the operator and the shared message,
                // then reloads the grid.
                lngRes = objDcl.SaveXLHReplyMult_gy(dtbPatient, m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_txtXLHMessage.Text.ToString());
                if (lngRes > 0)
                {
                    MessageBox.Show("住院医保批复成功。");
                    LoadPatientInfo();
                }
            }
            else
            {
                MessageBox.Show("保存失败，您没有操作权限,请在角色管理处添加您为医保审核角色。");
                return;
            }
        }
        /// <summary>
        /// 把dgv转换为table
        /// </summary>
        /// <returns></returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Each grid column becomes an untyped column named after the grid column's Name, so
            // later code reads cells by names such as Col_paytypeid.
            DataTable dtbPatient = new DataTable();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                DataColumn PcolumnData = new DataColumn(dgv.Columns[i].Name.ToString());
                dtbPatient.Columns.Add(PcolumnData);
            }
            // Copies only the selected rows, in the order SelectedRows lists them. Each cell
            // becomes a string through Convert.ToString, which gives "" for a null cell.
            for (int i = 0; i < dgv.SelectedRows.Count; i++)
            {
                DataRow dr = dtbPatient.NewRow();
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    dr[j] = Convert.ToString(dgv.SelectedRows[i].Cells[j].Value);
                }
                dtbPatient.Rows.Add(dr);
            }
            return dtbPatient;
        }
        #endregion 保存医保审核信息
    }
}
