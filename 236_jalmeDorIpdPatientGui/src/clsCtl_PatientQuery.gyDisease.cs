/*
 * Backs a patient query form for single-disease review: it reads the form's filter controls into a
 * query condition object, asks the data access class for matching inpatients and binds the result
 * to the grid, and fills the ward and doctor pickers from backend services. Set_GUI_Apperance must
 * run first, because every other method reaches the form through the stored viewer reference.
 * LoadPatientInfo turns status codes into names through related lookup tables in a DataSet, can
 * join per-patient charge totals, and works out age and days in hjalriria for each row.
 * m_mthGetPatientInfo builds a printable charge list for the selected grid row, merging matching
 * charge lines, in one of two DataWindow layouts chosen by the YBCity value that LoadAreaID loads.
 * DiseaseReplay saves a single-disease approval only for users holding the role named by system
 * parameter 4006, then reruns the query.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.Drawing.Printing;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Dcl.Common;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// [病人查询(单病种)]Controler层
    /// </summary>
    public class clsCtl_PatientQuery_gyDisease : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Form this controller drives. Set_GUI_Apperance assigns it and every other method
        /// dereferences it, so it is null if any of them is called first.
        /// </summary>
        private frmPatientQuery_gyDisease m_objViewer = null;

        /// <summary>
        /// Holds system parameter 1000, read in LoadAreaID. m_mthGetPatientInfo compares it with
        /// "008" to pick the print layout, so until LoadAreaID has run it is empty and the standard
        /// layout is used.
        /// </summary>
        internal string YBCity = "";

        #region 父窗口的操作方法,即GUI接口



        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmPatientQuery_gyDisease; the typed reference gives access to the form's named
            // controls.
            m_objViewer = (frmPatientQuery_gyDisease)frmMDI_Child_Base_in;
        }



        /// <summary>
        /// 加载病人信息
        /// </summary>
        public void LoadPatientInfo()
        {
            
            // A progress animation stays up for the whole query and is closed by CloseAvi at the
            // end of this method.
            clsBIHPublic.PlayAvi("正在查询数据，请稍候................");
            // The count label is cleared first, so a query that returns no rows leaves it empty
            // rather than showing the previous total.
            m_objViewer.m_lblNumCount.Text = string.Empty;
            clsPatientQueryCondition objCondition;

            //设置查询条件
            SetQueryCondition(out objCondition);

            DataTable dtbResult;
            jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery objLoad_PatientInfo;
            objLoad_PatientInfo = new jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery();
            int type = 0;
            // The LiShui derived version takes precedence over the hjalriria check. The query type
            // is 1 for LiShui, 2 for GuangZhouOld, and 0 otherwise.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.LiShui))
            {
                //查询麗水 派生版本的数据
                type = 1;
            }
            else
            {
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GuangZhouOld)
                {
                    type = 2;
                }
            }
            //组合查询交由DAL处理
            long lngRes = objLoad_PatientInfo.GetPatientInfoByCondition_gy(type, objCondition, out dtbResult);


            // The result table may come back null; the row count treats that as 0, so the block
            // below is skipped.
            int intRowCnt = dtbResult != null ? dtbResult.Rows.Count : 0;

            // Lookup tables, extra columns and charge data are built only when the query succeeded
            // and returned rows. Otherwise the table is bound as returned, with only the
            // audit-amount column below added.
            if (lngRes > 0 && intRowCnt > 0)
            {
                // Example: 12 result rows give the label text 合计：12人.
                m_objViewer.m_lblNumCount.Text = "合计：" + intRowCnt.ToString() + "人";

                DataGridViewRow[] objrArrPerson2 = new DataGridViewRow[intRowCnt];

                //创建病人状态辅表
                DataTable objdtbPstatus = new DataTable();
                // Maps patient status codes to names. The string codes in the rows added below are
                // converted into the Int16 key column on add.
                DataColumn[] dcb = new DataColumn[] { 
                                                        new DataColumn("pstatus_int",typeof(System.Int16))
                                                        ,new DataColumn("pstatusname")
                                                    };
                objdtbPstatus.Columns.AddRange(dcb);
                string[] drb7 = new string[] { "0", "下床" };
                string[] drb8 = new string[] { "1", "在床" };
                string[] drb9 = new string[] { "2", "预出院" };
                string[] dra10 = new string[] { "3", "出院" };
                string[] dra11 = new string[] { "4", "请假" };
                objdtbPstatus.Rows.Add(drb7);
                objdtbPstatus.Rows.Add(drb8);
                objdtbPstatus.Rows.Add(drb9);
                objdtbPstatus.Rows.Add(dra10);
                objdtbPstatus.Rows.Add(dra11);

                //创建重病人辅表
                DataTable objdtbState = new DataTable();
                // Maps condition codes 1 to 3 to names. These codes line up with the values
                // SetQueryCondition sends for the condition filter, which is the combo index plus
                // one.
                DataColumn[] dc = new DataColumn[] { 
                                                        new DataColumn("state_int",typeof(System.Int16))
                                                        ,new DataColumn("statename")
                                                    };
                objdtbState.Columns.AddRange(dc);
                string[] dr8 = new string[] { "1", "危" };
                string[] dr9 = new string[] { "2", "急" };
                string[] dr10 = new string[] { "3", "普通" };
                objdtbState.Rows.Add(dr8);
                objdtbState.Rows.Add(dr9);
                objdtbState.Rows.Add(dr10);

                //创建新表
                DataSet objdstData = new DataSet();
                // All three tables are named and placed in one DataSet, because a DataRelation,
                // and the Parent() expressions built on it, only link tables in the same DataSet.
                dtbResult.TableName = "dtbResult";
                objdtbPstatus.TableName = "dtbPstatus";
                objdtbState.TableName = "dtbState";
                objdstData.Tables.Add(dtbResult);
                objdstData.Tables.Add(objdtbPstatus);
                objdstData.Tables.Add(objdtbState);

                //建立关系
                DataRelation dr1 = new DataRelation("pstatus", objdtbPstatus.Columns["pstatus_int"], dtbResult.Columns["pstatus_int"], false);
                // The lookup table is the parent and the result is the child. The final false
                // creates no constraints, so result rows whose code has no lookup entry are still
                // accepted.
                objdstData.Relations.Add(dr1);
                DataRelation dr2 = new DataRelation("state", objdtbState.Columns["state_int"], dtbResult.Columns["state_int"], false);
                objdstData.Relations.Add(dr2);

                //添加列
                DataColumn dtcpstatus = new DataColumn("pstatusname", typeof(System.String));
                dtcpstatus.DefaultValue = "";
                // Each result row takes its name from the lookup row that its pstatus_int matches
                // through the relation. The relation has to exist before this column is added to
                // the table, since the expression is bound against the table's relations at that
                // point.
                dtcpstatus.Expression = "Parent(pstatus).pstatusname";
                dtbResult.Columns.Add(dtcpstatus);
                DataColumn dtcstate = new DataColumn("statename", typeof(System.String));
                dtcstate.DefaultValue = "";
                dtcstate.Expression = "Parent(state).statename";
                dtbResult.Columns.Add(dtcstate);
                // Age and days are plain string columns with no expression; the loop after the
                // charge block fills them row by row.
                DataColumn dtcage = new DataColumn("age", typeof(System.String));
                dtcage.DefaultValue = "";
                dtbResult.Columns.Add(dtcage);
                DataColumn dtcindays = new DataColumn("indays", typeof(System.String));
                dtcindays.DefaultValue = "";
                dtbResult.Columns.Add(dtcindays);

                //添加医疗费用关系
                #region 是否加载费用

                DataTable dtbCharge = null;
                DataTable dtbCharge_zifei = null;
                DataTable dtbCharge_tc = null;
                // The charge checkbox decides two things: whether the three charge tables are
                // fetched and related, and whether the matching grid columns are shown.
                if (m_objViewer.chkCharge.Checked)
                {
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = true;
                    m_objViewer.m_dgvPatientInfo.Columns["col_jbmny"].Visible = true;
                    //查询费用
                    objLoad_PatientInfo.m_lngGetPatientCharge(objCondition, out dtbCharge);

                    // Named and added to the DataSet so the charge relation below can link it to
                    // the result through registerid_chr.
                    dtbCharge.TableName = "dtbCharge";
                    objdstData.Tables.Add(dtbCharge);

                    // Keyed on registerid_chr, so each patient's totals come from the charge row
                    // with the same register id. Because no constraints are created, a patient
                    // missing from the charge table is still kept.
                    DataRelation drcharge = new DataRelation("charge", dtbCharge.Columns["registerid_chr"], dtbResult.Columns["registerid_chr"], false);
                    objdstData.Relations.Add(drcharge);

                    DataColumn dtccharge = new DataColumn("totalmny", typeof(System.Decimal));
                    dtccharge.DefaultValue = 0;
                    // Total charge per patient. dclCharge_jbylf below also uses it as an input.
                    dtccharge.Expression = "Parent(charge).totalmny";
                    dtbResult.Columns.Add(dtccharge);

                    DataColumn dtcpub = new DataColumn("acctmny", typeof(System.Decimal));
                    dtcpub.DefaultValue = 0;
                    dtcpub.Expression = "Parent(charge).acctmny";
                    dtbResult.Columns.Add(dtcpub);

                    // The same charge query, filtered by the category text 自费, gives each
                    // patient's self-pay total in a table carrying registerid_chr and totalmny.
                    objLoad_PatientInfo.m_lngGetPatientCharge_zhifei(objCondition, "自费", out dtbCharge_zifei);

                    dtbCharge_zifei.TableName = "dtbCharge_zifei";
                    objdstData.Tables.Add(dtbCharge_zifei);

                    DataRelation drcharge_zifei = new DataRelation("Charge_zifei", dtbCharge_zifei.Columns["registerid_chr"], dtbResult.Columns["registerid_chr"], false);
                    objdstData.Relations.Add(drcharge_zifei);

                    DataColumn dtccharge_zfei = new DataColumn("dclCharge_zifei", typeof(System.Decimal));
                    dtccharge_zfei.DefaultValue = 0;
                    // iif turns a missing parent into 0, so the subtraction in dclCharge_jbylf
                    // stays numeric for patients with no self-pay charges.
                    dtccharge_zfei.Expression = "iif( Parent(Charge_zifei).totalmny is null , 0, Parent(Charge_zifei).totalmny )";
                    dtbResult.Columns.Add(dtccharge_zfei);

                    // Fetched again with the category 特材 for the special-material total and wired
                    // up the same way as the self-pay table.
                    objLoad_PatientInfo.m_lngGetPatientCharge_zhifei(objCondition, "特材", out dtbCharge_tc);

                    dtbCharge_tc.TableName = "dtbCharge_tc";
                    objdstData.Tables.Add(dtbCharge_tc);

                    DataRelation drcharge_tc = new DataRelation("Charge_tc", dtbCharge_tc.Columns["registerid_chr"], dtbResult.Columns["registerid_chr"], false);
                    objdstData.Relations.Add(drcharge_tc);

                    DataColumn dtccharge_tc = new DataColumn("dclCharge_tc", typeof(System.Decimal));
                    dtccharge_tc.DefaultValue = 0;
                    // Same rule as the self-pay column: no matching charge row counts as 0.
                    dtccharge_tc.Expression = "iif( Parent(Charge_tc).totalmny is null,0,Parent(Charge_tc).totalmny )";
                    dtbResult.Columns.Add(dtccharge_tc);

                    DataColumn dtccharge_jbylf = new DataColumn("dclCharge_jbylf", typeof(System.Decimal));
                    dtccharge_jbylf.DefaultValue = 0;
                    // Total minus self-pay minus 30 percent of special materials, scaled to whole
                    // cents through the Int32 conversion and divided back by 100. The tiny addend
                    // lifts values that sit just under a cent boundary before conversion. Example:
                    // total 1000, self-pay 200 and special 100 give 1000 - 200 - 30 = 770, which
                    // is 77000 cents, then 770 after dividing.
                    dtccharge_jbylf.Expression = "Convert( (totalmny -dclCharge_zifei -dclCharge_tc * 0.3)* 100 + 0.000000001,'System.Int32') / 100";
                    dtbResult.Columns.Add(dtccharge_jbylf);
                }
                else
                {
                    // With charges off, the three charge columns are hidden and none of the charge
                    // expression columns are added to the table.
                    m_objViewer.m_dgvPatientInfo.Columns["totalmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["acctmny"].Visible = false;
                    m_objViewer.m_dgvPatientInfo.Columns["col_jbmny"].Visible = false;
                }
                #endregion



                //处理年龄、住院天数
                int intTemp = dtbResult.Rows.Count;
                DataRow odrTemp = null;
                int count = 0;
                // Reused as the end date of each stay. It is reset in every pass of the loop, so
                // one discharged patient's date never carries over to the next row.
                DateTime dtmNow = DateTime.Now;
                // Every result row gets indays and age filled in.
                for (int i = 0; i < intTemp; i++)
                {
                    odrTemp = dtbResult.Rows[i];
                    // Days in hjalriria run to the discharge date once there is one, otherwise to
                    // now.
                    if (odrTemp["outhjalriria_dat"] != System.DBNull.Value)
                    {
                        dtmNow = Convert.ToDateTime(odrTemp["outhjalriria_dat"]);
                    }
                    else
                    {
                        dtmNow = DateTime.Now;
                    }
                    // Counts days from admission to the end date chosen above and stores the
                    // result as text in indays.
                    count = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_intCalInHjalririaDays(Convert.ToDateTime(odrTemp["inpatient_dat"]), dtmNow);
                    odrTemp["indays"] = count.ToString();
                    // Age is worked out from the birth date as of the admission date, not today,
                    // and the current hjalriria setting is passed to the age helper.
                    odrTemp["age"] = clsCalculateAge.m_strCalAge(odrTemp["birth_dat"].ToString(), Convert.ToDateTime(odrTemp["inpatient_dat"]), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
            }
           

            //审核金额
            dtbResult.Columns.Add("limitmoneytype_str");
            // This column is added whether or not rows came back, and it needs a
            // limitmoneytype_int column in the result. A value of 0 shows 总费用, 1 shows 基本医疗费用, and
            // any other value shows an empty string.
            dtbResult.Columns["limitmoneytype_str"].Expression =
                @"iif(limitmoneytype_int=0,'总费用',( iif(limitmoneytype_int=1,'基本医疗费用','')  )  )";

            // The same table object serves as print data, grid source and grid tag, so later
            // changes to it show in all three.
            m_objViewer.m_dtbPrintData = dtbResult;
            //绑定数据源
            m_objViewer.m_dgvPatientInfo.DataSource = dtbResult;

            //绑定Tag
            m_objViewer.m_dgvPatientInfo.Tag = dtbResult;
            // Closes the animation started at the top of the method.
            clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        public void SetQueryCondition(out clsPatientQueryCondition objCondition)
        {
            // Starts from a fresh condition. Each filter below is set only when its control holds
            // a value, so empty controls leave that field at its default.
            objCondition = new clsPatientQueryCondition();
            // The ward picker's value is a department id, or '%' for the whole-hospital entry that
            // LoadAreaID puts at the top.
            if (m_objViewer.m_txtAREAID_CHR.SelectedValue != null && !m_objViewer.m_txtAREAID_CHR.SelectedValue.Equals(""))
            {
                objCondition.AreaID = m_objViewer.m_txtAREAID_CHR.SelectedValue;
            }
            if (m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim() != "")
            {
                objCondition.InhjalririaNo = m_objViewer.m_txtInhjalririaNo.Text.ToString().Trim();
            }
            // The doctor value is the empid_chr that LoadDoctor sets as the picker's ValueMember.
            if (m_objViewer.m_txtDoctor.SelectedValue != null && m_objViewer.m_txtDoctor.SelectedValue.Trim() != "")
            {
                objCondition.MainDoctor = m_objViewer.m_txtDoctor.SelectedValue;
            }
            if (m_objViewer.m_txtPatientName.Text.ToString().Trim() != "")
            {
                objCondition.PatientName = m_objViewer.m_txtPatientName.Text.ToString().Trim();
            }
            // Condition filter: combo indexes 0, 1 and 2 are sent as 1, 2 and 3, matching the
            // state lookup codes in LoadPatientInfo. Index 3 leaves the field unset.
            if (m_objViewer.m_cboSickStatus.SelectedIndex != 3)
            {
                objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex + 1;
            }
            // Runs after the block above. With nothing chosen, index -1 is first sent as 0 and
            // then overwritten here with -1.
            if (m_objViewer.m_cboSickStatus.SelectedIndex == -1)
            {
                objCondition.SickCondition = m_objViewer.m_cboSickStatus.SelectedIndex;
            }
            // The hjalriria status index is passed as it is, including -1 when nothing is chosen.
            // Index 6 leaves the field unset.
            if (m_objViewer.m_cboInhjalririaStatus.SelectedIndex != 6)
            {
                objCondition.InHjalririaContion = m_objViewer.m_cboInhjalririaStatus.SelectedIndex;
            }
            // The admission date range is sent as yyyy-MM-dd text with no time, and only when its
            // checkbox is ticked. The discharge and bill date ranges below follow the same rule.
            if (m_objViewer.m_cbInPatientDate.Checked)
            {
                objCondition.strBeginDate = m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd");
                objCondition.strEndDate = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd");
            }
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
            // The flag is set together with the index, so the data layer receives both whether to
            // filter on accident type and which type index to use.
            if (m_objViewer.m_chkAccidenttype.Checked)
            {
                objCondition.m_blnAccidenttypeFilter = true;
                objCondition.intAccidenttype = m_objViewer.m_cbbAccidenttype.SelectedIndex;
            }
            // The disease selection is sent as the combo's index, not its text.
            if (m_objViewer.cob_Disease.SelectedIndex != -1)
            {
                objCondition.InDiseaseSelect = m_objViewer.cob_Disease.SelectedIndex;
            }
            if (m_objViewer.m_cbBillDate.Checked)
            {
                objCondition.strStarChargeDate = m_objViewer.m_BillStartDate.Value.ToString("yyyy-MM-dd");
                objCondition.strEndChargeDate = m_objViewer.m_BillOverDate.Value.ToString("yyyy-MM-dd");
            }
                       
        }

        /// <summary>
        /// 清空查询条件
        /// </summary>
        public void clearQueryCondition()
        {
            // Resets the text and status filters only. Date ranges, card number, accident, disease
            // and bill filters keep their current values.
            m_objViewer.m_lsvPatientInfo.Items.Clear();
            // Index -1 makes SetQueryCondition send -1 for both status filters on the next query.
            m_objViewer.m_cboInhjalririaStatus.SelectedIndex = -1;
            m_objViewer.m_cboSickStatus.SelectedIndex = -1;
            m_objViewer.m_txtAREAID_CHR.SelectedText = "";
            m_objViewer.m_txtDoctor.SelectedValue = "";
            m_objViewer.m_txtDoctor.SelectedText = null;
            m_objViewer.m_txtInhjalririaNo.Text = "";
            m_objViewer.m_txtInhjalririaNo.Tag = null;
            m_objViewer.m_txtPatientName.Text = "";
            m_objViewer.m_txtPatientName.Tag = null;
            m_objViewer.m_txtProtectType.Text = "";
        }

        /// <summary>
        /// Fills the doctor picker with the inpatient doctors of the current hjalriria from a
        /// backend service. A failed call is logged and leaves the picker unbound.
        /// </summary>
        public void LoadDoctor()
        {
            DataTable dtbResult = null;
            Inf_clsBaseHISZYNoTransation_Svc objSvc = null;
            try
            {
                // The proxy is created for this call only and released in finally.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseHISZYNoTransation_Svc>();
                objSvc.m_lngGetIpdDoctor(null, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsHISZYNoTransation_Svc.m_lngGetIpdDoctor)操作异常，" + ex.Message);
            }
            finally
            {
                objSvc = null;
            }
            // dtbResult stays null when the service call threw, so the picker setup is skipped.
            if (dtbResult != null)
            {
                // Picker columns given as field name, caption and a number. empid_chr is the value
                // SetQueryCondition later reads back.
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] objTXtColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]
                {
                   new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","ID",0),
                   new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","编号",50),
                   new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",0),
                   new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("doctorname","医生",100)
                };
                m_objViewer.m_txtDoctor.Columns.AddRange(objTXtColumn);
                m_objViewer.m_txtDoctor.ValueMember = "empid_chr";
                m_objViewer.m_txtDoctor.DisplayMember = "doctorname";
                m_objViewer.m_txtDoctor.DataSource = dtbResult;
                m_objViewer.m_txtDoctor.IsEnterShow = true;
            }
        }

        /// <summary>
        /// Fills the ward picker from a SQL query run through a common query service, then reads
        /// the YBCity system parameter.
        /// </summary>
        public void LoadAreaID()
        {
            // The first part yields one extra row taken from any single department row (Oracle
            // rownum = 1): value '%', name 全院, code '00'. The second part lists active inpatient
            // departments. Ordering the union by code_vchr puts the 全院 row ahead of any code that
            // sorts after '00'.
            string strSql = @"select '%' deptid_chr,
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
            DataTable dtbResult = new DataTable();
            Inf_clsCommonQuery_Bse objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCommonQuery_Bse>();
                objSvc.m_lngGetCtlTextBoxItemInfo(null, strSql, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsCommonQuery.m_lngGetCtlTextBoxItemInfo)操作异常，" + ex.Message);
            }
            finally
            {
                objSvc = null;
            }
            // Same picker setup as LoadDoctor, keyed by deptid_chr and showing the ward name.
            if (dtbResult != null)
            {
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] objTXtColumn = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]
                {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","ID",0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编号",50),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","病区名称",130)
                };
                m_objViewer.m_txtAREAID_CHR.Columns.AddRange(objTXtColumn);
                m_objViewer.m_txtAREAID_CHR.ValueMember = "deptid_chr";
                m_objViewer.m_txtAREAID_CHR.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAREAID_CHR.DataSource = dtbResult;
                m_objViewer.m_txtAREAID_CHR.IsEnterShow = true;
            }
            // Read after the picker setup, and even when the query failed. m_mthGetPatientInfo
            // uses this value to choose the invoice layout.
            this.YBCity = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        //发票录入打印
        public void m_mthGetPatientInfo()
        {
            // Works only on the first selected grid row. With no row selected, the user is told so
            // and nothing prints.
            if (m_objViewer.m_dgvPatientInfo.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // These cell names are grid column names. registerId keys the charge query, and the
            // other values go into the print header.
            string registerId = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["registerId"].Value.ToString();
            string currtdept = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["currentdept"].Value.ToString();
            string InPatientId = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["InPatientId"].Value.ToString();
            string payType = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["payType"].Value.ToString();
            string pName = m_objViewer.m_dgvPatientInfo.SelectedRows[0].Cells["pName"].Value.ToString();
            // The invoice number is left blank: empty text in the standard layout, a single space
            // in the 008 layout.
            string invoiceno = "";
            string hjalririaname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // System parameter 4002 holds the clacarea_chr value that marks a charge line as [术]
            // in the 008 layout.
            string strOPRoomKind = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002",jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           
            jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery objLoad_PatientInfo;
            objLoad_PatientInfo = new jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery();
            DataTable dtSource;
            // Fetches the charge lines of this registration. Nothing prints unless the call
            // succeeds and returns a table.
            long lngRes = objLoad_PatientInfo.m_lngRptInvoiceEntry2(registerId, out dtSource);
            if (lngRes > 0 && dtSource != null)
            {
                Sybase.DataWindow.DataStore objDwPrescriptionDetail = new Sybase.DataWindow.DataStore();
                // DataWindow objects are loaded from the library registered under ipd.patient.
                objDwPrescriptionDetail.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
               
                // YBCity 008 uses a composite layout with a header child and a list child; any
                // other value uses the single-level layout.
                if (YBCity == "008")
                {
                    objDwPrescriptionDetail.DataWindowObject = "d_bih_invoice_entrynew_tornevel";
                    Sybase.DataWindow.DataWindowChild dwChild_t = objDwPrescriptionDetail.GetChild("d_bih_invoice_entrynew_head_tornevel");
                    // Modify takes DataWindow syntax, with each value embedded between single
                    // quotes.
                    dwChild_t.Modify("t_hjalririaname.text= '" + hjalririaname + "'");
                    dwChild_t.Modify("t_ksmc.text = '" + currtdept + "'");
                    dwChild_t.Modify("t_zyh.text = '" + InPatientId + "'");
                    dwChild_t.Modify("t_xm.text = '" + pName + "'");
                    dwChild_t.Modify("t_invoiceno.text=' '");
                    dwChild_t.Modify("t_fylb.text='" + payType + "'");
                    ArrayList idx = new ArrayList();
                    int intTemp = 0;
                    DataRow odrTemp = null;
                    intTemp = dtSource.Rows.Count;
                    // The date range comes from the first charge row only. The start gets 00:00:00
                    // appended after ～ and the end gets 23:59:59.
                    if (intTemp > 0)
                    {
                        odrTemp = dtSource.Rows[0];
                        if (odrTemp["startdate"].ToString() != "")
                        {
                            dwChild_t.Modify("t_date.text='" + Convert.ToDateTime(odrTemp["startdate"]).ToString("yyyy-MM-dd") + "～00:00:00'");
                            dwChild_t.Modify("t_enddate.text='" + Convert.ToDateTime(odrTemp["enddate"]).ToString("yyyy-MM-dd") + "～23:59:59'");
                        }
                    }
                    // Sorted by sort code, category, item code, price and spec. The merge loop
                    // below walks this array, not the table's own row order.
                    DataRow[] odrWorks = dtSource.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                    DataTable dtTypeTemp = new DataTable();
                    string[] strCol = new string[] { "invcateid_chr", "typename_vchr" };
                    // ToTable with distinct set to true gives one row per pair of category id and
                    // name.
                    dtTypeTemp = dtSource.DefaultView.ToTable(true, strCol);
                    intTemp = dtTypeTemp.Rows.Count;
                    int intRow = 0;

                    // lngRes is already positive at this point, so only the category count
                    // decides.
                    if (lngRes > 0 && intTemp > 0)
                    {
                        for (int i = 0; i < intTemp; i++)
                        {
                            // InsertRow(0) appends the new row after the last one.
                            intRow = dwChild_t.InsertRow(0);
                            odrTemp = dtTypeTemp.Rows[i];
                            decimal decMoney;
                            decMoney = default(decimal);
                            // Sums totalmoney over all lines of this category. Single quotes in
                            // the id are doubled so the filter text stays valid. Example: lines of
                            // 30 and 12.5 in one category give 42.5.
                            decMoney = clsCommon.ConvertObjToDecimal(dtSource.Compute("Sum(totalmoney)", "invcateid_chr = '" + odrTemp["invcateid_chr"].ToString().Replace("'", "''") + "'"));
                            dwChild_t.SetItemString(intRow, "typename", odrTemp["typename_vchr"].ToString());
                            dwChild_t.SetItemDecimal(intRow, "invoicemny", decMoney);
                        }
                        // Insurance and account totals are taken from the first charge row; the
                        // remaining footer amounts are fixed at 0.
                        dwChild_t.Modify("t_submny.text='" + dtSource.Rows[0]["sbsum_mny"].ToString() + "'");
                        dwChild_t.Modify("t_acctmny.text='" + dtSource.Rows[0]["acctsum_mny"].ToString() + "'");
                        dwChild_t.Modify("t_nocharge.text='0'");
                        dwChild_t.Modify("t_prepay.text='0'");
                        dwChild_t.Modify("t_blancemny.text='0'");
                    }
                    intTemp = dtSource.Rows.Count;
                    Sybase.DataWindow.DataWindowChild dwChild = objDwPrescriptionDetail.GetChild("d_bih_invoice_entrynew_list_tornevel");
                    // Walks the sorted lines. idx holds the indexes already merged into an earlier
                    // line, and those are skipped.
                    for (int i = 0; i < intTemp; i++)
                    {
                        if (idx.IndexOf(i) < 0)
                        {
                            odrTemp = odrWorks[i];
                            string itemdate = "";
                            // Item fields that must match for two lines to merge. Price, spec and
                            // percent are compared as trimmed text.
                            string itemcode = odrTemp["itemcode_vchr"].ToString();
                            string itemprice = odrTemp["unitprice_dec"].ToString().Trim();
                            string itemname = odrTemp["chargeitemname_chr"].ToString();
                            decimal itemQty = clsCommon.ConvertObjToDecimal(odrTemp["amount_dec"]);
                            decimal itemTotalMoney = clsCommon.ConvertObjToDecimal(odrTemp["totalmoney"]);
                            string itemNorm = odrTemp["itemspec_vchr"].ToString().Trim();
                            string itemUnitStyle = string.Empty;
                            decimal percent = clsCommon.ConvertObjToDecimal(odrTemp["precent_dec"].ToString());
                            // Turns the order type code into a short tag: 0 becomes [加], 1 and 3
                            // [长], 2 and 4 [临], and 7 to 9 [疗]. Any other code keeps its raw text.
                            string executeType_int = odrTemp["executetype_int"].ToString().Trim();
                            if(executeType_int=="0")
                            {
                                executeType_int = "[加]";
                            }
                            else if (executeType_int =="1")
                            {
                                executeType_int = "[长]";
                            }
                            else if (executeType_int =="2")
                            {
                                executeType_int = "[临]";
                            }
                            else if (executeType_int =="3")
                            {
                                executeType_int = "[长]";
                            }
                            else if (executeType_int =="4" )
                            {
                                executeType_int = "[临]";
                            }
                            else if (executeType_int == "7" )
                            {
                                executeType_int = "[疗]";
                            }
                            else if (executeType_int == "8")
                            {
                                executeType_int = "[疗]";
                            }
                            else if (executeType_int == "9")
                            {
                                executeType_int = "[疗]";
                            }
                            // A line whose clacarea_chr equals parameter 4002 is tagged [术],
                            // whatever its order type.
                            if (odrTemp["clacarea_chr"].ToString() == strOPRoomKind)
                            {
                                executeType_int = "[术]";
                            }
                            if (odrTemp["unit_vchr"] != System.DBNull.Value)
                            {

                                itemUnitStyle = odrTemp["unit_vchr"].ToString();
                            }
                            string itemPercent = odrTemp["precent_dec"].ToString().Trim();
                            string memo = "";
                            // Scans every later line, not only neighbours, for the same code,
                            // price, percent, spec, name, order type and clacarea. Each match adds
                            // its amount and money to this line and is marked in idx. Example: two
                            // lines of one item priced 5 with amounts 2 and 3 print as one line
                            // with amount 5 and money 25.
                            for (int k = i + 1; k < intTemp; k++)
                            {
                                if (odrWorks[k]["itemcode_vchr"].ToString().Trim() == itemcode &&
                                    odrWorks[k]["unitprice_dec"].ToString().Trim() == itemprice &&
                                    odrWorks[k]["precent_dec"].ToString().Trim() == itemPercent &&
                                    odrWorks[k]["itemspec_vchr"].ToString().Trim() == itemNorm &&
                                    odrWorks[k]["chargeitemname_chr"].ToString().Trim() == itemname &&
                                    odrWorks[k]["executetype_int"].ToString().Trim() == odrTemp["executetype_int"].ToString() &&
                                    odrWorks[k]["clacarea_chr"].ToString().Trim() == odrTemp["clacarea_chr"].ToString())
                                {
                                    itemQty = itemQty + clsCommon.ConvertObjToDecimal(odrWorks[k]["amount_dec"]);
                                    itemTotalMoney = itemTotalMoney + clsCommon.ConvertObjToDecimal(odrWorks[k]["totalmoney"]);
                                    idx.Add(k);
                                }
                            }

                            // A merged line whose amounts sum to zero, such as a charge and its
                            // reversal, is not printed.
                            if (itemQty != Decimal.Zero)
                            {
                                intRow = dwChild.InsertRow(0);
                                dwChild.SetItemString(intRow, "colxmdm", itemcode);
                                dwChild.SetItemString(intRow, "colrq", itemdate);
                                dwChild.SetItemString(intRow, "colxmmc", odrTemp["chargeitemname_chr"].ToString());
                                dwChild.SetItemString(intRow, "colfpfl", odrTemp["typename_vchr"].ToString());
                                dwChild.SetItemDecimal(intRow, "coldj", clsCommon.ConvertObjToDecimal(itemprice));
                                dwChild.SetItemDecimal(intRow, "colsl", itemQty);
                                dwChild.SetItemDecimal(intRow, "colzfbl", percent);
                                dwChild.SetItemDecimal(intRow, "colje", itemTotalMoney);
                                dwChild.SetItemString(intRow, "colyzlb",executeType_int );
                                dwChild.SetItemString(intRow, "colgg", itemNorm);
                                dwChild.SetItemString(intRow, "coldw", itemUnitStyle);
                                dwChild.SetItemString(intRow, "colbz", memo);
                            }
                        }
                    }
                    // Recomputes the group totals in the list child once all rows are inserted.
                    dwChild.CalculateGroups();
                }
                else
                {
                    // Single-level layout: header text is set on the main DataWindow, and no
                    // category summary or order tag is produced.
                    objDwPrescriptionDetail.DataWindowObject = "d_bih_invoice_entrynew";
                    objDwPrescriptionDetail.Modify("t_hjalririaname.text= '" + hjalririaname + "'");
                    objDwPrescriptionDetail.Modify("t_ksmc.text = '" + currtdept + "'");
                    objDwPrescriptionDetail.Modify("t_zyh.text = '" + InPatientId + "'");
                    objDwPrescriptionDetail.Modify("t_xm.text = '" + pName + "'");
                    objDwPrescriptionDetail.Modify("t_invoiceno.text='" + invoiceno + "'");
                    objDwPrescriptionDetail.Modify("t_fylb.text='" + payType + "'");
                    ArrayList idx = new ArrayList();
                    int intTemp = dtSource.Rows.Count;
                    DataRow odrTemp = null;
                    if (intTemp > 0)
                    {
                        odrTemp = dtSource.Rows[0];
                        if (odrTemp["startdate"].ToString() != "")
                        {
                            // Both dates go into one header field, in the form start 至 end.
                            objDwPrescriptionDetail.Modify("t_date.text='" + Convert.ToDateTime(odrTemp["startdate"]).ToString("yyyy-MM-dd") + " 至" + Convert.ToDateTime(odrTemp["enddate"]).ToString("yyyy-MM-dd") + "'");
                        }
                    }
                    DataRow[] odrWorks = dtSource.Select(string.Empty, "sortcode_int asc, invcateid_chr asc,itemcode_vchr asc,unitprice_dec asc,itemspec_vchr asc");
                    // Uses the same sort and skip list as the 008 layout, but item rows go
                    // straight into the main DataWindow.
                    for (int i = 0; i < intTemp; i++)
                    {
                        if (idx.IndexOf(i) < 0)
                        {
                            odrTemp = odrWorks[i];
                            string itemdate = "";
                            string itemcode = odrTemp["itemcode_vchr"].ToString();
                            string itemprice = odrTemp["unitprice_dec"].ToString().Trim();
                            string itemname = odrTemp["chargeitemname_chr"].ToString();
                            decimal itemQty = clsCommon.ConvertObjToDecimal(odrTemp["amount_dec"]);
                            decimal itemTotalMoney = clsCommon.ConvertObjToDecimal(odrTemp["totalmoney"]);
                            string itemNorm = odrTemp["itemspec_vchr"].ToString().Trim();
                            string itemUnitStyle = string.Empty;
                            if (odrTemp["unit_vchr"] != System.DBNull.Value)
                            {

                                itemUnitStyle = odrTemp["unit_vchr"].ToString();

                            }
                            string itemPercent = odrTemp["precent_dec"].ToString().Trim();
                            string memo = "";
                            // Same merge as the 008 layout, except that order type and clacarea
                            // are not compared, so lines that differ only in those are combined.
                            for (int k = i + 1; k < intTemp; k++)
                            {
                                if (odrWorks[k]["itemcode_vchr"].ToString().Trim() == itemcode &&
                                    odrWorks[k]["unitprice_dec"].ToString().Trim() == itemprice &&
                                    odrWorks[k]["precent_dec"].ToString().Trim() == itemPercent &&
                                    odrWorks[k]["itemspec_vchr"].ToString().Trim() == itemNorm &&
                                    odrWorks[k]["chargeitemname_chr"].ToString().Trim() == itemname)
                                {
                                    itemQty = itemQty + clsCommon.ConvertObjToDecimal(odrWorks[k]["amount_dec"]);
                                    itemTotalMoney = itemTotalMoney + clsCommon.ConvertObjToDecimal(odrWorks[k]["totalmoney"]);
                                    idx.Add(k);
                                }
                            }

                            // Merged lines whose amounts sum to zero are left out here too.
                            if (itemQty != Decimal.Zero)
                            {
                                int intRow = objDwPrescriptionDetail.InsertRow(0);
                                objDwPrescriptionDetail.SetItemString(intRow, "colxmdm", itemcode);
                                objDwPrescriptionDetail.SetItemString(intRow, "colrq", itemdate);
                                objDwPrescriptionDetail.SetItemString(intRow, "colxmmc", odrTemp["chargeitemname_chr"].ToString());
                                objDwPrescriptionDetail.SetItemString(intRow, "colfpfl", odrTemp["typename_vchr"].ToString());
                                objDwPrescriptionDetail.SetItemDecimal(intRow, "coldj", clsCommon.ConvertObjToDecimal(itemprice));
                                objDwPrescriptionDetail.SetItemDecimal(intRow, "colsl", itemQty);
                                objDwPrescriptionDetail.SetItemDecimal(intRow, "colje", itemTotalMoney);
                                objDwPrescriptionDetail.SetItemString(intRow, "colgg", itemNorm);
                                objDwPrescriptionDetail.SetItemString(intRow, "coldw", itemUnitStyle);
                                objDwPrescriptionDetail.SetItemString(intRow, "colbz", memo);
                            }
                        }
                    }
                    objDwPrescriptionDetail.CalculateGroups();
                }

                // The filled DataStore is handed to the print dialog, which is shown modally.
                frmPrintDialog frmPrint = new frmPrintDialog(objDwPrescriptionDetail);

                frmPrint.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// 病种审批必须要有个原因，如不是特殊指出写“常规病种”
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="strDiseaseID"></param>
        /// <param name="strDiseaseName"></param>
        /// <param name="strTypeid_chr"></param>
        /// <param name="type_mode"></param>
        /// <param name="strBakmsg"></param>
        public void DiseaseReplay(string strRegisterID, string strDiseaseID, string strDiseaseName, string strTypeid_chr, int type_mode,string strBakmsg)
        {
            // Data access object used for the parameter lookup, the role check and the save.
            jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery objVobj = new jalmeDor.Ipd.Base.Dcl.Common.clsDcl_PatientQuery();
            string strFlagValue="";

            //获取医保审批权限参数值
            long lngSysparam = objVobj.GetSysparmInfo_gy( "4006", out strFlagValue);
            // Stays false unless the role check below runs and reports that the login user holds
            // the role.
            bool blnFalg = false;
            // Parameter 4006 must exist and be non-empty. Its value is the role id checked against
            // the login employee.
            if (lngSysparam > 0 && strFlagValue!="")
            {
                //判断登陆人是否有操作权利。
                lngSysparam = objVobj.GetEmprolemapInfo_gy( m_objViewer.LoginInfo.m_strEmpID, strFlagValue,out blnFalg);             
            }
            else
            {
                MessageBox.Show("保存失败，您没有在“系统参数表”中设置医保审核角色的参数。参数代码：4006，参数值：为<医保单病种审批权限>角色id");
                return;
            }
            // The save runs only when the role lookup succeeded and granted the role. A failed
            // lookup gets the same no-permission message.
            if (lngSysparam > 0 && blnFalg)
            {
                lngSysparam = objVobj.SaveDiseaseReplay(strRegisterID, strDiseaseID, strDiseaseName, strTypeid_chr, type_mode, m_objViewer.LoginInfo.m_strEmpID, strBakmsg);
                // After a successful save the query is rerun with the form's current conditions. A
                // save that returns zero or less shows no message.
                if (lngSysparam > 0)
                {
                    
                    MessageBox.Show("单病种批复成功。");
                    this.LoadPatientInfo();
                }
            }
            else
            {
                MessageBox.Show("保存失败，您没有操作权限,请在角色管理处添加您为医保单病种审核角色。");
                return;
            }

        }
    }
}
