/*
 * Drives an inhabitant query screen: it turns a list of conditions and a tree of searchable fields
 * into calls on clsDcl_InhabitantIntegratedSelect, and shows the results in list views. Conditions
 * live in a view's list view, and their parameter values live in m_arlParamList. The removal code
 * treats date conditions as holding two values and all others as holding one, so both lists must
 * be changed in step. Results reach m_objView.m_lvResult either from value objects or from a
 * DataTable, depending on what the query call returns. The m_mthShow* methods open other modules
 * in the main shell through reflection, load the record into them and ask the shell to display
 * them.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystem;
    using jalmeDor.CommunitySystemVO;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Controller for ctlInhabitantIntegrateSelect; domain calls return a long, and any value of
    /// zero or less is treated as failure and reported with a message box.
    /// </summary>
    public class clsCtl_InhabitantIntegratedSelect : clsController_Base
    {
        /// <summary>
        /// Records from the last successful search; set to null when the search call fails.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO[] m_objRecordArr;
        private clsDcl_InhabitantIntegratedSelect m_objDomain;
        /// <summary>
        /// Chronic-disease dictionary, filled by m_mthGetDict.
        /// </summary>
        internal DataTable m_dtbChronic;
        /// <summary>
        /// Dictionary settings, filled by m_mthGetCSDictSet.
        /// </summary>
        internal DataTable m_dtDictSet;
        /// <summary>
        /// Configuration form whose m_lsvAllColumn receives table columns; it stays null until
        /// Set_GUI_Apperance runs.
        /// </summary>
        private frmConfigListView m_objConfigView;
        /// <summary>
        /// Parameter values for the current conditions, passed to the query as they are. Their
        /// positions must line up with the condition list that m_mthUpdateDeleteListView edits.
        /// </summary>
        internal ArrayList m_arlParamList;
        /// <summary>
        /// Helper that m_mthShow* methods use to call into the main shell through reflection.
        /// </summary>
        private clsCtl_Public m_objPublic;
        private ctlInhabitantIntegrateSelect m_objView;

        /// <summary>
        /// Wires the controller to an existing view and creates the domain object, the reflection
        /// helper and an empty parameter list.
        /// </summary>
        public clsCtl_InhabitantIntegratedSelect(ctlInhabitantIntegrateSelect p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_InhabitantIntegratedSelect();
            this.m_objPublic = new clsCtl_Public();
            this.m_arlParamList = new ArrayList();
        }

        /// <summary>
        /// Creates its own view and domain object, but leaves m_objPublic and m_arlParamList
        /// unassigned.
        /// </summary>
        public clsCtl_InhabitantIntegratedSelect()
        {
            this.m_objView = new ctlInhabitantIntegrateSelect();
            this.m_objDomain = new clsDcl_InhabitantIntegratedSelect();
        }

        /// <summary>
        /// Tells whether the first segment of a "&lt;&lt;"-separated path equals a node's text. For
        /// example, node "Base" and path "Base&lt;&lt;Name" give index 4 and substring "Base", so
        /// the result is true. A path with no "&lt;&lt;" always returns false, even if it equals
        /// the node text.
        /// </summary>
        internal bool m_blnEqualString(string p_strNodeText, string p_strPathText)
        {
            int index = p_strPathText.IndexOf("<<");
            if ((index >= 0) && (p_strPathText.Substring(0, index) == p_strNodeText))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the chronic-disease dictionary into m_dtbChronic and shows a message if the call
        /// reports failure.
        /// </summary>
        public void m_mthGetDict()
        {
            long num = 0L;
            if ((num = this.m_objDomain.m_lngGetChronic(out this.m_dtbChronic)) <= 0L)
            {
                MessageBox.Show("慢病字典获取失败", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fetches one inhabitant by ID. On failure only a message is shown, and p_objVo holds
        /// whatever the domain call put in it.
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objVo)
        {
            if (this.m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out p_objVo) <= 0L)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs the combined query with the current m_arlParamList, returns the total, moved-out
        /// and death counts through the out parameters, and fills the result list view.
        /// </summary>
        internal void m_mthGetInhabitantRecords(string p_strConfigSQL, string p_strCondition, out int p_intTotal, out int p_intMoveOut, out int p_intDeath, string p_strChronicSqlTable, string p_strChronicCondition)
        {
            DataTable table;
            // A non-null DataTable takes priority, so it is shown column by column. Otherwise the
            // value-object array is shown with its fixed column layout.
            if (this.m_objDomain.m_lngInhabitantIntegrateSelect(p_strConfigSQL, p_strCondition, this.m_arlParamList, out this.m_objRecordArr, out table, out p_intTotal, out p_intMoveOut, out p_intDeath, p_strChronicSqlTable, p_strChronicCondition) <= 0L)
            {
                MessageBox.Show("查找失败", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.m_objRecordArr = null;
            }
            else if (table == null)
            {
                this.m_mthShowToListView(this.m_objRecordArr, this.m_objView.m_lvResult);
            }
            else
            {
                this.m_mthShowToListView(table, this.m_objView.m_lvResult);
            }
        }

        /// <summary>
        /// Fills the configuration form's column list with the columns of every table that the
        /// field tree refers to. Items are appended and the list is never cleared, so calling twice
        /// shows duplicates. m_objConfigView must already be set.
        /// </summary>
        internal void m_mthGetTableColumn()
        {
            long num = 0L;
            DataTable table;
            // Quoted, comma-separated table names built from the tree, such as "'A','B'".
            string p_strTableName = this.m_strGetTableName();
            if ((num = this.m_objDomain.m_lngGetTableColumn(p_strTableName, out table)) > 0L)
            {
                int count = table.Rows.Count;
                if (count > 0)
                {
                    ListViewItem[] items = new ListViewItem[count];
                    string str2 = string.Empty;
                    string str3 = string.Empty;
                    for (int i = 0; i < count; i++)
                    {
                        DataRow row = table.Rows[i];
                        // In T_CS_INHABITANTRECORD_NEW, four ID columns are shown as their
                        // matching name columns with fixed captions. Every other column, in any
                        // table, shows its own name and its comments.
                        if (row["table_name"].ToString() == "T_CS_INHABITANTRECORD_NEW")
                        {
                            if (row["column_name"].ToString() == "CREATEDOCTORID_CHR")
                            {
                                str2 = "CREATEDOCTORNAME_VCHR";
                                str3 = "建档人";
                            }
                            else if (row["column_name"].ToString() == "MODIFYUSERID_CHR")
                            {
                                str2 = "MODIFYUSERNAME_VCHR";
                                str3 = "修改人";
                            }
                            else if (row["column_name"].ToString() == "DELETEUSERID_CHR")
                            {
                                str2 = "DELETEUSERNAME_VCHR";
                                str3 = "删除人";
                            }
                            else if (row["column_name"].ToString() == "RECORDERID_CHR")
                            {
                                str2 = "RECORDERNAME_VCHR";
                                str3 = "记录人";
                            }
                            else
                            {
                                str2 = row["column_name"].ToString();
                                str3 = row["comments"].ToString();
                            }
                        }
                        else
                        {
                            str2 = row["column_name"].ToString();
                            str3 = row["comments"].ToString();
                        }
                        // Each item holds three sub-items: table name, column name and caption.
                        items[i] = new ListViewItem(new string[] { row["table_name"].ToString(), str2, str3 });
                    }
                    this.m_objConfigView.m_lsvAllColumn.Items.AddRange(items);
                }
            }
        }

        /// <summary>
        /// Looks up the inhabitant's base information by code and opens the child health check
        /// module for it. Nothing opens when the lookup fails or returns null.
        /// </summary>
        internal void m_mthShowChildChecked(clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantBaseInfo_VO p_objVO;
            long num;
            if ((num = this.m_objDomain.m_lngGetSpecifyInhabitantByCode(p_objRecord.m_strINHABITANTCODE_CHR, out p_objVO)) <= 0L)
            {
                MessageBox.Show("获取儿童健康记录失败！", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (p_objVO != null)
            {
                // Asks the main shell for a module by name, passing the hosting form. A non-null
                // result is cast and reused, and a null result leads to a new control. The same
                // pattern appears in each m_mthShow* method that uses reflection.
                ctlChildHealthChecked checked2 = (ctlChildHealthChecked) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlChildHealthChecked", this.m_objView.FindForm() });
                if (checked2 == null)
                {
                    checked2 = new ctlChildHealthChecked();
                }
                checked2.M_objInhabitantBase = p_objVO;
                // The shell's m_mthShowIWorkItem is then asked to display the prepared control in
                // the hosting form.
                this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { checked2, this.m_objView.FindForm() });
            }
        }

        /// <summary>
        /// Like m_mthShowChildChecked, but the lookup variant also finds deceased inhabitants. Only
        /// the inhabitant ID is handed to the child-death module.
        /// </summary>
        internal void m_mthShowChildDeath(clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantBaseInfo_VO p_objVO;
            long num;
            if ((num = this.m_objDomain.m_lngGetSpecifyInhabitantByCodeIncludeDeath(p_objRecord.m_strINHABITANTCODE_CHR, out p_objVO)) <= 0L)
            {
                MessageBox.Show("获取儿童健康记录失败！", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (p_objVO != null)
            {
                // The module name passed here is "ctlChildDeathManage", while the result is cast
                // to ctlChildDeathManageCS.
                ctlChildDeathManageCS manage = (ctlChildDeathManageCS) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlChildDeathManage", this.m_objView.FindForm() });
                if (manage == null)
                {
                    manage = new ctlChildDeathManageCS();
                }
                manage.m_strCurrentInhabitantID = p_objVO.m_strInhabitantID;
                this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { manage, this.m_objView.FindForm() });
            }
        }

        /// <summary>
        /// Opens chronic disease management for the record. The member info is built straight from
        /// the record, with no database lookup.
        /// </summary>
        internal void m_mthShowChroniceManage(clsInhabitantRecord_VO p_objRecord)
        {
            clsChrInBasInfo info = new clsChrInBasInfo {
                m_strInhabitantID = p_objRecord.m_strINHABITANTCODE_CHR,
                m_strInhabitantName = p_objRecord.m_strINHABITANTNAME_VCHR,
                m_strFamilyCode = p_objRecord.m_strFAMILYCODE_CHR,
                m_strSex = p_objRecord.m_strSEX_VCHR
            };
            // An unset birth date (DateTime.MinValue) becomes an empty string. Otherwise it is
            // formatted as year, month and day with Chinese unit characters.
            if (p_objRecord.m_dtmBIRTHDATE_DAT != DateTime.MinValue)
            {
                info.m_strBirthday = p_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            }
            else
            {
                info.m_strBirthday = "";
            }
            info.m_strPhoneNum = p_objRecord.m_strPHONENUMBER_VCHR;
            ctlChronicManageMain main = (ctlChronicManageMain) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlChronicManageMain", this.m_objView.FindForm() });
            if (main == null)
            {
                // A new instance is constructed with the argument "0" when the shell returns none.
                main = new ctlChronicManageMain("0");
            }
            main.M_objCurrentMember = info;
            this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { main, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Opens family health records for the record's family code. The family object carries
        /// sequence id 0 and only the family code.
        /// </summary>
        internal void m_mthShowFamilyRecord(clsInhabitantRecord_VO p_objRecord)
        {
            ctlFamilyHealthRecords records = (ctlFamilyHealthRecords) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlFamilyHealthRecords", this.m_objView.FindForm() });
            if (records == null)
            {
                records = new ctlFamilyHealthRecords();
            }
            clsFamilyRecord_VO _vo = new clsFamilyRecord_VO {
                m_lngSeqId_int = 0L,
                m_strFamilyCord_chr = p_objRecord.m_strFAMILYCODE_CHR
            };
            records.m_objCurrentFamily = _vo;
            // The value 3 is handed to the module as m_intIsSameFamily; its meaning lies inside
            // that module.
            records.m_intIsSameFamily = 3;
            this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { records, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Builds a frmInhabitantdieProve from the record and shows it without waiting, so the call
        /// returns as soon as the form is on screen.
        /// </summary>
        internal void m_mthShowInhabitantDieProve(clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantdieProveVO _vo = new clsInhabitantdieProveVO {
                m_strINHABITANTCODE_CHR = p_objRecord.m_strINHABITANTCODE_CHR
            };
            frmInhabitantdieProve prove = new frmInhabitantdieProve(p_objRecord);
            this.m_objView.FindForm();
            prove.Show();
        }

        /// <summary>
        /// Opens the inhabitant's health records with the record itself as the current inhabitant,
        /// and sets M_intISame to 2 before display.
        /// </summary>
        internal void m_mthShowInhabitantRecord(clsInhabitantRecord_VO p_objRecord)
        {
            ctlInhabitantHealthRecords records = (ctlInhabitantHealthRecords) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlInhabitantHealthRecords", this.m_objView.FindForm() });
            if (records == null)
            {
                records = new ctlInhabitantHealthRecords();
            }
            records.m_objCurrentInhabitant = p_objRecord;
            records.M_intISame = 2;
            this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { records, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Same flow as m_mthShowChildChecked, but it opens the pregnancy management module.
        /// </summary>
        internal void m_mthShowPagWomanChecked(clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantBaseInfo_VO p_objVO;
            long num;
            if ((num = this.m_objDomain.m_lngGetSpecifyInhabitantByCode(p_objRecord.m_strINHABITANTCODE_CHR, out p_objVO)) <= 0L)
            {
                MessageBox.Show("获取孕产妇检查记录失败！", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (p_objVO != null)
            {
                ctlPregnantManageNew manage = (ctlPregnantManageNew) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlPregnantManageNew", this.m_objView.FindForm() });
                if (manage == null)
                {
                    manage = new ctlPregnantManageNew();
                }
                manage.M_objInhabitantBase = p_objVO;
                this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { manage, this.m_objView.FindForm() });
            }
        }

        /// <summary>
        /// Replaces the list view's items with one row per record, with 16 columns in a fixed
        /// order. BeginUpdate and EndUpdate wrap the rebuild, and errors are shown in a message box
        /// instead of being thrown. A null or empty array leaves the list empty.
        /// </summary>
        internal void m_mthShowToListView(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO[] p_objRecordArr, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    if ((p_objRecordArr != null) && (p_objRecordArr.Length != 0))
                    {
                        jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO _vo;
                        ListViewItem[] items = new ListViewItem[p_objRecordArr.Length];
                        string str = "";
                        for (int i = 0; i < p_objRecordArr.Length; i++)
                        {
                            _vo = p_objRecordArr[i];
                            // Maps status codes 0 to 4 to fixed labels for the last column. Any
                            // other code gives an empty label.
                            if (_vo.m_intDEATH_INT == 0)
                            {
                                str = "在册";
                            }
                            else if (_vo.m_intDEATH_INT == 1)
                            {
                                str = "死亡";
                            }
                            else if (_vo.m_intDEATH_INT == 2)
                            {
                                str = "迁出";
                            }
                            else if (_vo.m_intDEATH_INT == 3)
                            {
                                str = "注销";
                            }
                            else if (_vo.m_intDEATH_INT == 4)
                            {
                                str = "空挂";
                            }
                            else
                            {
                                str = "";
                            }
                            // An unset date prints as "0001-01-01".
                            items[i] = new ListViewItem(new string[] { _vo.m_strINHABITANTNAME_VCHR, _vo.m_strSEX_VCHR, _vo.m_strNATION_VCHR, _vo.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"), _vo.m_strIDCARD_VCHR, _vo.m_strHOMEADDRESS_VCHR, _vo.m_strCommunityName_vchr, _vo.m_strPHONENUMBER_VCHR, _vo.m_strHOMEPHONE_VCHR, _vo.m_strLINKMANNAME_VCHR, _vo.m_strLINKMANPHONENUMBER_VCHR, _vo.m_strCREATEDOCTORNAME_VCHR, _vo.m_dtmCREATEDATE_DAT.ToString("yyyy-MM-dd"), _vo.m_strINHABITANTCODE_CHR, _vo.m_strFAMILYCODE_CHR, str });
                            // The record is kept in Tag so that a selected row can be traced back
                            // to its value object.
                            items[i].Tag = _vo;
                            // Rows with an empty community code turn blue. A status code of 1
                            // turns them red, and because red is set second it wins over blue.
                            if (_vo.m_strCOMMUNITYCODE_CHR == string.Empty)
                            {
                                items[i].ForeColor = Color.Blue;
                            }
                            if (_vo.m_intDEATH_INT == 1)
                            {
                                items[i].ForeColor = Color.Red;
                            }
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Shows a DataTable by using each list view column's Name as the DataTable column key. For
        /// example, a column named "NAME" reads row["NAME"], so every list view column needs a
        /// DataTable column of the same name. A missing one throws, the error goes to the message
        /// box, and the list stays cleared.
        /// </summary>
        internal void m_mthShowToListView(DataTable p_objRecordArr, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    // The row count is read before the null check, so a null table throws here and
                    // the catch block reports it.
                    int count = p_objRecordArr.Rows.Count;
                    int num2 = p_ListView.Columns.Count;
                    if ((p_objRecordArr != null) && (count > 0))
                    {
                        DataRow row;
                        ListViewItem[] items = new ListViewItem[count];
                        for (int i = 0; i < count; i++)
                        {
                            ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[num2];
                            row = p_objRecordArr.Rows[i];
                            for (int j = 0; j < num2; j++)
                            {
                                subItems[j] = new ListViewItem.ListViewSubItem();
                                // DateTime values are shown as yyyy-MM-dd. DBNull and every other
                                // value use ToString, so a null date shows as an empty string.
                                if (row[p_ListView.Columns[j].Name].GetType().Name == "DateTime")
                                {
                                    subItems[j].Text = Convert.ToDateTime(row[p_ListView.Columns[j].Name]).ToString("yyyy-MM-dd");
                                }
                                else
                                {
                                    subItems[j].Text = row[p_ListView.Columns[j].Name].ToString();
                                }
                            }
                            // The first sub-item becomes the item's text, and the item gets image
                            // index 0.
                            items[i] = new ListViewItem(subItems, 0);
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Collects the table names behind the children of the tree's first root node as a quoted,
        /// comma-separated list. With no children the result is empty.
        /// </summary>
        internal string m_strGetTableName()
        {
            int count = this.m_objView.m_tvwInhabitant.Nodes[0].Nodes.Count;
            string str = string.Empty;
            if (count > 0)
            {
                clsDataSearchesType tag = this.m_objView.m_tvwInhabitant.Nodes[0].Nodes[0].Tag as clsDataSearchesType;
                str = "'" + tag.m_strTableName + "'";
                for (int i = 1; i < count; i++)
                {
                    // A node is checked only when its table differs from the last one added. Then
                    // a substring test on the list built so far skips names that already appear in
                    // it.
                    if (tag.m_strTableName != (this.m_objView.m_tvwInhabitant.Nodes[0].Nodes[i].Tag as clsDataSearchesType).m_strTableName)
                    {
                        tag = this.m_objView.m_tvwInhabitant.Nodes[0].Nodes[i].Tag as clsDataSearchesType;
                        if (!str.Contains(tag.m_strTableName))
                        {
                            str = str + ",'" + tag.m_strTableName + "'";
                        }
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Edits the condition list. Flag 1 deletes the selected condition, and flag 2 deletes it
        /// and loads it back into the editor. Both act only when exactly one item is selected. Flag
        /// 3 clears the list but leaves m_arlParamList as it is.
        /// </summary>
        internal void m_mthUpdateDeleteListView(ListView p_lstCondition, int p_intFlag)
        {
            if (p_intFlag == 1)
            {
                if ((p_lstCondition.SelectedItems != null) && (p_lstCondition.SelectedItems.Count == 1))
                {
                    ListViewItem item = p_lstCondition.SelectedItems[0];
                    clsDataSearch tag = (clsDataSearch) item.Tag;
                    // Counts the date conditions before the selected one. Each of them holds two
                    // parameter entries, so the parameter index is the item index plus this count.
                    int num = 0;
                    if (p_lstCondition.SelectedItems[0].Index == 0)
                    {
                        // A first condition whose text contains one of the date keywords (birth,
                        // work start, death, creation, modification or start time, each with "in"
                        // or "equals") holds two parameters. The same index is removed twice
                        // because the list shifts after each removal.
                        if ((p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期等于")) ||
                            (p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期等于")) || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间等于"))
                        {
                            this.m_arlParamList.RemoveAt(0);
                            this.m_arlParamList.RemoveAt(0);
                        }
                        else
                        {
                            this.m_arlParamList.RemoveAt(0);
                        }
                    }
                    else
                    {
                        // Example: conditions [date, name, date, sex] hold parameters [d, d, name,
                        // d, d, sex]. Deleting "sex" at index 3 counts 2 earlier date conditions,
                        // so parameter 5 is removed.
                        for (int i = 0; i < item.Index; i++)
                        {
                            if ((p_lstCondition.Items[i].Text.ToString().Contains("出生日期在") || p_lstCondition.Items[i].Text.ToString().Contains("出生日期等于") || (p_lstCondition.Items[i].Text.ToString().Contains("参加工作日期在") || p_lstCondition.Items[i].Text.ToString().Contains("参加工作日期等于"))) ||
                                (p_lstCondition.Items[i].Text.ToString().Contains("死亡日期在") || p_lstCondition.Items[i].Text.ToString().Contains("死亡日期等于")) || p_lstCondition.Items[i].Text.ToString().Contains("建档日期在") || p_lstCondition.Items[i].Text.ToString().Contains("建档日期等于") || (p_lstCondition.Items[i].Text.ToString().Contains("修改日期在") || p_lstCondition.Items[i].Text.ToString().Contains("修改日期等于") || p_lstCondition.Items[i].Text.ToString().Contains("开始时间在")) ||
                                p_lstCondition.Items[i].Text.ToString().Contains("开始时间等于"))
                            {
                                num++;
                            }
                        }
                        if ((p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期等于") || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期等于"))) ||
                            (p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期等于")) || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期等于") || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期等于") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间在")) ||
                            p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间等于"))
                        {
                            this.m_arlParamList.RemoveAt(item.Index + num);
                            this.m_arlParamList.RemoveAt(item.Index + num);
                        }
                        else
                        {
                            this.m_arlParamList.RemoveAt(item.Index + num);
                        }
                    }
                    // The list item is removed last, because its Index is needed above to find its
                    // parameters.
                    p_lstCondition.Items.Remove(item);
                }
            }
            else if (p_intFlag == 2)
            {
                if ((p_lstCondition.SelectedItems != null) && (p_lstCondition.SelectedItems.Count == 1))
                {
                    ListViewItem item2 = p_lstCondition.SelectedItems[0];
                    // Sub-item 2 holds the field's tree path. Selecting that node first lets the
                    // editor show the field that the condition came from.
                    this.m_mthFoundNode(item2.SubItems[2].Text);
                    clsDataSearch search = (clsDataSearch) item2.Tag;
                    int num2 = 0;
                    if (p_lstCondition.SelectedItems[0].Index == 0)
                    {
                        if ((p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期等于")) ||
                            (p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期等于")) || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期等于")) || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间等于"))
                        {
                            this.m_arlParamList.RemoveAt(0);
                            this.m_arlParamList.RemoveAt(0);
                        }
                        else
                        {
                            this.m_arlParamList.RemoveAt(0);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < item2.Index; j++)
                        {
                            if ((p_lstCondition.Items[j].Text.ToString().Contains("出生日期在") || p_lstCondition.Items[j].Text.ToString().Contains("出生日期等于") || (p_lstCondition.Items[j].Text.ToString().Contains("参加工作日期在") || p_lstCondition.Items[j].Text.ToString().Contains("参加工作日期等于"))) ||
                                (p_lstCondition.Items[j].Text.ToString().Contains("死亡日期在") || p_lstCondition.Items[j].Text.ToString().Contains("死亡日期等于")) || p_lstCondition.Items[j].Text.ToString().Contains("建档日期在") || p_lstCondition.Items[j].Text.ToString().Contains("建档日期等于") || (p_lstCondition.Items[j].Text.ToString().Contains("修改日期在") || p_lstCondition.Items[j].Text.ToString().Contains("修改日期等于") || p_lstCondition.Items[j].Text.ToString().Contains("开始时间在")) ||
                                p_lstCondition.Items[j].Text.ToString().Contains("开始时间等于"))
                            {
                                num2++;
                            }
                        }
                        if ((p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("出生日期等于") || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("参加工作日期等于"))) ||
                            (p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("死亡日期等于")) || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("建档日期等于") || (p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期在") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("修改日期等于") || p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间在")) ||
                            p_lstCondition.SelectedItems[0].Text.ToString().Contains("开始时间等于"))
                        {
                            this.m_arlParamList.RemoveAt(item2.Index + num2);
                            this.m_arlParamList.RemoveAt(item2.Index + num2);
                        }
                        else
                        {
                            this.m_arlParamList.RemoveAt(item2.Index + num2);
                        }
                    }
                    p_lstCondition.Items.Remove(item2);
                    // After the removal, the view refills its input controls from the removed
                    // condition's search object so that it can be edited and added again.
                    this.m_objView.m_mthShowAndFillControl(search);
                }
            }
            else if (p_intFlag == 3)
            {
                p_lstCondition.Items.Clear();
            }
        }

        /// <summary>
        /// Same flow as m_mthShowChildChecked, but it opens the women's special health module.
        /// </summary>
        internal void m_mthShowWomanChecked(clsInhabitantRecord_VO p_objRecord)
        {
            clsInhabitantBaseInfo_VO p_objVO;
            long num;
            if ((num = this.m_objDomain.m_lngGetSpecifyInhabitantByCode(p_objRecord.m_strINHABITANTCODE_CHR, out p_objVO)) <= 0L)
            {
                MessageBox.Show("获取妇女专项检查记录失败！", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (p_objVO != null)
            {
                ctlWomenSpecialHealthEdit edit = (ctlWomenSpecialHealthEdit) this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlWomenSpecialHealthEdit", this.m_objView.FindForm() });
                if (edit == null)
                {
                    edit = new ctlWomenSpecialHealthEdit();
                }
                edit.M_objInhabitantBaseVO = p_objVO;
                this.m_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { edit, this.m_objView.FindForm() });
            }
        }

        /// <summary>
        /// Selects the tree node that a "&lt;&lt;"-separated path points to. It starts from the
        /// first root whose text the path begins with, so a root whose text is a prefix of another
        /// root's text can match first.
        /// </summary>
        internal void m_mthFoundNode(string p_strName)
        {
            foreach (TreeNode node in this.m_objView.m_tvwInhabitant.Nodes)
            {
                if (p_strName.StartsWith(node.Text))
                {
                    this.m_mthFoundSubNode(node, p_strName);
                    break;
                }
            }
        }

        /// <summary>
        /// Strips the node's text plus the two "&lt;&lt;" characters and walks down one level.
        /// Example: node "Root" and name "Root&lt;&lt;Group&lt;&lt;Field" give
        /// "Group&lt;&lt;Field". That path still contains "&lt;&lt;", so the method recurses into
        /// the child "Group", which leaves "Field", and then selects the child whose text equals
        /// "Field".
        /// </summary>
        internal void m_mthFoundSubNode(TreeNode p_trnChild, string p_strName)
        {
            string p_strPathText = p_strName.Substring(p_trnChild.Text.Length + 2);
            if (p_strPathText.LastIndexOf("<<") >= 0)
            {
                // Every child whose text matches the first segment is searched, so when two
                // siblings share a name both are followed.
                foreach (TreeNode node in p_trnChild.Nodes)
                {
                    if (this.m_blnEqualString(node.Text, p_strPathText))
                    {
                        this.m_mthFoundSubNode(node, p_strPathText);
                    }
                }
            }
            else
            {
                foreach (TreeNode node2 in p_trnChild.Nodes)
                {
                    if (node2.Text == p_strPathText)
                    {
                        this.m_objView.m_tvwInhabitant.SelectedNode = node2;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Loads dictionary settings for the two set IDs shown into m_dtDictSet, and reports
        /// failure with a message box.
        /// </summary>
        internal void m_mthGetCSDictSet()
        {
            if (this.m_objDomain.m_lngGetCSDictSet(new int[] {
                3,29
            }, out this.m_dtDictSet) <= 0L)
            {
                MessageBox.Show("获取字典设置失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds a search-field descriptor from its four parts; m_strGetTableName later reads the
        /// table name from descriptors of this type.
        /// </summary>
        internal clsDataSearchesType m_objGetDateSearchesType(string p_strTableName, string p_strTableFieldDesc, string p_strFieldName, string p_strDataType)
        {
            return new clsDataSearchesType { 
                m_strFieldName = p_strFieldName,
                m_strDataType = p_strDataType,
                m_strTableName = p_strTableName,
                m_strTableFieldDesc = p_strTableFieldDesc
            };
        }

        /// <summary>
        /// Calls the base setup first and then keeps the form as the configuration view. The cast
        /// throws if the form is not a frmConfigListView.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objConfigView = (frmConfigListView) frmMDI_Child_Base_in;
        }
    }
}
