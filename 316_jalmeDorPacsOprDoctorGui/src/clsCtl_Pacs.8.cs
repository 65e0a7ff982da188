/*
 * Fills the left-hand search panel of the PACS doctor form with its lookup lists and default
 * filter values. It runs in one pass and in this order: a prior query call, a fixed sex list, and
 * the check-part picker bound to a table from the query service. Next comes the image-type list,
 * built from a blank entry, two pipe-separated system parameters and the check-category table.
 * Then it sets report states and today's date range, and binds the department picker and the
 * doctor and staff pickers. The check-part picker and the image-type list are each loaded twice,
 * and the second load clears and rebuilds them, so the final state comes from that second pass.
 * Every control is reached through objFrmWSLeft, which must be set before the call because it is
 * dereferenced from the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_Pacs : clsController_Base
    {
       /// <summary>
       /// 初始化检查部位等静态数据数据
       /// </summary>
        public void mthInterfaceInit()
        {
            // Called first, before any control on the left panel is populated.
            mthQueryPatientImageInfo();
            // This id keys every system-parameter lookup below and is passed as both the first and
            // last argument of m_lngGetAllCheckPart.
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            int i = 0;
            // Items are appended without clearing, so the blank entry sits at index 0 only when
            // the list starts empty.
            objFrmWSLeft.cboSex.Items.Add("");
            objFrmWSLeft.cboSex.Items.Add("男");
            objFrmWSLeft.cboSex.Items.Add("女");
            objFrmWSLeft.cboSex.Items.Add("不详");

            clsDcl_PACS objDclPacs = new clsDcl_PACS();
            System.Data.DataTable objDtbData = null;
            // Two data sources are used side by side: the service proxy serves check parts, while
            // the local clsDcl_PACS instance serves check categories.
            Inf_clsPACS_QuerySvc objDcl_PACS = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

            objFrmWSLeft.cboImageType.Items.Clear();

            // Parameter 9040 holds pipe-separated codes and 9041 the matching display texts; they
            // are paired by position, so both must split into the same number of segments.
            string strImageType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9040", strHjalririaID);
            string strImageTypeText = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9041", strHjalririaID);

            DataTable objModalityTable = null;

            //启用检查部位
            long lngRet = objDcl_PACS.m_lngGetAllCheckPart(strHjalririaID, out objDtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The return code is not checked; only a non-null table leads to binding, otherwise
            // the picker keeps what it already had.
            if (objDtbData != null)
            {
                objFrmWSLeft.m_cboCheckPart.Columns.Clear();
                // The first column has width 0, so partid is carried but hidden; the third column
                // shows partid again at width 80, next to name, pinyin code and wubi code.
                objFrmWSLeft.m_cboCheckPart.Columns.AddRange(new TextBoxFilterColumn[]
                {
                    new TextBoxFilterColumn("partid","部位ID",0),
                    new TextBoxFilterColumn("partname","部位名称",80),
                    new TextBoxFilterColumn("partid","部位ID",80),
                    new TextBoxFilterColumn("pycode_vchr","拼音码",80),
                    new TextBoxFilterColumn("wbcode_vchr","五笔码",80)
                });
                objFrmWSLeft.m_cboCheckPart.DisplayMember = "partname";
                objFrmWSLeft.m_cboCheckPart.ValueMember = "partid";
                // DisplayMember and ValueMember are set before DataSource, so the binding shows
                // partname and returns partid as the value.
                objFrmWSLeft.m_cboCheckPart.DataSource = objDtbData;             
            }

            // lngRet is overwritten here; from now on it holds the category query's result, which
            // gates the category loops.
            lngRet = objDclPacs.m_lngGetCheckCategory(strHjalririaID, out objModalityTable);

            // The blank pair keeps index 0 empty, which both the SelectedIndex > 0 test below and
            // SelectedIndex = 0 at the end rely on.
            this.objFrmWSLeft.cboImageType.Items.Add(new PairCC("", ""));
            if (!string.IsNullOrEmpty(strImageType))
            {
                string[] m_strImageType = strImageType.Split('|');
                string[] m_strImageTypeText = strImageTypeText.Split('|');

                // Example: codes "A|B|C" with texts "a|b" give 3 and 2 segments, so the message is
                // shown and no configured type is added, while category rows are still appended
                // afterwards.
                if (m_strImageType.Length != m_strImageTypeText.Length)
                {
                    MessageBox.Show("系统配置维护错误，请联系管理员维护好系统配置");
                }
                else
                {
                    for (int m = 0; m < m_strImageType.Length; m++)
                    {
                        // Configured entries are built as (code, text), trimmed, in that argument
                        // order.
                        objFrmWSLeft.cboImageType.Items.Add(new PairCC(m_strImageType[m].ToString().Trim(), m_strImageTypeText[m].ToString().Trim()));
                    }
                }
            }
            if (lngRet != -1)
            {
                i = 0;
                for (; i < objModalityTable.Rows.Count; i++)
                {
                    // Rows whose category name is DBNull are skipped; every other row becomes a
                    // pair of (name, id), both trimmed.
                    if (objModalityTable.Rows[i]["CATEGORY_NAME_VCHR"] == System.DBNull.Value)
                    {
                        continue;
                    }
                    else
                    {
                        objFrmWSLeft.cboImageType.Items.Add(new PairCC(objModalityTable.Rows[i]["CATEGORY_NAME_VCHR"].ToString().Trim(), objModalityTable.Rows[i]["CATEGORY_ID_CHR"].ToString().Trim()));
                    }
                }
            }

            PairCC objPairCCValue = null;
            // Everything below, including report states, the date range, departments and every
            // doctor picker, runs whatever the selection. At index 0 or -1 the blank pair is
            // used, so no modality code is chosen.
            if (objFrmWSLeft.cboImageType.SelectedIndex > 0)
            {
                objPairCCValue = (PairCC)objFrmWSLeft.cboImageType.Items[objFrmWSLeft.cboImageType.SelectedIndex];
            }
            else
            {
                objPairCCValue = new PairCC("", "");
            }

            string strModality = string.Empty;
            // Only three names map to a code: "CT-A" to "5", "CR" to "44" and "X光" to "42"; any
            // other name, including the blank pair, leaves strModality empty. Example: a selected
            // "CR" pair yields "44".
            switch (objPairCCValue.Name.Trim())
            {
                case "CT-A":
                    strModality = "5";
                    break;
                case "CR":
                    strModality = "44";
                    break;
                case "X光":
                    strModality = "42";
                    break;
            }

            // Repeats the check-part query; Columns.Clear before AddRange keeps the picker at five
            // columns instead of ten.
            long lngRetAgain = objDcl_PACS.m_lngGetAllCheckPart(strHjalririaID, out objDtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (objDtbData != null)
            {
                objFrmWSLeft.m_cboCheckPart.Columns.Clear();
                objFrmWSLeft.m_cboCheckPart.Columns.AddRange(new TextBoxFilterColumn[]
                {
                    new TextBoxFilterColumn("partid","部位ID",0),
                    new TextBoxFilterColumn("partname","部位名称",80),
                    new TextBoxFilterColumn("partid","部位ID",80),
                    new TextBoxFilterColumn("pycode_vchr","拼音码",80),
                    new TextBoxFilterColumn("wbcode_vchr","五笔码",80)
                });
                objFrmWSLeft.m_cboCheckPart.DisplayMember = "partname";
                objFrmWSLeft.m_cboCheckPart.ValueMember = "partid";
                objFrmWSLeft.m_cboCheckPart.DataSource = objDtbData;
            }

            // Clearing drops every entry from the first pass, so the list ends as one blank pair,
            // the configured types and the category names, each once.
            this.objFrmWSLeft.cboImageType.Items.Clear();

            strImageType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9040", strHjalririaID);
            strImageTypeText = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9041", strHjalririaID);

            // The result goes to lngRetAgain, but the loop below is still gated by lngRet from the
            // first category query.
            lngRetAgain = objDclPacs.m_lngGetCheckCategory(strHjalririaID, out objModalityTable);
            this.objFrmWSLeft.cboImageType.Items.Add(new PairCC("", ""));
            if (!string.IsNullOrEmpty(strImageType))
            {
                string[] m_strImageType = strImageType.Split('|');
                string[] m_strImageTypeText = strImageTypeText.Split('|');

                if (m_strImageType.Length != m_strImageTypeText.Length)
                {
                    MessageBox.Show("系统配置维护错误，请联系管理员维护好系统配置");
                }
                else
                {
                    for (int m = 0; m < m_strImageType.Length; m++)
                    {
                        objFrmWSLeft.cboImageType.Items.Add(new PairCC(m_strImageType[m].ToString().Trim(), m_strImageTypeText[m].ToString().Trim()));
                    }
                }
            }
            if (lngRet != -1)
            {
                i = 0;
                for (; i < objModalityTable.Rows.Count; i++)
                {
                    if (objModalityTable.Rows[i]["CATEGORY_NAME_VCHR"] == System.DBNull.Value)
                    {
                        continue;
                    }
                    else
                    {
                        objFrmWSLeft.cboImageType.Items.Add(new PairCC(objModalityTable.Rows[i]["CATEGORY_NAME_VCHR"].ToString().Trim(), objModalityTable.Rows[i]["CATEGORY_ID_CHR"].ToString().Trim()));
                    }
                }
            }
            // Index 0 always exists because the blank pair was added just above, so the image-type
            // filter starts with no type chosen.
            objFrmWSLeft.cboImageType.SelectedIndex = 0;

            #region 报告状态
            objFrmWSLeft.cboReportState.Items.Add("全部");

            objFrmWSLeft.cboReportState.Items.Add("待写");

            // blnIsSZ adds "保存" and "退审", which shifts positions: without it the list is 全部, 待写,
            // 待审, 审核 (待审 at index 2); with it, 全部, 待写, 保存, 待审, 审核, 退审 (待审 at index 3).
            if (blnIsSZ) objFrmWSLeft.cboReportState.Items.Add("保存");

            objFrmWSLeft.cboReportState.Items.Add("待审");

            objFrmWSLeft.cboReportState.Items.Add("审核");

            if (blnIsSZ) objFrmWSLeft.cboReportState.Items.Add("退审");
            if (objFrmWSLeft != null)
            {
                // Both branches select "全部"; only the double-screen layout appends "已作废" as the
                // last state.
                if (objFrmWSLeft.IsDoubleScreen)
                {
                    objFrmWSLeft.cboReportState.Items.Add("已作废");
                    objFrmWSLeft.cboReportState.SelectedIndex = 0;
                }
                else
                {
                    objFrmWSLeft.cboReportState.SelectedIndex = 0;
                }
            }
            #endregion

            DateTime t = System.DateTime.Now;
            // Builds midnight of the current day from its year, month and day, parsed by
            // Convert.ToDateTime with the current culture; at 15:42 the range becomes today
            // 00:00:00 to today 15:42.
            DateTime time = System.Convert.ToDateTime(t.Year.ToString() + "-" + t.Month.ToString() + "-" + t.Day.ToString() + " 00:00:00");
            // Both date pickers are set before the query below, so a first query uses today's
            // range.
            objFrmWSLeft.dtpTo.Value = t;
            objFrmWSLeft.dtpFrom.Value = time;
            // In double-screen mode the query runs here with null sender and args, before
            // departments and doctors are bound, so those pickers are still empty when it runs.
            if(objFrmWSLeft.IsDoubleScreen) objFrmWSLeft.m_cmdQuery_Click(null, null);

            //报告科室
            DataTable dataTable = null;
            clsDcl_PACS objDclData = new clsDcl_PACS();
            // The return code is ignored; the table is bound as returned.
            objDclData.m_lngGetdeptdescData(out dataTable);
            // Unlike the check-part picker, these columns are added without a Clear first, so each
            // call appends another set.
            objFrmWSLeft.m_ctlDept.Columns.AddRange(new TextBoxFilterColumn[] {
				    new TextBoxFilterColumn("deptid_chr", "部门ID", 0), 
				    new TextBoxFilterColumn("deptname_vchr", "部门名称", 80), 
				    new TextBoxFilterColumn("pycode_chr", "拼音码", 80), 
				    new TextBoxFilterColumn("wbcode_chr", "五笔码", 80)});
            objFrmWSLeft.m_ctlDept.DisplayMember = "deptname_vchr";
            objFrmWSLeft.m_ctlDept.ValueMember = "deptid_chr";
            objFrmWSLeft.m_ctlDept.DataSource = dataTable;
            //送检医生
            objDclData.m_lngGetDoctorBYdeptData(out dataTable, "", true);
            objFrmWSLeft.m_ctlSendDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
				    new TextBoxFilterColumn("empid_chr", "医生ID", 0), 
				    new TextBoxFilterColumn("lastname_vchr", "医生名称", 80), 
                    new TextBoxFilterColumn("empno_chr", "医生名称", 80), 
				    new TextBoxFilterColumn("pycode_chr", "拼音码", 80), 
				    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            objFrmWSLeft.m_ctlSendDoctor.DisplayMember = "lastname_vchr";
            objFrmWSLeft.m_ctlSendDoctor.ValueMember = "empid_chr";
            objFrmWSLeft.m_ctlSendDoctor.DataSource = dataTable;
            //报告医生
            objDclData.m_lngGetDoctorBYdeptData(out dataTable, objFrmWSLeft.LoginInfo.m_strDepartmentID, false);
            objFrmWSLeft.m_ctlReportDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
				    new TextBoxFilterColumn("empid_chr", "医生ID", 0), 
				    new TextBoxFilterColumn("lastname_vchr", "医生名称", 80), 
                    new TextBoxFilterColumn("empno_chr", "医生名称", 80), 
				    new TextBoxFilterColumn("pycode_chr", "拼音码", 80), 
				    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            objFrmWSLeft.m_ctlReportDoctor.DisplayMember = "lastname_vchr";
            objFrmWSLeft.m_ctlReportDoctor.ValueMember = "empid_chr";
            objFrmWSLeft.m_ctlReportDoctor.DataSource = dataTable;

            // txtAduitDoctor, txtReportDoctor, m_ctlConfirmtDoctor and m_ctlSignDoctor reuse the
            // same DataTable instance as m_ctlReportDoctor, so all five list the rows of the one
            // query made with the login department id.
            this.objFrmWSLeft.txtAduitDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
                    new TextBoxFilterColumn("empid_chr", "员工ID", 0),
                    new TextBoxFilterColumn("lastname_vchr", "员工名称", 120), 
                    new TextBoxFilterColumn("empno_chr", "员工工号", 80),                
                    new TextBoxFilterColumn("pycode_chr", "拼音码", 80),
                    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            this.objFrmWSLeft.txtAduitDoctor.DisplayMember = "lastname_vchr";
            this.objFrmWSLeft.txtAduitDoctor.ValueMember = "empid_chr";
            this.objFrmWSLeft.txtAduitDoctor.DataSource = dataTable;

            // This staff layout widens the name column to 120 against 80 in the doctor pickers,
            // while the id column stays hidden at width 0.
            this.objFrmWSLeft.txtReportDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
                    new TextBoxFilterColumn("empid_chr", "员工ID", 0),
                    new TextBoxFilterColumn("lastname_vchr", "员工名称", 120), 
                    new TextBoxFilterColumn("empno_chr", "员工工号", 80),                
                    new TextBoxFilterColumn("pycode_chr", "拼音码", 80),
                    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            this.objFrmWSLeft.txtReportDoctor.DisplayMember = "lastname_vchr";
            this.objFrmWSLeft.txtReportDoctor.ValueMember = "empid_chr";
            this.objFrmWSLeft.txtReportDoctor.DataSource = dataTable;

            this.objFrmWSLeft.m_ctlConfirmtDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
				    new TextBoxFilterColumn("empid_chr", "医生ID", 0), 
				    new TextBoxFilterColumn("lastname_vchr", "医生名称", 80), 
                    new TextBoxFilterColumn("empno_chr", "医生名称", 80), 
				    new TextBoxFilterColumn("pycode_chr", "拼音码", 80), 
				    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            this.objFrmWSLeft.m_ctlConfirmtDoctor.DisplayMember = "lastname_vchr";
            this.objFrmWSLeft.m_ctlConfirmtDoctor.ValueMember = "empid_chr";
            this.objFrmWSLeft.m_ctlConfirmtDoctor.DataSource = dataTable;


            this.objFrmWSLeft.m_ctlSignDoctor.Columns.AddRange(new TextBoxFilterColumn[] {
				    new TextBoxFilterColumn("empid_chr", "医生ID", 0), 
				    new TextBoxFilterColumn("lastname_vchr", "医生名称", 80), 
                    new TextBoxFilterColumn("empno_chr", "医生名称", 80), 
				    new TextBoxFilterColumn("pycode_chr", "拼音码", 80), 
				    new TextBoxFilterColumn("wbcode_vchr", "五笔码", 80)});
            this.objFrmWSLeft.m_ctlSignDoctor.DisplayMember = "lastname_vchr";
            this.objFrmWSLeft.m_ctlSignDoctor.ValueMember = "empid_chr";
            this.objFrmWSLeft.m_ctlSignDoctor.DataSource = dataTable;

            
        }
    }
}
