/*
 * Builds, loads, saves, deletes and prints a resident death medical certificate for one patient in
 * a WinForms form. The patient key comes from the ID passed to ShowForm or, failing that, from the
 * global current patient; m_lngSearch, m_lngSave, m_cmdDelete_Click and the print handler all
 * resolve it in that same order. ShowForm first pre-fills the form from patient details and then
 * calls m_lngSearch, which overlays any saved certificate and switches isAddNew off. Each radio
 * group is stored as a code "1".."n" matching the number in the control name. Survey rows live in
 * a ListView and are stored as one XML string built by m_strGetXML and parsed back by
 * m_suSplitXML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    public partial class frmCertificateDeaths : Form
    {
        public frmCertificateDeaths()
        {
            // The designer controls must exist before the handlers below can be attached to them.
            InitializeComponent();

            #region 注册事件
            // Only the six ICD code boxes get F9 handling; m_mthQueryDictData also accepts the
            // name boxes as sender, but no name box is wired here.
            m_txtICDCode1.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_txtICDCode2.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_txtICDCode3.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_txtICDCode4.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_txtICDCode5.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);
            m_txtICDCode6.KeyDown += new KeyEventHandler(this.m_mthEvent_KeyDown);

            // The ListView handlers are attached here rather than in the designer: double-click
            // pulls a row back for editing, the Add button appends a row, and the context-menu
            // item removes the selected row.
            m_lsvIntakeInfo.DoubleClick += new EventHandler(this.m_lsvIntakeInfo_DoubleClick);
            m_cmdAddIntake.Click += new EventHandler(this.m_cmdAddIntake_Click);
            m_tsmiDeleteIntake.Click += new EventHandler(this.m_tsmiDeleteIntake_Click);
            #endregion

            // Binds the doctor-signature button to the lsvSign text box. m_mthGetSignArr later
            // reads the signer from that box's Tag when the record is saved.
            clsEmrSignToolCollection utilColleciton = new clsEmrSignToolCollection();
            utilColleciton.m_mthBindEmployeeSign(this.m_cmdEmployeeSign, this.lsvSign, 1, true);

            // A new form assumes no saved certificate exists yet. Only m_lngSearch clears this
            // flag, when the domain returns a record, so m_cmdOK_Click chooses between insert and
            // update on it.
            this.isAddNew = true;
        }

        #region frmShell传值入口
        /// <summary>
        /// 以查看别人的方式传值
        /// </summary>
        public void ShowForm(string m_strPatientId)
        {
            // Storing a non-empty ID in strPatientId makes it the key for search, save, delete and
            // print, ahead of the global patient. An empty ID skips the pre-fill and just shows
            // the form, which then falls back to the global patient in later calls.
            if (m_strPatientId != "")
            {
                strPatientId = m_strPatientId;
                clsEmrPatient_VO objInfo = null;
                // A domain result greater than zero is taken as success; otherwise no field is
                // filled and the saved record is not searched.
                if (m_objDomain.m_lngPatientDetialwbServ(strPatientId, out objInfo) > 0)
                {
                    this.m_txtInHjalririaID.Text = objInfo.m_strINPATIENTID_CHR;

                    this.m_txtDeathName.Text = objInfo.m_strNAME_VCHR;
                    // Sex arrives as text here, not as a code. Any value other than the two
                    // matched strings selects the third (unknown) option.
                    if (objInfo.m_strSEX_CHR == "男")
                    {
                        this.m_radSex1.Checked = true;
                    }
                    else if (objInfo.m_strSEX_CHR == "女")
                    {
                        this.m_radSex2.Checked = true;
                    }
                    else
                    {
                        this.m_radSex3.Checked = true;
                    }
                    // Convert.ToDateTime parses the birth date string with the current culture; a
                    // string it cannot parse throws FormatException here, before the remaining
                    // fields are filled.
                    this.m_dtpBorn.Value = Convert.ToDateTime(objInfo.m_strBIRTH_DAT);
                    this.m_txtAge.Text = objInfo.m_strAGESHORT_CHR;
                    
                    this.m_txtRace.Text = objInfo.m_strRACE_VCHR;
                    this.m_txtOcception.Text = objInfo.m_strOCCUPATION_VCHR;
                    this.m_txtRelationAddress.Text = objInfo.m_strCONTACTPERSONADDRESS_VCHR;
                    this.m_txtRelationMan.Text = objInfo.m_strCONTACTPERSONLASTNAME_VCHR;
                    this.m_txtRelationPhone.Text = objInfo.m_strCONTACTPERSONPHONE_VCHR;
                    
                    this.m_txtNowHome.Text = objInfo.m_strHOMEADDRESS_VCHR;
                    this.m_txtID.Text = objInfo.m_strIDCARD_CHR;
                    this.m_txtCompany.Text = objInfo.m_strEMPLOYER_VCHR;
                    // Only two marital states are mapped from patient details. Any other value
                    // leaves the whole marriage group unchecked until a saved record sets it.
                    if (objInfo.m_strMARRIED_CHR == "未婚")
                    {
                        this.m_radMarrage1.Checked = true;
                    }
                    else if (objInfo.m_strMARRIED_CHR == "已婚")
                    {
                        this.m_radMarrage2.Checked = true;
                    }

                    // Runs after the pre-fill so that a saved certificate's values override the
                    // patient-detail defaults.
                    m_lngSearch();
                }
            }
            // The form is shown modeless even when the lookup fails, so the user can still fill it
            // in by hand.
            this.Show();
        }


        /// <summary>
        /// 以自我的方式传值
        /// </summary>
        public void ShowForm()
        {
            // With no global patient the form opens empty, and m_lngSearch, delete and print all
            // find no key and do nothing.
            if (clsGlobalValueTool.s_objGlobalPatient != null)
            {
                this.m_txtInHjalririaID.Text = clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID;
                this.m_txtDeathName.Text = clsGlobalValueTool.s_objGlobalPatient.m_strName;
                if (clsGlobalValueTool.s_objGlobalPatient.m_strSex == "男")
                {
                    this.m_radSex1.Checked = true;
                }
                else if (clsGlobalValueTool.s_objGlobalPatient.m_strSex == "女")
                {
                    this.m_radSex2.Checked = true;
                }
                else
                {
                    this.m_radSex3.Checked = true;
                }
                this.m_txtAge.Text = clsGlobalValueTool.s_objGlobalPatient.m_strAge;
                clsEmrPatient_VO objInfo = null;
                // The registration ID of the global patient is the lookup key here; unlike the
                // other overload, this path also fills the household address box from the detail
                // record.
                if (m_objDomain.m_lngPatientDetialServ(clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID, out objInfo) > 0)
                {
                    this.m_dtpBorn.Value = Convert.ToDateTime(objInfo.m_strBIRTH_DAT);
                    
                    this.m_txtRace.Text = objInfo.m_strRACE_VCHR;
                    this.m_txtOcception.Text = objInfo.m_strOCCUPATION_VCHR;
                    this.m_txtRelationAddress.Text = objInfo.m_strCONTACTPERSONADDRESS_VCHR;
                    this.m_txtRelationMan.Text = objInfo.m_strCONTACTPERSONLASTNAME_VCHR;
                    this.m_txtRelationPhone.Text = objInfo.m_strCONTACTPERSONPHONE_VCHR;
                    this.m_txtSourceHome.Text = objInfo.m_strRESIDENCEPLACE_VCHR;
                    this.m_txtNowHome.Text = objInfo.m_strHOMEADDRESS_VCHR;
                    this.m_txtID.Text = objInfo.m_strIDCARD_CHR;
                    this.m_txtCompany.Text = objInfo.m_strEMPLOYER_VCHR;
                    if (objInfo.m_strMARRIED_CHR == "未婚")
                    {
                        this.m_radMarrage1.Checked = true;
                    }
                    else if (objInfo.m_strMARRIED_CHR == "已婚")
                    {
                        this.m_radMarrage2.Checked = true;
                    }

                    m_lngSearch();
                }

            }
            this.Show();
        }
        #endregion

        #region 旧数据库查询添加模块
        /// <summary>
        /// 添加以[名称代码类型]来显示的医学信息
        /// </summary>
        /// <param name="p_txtName"></param>
        /// <param name="p_txtCode"></param>
        private void m_mthAddICDToTextBox(TextBoxBase p_txtName, TextBoxBase p_txtCode)
        {
            // The ICD-10 picker returns a name and a code together, so both boxes of one diagnosis
            // row always come from the same entry.
            clsShowICD10QueryForm frmTemp = new clsShowICD10QueryForm();
            string strName = string.Empty;
            string strCode = string.Empty;
            // The boxes are overwritten only when the picker reports a selection; if the user
            // cancels, the existing text is kept.
            if (frmTemp.ShowAndReturnCodeAndName(out strName, out strCode))
            {
                p_txtName.Text = strName;
                p_txtCode.Text = strCode;
            }
            frmTemp = null;
        }
        /// <summary>
        /// 查询字典表
        /// </summary>
        /// <param name="sender"></param>
        private void m_mthQueryDictData(object sender)
        {
            // Both lists are recreated on every F9 press, even when sender is null.
            arrlText = new System.Collections.ArrayList();
            arrlDg = new System.Collections.ArrayList();
            if (sender == null)
            {
                return;
            }

            // Each branch pairs a name box with the code box on the same diagnosis row, 1 to 6.
            // For example, F9 in m_txtICDCode3 fills m_txtICDName3 and m_txtICDCode3. Row 6 sits
            // on the second tab page. A sender matching no pair does nothing.
            if (sender == this.m_txtICDName1 || sender == this.m_txtICDCode1)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName1, this.m_txtICDCode1);
            }
            else if (sender == this.m_txtICDName2 || sender == this.m_txtICDCode2)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName2, this.m_txtICDCode2);
            }
            else if (sender == this.m_txtICDName3 || sender == this.m_txtICDCode3)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName3, this.m_txtICDCode3);
            }
            else if (sender == this.m_txtICDName4 || sender == this.m_txtICDCode4)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName4, this.m_txtICDCode4);
            }
            else if (sender == this.m_txtICDName5 || sender == this.m_txtICDCode5)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName5, this.m_txtICDCode5);
            }
            else if (sender == this.m_txtICDName6 || sender == this.m_txtICDCode6)
            {
                this.m_mthAddICDToTextBox(this.m_txtICDName6, this.m_txtICDCode6);
            }
        }
        #endregion

        #region Oracle数据库的查询添加模块
        /// <summary>
        /// 按下F9时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthEvent_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 is the only key acted on; every other key passes through to the text box
            // unchanged.
            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.F9:
                    m_mthQueryDictData(sender);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 调查记录
        /// <summary>
        /// 取入量记录XML
        /// </summary>
        /// <param name="p_lsvInfo"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        private string m_strGetXML(ListView p_lsvInfo, string p_strType)
        {
            // An empty list yields an empty string, which m_suSplitXML turns back into null, so a
            // certificate with no survey rows round-trips as no rows.
            if (p_lsvInfo == null || p_lsvInfo.Items.Count == 0 || p_lsvInfo.Columns.Count < 2)
            {
                return string.Empty;
            }

            // The method reads seven cells (indexes 0 to 6) from every row; rows built by
            // m_cmdAddIntake_Click and m_lngSearch always have exactly seven.
            StringBuilder strbInOutXML = new StringBuilder(200);

            int intTempIndex = 0;
            for (int i = 0; i < p_lsvInfo.Items.Count; i++)
            {
                // The cell index restarts at 0 for each row and is advanced once per DCRecord
                // element, so element N holds cell N-1.
                intTempIndex = 0;

                // Each row is wrapped in an element named after p_strType in upper case, for
                // example DCRECORD. The reader in m_suSplitXML ignores this wrapper because its
                // name does not match any DCRecordN.
                strbInOutXML.Append("<");
                strbInOutXML.Append(p_strType.ToUpper());
                strbInOutXML.Append(">");
                
                strbInOutXML.Append("<DCRecord1>");
                // Cell text is escaped for XML, so a name such as "A&B" is written as "A&amp;B".
                // m_suSplitXML reads it back as "A&B".
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord1>");
                intTempIndex++;

                strbInOutXML.Append("<DCRecord2>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord2>");
                intTempIndex++;

                strbInOutXML.Append("<DCRecord3>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord3>");
                intTempIndex++;

                strbInOutXML.Append("<DCRecord4>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord4>");
                intTempIndex++;

                strbInOutXML.Append("<DCRecord5>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord5>");
                intTempIndex++;


                strbInOutXML.Append("<DCRecord6>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord6>");
                intTempIndex++;

                strbInOutXML.Append("<DCRecord7>");
                strbInOutXML.Append(System.Security.SecurityElement.Escape(p_lsvInfo.Items[i].SubItems[intTempIndex].Text));
                strbInOutXML.Append("</DCRecord7>");

                // Rows are concatenated with no single root element, so the result is an XML
                // fragment and must be read in fragment mode.
                strbInOutXML.Append("</");
                strbInOutXML.Append(p_strType.ToUpper());
                strbInOutXML.Append(">");
            }

            return strbInOutXML.ToString();
        }


        /// <summary>
        /// Holds one survey row. The seven fields match the ListView's seven columns and the input
        /// boxes DCRecord1–6 plus the date picker m_dptDC7.
        /// </summary>
        public struct InOrOutItem
        {
            public string DCRecord1;
            public string DCRecord2;
            public string DCRecord3;
            public string DCRecord4;
            public string DCRecord5;
            public string DCRecord6;
            public string DCRecord7;
        }
        /// <summary>
        /// 拆分XML
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // The method returns null both for empty input and for XML containing no complete row,
            // so callers must check for null as well as for length.
            InOrOutItem[] jcItemArr = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }

            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            // Reading with XmlNodeType.Element makes the reader accept a fragment with several
            // top-level elements, which is the shape m_strGetXML produces.
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            // With DTD processing prohibited, a document-type declaration in the stored string
            // makes Read throw instead of being processed.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            List<InOrOutItem> jcItemList = new List<InOrOutItem>();
            InOrOutItem tempItem = new InOrOutItem();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:

                        // Element names are compared case-sensitively, so the upper-case row
                        // wrapper falls through every branch. ReadString returns the element's
                        // text with escapes resolved, so "A&amp;B" comes back as "A&B".
                        if (reader.Name == "DCRecord1")
                        {
                            // A DCRecord1 element always starts a fresh item. Fields 2 to 7 are
                            // then filled into that item in document order.
                            tempItem = new InOrOutItem();
                            tempItem.DCRecord1 = reader.ReadString();
                        }
                        else if (reader.Name == "DCRecord2")
                        {
                            tempItem.DCRecord2 = reader.ReadString();
                        }
                        else if (reader.Name == "DCRecord3")
                        {
                            tempItem.DCRecord3 = reader.ReadString();
                        }
                        else if (reader.Name == "DCRecord4")
                        {
                            tempItem.DCRecord4 = reader.ReadString();
                        }
                        else if (reader.Name == "DCRecord5")
                        {
                            tempItem.DCRecord5 = reader.ReadString();
                        }
                        else if (reader.Name == "DCRecord6")
                        {
                            tempItem.DCRecord6 = reader.ReadString();
                        }
                        else if (reader.Name =="DCRecord7")
                        {
                            tempItem.DCRecord7 = reader.ReadString();
                            // A row is committed only when DCRecord7 is read. For example, a row
                            // whose XML stops after DCRecord6 is dropped, and its values are
                            // discarded when the next DCRecord1 starts a new item.
                            jcItemList.Add(tempItem);
                        }

                        break;
                    default:
                        break;
                }
            }

            // No committed rows leaves jcItemArr null rather than an empty array.
            if (jcItemList.Count > 0)
            {
                jcItemArr = jcItemList.ToArray();
            }

            return jcItemArr;
        }
        #endregion

        #region 事件点击
        /// <summary>
        /// 双击修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvIntakeInfo_DoubleClick(object sender, EventArgs e)
        {
            ListView lsvTemp = (ListView)sender;
            // The confirmation appears only for this ListView; answering No leaves the row and the
            // input boxes unchanged.
            if ((lsvTemp.Name == this.m_lsvIntakeInfo.Name) &&
                MessageBox.Show("确认修改此行记录?", "jalmeDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // SelectedItems[0] is the single selected row (MultiSelect is off), and cells 0 to
                // 6 go back into the same boxes that m_cmdAddIntake_Click read them from.
                this.m_txtDCRecord1.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[0].Text;
                this.m_txtDCRecord2.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[1].Text;
                this.m_txtDCRecord3.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[2].Text;
                this.m_txtDCRecord4.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[3].Text;
                this.m_txtDCRecord5.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[4].Text;
                this.m_txtDCRecord6.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[5].Text;
                // Setting the picker's Text parses the stored date string with the current
                // culture, the same format it was written in by the Add handler.
                this.m_dptDC7.Text = this.m_lsvIntakeInfo.SelectedItems[0].SubItems[6].Text;

                // The row is removed at once, so editing means moving it into the boxes and adding
                // it again with the Add button, which appends it at the end of the list. If the
                // user never re-adds it, the row is lost from the next save.
                this.m_lsvIntakeInfo.SelectedItems[0].Remove();
            }
        }
        /// <summary>
        /// 添加新的入量项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddIntake_Click(object sender, EventArgs e)
        {
            // Only the interviewee's name and relation are required; the other survey fields may
            // be blank.
            if (string.IsNullOrEmpty(this.m_txtDCRecord1.Text.Trim()) ||
                    string.IsNullOrEmpty(this.m_txtDCRecord2.Text.Trim()))
            {
                MessageBox.Show("请先完整填写被调查者姓名与死者关系");
                return;
            }


            // Text boxes are trimmed before they are stored, but the date cell takes the picker's
            // formatted text as it is.
            ListViewItem listItemTemp = new ListViewItem(this.m_txtDCRecord1.Text.Trim());
            listItemTemp.SubItems.Add(this.m_txtDCRecord2.Text.Trim());
            listItemTemp.SubItems.Add(this.m_txtDCRecord3.Text.Trim());
            listItemTemp.SubItems.Add(this.m_txtDCRecord4.Text.Trim());
            listItemTemp.SubItems.Add(this.m_txtDCRecord5.Text.Trim());
            listItemTemp.SubItems.Add(this.m_txtDCRecord6.Text.Trim());
            // Whatever date the picker shows becomes the seventh cell, matching DCRecord7 in the
            // XML.
            listItemTemp.SubItems.Add(this.m_dptDC7.Text);

            this.m_lsvIntakeInfo.Items.Add(listItemTemp);
            this.m_txtDCRecord1.Clear();
            this.m_txtDCRecord2.Clear();
            this.m_txtDCRecord3.Clear();
            this.m_txtDCRecord4.Clear();
            this.m_txtDCRecord5.Clear();
            this.m_txtDCRecord6.Clear();
            // A DateTimePicker cannot be blank, so assigning an empty Text resets it to its
            // default date rather than clearing it.
            this.m_dptDC7.Text = "";
            // Focus returns to the first survey field so the next row can be typed straight away.
            this.m_txtDCRecord1.Focus();

        }
        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsmiDeleteIntake_Click(object sender, EventArgs e)
        {
            // The context-menu delete does nothing when no row is selected. With single selection,
            // at most one row is removed.
            if (this.m_lsvIntakeInfo.SelectedItems.Count > 0)
            {
                this.m_lsvIntakeInfo.Items.Remove(this.m_lsvIntakeInfo.SelectedItems[0]);
            }
        }
        #endregion
        #region 新增查询修改删除模块
        /// <summary>
        /// Loads the saved certificate for the current key into every control and, when one is
        /// found, switches the form into update mode.
        /// </summary>
        private void m_lngSearch()
        {
            string strRegisterId = "";
            clsCertificateDeaths_VO objInfo = null;
            // The key order matches m_lngSave: the ShowForm ID first, then the registration ID of
            // the global patient.
            if (strPatientId != "")
            {
                strRegisterId = strPatientId;
            }
            else
            {
                if (clsGlobalValueTool.s_objGlobalPatient==null)
                {
                    return;
                }
                strRegisterId = clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID;
            }
             // A result greater than zero together with a non-null object means a saved
             // certificate exists. Any other outcome leaves the form and isAddNew as they were.
             if (m_objDomain.m_lngGetContentServ(strRegisterId, out objInfo) > 0)
            {
                if (objInfo==null)
                {
                    return;
                }
                // From here on, OK updates the existing record instead of inserting a new one.
                isAddNew = false;

                this.m_txtDeathName.Text = objInfo.strname;
                // Each radio group is decoded with the same codes m_lngSave writes, where code N
                // selects the control numbered N. An unknown or empty code leaves the group as it
                // was, so a pre-filled choice from ShowForm survives.
                if (objInfo.strsex == "1")
                {
                    this.m_radSex1.Checked = true;
                }
                else if (objInfo.strsex == "2")
                {
                    this.m_radSex2.Checked = true;
                }
                else if (objInfo.strsex == "3")
                {
                    this.m_radSex3.Checked = true;
                }

                if (objInfo.strfemail == "1")
                {
                    this.m_radFemale1.Checked = true;
                }
                else if (objInfo.strfemail == "2")
                {
                    this.m_radFemale2.Checked = true;
                }
                else if (objInfo.strfemail == "3")
                {
                    this.m_radFemale3.Checked = true;
                }
                else if (objInfo.strfemail == "4")
                {
                    this.m_radFemale4.Checked = true;
                }
                else if (objInfo.strfemail == "5")
                {
                    this.m_radFemale5.Checked = true;
                }
                this.m_txtRace.Text = objInfo.strrace;
                this.m_txtOcception.Text = objInfo.strocception;
                this.m_txtID.Text = objInfo.stridcard;
                this.m_txtSourceHome.Text = objInfo.strsourceaddress;
                this.m_txtNowHome.Text = objInfo.strnowaddress;
                if (objInfo.strmarriage == "1")
                {
                    this.m_radMarrage1.Checked = true;
                }
                else if (objInfo.strmarriage == "2")
                {
                    this.m_radMarrage2.Checked = true;
                }
                else if (objInfo.strmarriage == "3")
                {
                    this.m_radMarrage3.Checked = true;
                }
                else if (objInfo.strmarriage == "4")
                {
                    this.m_radMarrage4.Checked = true;
                }
                else if (objInfo.strmarriage == "5")
                {
                    this.m_radMarrage5.Checked = true;
                }

                if (objInfo.strculture == "1")
                {
                    this.m_radCulture1.Checked = true;
                }
                else if (objInfo.strculture == "2")
                {
                    this.m_radCulture2.Checked = true;
                }
                else if (objInfo.strculture == "3")
                {
                    this.m_radCulture3.Checked = true;
                }
                else if (objInfo.strculture == "4")
                {
                    this.m_radCulture4.Checked = true;
                }
                else if (objInfo.strculture == "5")
                {
                    this.m_radCulture5.Checked = true;
                }

                this.m_txtCompany.Text = objInfo.strcompany;
                // Dates are stored as picker display text and assigned back through Text, which
                // parses them with the current culture. An empty value resets the picker to its
                // default date.
                this.m_dtpBorn.Text = objInfo.strborndate;
                this.m_dtpDeath.Text = objInfo.strdeathdate;
                this.m_txtAge.Text = objInfo.strage;

                if (objInfo.strdeathaddress == "1")
                {
                    this.m_radDeathAddress1.Checked = true;
                }
                else if (objInfo.strdeathaddress == "2")
                {
                    this.m_radDeathAddress2.Checked = true;
                }
                else if (objInfo.strdeathaddress == "3")
                {
                    this.m_radDeathAddress3.Checked = true;
                }
                else if (objInfo.strdeathaddress == "4")
                {
                    this.m_radDeathAddress4.Checked = true;
                }
                else if (objInfo.strdeathaddress == "5")
                {
                    this.m_radDeathAddress5.Checked = true;
                }
                else if (objInfo.strdeathaddress == "6")
                {
                    this.m_radDeathAddress6.Checked = true;
                }
                this.m_txtRelationMan.Text = objInfo.strrelationname;
                this.m_txtRelationPhone.Text = objInfo.strrelationphone;
                this.m_txtRelationAddress.Text = objInfo.strrelationaddress;
                this.m_txtICDName1.Text = objInfo.stricdname1;
                this.m_txtICDName2.Text = objInfo.stricdname2;
                this.m_txtICDName3.Text = objInfo.stricdname3;
                this.m_txtICDName4.Text = objInfo.stricdname4;
                this.m_txtICDName5.Text = objInfo.stricdname5;
                this.m_txtICDName6.Text = objInfo.stricdname6;
                this.m_txtICDCode1.Text = objInfo.stricdcode1;
                this.m_txtICDCode2.Text = objInfo.stricdcode2;
                this.m_txtICDCode3.Text = objInfo.stricdcode3;
                this.m_txtICDCode4.Text = objInfo.stricdcode4;
                this.m_txtICDCode5.Text = objInfo.stricdcode5;
                this.m_txtICDCode6.Text = objInfo.stricdcode6;
                this.m_txtDeathTime1.Text = objInfo.stricdtime1;
                this.m_txtDeathTime2.Text = objInfo.stricdtime2;
                this.m_txtDeathTime3.Text = objInfo.stricdtime3;
                this.m_txtDeathTime4.Text = objInfo.stricdtime4;
                this.m_txtDeathTime5.Text = objInfo.stricdtime5;
                // The stored sixth time field feeds the survey-date picker, the same control
                // m_lngSave reads for it.
                this.m_dptDC7.Text = objInfo.stricdtime6;

                if (objInfo.strdigonsedw == "1")
                {
                    this.m_radDigonsedw1.Checked = true;
                }
                else if (objInfo.strdigonsedw == "2")
                {
                    this.m_radDigonsedw2.Checked = true;
                }
                else if (objInfo.strdigonsedw == "3")
                {
                    this.m_radDigonsedw3.Checked = true;
                }
                else if (objInfo.strdigonsedw == "4")
                {
                    this.m_radDigonsedw4.Checked = true;
                }
                else if (objInfo.strdigonsedw == "5")
                {
                    this.m_radDigonsedw5.Checked = true;
                }
                else if (objInfo.strdigonsedw == "6")
                {
                    this.m_radDigonsedw6.Checked = true;
                }
                else if (objInfo.strdigonsedw == "7")
                {
                    this.m_radDigonsedw7.Checked = true;
                }

                if (objInfo.strdigonseyj == "1")
                {
                    this.m_radDigonseej1.Checked = true;
                }
                else if (objInfo.strdigonseyj == "2")
                {
                    this.m_radDigonseej2.Checked = true;
                }
                else if (objInfo.strdigonseyj == "3")
                {
                    this.m_radDigonseej3.Checked = true;
                }
                else if (objInfo.strdigonseyj == "4")
                {
                    this.m_radDigonseej4.Checked = true;
                }
                else if (objInfo.strdigonseyj == "5")
                {
                    this.m_radDigonseej5.Checked = true;
                }
                else if (objInfo.strdigonseyj == "6")
                {
                    this.m_radDigonseej6.Checked = true;
                }
                else if (objInfo.strdigonseyj == "7")
                {
                    this.m_radDigonseej7.Checked = true;
                }


                this.m_txtInHjalririaID.Text = objInfo.strinpatient;
                this.m_dtpWriteReport.Text = objInfo.strwritereportdate;
                this.m_txtRemark.Text = objInfo.strremark;

                this.m_txtDiseaseSource.Text = objInfo.strdiseasesource;

                // The stored survey XML is turned back into ListView rows. Cell order follows
                // DCRecord1 to DCRecord7, the same order m_strGetXML writes.
                InOrOutItem[] jcItemArr = m_suSplitXML(objInfo.strdcrecord);
                ListViewItem lsvItem;
                // The list is cleared before the saved rows are added, so loading again does not
                // duplicate rows.
                this.m_lsvIntakeInfo.Items.Clear();
                if (jcItemArr != null && jcItemArr.Length > 0)
                {
                    for (int i = 0; i < jcItemArr.Length; i++)
                    {
                        lsvItem = new ListViewItem(jcItemArr[i].DCRecord1);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord2);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord3);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord4);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord5);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord6);
                        lsvItem.SubItems.Add(jcItemArr[i].DCRecord7);
                        this.m_lsvIntakeInfo.Items.Add(lsvItem);
                    }
                }

                // The saved signer is written back into lsvSign by matching the control name. The
                // first enable flag (false) locks the box, and passing false for ignore-tag stores
                // the employee in Tag so the next save picks up the same signer.
                this.m_mthAddSignToTextBoxBase(new TextBoxBase[] { lsvSign }, objInfo.objSignerArr, new bool[] { false, true }, false);
            }

        }

        /// <summary>
        /// 由界面生成要保存的证明书记录 (m_lngSearch 填界面的逆过程)
        /// </summary>
        private clsCertificateDeaths_VO m_lngSave()
        {
            clsCertificateDeaths_VO objInfo = new clsCertificateDeaths_VO();
            // The record key is chosen in the same order as in m_lngSearch and the print handler.
            // With no ID and no global patient, strregister is left unassigned.
            if (strPatientId != "")
            {
                objInfo.strregister = strPatientId;
            }
            else if (clsGlobalValueTool.s_objGlobalPatient != null)
            {
                objInfo.strregister = clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID;
            }
            objInfo.strname = this.m_txtDeathName.Text;
            // Radios in one panel are mutually exclusive, so at most one of these assignments
            // fires per group. A group with nothing checked leaves its field unassigned.
            if (this.m_radSex1.Checked) objInfo.strsex = "1";
            if (this.m_radSex2.Checked) objInfo.strsex = "2";
            if (this.m_radSex3.Checked) objInfo.strsex = "3";
            if (this.m_radFemale1.Checked) objInfo.strfemail = "1";
            if (this.m_radFemale2.Checked) objInfo.strfemail = "2";
            if (this.m_radFemale3.Checked) objInfo.strfemail = "3";
            if (this.m_radFemale4.Checked) objInfo.strfemail = "4";
            if (this.m_radFemale5.Checked) objInfo.strfemail = "5";
            objInfo.strrace = this.m_txtRace.Text;
            objInfo.strocception = this.m_txtOcception.Text;
            objInfo.stridcard = this.m_txtID.Text;
            objInfo.strsourceaddress = this.m_txtSourceHome.Text;
            objInfo.strnowaddress = this.m_txtNowHome.Text;
            if (this.m_radMarrage1.Checked) objInfo.strmarriage = "1";
            if (this.m_radMarrage2.Checked) objInfo.strmarriage = "2";
            if (this.m_radMarrage3.Checked) objInfo.strmarriage = "3";
            if (this.m_radMarrage4.Checked) objInfo.strmarriage = "4";
            if (this.m_radMarrage5.Checked) objInfo.strmarriage = "5";
            if (this.m_radCulture1.Checked) objInfo.strculture = "1";
            if (this.m_radCulture2.Checked) objInfo.strculture = "2";
            if (this.m_radCulture3.Checked) objInfo.strculture = "3";
            if (this.m_radCulture4.Checked) objInfo.strculture = "4";
            if (this.m_radCulture5.Checked) objInfo.strculture = "5";
            objInfo.strcompany = this.m_txtCompany.Text;
            objInfo.strborndate = this.m_dtpBorn.Text;
            objInfo.strdeathdate = this.m_dtpDeath.Text;
            objInfo.strage = this.m_txtAge.Text;
            if (this.m_radDeathAddress1.Checked) objInfo.strdeathaddress = "1";
            if (this.m_radDeathAddress2.Checked) objInfo.strdeathaddress = "2";
            if (this.m_radDeathAddress3.Checked) objInfo.strdeathaddress = "3";
            if (this.m_radDeathAddress4.Checked) objInfo.strdeathaddress = "4";
            if (this.m_radDeathAddress5.Checked) objInfo.strdeathaddress = "5";
            if (this.m_radDeathAddress6.Checked) objInfo.strdeathaddress = "6";
            objInfo.strrelationname = this.m_txtRelationMan.Text;
            objInfo.strrelationphone = this.m_txtRelationPhone.Text;
            objInfo.strrelationaddress = this.m_txtRelationAddress.Text;
            objInfo.stricdname1 = this.m_txtICDName1.Text;
            objInfo.stricdname2 = this.m_txtICDName2.Text;
            objInfo.stricdname3 = this.m_txtICDName3.Text;
            objInfo.stricdname4 = this.m_txtICDName4.Text;
            objInfo.stricdname5 = this.m_txtICDName5.Text;
            objInfo.stricdname6 = this.m_txtICDName6.Text;
            objInfo.stricdcode1 = this.m_txtICDCode1.Text;
            objInfo.stricdcode2 = this.m_txtICDCode2.Text;
            objInfo.stricdcode3 = this.m_txtICDCode3.Text;
            objInfo.stricdcode4 = this.m_txtICDCode4.Text;
            objInfo.stricdcode5 = this.m_txtICDCode5.Text;
            objInfo.stricdcode6 = this.m_txtICDCode6.Text;
            objInfo.stricdtime1 = this.m_txtDeathTime1.Text;
            objInfo.stricdtime2 = this.m_txtDeathTime2.Text;
            objInfo.stricdtime3 = this.m_txtDeathTime3.Text;
            objInfo.stricdtime4 = this.m_txtDeathTime4.Text;
            objInfo.stricdtime5 = this.m_txtDeathTime5.Text;
            // The survey-date picker doubles as the sixth time field, mirroring the assignment in
            // m_lngSearch.
            objInfo.stricdtime6 = this.m_dptDC7.Text;
            if (this.m_radDigonsedw1.Checked) objInfo.strdigonsedw = "1";
            if (this.m_radDigonsedw2.Checked) objInfo.strdigonsedw = "2";
            if (this.m_radDigonsedw3.Checked) objInfo.strdigonsedw = "3";
            if (this.m_radDigonsedw4.Checked) objInfo.strdigonsedw = "4";
            if (this.m_radDigonsedw5.Checked) objInfo.strdigonsedw = "5";
            if (this.m_radDigonsedw6.Checked) objInfo.strdigonsedw = "6";
            if (this.m_radDigonsedw7.Checked) objInfo.strdigonsedw = "7";
            if (this.m_radDigonseej1.Checked) objInfo.strdigonseyj = "1";
            if (this.m_radDigonseej2.Checked) objInfo.strdigonseyj = "2";
            if (this.m_radDigonseej3.Checked) objInfo.strdigonseyj = "3";
            if (this.m_radDigonseej4.Checked) objInfo.strdigonseyj = "4";
            if (this.m_radDigonseej5.Checked) objInfo.strdigonseyj = "5";
            if (this.m_radDigonseej6.Checked) objInfo.strdigonseyj = "6";
            if (this.m_radDigonseej7.Checked) objInfo.strdigonseyj = "7";
            objInfo.strinpatient = this.m_txtInHjalririaID.Text;
            objInfo.strwritereportdate = this.m_dtpWriteReport.Text;
            objInfo.strremark = this.m_txtRemark.Text;
            objInfo.strdiseasesource = this.m_txtDiseaseSource.Text;
            // All survey rows are stored as one XML string; an empty list gives an empty string.
            objInfo.strdcrecord = m_strGetXML(this.m_lsvIntakeInfo, "DCRecord");
            string strUserIDList = string.Empty;
            string strUserNameList = string.Empty;
            // The signer array is filled only when lsvSign carries an employee in its Tag. The
            // comma-joined names become the doctor-signature name field, while the ID list stays
            // local.
            this.m_mthGetSignArr(new System.Windows.Forms.Control[] { lsvSign }, ref objInfo.objSignerArr, ref strUserIDList, ref strUserNameList);
            objInfo.strdoctorsginname = strUserNameList;
            return objInfo;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // Insert or update depends on whether m_lngSearch has found a saved record. The form
            // is rebuilt from the controls on every click.
            if (isAddNew)
            {
                if (m_objDomain.m_lngAddNewRecord2DB(m_lngSave()) > 0)
                {
                    MessageBox.Show("保存成功！");
                    // Reloading after a successful insert flips isAddNew to false through
                    // m_lngSearch, so a second OK updates the same record instead of inserting a
                    // duplicate.
                    m_lngSearch();
                }
            }
            else
            {
                if (m_objDomain.m_lngModifyRecord2DB(m_lngSave()) > 0)
                {
                    MessageBox.Show("修改成功！");
                }
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // The ID passed to ShowForm takes precedence over the global patient, in the same way
            // as in m_lngSearch, so only the displayed record is deleted.
            if (strPatientId == "" && clsGlobalValueTool.s_objGlobalPatient != null)
            {
                // Success shows a message and closes the form. A result of zero or less leaves the
                // form open without any message.
                if (m_objDomain.m_lngDeleteRecord2DB(clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID) > 0)
                {
                    MessageBox.Show("删除成功！");
                    this.Close();
                }
            }
            if (strPatientId!="")
            {
                if (m_objDomain.m_lngDeleteRecord2DB(strPatientId) > 0)
                {
                    MessageBox.Show("删除成功！");
                    this.Close();
                }
            }
        }
        #endregion
        #region 签名
        /// <summary>
        /// Collects signer objects from the given controls and builds comma-joined ID and name
        /// lists. Only text-box controls whose Tag holds an employee contribute.
        /// </summary>
        protected void m_mthGetSignArr(System.Windows.Forms.Control[] p_ctlSigners, ref clsEmrSigns_VO[] p_objSignerArr, ref string p_strUserIDList, ref string p_strUserNameList)
        {
            // Index 0 is read for the form name right after this check, so an empty, non-null
            // array would throw.
            if (p_ctlSigners == null)
            {
                return;
            }

            string strUserIDENC = "";
            string strUserNameENC = "";
            // Every signature records the name of the form that hosts the first signer control.
            string strFormName = p_ctlSigners[0].FindForm().Name;
            List<clsEmrSigns_VO> list = new List<clsEmrSigns_VO>();

            for (int i = 0; i < p_ctlSigners.Length; i++)
            {
                if (p_ctlSigners[i] is TextBoxBase)
                {
                    clsEmrSigns_VO objTemp = this.m_objGetSign(p_ctlSigners[i].Tag, p_ctlSigners[i].Name, strFormName, ref strUserIDENC, ref strUserNameENC);
                    if (objTemp != null)
                    {
                        list.Add(objTemp);
                    }
                }

                // The trailing comma added by m_objGetSign is trimmed after each control. With the
                // single lsvSign box and employee ID E1, "E1," becomes "E1".
                if (strUserNameENC.EndsWith(","))
                {
                    strUserNameENC = strUserNameENC.Remove(strUserNameENC.Length - 1);
                }

                if (strUserIDENC.EndsWith(","))
                {
                    strUserIDENC = strUserIDENC.Remove(strUserIDENC.Length - 1);
                }
            }
            // With no signer found, the caller's array reference is left unchanged.
            if (list.Count > 0)
            {
                p_objSignerArr = new clsEmrSigns_VO[list.Count];
                p_objSignerArr = list.ToArray();
            }
            p_strUserNameList = strUserNameENC;
            p_strUserIDList = strUserIDENC;
        }



        /// <summary>
        /// Shows stored signers in the given text boxes by matching each signer's control name to a
        /// box name. p_blnIsEnable is indexed by box position, so it needs at least as many entries
        /// as p_txtSignArr.
        /// </summary>
        protected void m_mthAddSignToTextBoxBase(TextBoxBase[] p_txtSignArr, 
            clsEmrSigns_VO[] p_objSignerArr, bool[] p_blnIsEnable, bool p_blnIsIgnoreTag)
        {
            // With no signers, the boxes are not cleared, so whatever text they hold stays.
            if (p_txtSignArr == null || p_objSignerArr == null || p_objSignerArr.Length == 0)
            {
                return;
            }

            for (int i = 0; i < p_txtSignArr.Length; i++)
            {
                // Each box is cleared and its Tag reset before matching, so a box with no matching
                // signer ends up empty and with no signer for m_mthGetSignArr to save.
                p_txtSignArr[i].Clear();
                p_txtSignArr[i].Tag = null;
                for (int j = 0; j < p_objSignerArr.Length; j++)
                {
                    if ((p_objSignerArr[j].controlName == p_txtSignArr[i].Name) &&
                        p_objSignerArr[j].objEmployee != null)
                    {
                        p_txtSignArr[i].Text = p_objSignerArr[j].objEmployee.m_strGetTechnicalRankAndName;
                        p_txtSignArr[i].Enabled = p_blnIsEnable[i];
                        // When tags are ignored, the box only displays the signer, and a later
                        // save through m_mthGetSignArr finds no employee in it.
                        if (p_blnIsIgnoreTag)
                        {
                            break;
                        }
                        p_txtSignArr[i].Tag = p_objSignerArr[j].objEmployee;
                        // The first matching signer with an employee wins; later matches for the
                        // same box are skipped.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 根据当前人员对象和控件获取该控件记录的医师签名
        /// </summary>
        /// <param name="p_objEmp">人员对象</param>
        /// <param name="p_strControlName">控件名</param>
        /// <param name="p_strFormName">母窗体名</param>
        /// <param name="p_strUserIDList">医师签名ID列表</param>
        /// <param name="p_strUserNameList">医师姓名列表</param>
        /// <returns></returns>
        private clsEmrSigns_VO m_objGetSign(object p_objEmp, string p_strControlName, string p_strFormName, ref string p_strUserIDList, ref string p_strUserNameList)
        {
            clsEmrSigns_VO objSingerTemp = new clsEmrSigns_VO();
            // The Tag is cast directly, so a null Tag yields null here, while a Tag holding any
            // other type throws InvalidCastException.
            objSingerTemp.objEmployee = (clsEmrEmployeeBase_VO)p_objEmp;
            if (objSingerTemp.objEmployee == null)
            {
                return null;
            }

            objSingerTemp.controlName = p_strControlName;
            objSingerTemp.m_strFORMID_VCHR = p_strFormName;

            // Only the doctor-signature box adds to the ID and name lists. Signers from other
            // controls are returned without being listed.
            if (p_strControlName == this.lsvSign.Name) // 医师签名ID列表
            {
                p_strUserIDList += objSingerTemp.objEmployee.m_strEMPID_CHR + ",";
                p_strUserNameList += objSingerTemp.objEmployee.m_strLASTNAME_VCHR + ",";
            }

            return objSingerTemp;
        }

        #endregion
        #region 打印
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // WindowState is set through reflection on the preview dialog so the preview opens
            // maximized. GetProperty must find a public instance property of that name, or the
            // SetValue call fails.
            Type type = typeof(PrintPreviewDialog);
            PropertyInfo pi = type.GetProperty("WindowState", BindingFlags.Public | BindingFlags.Instance);
            pi.SetValue(this.m_printPreViewDialog, FormWindowState.Maximized, null);

            // Showing the preview starts a print job on m_printDocument, which raises BeginPrint
            // and then PrintPage.
            this.m_printPreViewDialog.ShowDialog();
        }

        private void m_printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The title ends with two line breaks, so the print tool gets the heading followed by
            // spacing.
            String strTitle = "居民死亡医学证明书" + "\r\n" + "\n";
            // A new print tool is created for each print job, so a preview and a later real print
            // each start from their own fresh instance.
            m_objPrint = new clsCertificateDeaths_PrintTool(m_printDocument, strTitle);

        }

        /// <summary>
        /// Draws one page per call. The key is resolved in the same order as search and save.
        /// </summary>
        private void m_printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string strRegisterId = "";
            if (strPatientId != "")
            {
                strRegisterId = strPatientId;
            }
            else
            {
                if (clsGlobalValueTool.s_objGlobalPatient == null)
                {
                    // Without any key, nothing is drawn and HasMorePages stays false, so the job
                    // ends after this page.
                    return;
                }
                strRegisterId = clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID;
            }

            // DrawArr's return value drives paging: true asks for another PrintPage call and false
            // ends the job.
            if (m_objPrint.DrawArr(e.Graphics, strRegisterId))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
        #endregion
    }
}
