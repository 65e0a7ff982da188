/*
 * Drives part of the inhabitant health-record screen: a cascading address picker, inhabitant
 * lookup with history summaries, EHR card printing, function-key shortcuts, detail views for
 * history lists, synchronized scrolling, load-time configuration and the check-result grid. The
 * address lists all read the controller's shared dictionary table through its DefaultView, whose
 * RowFilter each call overwrites. They take their parent code from the m_strNative fields, which
 * the ItemSelectedOK handlers and Load write. Load must run first: it reads system parameters into
 * m_intIsCityStandard and related fields that later handlers test, and it seeds the parent codes
 * from parameter 2502. Address levels are chosen top-down, and each selection refills only the
 * level directly below.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule;
using jalmeDor.Ehr.Control;
using jalmeDor;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{    
    public partial class ctlInhabitantHealthRecords : ctlCSBaseControl, IWorkItem
    {
        #region   已有代码

        #region volunteer codes

        /// <summary>
        /// Builds the province list from dictionary rows of kind 29, plus a placeholder row named
        /// "不详" added through AddNew on the view before ToTable copies it. Returns null when the
        /// dictionary table is not loaded. The view is shared with the other list builders, so its
        /// RowFilter is replaced here and any earlier filter is lost.
        /// </summary>
        private DataTable m_txtAddressProvince_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;

            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 29";
            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            // RowStateFilter is set only here; the other builders reuse whatever row-state filter
            // the shared view last had.
            m_objController.m_dtDictSet.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Lists the children of the selected province: dictionary rows whose dictkind_chr equals
        /// the province code in m_strNativeP, plus the "不详" placeholder. The code goes through
        /// Convert.ToInt64, so an empty string gives 0, a non-numeric code throws FormatException,
        /// and leading zeros are dropped; for example "0440" becomes the filter dictkind_chr='440'.
        /// </summary>
        private DataTable m_txtAddressCity_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            long parentcodechr = m_strNativeP == string.Empty ? 0 : Convert.ToInt64(m_strNativeP);

            // The number is written back as text inside quotes, so the filter compares strings; a
            // child row's kind text must equal the parent code with any leading zeros removed.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + parentcodechr.ToString() + "'";

            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Same pattern one level down: the county list filters on the city code in m_strNativeC,
        /// with the same empty-to-0 and numeric rules.
        /// </summary>
        private DataTable m_txtAddressCounty_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            long parentcodechr = m_strNativeC == string.Empty ? 0 : Convert.ToInt64(m_strNativeC);
            
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + parentcodechr.ToString() + "'";

            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Village list, keyed by the county code in m_strNativeQ.
        /// </summary>
        private DataTable m_txtAddressVillage_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            long parentcodechr = m_strNativeQ == string.Empty ? 0 : Convert.ToInt64(m_strNativeQ);
            
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + parentcodechr.ToString() + "'";

            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Hamlet list, keyed by the village code in m_strNativeV, which Load can seed from
        /// parameter 2502 when that value has four parts.
        /// </summary>
        private DataTable m_txtAddressHamlet_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            long parentcodechr = m_strNativeV == string.Empty ? 0 : Convert.ToInt64(m_strNativeV);
            
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + parentcodechr.ToString() + "'";

            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Door-plate list, keyed by m_strNativeH. Only the hamlet selection handler sets this
        /// field, and Load never seeds it.
        /// </summary>
        private DataTable m_txtAddressDoorPlate_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            long parentcodechr = m_strNativeH == string.Empty ? 0 : Convert.ToInt64(m_strNativeH);

            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + parentcodechr.ToString() + "'";

            DataView dataView = m_objController.m_dtDictSet.DefaultView;
            DataRowView rowView = dataView.AddNew();
            rowView["dictname_vchr"] = "不详";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Runs when a province is chosen: it stores the province code, then rebuilds the city list
        /// from it. The code must be stored before the city data source is requested, because
        /// m_txtAddressCity_GetListDataSource reads m_strNativeP. The sender has to be a
        /// txtListView, since its Value is read without a null check.
        /// </summary>
        private void m_txtAddressProvince_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView lsv = s as txtListView;
            m_strNativeP = lsv.Value;
            
            // The column layout (code 60 px, name 120 px) is created only the first time; later
            // selections reuse the existing list view and just refill it.
            if (m_txtAddressCity.m_listView == null)
            {
                clsColumns_VO[] m_aryColumns = new clsColumns_VO[2]{
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left ,60),
                        new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left,120)};
                m_txtAddressCity.m_mthInitListView(m_aryColumns);
            }
            m_txtAddressCity.m_dtbDataSourse = this.m_txtAddressCity_GetListDataSource();
            m_txtAddressCity.m_mthFillData();
           // Clearing the city text and value forces a new city pick. Only this one level is
           // cleared, so the county and lower boxes keep their earlier text until their own parent
           // changes.
           m_txtAddressCity.Text = "";
            m_txtAddressCity.Value = "";
        }

        /// <summary>
        /// City chosen: stores m_strNativeC and reloads the county list, in the same order and with
        /// the same first-time column setup as the province handler.
        /// </summary>
        private void m_txtAddressCity_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView lsv = s as txtListView;
            m_strNativeC = lsv.Value;
            
            if (m_txtAddressCounty.m_listView == null)
            {
                clsColumns_VO[] m_aryColumns = new clsColumns_VO[2]{
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left ,60),
                        new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left,120)};
                m_txtAddressCounty.m_mthInitListView(m_aryColumns);
            }
            m_txtAddressCounty.m_dtbDataSourse = this.m_txtAddressCounty_GetListDataSource();
            m_txtAddressCounty.m_mthFillData();
            m_txtAddressCounty.Text = "";
            m_txtAddressCounty.Value = "";
        }

        /// <summary>
        /// County chosen: stores m_strNativeQ and reloads the village list.
        /// </summary>
        private void m_txtAddressCounty_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView lsv = s as txtListView;
            m_strNativeQ = lsv.Value;
            if (m_txtAddressVillage.m_listView == null)
            {
                clsColumns_VO[] m_aryColumns = new clsColumns_VO[2]{
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left ,60),
                        new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left,120)};
                m_txtAddressVillage.m_mthInitListView(m_aryColumns);
            }
            m_txtAddressVillage.m_dtbDataSourse = this.m_txtAddressVillage_GetListDataSource();
            m_txtAddressVillage.m_mthFillData();
            m_txtAddressVillage.Text = "";
            m_txtAddressVillage.Value = "";
        }

        /// <summary>
        /// Village chosen: stores m_strNativeV and reloads the hamlet list.
        /// </summary>
        private void m_txtAddressVillage_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView lsv = s as txtListView;
            m_strNativeV = lsv.Value;
            if (m_txtAddressHamlet.m_listView == null)
            {
                clsColumns_VO[] m_aryColumns = new clsColumns_VO[2]{
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left ,60),
                        new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left,120)};
                m_txtAddressHamlet.m_mthInitListView(m_aryColumns);
            }
            m_txtAddressHamlet.m_dtbDataSourse = this.m_txtAddressHamlet_GetListDataSource();
            m_txtAddressHamlet.m_mthFillData();
            m_txtAddressHamlet.Text = "";
            m_txtAddressHamlet.Value = "";
        }

        /// <summary>
        /// Hamlet chosen: stores m_strNativeH and reloads the door-plate list, the last level of
        /// the cascade.
        /// </summary>
        private void m_txtAddressHamlet_ItemSelectedOK(object s, EventArgs e)
        {
            txtListView lsv = s as txtListView;
            m_strNativeH = lsv.Value;
            if (m_txtAddressDoorPlate.m_listView == null)
            {
                clsColumns_VO[] m_aryColumns = new clsColumns_VO[2]{
                        new clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left ,60),
                        new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left,120)};
                m_txtAddressDoorPlate.m_mthInitListView(m_aryColumns);
            }
            m_txtAddressDoorPlate.m_dtbDataSourse = this.m_txtAddressDoorPlate_GetListDataSource();
            m_txtAddressDoorPlate.m_mthFillData();
            m_txtAddressDoorPlate.Text = "";
            m_txtAddressDoorPlate.Value = "";
        }
        #endregion
         
        #region Tool Strip Source Code

        /// <summary>
        /// Picks an inhabitant through the query dialog and reloads the whole screen for that
        /// person, but only on DialogResult.Yes. Tabs are made visible while the form is cleared
        /// and refilled by the controller, then hidden again. The ID-card text just filled in
        /// becomes the card number used to fetch history into the list views, and short summaries
        /// are built from those lists. Sender and event args are not used, which lets onKeyDown
        /// call this with nulls.
        /// </summary>
        private void m_lblInhabitantName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery m_frmSelectInhabitant = new frmInhabitantQuery();
            if (m_frmSelectInhabitant.ShowDialog() == DialogResult.Yes)
            {
                this.SetTabVisible();
                this.m_mthClear();
                this.m_objController.m_mthGetMemberBseInfo(m_frmSelectInhabitant.objSelectInhabitantVO.m_strINHABITANTCODE_CHR,true);
                this.SetTabUnVisible();

                // Read after m_mthGetMemberBseInfo so the box holds the new inhabitant's ID card,
                // not the previous one.
                m_StrPatientCardNo = m_txtIDCard.Text;
                clsCtl_InhabitantQuery _ctlInhabitantReviewFacade = new clsCtl_InhabitantQuery();
                _ctlInhabitantReviewFacade.m_mthGetHistoryInfo_JM(m_StrPatientCardNo, this);
                // Each history list gets a one-line summary only when it has one to three entries;
                // with none or more than three, this method does not write the label. Allergies
                // take the second column and the other lists take the first. Example: two allergy
                // rows whose second columns are "A" and "B" give "A B " with a trailing space.
                if (m_listAllergic.Items.Count != 0 && m_listAllergic.Items.Count<=3)
                {
                    string m_strAllergicAdd = string.Empty;
                    for (int iAdd = 0; iAdd < m_listAllergic.Items.Count; iAdd++)
                    {
                        m_strAllergicAdd = m_strAllergicAdd + m_listAllergic.Items[iAdd].SubItems[1].Text + " ";
                    }
                    label38.Text = m_strAllergicAdd;
                }  
                if (m_lvMemberMR.Items.Count!=0 && m_lvMemberMR.Items.Count<=3 )
                {
                    string m_strDicLog = string.Empty;
                    for (int iDicLog = 0; iDicLog < m_lvMemberMR.Items.Count; iDicLog++)
                    {
                        // The disease-history summary separates names with two spaces instead of
                        // one.
                        m_strDicLog = m_strDicLog + m_lvMemberMR.Items[iDicLog].SubItems[0].Text + "  ";
                    }
                    label123.Text = m_strDicLog;
                }                
                if (m_lsvOperationHistory.Items.Count != 0 && m_lsvOperationHistory.Items.Count <= 3)
                {
                    string m_strOptName = string.Empty;
                    for (int iOptName = 0; iOptName < m_lsvOperationHistory.Items.Count; iOptName++)
                    {
                        m_strOptName = m_strOptName + m_lsvOperationHistory.Items[iOptName].SubItems[0].Text + " ";
                    }
                    label125.Text = m_strOptName;
                }
                if (m_lsvWoundHistory.Items.Count != 0 && m_lsvWoundHistory.Items.Count <= 3)
                {
                    string m_strWndName = string.Empty;
                    for (int iWndName = 0; iWndName < m_lsvWoundHistory.Items.Count; iWndName++)
                    {
                        m_strWndName = m_strWndName + m_lsvWoundHistory.Items[iWndName].SubItems[0].Text + " ";
                    }
                    label127.Text = m_strWndName;
                }
                if (m_lsvBloodHistory.Items.Count != 0 && m_lsvBloodHistory.Items.Count <= 3)
                {
                    string m_strBldName = string.Empty;
                    for (int iBldName = 0; iBldName < m_lsvBloodHistory.Items.Count; iBldName++)
                    {
                        m_strBldName = m_strBldName + m_lsvBloodHistory.Items[iBldName].SubItems[0].Text + " ";
                    }
                    label126.Text = m_strBldName;
                }
                if (m_lsvFamilyHistory.Items.Count != 0 && m_lsvFamilyHistory.Items.Count <= 3)
                {
                    string m_strFmlName = string.Empty;
                    for (int iFmlName = 0; iFmlName < m_lsvFamilyHistory.Items.Count; iFmlName++)
                    {
                        m_strFmlName = m_strFmlName + m_lsvFamilyHistory.Items[iFmlName].SubItems[0].Text + " ";
                    }
                    label128.Text = m_strFmlName;
                }
                // Both tab controls return to their first page after a new inhabitant is loaded.
                this.tabControl2.SelectedIndex = 0;
                this.TabControl1.SelectedIndex = 0;
            }
        }
   
        private void m_tsmiEHRInfoCard_Click(object sender, EventArgs e)
        {
            // The code comes from the text box, not from m_objCurrentInhabitant, and is what the
            // chronic-disease lookup below uses.
            string m_strInhabitantID = this.m_txtInhabitantCode.Text.Trim();
            // Nothing is printed until an inhabitant has been loaded into m_objCurrentInhabitant.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The print tool field may hold another kind of tool. It is replaced and
                // initialised when it is not yet initialised or is not the EHR info tool;
                // otherwise the existing one is reused.
                if (!this.m_blnHasInitPrintTool || !(objPrintTool is clsInhabitantEHRInfoPrintTool))
                {
                    this.objPrintTool = new clsInhabitantEHRInfoPrintTool();
                    this.objPrintTool.m_mthInitPrintTool(null);
                    this.m_blnHasInitPrintTool = true;
                }
                //获取慢性病信息
                m_objChrRecord.m_mthGetChroniceMain(m_strInhabitantID);
                //设置登记机构写成医院全名                
                this.m_objCurrentInhabitant.m_strCREATEUNITPHONE_VCHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                ((clsInhabitantEHRInfoPrintTool)this.objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, this.m_objController.m_ListAllergicRecird, this.m_objChrRecord.m_CurrentChrMain, this.m_objController.m_ListDiseaseHistory);

                // Content is built after m_mthSetPrintInfo, so the card uses the hjalriria name
                // just written into m_strCREATEUNITPHONE_VCHR and the chronic-disease record just
                // loaded.
                this.objPrintTool.m_mthInitPrintContent();
                // Printing starts through the base control only after the content has been built.
                // The hospital name written earlier remains in m_strCREATEUNITPHONE_VCHR on the
                // current inhabitant object after printing.
                base.m_mthStartPrint();
            }
        }
        #endregion

        #region 快捷操作键

        /// <summary>
        /// Maps function keys to the screen's command handlers, passing null sender and args, so
        /// every handler reached here must not depend on them. Keys not listed, such as F7 to F9
        /// and F12, do nothing.
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)         //F1, 居民
                this.m_lblInhabitantName_LinkClicked(null, null);
            else if (e.KeyCode == Keys.F2)    //F2, 新增
                this.m_cmdNewMember_Click(null, null);
            else if (e.KeyCode == Keys.F3)    //F3, 保存
                this.m_cmdSave_Click(null, null);
            else if (e.KeyCode == Keys.F4)    //F4, 删除
                this.m_cmdDelete_Click(null, null);
            else if (e.KeyCode == Keys.F5)    //F5, 查询                                   
                this.m_cmdQuery_Click(null, null);
            else if (e.KeyCode == Keys.F6)    //F6, 关联
                this.m_cmdRelevance_Click(null, null);
            else if (e.KeyCode == Keys.F10)   //F10, 转卡
                this.m_cmdTransferInfo_Click(null, null);
            else if (e.KeyCode == Keys.F11)   //F11, 档案并户
                this.m_cmdFInfo_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.m_cmdExit_Click(null, null);  //ESC, 退出
            
        }
        #endregion
        #endregion

        #region 健康档案界面代码

        /// <summary>
        /// Shows the first selected health-education record in the detail fields, taking it from
        /// the item's Tag. Nothing changes when no item is selected or the Tag is null.
        /// </summary>
        private void m_lsvHealthEducation_SelectedIndexChanged(object sender, EventArgs e)//选择项改变
        {
            if (m_lsvHealthEducation.SelectedItems.Count > 0)
            {
                clsHealthEducation_VO m_orgHealthEducation = (clsHealthEducation_VO)m_lsvHealthEducation.SelectedItems[0].Tag;
                if (m_orgHealthEducation != null)
                {
                    m_txtHDSJ.Text = m_orgHealthEducation.m_dtmactivitytime_dat.ToString("yyyy年MM月dd日"); //活动时间
                    m_txtHDDD.Text = m_orgHealthEducation.m_stractivityaddr_vchr; //活动地点
                    m_txtHDXS.Text = m_orgHealthEducation.m_stractivitytype_vchr;//活动形式
                    m_txtZBDW.Text = m_orgHealthEducation.m_strorganizers_vchr;  //主办单位
                    m_txtHZHB.Text = m_orgHealthEducation.m_strpartner_vchr;    //合作伙伴
                    m_txtCYRS.Text = m_orgHealthEducation.m_strjoininnum_vchr;  //参与人数
                    m_txtXCP.Text = m_orgHealthEducation.m_strpromotionalproducts_vchr;  //宣传品
                    m_txtHDZT.Text = m_orgHealthEducation.m_stractivitytheme_vchr;  //活动主题
                    m_txtHDYD.Text = m_orgHealthEducation.m_stractivitmainpiont_vchr;   //活动要点                   
                    m_txtCYR.Text = m_orgHealthEducation.m_strjoinin_vchr;      //参与者
                    m_txtHDXJ.Text = m_orgHealthEducation.m_stractivitysummary_vchr;    //活动小结
                    m_txtHDPJ.Text = m_orgHealthEducation.m_stractivitycomment_vchr;    //活动评价经验与体会  
                    m_txtXJR.Text = m_orgHealthEducation.m_streducator_vchr;     //宣教人
                    // The archive box is cleared first, so a record whose flag string is empty or
                    // not exactly six characters shows no materials.
                    m_txtCDCL.Text = string.Empty;  //存档材料
                    // Each of the six characters is a flag for one material type, in fixed order.
                    // The sixth flag uses the free-text "other" field when it is filled, otherwise
                    // a generic label. Example: "100010" builds 书面材料、居民签到表、 and the trim leaves
                    // 书面材料、居民签到表.
                    if (m_orgHealthEducation.m_stractivityarchives_chr != string.Empty&&m_orgHealthEducation.m_stractivityarchives_chr.Length==6)
                    {
                        string m_strCDCL = string.Empty;
                        if (m_orgHealthEducation.m_stractivityarchives_chr[0] == '1') m_strCDCL += "书面材料、";
                        if (m_orgHealthEducation.m_stractivityarchives_chr[1] == '1') m_strCDCL += "图片材料、";
                        if (m_orgHealthEducation.m_stractivityarchives_chr[2] == '1') m_strCDCL += "印刷材料、";
                        if (m_orgHealthEducation.m_stractivityarchives_chr[3] == '1') m_strCDCL += "影音材料、";
                        if (m_orgHealthEducation.m_stractivityarchives_chr[4] == '1') m_strCDCL += "居民签到表、";
                        if (m_orgHealthEducation.m_stractivityarchives_chr[5] == '1') m_strCDCL += m_orgHealthEducation.m_stractivityarchivesqt_vchr == string.Empty ? "其他材料" : m_orgHealthEducation.m_stractivityarchivesqt_vchr;
                        // Trim removes the separator left after the last flagged type; a custom
                        // "other" text is appended without a separator.
                        m_txtCDCL.Text = m_strCDCL.Trim(new char[] { '、' });
                    }
                    m_txtTBRQ.Text = m_orgHealthEducation.m_dtmrecorddate_dat.ToString("yyyy年MM月dd日");   //填表日期
                    m_txtFZR.Text = m_orgHealthEducation.m_strrecorderid_vchr; //负责人
                }
            }
        }

       

        /// <summary>
        /// Picks the father from the inhabitant query dialog, opened with inhabitant type 4, and
        /// copies name and code only when the dialog returns Yes.
        /// </summary>
        private void m_lblFatherName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery frm = new frmInhabitantQuery();
            frm.M_intInhabitantType = 4;
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                m_txtFatherName.Text = frm.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                m_txtFatherCode.Text = frm.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
            }
        }
        
        /// <summary>
        /// Mother counterpart, opened with inhabitant type 5.
        /// </summary>
        private void m_lblMotherName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInhabitantQuery frm = new frmInhabitantQuery();
            frm.M_intInhabitantType = 5;
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                m_txtMotherName.Text = frm.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                m_txtMotherCode.Text = frm.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
            }
        }
        //清除母亲和父亲的姓名和ID
        private void m_tsmiDelete_Click(object sender, EventArgs e)
        {
            // Any active control other than the two father boxes clears the mother fields, so the
            // menu item must be used with focus in the intended pair.
            if (this.ActiveControl.Name == "m_txtFatherName" || this.ActiveControl.Name == "m_txtFatherCode")
            {
                m_txtFatherName.Text = string.Empty;
                m_txtFatherCode.Text = string.Empty;
            }
            else
            {
                m_txtMotherName.Text = string.Empty;
                m_txtMotherCode.Text = string.Empty;
            }
        }

        //双击过敏史列表对应的详细信息
        private void m_listAllergic_DoubleClick(object sender, EventArgs e)
        {
            // Allergy editing is blocked when the 1711 setting is 1 or 3; other values allow it.
            if (m_intIsCityStandard != 3 && m_intIsCityStandard != 1)
            {
                this.m_objController.m_mthEditAllergic();
            }
        }
        
        //双击疾病史列表查差对应的详细信息
        private void m_lvMemberMR_DoubleClick(object sender, EventArgs e)
        {
            // Same 1711 gate; the setting is also passed to the editor.
            if (m_intIsCityStandard != 3 && m_intIsCityStandard != 1)
            {
                this.m_objController.m_mthEditDiseaseHistory(m_intIsCityStandard);
            }
        }
        
        //双击手术史列表查差对应的详细信息
        private void m_lsvOperationHistory_DoubleClick(object sender, EventArgs e)
        {
            // No 1711 gate here; the editor receives the setting as an argument.
            m_objController.m_mthEditOperationHistory(m_intIsCityStandard);
        }
        
        //双击抢救史列表对应的详细信息
        private void m_lsvWoundHistory_DoubleClick(object sender, EventArgs e)
        {
            // Opens the wound-history editor for any 1711 value.
            m_objController.m_mthEditWoundHistory();
        }
        
        //双击输血史列表对应的详细信息
        private void m_lsvBloodHistory_DoubleClick(object sender, EventArgs e)
        {
            // Blood history: no gate, and the setting is passed on.
            m_objController.m_mthEditBloodHistory(m_intIsCityStandard);
        }
        
        //双击家族史列表对应的详细信息
        private void m_lsvFamilyHistory_DoubleClick(object sender, EventArgs e)
        {
            // Family history uses the same block on 1 or 3 as allergies.
            if (m_intIsCityStandard != 3 && m_intIsCityStandard != 1)
            {
                this.m_objController.m_mthEditFamilyHistory();
            }
        }
        
        //双击生活嗜好列表对应的详细信息
        private void m_lsvHabit_DoubleClick(object sender, EventArgs e)
        {
            // Habit editing is available in every layout mode.
            m_objController.m_mthEditHabit();
        }
       
        #endregion

        #region 调整界面垂直滚动条

        /// <summary>
        /// Recomputes both tab pages' scroll offsets from the two bars, each on its own scale:
        /// m_scrobScrollBarin times 3 for TabControl1 and m_scrobScrollBar times 20 for
        /// tabControl2. Example: both bars at 30 give offsets of 90 and 600 pixels.
        /// </summary>
        private void m_scrobScrollBar_Scroll(object sender, EventArgs e)
        {
            TabControl1.SelectedTab.AutoScrollPosition = new Point(0, m_scrobScrollBarin.Value * 3);
            tabControl2.SelectedTab.AutoScrollPosition = new Point(0, m_scrobScrollBar.Value * 20);
            m_scrobScrollBar.Invalidate();
            m_scrobScrollBarin.Invalidate();
            // Invalidate marks the bars for repaint, and DoEvents processes pending messages at
            // once, so pages and bars redraw before the handler returns.
            Application.DoEvents();
        }
        /// <summary>
        /// Moves m_scrobScrollBarin in steps of 10 within 0 to 90. Wheel up subtracts 10 but not
        /// below Minimum; wheel down adds 10 unless the value is already 90. Example: 30 becomes 40
        /// on a downward notch, and at 0 an upward notch does nothing. Values outside 0 to 90 are
        /// left alone.
        /// </summary>
        private void TabControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (0 <= m_scrobScrollBarin.Value && m_scrobScrollBarin.Value <= 90)
            {
                if (e.Delta > 0 && m_scrobScrollBarin.Value != 0)
                {
                    m_scrobScrollBarin.Value = Math.Max(m_scrobScrollBarin.Minimum, m_scrobScrollBarin.Value - 10);
                }

                if (e.Delta < 0 && m_scrobScrollBarin.Value != 90)
                {
                    m_scrobScrollBarin.Value += 10;

                }
            }
        }
        /// <summary>
        /// Same stepping for m_scrobScrollBar, driven by wheel events from tabControl2's pages.
        /// </summary>
        private void tabControl2_MouseWheel(object sender, MouseEventArgs e)
        {
            if (0 <= m_scrobScrollBar.Value && m_scrobScrollBar.Value <= 90)
            {
                if (e.Delta > 0 && m_scrobScrollBar.Value != 0)
                {
                    m_scrobScrollBar.Value = Math.Max(m_scrobScrollBar.Minimum, m_scrobScrollBar.Value - 10);
                }
                if (e.Delta < 0 && m_scrobScrollBar.Value != 90)
                {
                    m_scrobScrollBar.Value += 10;

                }
            }
        }

        #endregion

        #region 加载部分
        /// <summary>
        /// Wires size and mouse-wheel events, then reads the system parameters that decide which
        /// parts of the screen are shown or enabled and how the address lists start. Wheel handlers
        /// are attached to each TabPage of both tab controls.
        /// </summary>
        private void ctlInhabitantHealthRecords_Load(object sender, EventArgs e)
        {
            this.SizeChanged += new EventHandler(ctlInhabitantHealthRecords_SizeChanged);
            foreach (TabPage tp in this.tabControl2.TabPages)
            {
                tp.MouseWheel += new MouseEventHandler(tabControl2_MouseWheel);
            }
            foreach (TabPage tp in this.TabControl1.TabPages)
            {
                tp.MouseWheel += new MouseEventHandler(TabControl1_MouseWheel);
            }
     
            //设置工具条左右position与不同前景交界处的效果为平滑效果 
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());

            //------------显示健康评分--------------
            toolStripSeparator5.Visible = false;
            // lngstatue stays 0 unless parameter 1706 is returned, so by default the scoring label
            // and panel are hidden.
            long lngRes = 0;
            long lngstatue = 0;
            string[] strParamNoArr = new string[5] { "1706", "1709", "1710", "1711", "9012" };
            DataTable dtSetting;
            // Reads parameters 1706, 1709, 1710, 1711 and 9012 in one call. Each returned row
            // holds the parameter number in column 0 and its value in column 1, and rows are used
            // only when the call returns a positive result.
            lngRes = m_objController.m_lngGetSystemFunctionSettingOutStatus(strParamNoArr, out dtSetting);

            if (lngRes > 0)
            {
                if (dtSetting != null && dtSetting.Rows.Count > 0)
                {
                    // A parameter absent from the result leaves its field at its previous value.
                    // Values go through Convert, so a non-numeric value throws.
                    for (int i = 0; i < dtSetting.Rows.Count; i++)
                    {
                        if (dtSetting.Rows[i][0].ToString() == "1706")//评估指标
                        {
                            lngstatue = Convert.ToInt64(dtSetting.Rows[i][1]);
                        }
                        else if (dtSetting.Rows[i][0].ToString() == "1709")//医生创建档案
                        {
                            m_intModifyCreateDoctor = Convert.ToInt32(dtSetting.Rows[i][1]);
                        }
                        else if (dtSetting.Rows[i][0].ToString() == "1710")//档案与his数据共享
                        {
                            m_intReadFromHIS = Convert.ToInt32(dtSetting.Rows[i][1]);
                        }
                        else if (dtSetting.Rows[i][0].ToString() == "1711")//市级标准
                        {
                            m_intIsCityStandard = Convert.ToInt32(dtSetting.Rows[i][1]);
                        }
                        else if (dtSetting.Rows[i][0].ToString() == "9012")//契约医生
                        {
                            // Only the exact text "1" turns blnQF on.
                            blnQF = dtSetting.Rows[i][1].ToString() == "1" ? true : false;
                        }
                    }
                }
            }
            // With scoring off, the completeness label and panel take over the scoring widgets'
            // positions and width. With 1 the scoring widgets are shown, and any other value
            // leaves the designer layout.
            if (lngstatue == 0)
            {
                this.m_lbPingZhong.Visible = false;
                this.m_panlPingZhong.Visible = false;
                this.m_lblComplete.Location = m_lbPingZhong.Location;
                this.m_plnComplete.Location = m_panlPingZhong.Location;
                this.m_plnComplete.Width = m_panlPingZhong.Width;
            }
            else if (lngstatue == 1)
            {
                this.m_lbPingZhong.Visible = true;
                this.m_panlPingZhong.Visible = true;
            }
            // Values other than 0 and 1 leave the creation doctor and date controls in their
            // designer state.
            if (m_intModifyCreateDoctor == 0)
            {
                m_txtListCreateDoc.Enabled = false;
                m_dtpCreateDat.Enabled = false;
            }
            else if (m_intModifyCreateDoctor == 1)
            {
                m_txtListCreateDoc.Enabled = true;
                m_dtpCreateDat.Enabled = true;
            }

            m_lsvFamilyHistory.Visible = true;
            m_txtFamilyHistory.Visible = false;
            // Parameter 2501 holds the default home address as text separated by ';'. Four parts
            // fill province through village, three parts fill province through county, and any
            // other count is ignored. Only the box text is set; the codes the lists filter on come
            // from parameter 2502.
            m_objController.m_lngGetSysparmValue("1", "2501", out m_strDefaultFamilyAdd);
            if (!string.IsNullOrEmpty(m_strDefaultFamilyAdd))
            {
                string[] m_arrDefaultFamilyAdd = m_strDefaultFamilyAdd.Split(';');
                if (m_arrDefaultFamilyAdd.Length == 4)
                {
                    m_txtAddressProvince.Text = m_arrDefaultFamilyAdd[0];
                    m_txtAddressCity.Text = m_arrDefaultFamilyAdd[1];
                    m_txtAddressCounty.Text = m_arrDefaultFamilyAdd[2];
                    m_txtAddressVillage.Text = m_arrDefaultFamilyAdd[3];
                }
                else if (m_arrDefaultFamilyAdd.Length == 3)
                {
                    m_txtAddressProvince.Text = m_arrDefaultFamilyAdd[0];
                    m_txtAddressCity.Text = m_arrDefaultFamilyAdd[1];
                    m_txtAddressCounty.Text = m_arrDefaultFamilyAdd[2];
                }
            }
           
            // 默认选择地图的信息
            string strDefaultNativeAddress = string.Empty;
            m_objController.m_lngGetSysparmValue("1", "2502", out strDefaultNativeAddress);
            if (string.IsNullOrEmpty(strDefaultNativeAddress))
            {
                // When 2502 is unset, the whole else branch is skipped. That includes the 9012
                // create-unit switch, the 1711 layout and the hjalriria name, so the screen keeps
                // its designer state.
                MessageBox.Show("系统参数[2502]未设置，请设置后重启本界面！");
            }
            else
            {
                // Same splitting for 2502, but into the m_strNative codes used by the address list
                // builders. With three parts m_strNativeV keeps its value; for example "p;c;q"
                // sets only the province, city and county codes.
                string[] m_arrDefaultNativeAddress = strDefaultNativeAddress.Split(';');
                if (m_arrDefaultNativeAddress.Length == 4)
                {
                    m_strNativeP = m_arrDefaultNativeAddress[0];
                    m_strNativeC = m_arrDefaultNativeAddress[1];
                    m_strNativeQ = m_arrDefaultNativeAddress[2];
                    m_strNativeV = m_arrDefaultNativeAddress[3];
                }
                else if (m_arrDefaultNativeAddress.Length == 3)
                {
                    m_strNativeP = m_arrDefaultNativeAddress[0];
                    m_strNativeC = m_arrDefaultNativeAddress[1];
                    m_strNativeQ = m_arrDefaultNativeAddress[2];
                }
                // Parameter 9012 decides whether the create-unit box can be edited.
                if (!blnQF)
                {
                    this.m_txtCreateUnit.Enabled = false;
                }
                else
                {
                    this.m_txtCreateUnit.Enabled = true;
                }
                // The layout is applied after the parameters are read, since m_intIsCityStandard
                // comes from 1711.
                m_mthCityStandardSet(m_intIsCityStandard);
                m_cboHjalriria.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            }
        }
        #endregion
        #region 界面设置

        /// <summary>
        /// 设置界面
        /// </summary>
        private void m_mthCityStandardSet(int p_intPara)
        {
            // The patient-info button and tool are shown for every mode before the mode-specific
            // changes. Modes are 0 to 3; any other value gets only these two lines.
            m_cmdGetPatientInfo.Visible = true;
            tolPatientInfo.Visible = true;

            if (p_intPara == 0)//通用界面
            {
                // Only mode 0 enables the add and save buttons here; other modes leave them as
                // they were.
                m_cmdAdd.Enabled = true;
                cmdSave.Enabled = true;
                m_cmdAddAllergic.Enabled = true;
                m_cmdSaveAllergic.Enabled = true;
                m_cmdAddFamilyHistory.Enabled = true;
                m_cmdSaveFamilyHistory.Enabled = true;
                m_txtResidentCard.Enabled = true;
                m_txtHomePhone.Enabled = true;
            }
            else if (p_intPara == 1)
            {
                // Mode 1 renames the third column of the operation and blood lists and the address
                // labels, and shows the door-plate box.
                m_lsvOperationHistory.Columns[2].Text = "地点";
                m_lsvBloodHistory.Columns[2].Text = "地点";
                label40.Text = "区:";
                label41.Text = "街:";
                label45.Text = "居委:";
                // Position changes are relative to the current location, so a second call to this
                // method would shift the controls again.
                label45.Location = new Point(label45.Location.X - 12, label45.Location.Y);
                label47.Text = "路(街):";
                label87.Visible = true;
                m_txtDoorplate.Visible = true;

                m_cmdGetPatientInfo.Visible = true;
                tolPatientInfo.Visible = true;
            }
            else if (p_intPara == 2)
            {
                // Mode 2 hides panel5 to panel7.
                panel5.Visible = false;
                panel6.Visible = false;
                panel7.Visible = false;
                m_txtResidentCard.Enabled = true;
                m_txtHomePhone.Enabled = true;
                
            }
            else if (p_intPara == 3)
            {
                // Mode 3 renames the address labels and moves controls: label45 12 px left, the
                // hamlet box 42 px right and label47 30 px right.
                label45.Text = "村(居)委会:";
                label45.Location = new Point(label45.Location.X - 12, label45.Location.Y);
                m_txtAddressHamlet.Location = new Point(m_txtAddressHamlet.Location.X + 42, m_txtAddressHamlet.Location.Y);
                label47.Text = "村:";
                label47.Location = new Point(label47.Location.X + 30, label47.Location.Y);

                m_txtResidentCard.Enabled = true;
                m_txtHomePhone.Enabled = true;
            }      
      
        }
        #endregion

        #region 公司名称和国籍

        /// <summary>
        /// Company-name list from dictionary kind 25, with no "不详" row added. Like the address
        /// builders, it overwrites the shared view's RowFilter.
        /// </summary>
        private DataTable m_txtCompanyName_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;

            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 25";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }


        //籍贯
        private DataTable m_txtNativateAdd_GetListDataSource()
        {
            // Native-place list from dictionary kind 10137, also without a placeholder row.
            if (m_objController.m_dtDictSet == null) return null;

            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 10137";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion

        #region 体检控件初始化

        //选择体检记录的Row时触发
        private void m_dgvCheckSchemeHistory_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged can fire repeatedly for the same row. intPreRowIndex records the
            // last row handled, so the detail and result grid reload only when the row index
            // changes.
            if (this.m_dgvCheckSchemeHistory.CurrentRow != null)
            {
                if (m_dgvCheckSchemeHistory.CurrentRow.Index != intPreRowIndex)
                {
                    intPreRowIndex = m_dgvCheckSchemeHistory.CurrentRow.Index;
                    blnFirstSelectionChanged = true;
                }
                else
                    blnFirstSelectionChanged = false;
                if (!blnFirstSelectionChanged)
                    return;

                // The grid must be bound to a DataTable or DataView for DataBoundItem to be a
                // DataRowView.
                DataRow drv = ((DataRowView)m_dgvCheckSchemeHistory.CurrentRow.DataBoundItem).Row;
                this.m_mthSetCheckInfo(drv);
                // Results for the selected check scheme are filtered from the controller's
                // dtCheckResult and copied to a new table, so rows added below never touch the
                // controller's table.
                DataView dv = new DataView(m_objController.dtCheckResult);
                dv.RowFilter = "checkschemeid_chr = '" + drv["checkschemeid_chr"].ToString() + "'";
                DataTable dt = dv.ToTable();
                // After AcceptChanges the copied rows are Unchanged, so any template rows added
                // below are the only ones in the Added state.
                dt.AcceptChanges();

                // With no stored results, a blank form is built from the scheme's items: one row
                // per item with an empty result, the item's name and unit, and its reference value
                // stored in remark_vchr.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    clsCheckDetialResult_VO[] m_aryCheckDetialResult_VO = null;
                    if (m_objController.m_lngGetCheckSchemeItem(drv["checkschemeid_chr"].ToString(), out m_aryCheckDetialResult_VO) > 0 && m_aryCheckDetialResult_VO != null)
                    {
                        DataRow drNew = null;
                        clsCheckDetialResult_VO orgCheckDetialResult_VO = null;
                        for (int i = 0; i < m_aryCheckDetialResult_VO.Length; i++)
                        {
                            drNew = dt.NewRow();
                            orgCheckDetialResult_VO = m_aryCheckDetialResult_VO[i];
                            drNew["checkschemeid_chr"] = drv["checkschemeid_chr"].ToString();
                            drNew["checkedresult_vchr"] = "";//体检结果
                            drNew["itemname_vchr"] = orgCheckDetialResult_VO.m_strItemName;//体检结果项目名称
                            drNew["itemunit_vchr"] = orgCheckDetialResult_VO.m_strItemunit_vchr;//体检结果项目单位
                            drNew["remark_vchr"] = orgCheckDetialResult_VO.m_strRefresult_vchr;//正常值
                            dt.Rows.Add(drNew);
                        }
                    }
                    else
                    {
                        // On failure the method returns before rebinding, so the result grid keeps
                        // showing the previous scheme's rows.
                        MessageBox.Show("获取体检项目失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Binds either the stored results or the blank template rows.
                this.m_dgvCheckResult.DataSource = dt;
            }
        }
        #endregion
    }
}
