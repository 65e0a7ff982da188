/*
 * Looks up a patient's insurance details for a chosen date and sends one of six queries to the
 * insurance interface, showing the result in a grid. m_mthSearchInfo loads local patient rows for
 * the date and type into dtInfo and lists the distinct names. m_mthUpdateInfo filters dtInfo by
 * the selected name or registration to fill the dependent boxes. m_mthQuery takes those boxes as
 * inputs for the query chosen in cmbQueryType. Because dtInfo is shared, m_mthUpdateInfo changes
 * nothing until m_mthSearchInfo has loaded rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_InfoNotify : jalmeDor.Base.Gui.clsController_Base
    {
        #region IniController
        public clsDcl_YB objDomain = new clsDcl_YB();
      
        private frmInfoNotify m_objViewer;
        private DataTable dtInfo = new DataTable();
        /// <summary>
        /// Exposes the same table the search fills; assigning it replaces the rows that
        /// m_mthUpdateInfo filters.
        /// </summary>
        public DataTable DtInfo
        {
            get { return dtInfo; }
            set { dtInfo = value; }
        }


        /// <summary>
        /// 界面设置开始
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {

            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmInfoNotify)frmMDI_Child_Base_in;

        }
        #endregion
        public void m_mthLoad()
        {
            // Starts both lists on their first entry, so m_mthQuery defaults to query index 0.
            m_objViewer.cmbType.SelectedIndex = 0;
            m_objViewer.cmbQueryType.SelectedIndex = 0;
            clsYBPublic.m_lngInitialize();//调医保           
        }
        public void m_mthSearchInfo()
        {
            // Every box derived from the previous search is emptied first, so numbers from that
            // search are not left in them.
            dtInfo = new DataTable();
            m_objViewer.cmbName.Items.Clear();
            m_objViewer.cboJZDJH.Items.Clear();
            m_objViewer.cmbJSYWH.Items.Clear();
            m_objViewer.txtIDCard.Text = "";
            m_objViewer.textCBH.Text = "";
            m_objViewer.txtSNZZH.Text = "";
            objDomain.m_lngGetPatientInfo(m_objViewer.dtDate.Value, m_objViewer.cmbType.SelectedIndex, out dtInfo);
            // Each name is listed once even if the patient has several rows, and the first is then
            // selected; with no rows the name list stays empty.
            if (dtInfo.Rows.Count>0)
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    if (!m_objViewer.cmbName.Items.Contains(dtInfo.Rows[i]["name"].ToString()))
                    { m_objViewer.cmbName.Items.Add(dtInfo.Rows[i]["name"]); }
                }
                m_objViewer.cmbName.SelectedIndex = 0;
            }
            m_mthUpdateInfo(-1);
        }
        /// <summary>
        /// type 0 fills the identity boxes and the registration list from the rows of the selected
        /// name. type 1 fills the settlement list and transfer number from the rows of the selected
        /// registration. Any other value, including the default -1 used at the end of
        /// m_mthSearchInfo, changes nothing, and an empty dtInfo changes nothing either.
        /// </summary>
        public void m_mthUpdateInfo(int type = -1)
        {
            if (dtInfo.Rows.Count>0)
            {
                if (type==0)
                {
                    DataView v1 = dtInfo.DefaultView;
                    // Quotes are doubled so the filter stays valid: a'b becomes name = 'a''b'. The
                    // filter is set on dtInfo's shared DefaultView, and ToTable copies only the
                    // matching rows; the identity card and grsxh come from the first match.
                    v1.RowFilter = "name = '" + m_objViewer.cmbName.Text.Replace("'", "''") + "'";
                    DataTable dt = v1.ToTable();
                    m_objViewer.txtIDCard.Text = dt.Rows[0]["idcard_chr"].ToString();
                    m_objViewer.textCBH.Text = dt.Rows[0]["grsxh"].ToString();
                    // The registration list is rebuilt from the rows of the selected name, and the
                    // settlement list and transfer number of the earlier one are emptied.
                    m_objViewer.cboJZDJH.Items.Clear();
                    m_objViewer.cmbJSYWH.Items.Clear();
                    m_objViewer.txtSNZZH.Text = "";
                    m_objViewer.txtSNZZH.Visible = false;
                    m_objViewer.label2.Visible = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (!m_objViewer.cboJZDJH.Items.Contains(dt.Rows[i]["jzjlh"].ToString()))
                        {
                            m_objViewer.cboJZDJH.Items.Add(dt.Rows[i]["jzjlh"]);
                        }  
                    }
                }
                else if (type == 1)
                {
                    DataView v1 = dtInfo.DefaultView;
                    // Same quote doubling as above, now on jzjlh, over the same shared view.
                    v1.RowFilter = "jzjlh = '" + m_objViewer.cboJZDJH.Text.Replace("'", "''") + "'";
                    DataTable dt = v1.ToTable();
                    m_objViewer.cmbJSYWH.Items.Clear();
                    m_objViewer.txtSNZZH.Text = "";
                    m_objViewer.txtSNZZH.Visible = false;
                    m_objViewer.label2.Visible = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each settlement number of the selected registration is listed once.
                        if (!m_objViewer.cmbJSYWH.Items.Contains(dt.Rows[i]["jsywh"].ToString()))
                        {
                            m_objViewer.cmbJSYWH.Items.Add(dt.Rows[i]["jsywh"].ToString());
                        }
                        // The transfer-number box and its label are shown only when a row has
                        // snzzdjh; they are emptied and hidden before the rows are read.
                        if (!string.IsNullOrEmpty(dt.Rows[i]["snzzdjh"].ToString()))
                        {
                            m_objViewer.txtSNZZH.Visible = true;
                            m_objViewer.label2.Visible = true;
                            // When several rows carry snzzdjh, the last one read is the value left
                            // in the box.
                            m_objViewer.txtSNZZH.Text = dt.Rows[i]["snzzdjh"].ToString();
                        }
                    } 
                }
              
            }
        }
        /// <summary>
        /// Each index first checks the boxes it needs and stops with a warning if one is empty:
        /// indexes 0, 1, 3 and 4 need textCBH, 2 needs cmbJSYWH and cboJZDJH, and 5 needs textCBH
        /// and cboJZDJH. Results go into the local dt, which the grid shows at the end; an index
        /// outside 0 to 5 runs no query.
        /// </summary>
        public void m_mthQuery()
        {
            long m_lngRes = -1;
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            bool charge = false;
            Waitting.WaittingForWork((o) =>
            {
                if (m_objViewer.cmbQueryType.SelectedIndex == 0)           //病人信息查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
                    {
                        UtilTools.ShowWarn("参保号为空！");
                        return;
                    }
                    // Only the first returned patient is shown, as one row under Chinese column
                    // names; an empty list leaves dt with no columns.
                    List <clsGALRIRAPatient_VO> dtPatientDetail = new List<clsGALRIRAPatient_VO>();
                    m_lngRes = clsYBPublic.m_lngFun4002(m_objViewer.txtIDCard.Text, m_objViewer.textCBH.Text, out dtPatientDetail);
                    if (dtPatientDetail.Count >0)
                    {
                        dt.Columns.Add("公民身份号码");
                        dt.Columns.Add("个人参保号");
                        dt.Columns.Add("姓名");
                        dt.Columns.Add("性别");
                        dt.Columns.Add("人员类别");
                        dt.Columns.Add("公务员类别");
                        dt.Columns.Add("医疗参保日期");
                        dt.Columns.Add("医疗参保状态");
                        dt.Columns.Add("医疗记帐金额");
                        dt.Columns.Add("结算方式");
                        dt.Columns.Add("补充医疗参保状态");
                        dt.Columns.Add("补充医疗可记帐金额");
                        DataRow dr = dt.NewRow();
                        dr["公民身份号码"] = dtPatientDetail[0].GMSFHM;
                        dr["个人参保号"] = dtPatientDetail[0].GRSXH;
                        dr["姓名"] = dtPatientDetail[0].XM;
                        dr["性别"] = dtPatientDetail[0].XB;
                        dr["人员类别"] = dtPatientDetail[0].RYLB;
                        dr["公务员类别"] = dtPatientDetail[0].GWYLB;
                        dr["医疗参保日期"] = dtPatientDetail[0].ZYYILCBRQ;
                        dr["医疗参保状态"] = dtPatientDetail[0].ZYYILCBZT;
                        dr["医疗记帐金额"] = dtPatientDetail[0].ZYYLKBJE;
                        dr["结算方式"] = dtPatientDetail[0].JISFS;
                        dr["补充医疗参保状态"] = dtPatientDetail[0].BCYLCBZT;
                        dr["补充医疗可记帐金额"] = dtPatientDetail[0].BCYLKBJE;
                        dt.Rows.Add(dr);
                    }
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 1)           //门诊登记信息查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
                    {
                        UtilTools.ShowWarn("参保号为空！");
                        return;
                    }
                    // The registration box is sent as it stands; it is not checked and may be
                    // empty.
                    m_lngRes = clsYBPublic.m_lngFun1001(m_objViewer.cboJZDJH.Text, m_objViewer.textCBH.Text, m_objViewer.txtIDCard.Text, out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 2)           //门诊结算信息查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.cmbJSYWH.Text)) { UtilTools.ShowWarn("结算业务号为空！"); return; }
                    if (string.IsNullOrEmpty(m_objViewer.cboJZDJH.Text)) { UtilTools.ShowWarn("就医登记号为空！"); return; }

                    // Only dt is shown in the grid.
                    m_lngRes = clsYBPublic.m_lngFun4003(m_objViewer.cboJZDJH.Text, m_objViewer.cmbJSYWH.Text, out dt,out dt2);
                    if (m_lngRes > 0)
                    {
                        charge = true;
                    }
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 3)           //住院登记信息查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
                    {
                        UtilTools.ShowWarn("参保号为空！");
                        return;
                    }
                    m_lngRes = clsYBPublic.m_lngFun2041(m_objViewer.txtIDCard.Text, m_objViewer.textCBH.Text, out dt);
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 4)           //住院接收转诊确认信息查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
                    {
                        UtilTools.ShowWarn("参保号为空！");
                        return;
                    }
                    // The transfer number is sent even when its box is hidden, in which case
                    // m_mthUpdateInfo has left it empty.
                    m_lngRes = clsYBPublic.m_lngFun2054(m_objViewer.txtIDCard.Text, m_objViewer.textCBH.Text, m_objViewer.txtSNZZH.Text, out dt);                    
                }
                else if (m_objViewer.cmbQueryType.SelectedIndex == 5)           //住院登记撤销查询
                {
                    if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
                    {
                        UtilTools.ShowWarn("参保号为空！");
                        return;
                    }
                    if (string.IsNullOrEmpty(m_objViewer.cboJZDJH.Text))
                    {
                        UtilTools.ShowWarn("就诊登记号为空！");
                        return;
                    }
                    m_lngRes = clsYBPublic.m_lngFun4006(m_objViewer.txtIDCard.Text, m_objViewer.textCBH.Text, m_objViewer.cboJZDJH.Text, out dt);
                }
            }, null, "正在查询，请稍后...", m_objViewer);
            // The grid is bound once WaittingForWork has returned; if a check stopped the query,
            // dt is still the empty table made above and the grid is cleared.
            m_objViewer.m_gridChargeInfo.DataSource = dt;
        }
    }
}
