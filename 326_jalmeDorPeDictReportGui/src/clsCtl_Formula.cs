/*
 * Drives the formula maintenance form. m_mthInit loads items, formulas and diseases through
 * objDomain and fills the item list, the formula tree, the disease picker and the check-item list.
 * Selecting a tree node copies the formula held in hasFormula into the edit boxes and stores its
 * code in trvFormula.Tag. That tag decides whether m_mthSave adds or updates, and which formula
 * m_mthDelFormula removes. Item and check-item tokens are typed into the content box, and
 * m_lngVerifyFoumula checks the item tokens and collects their ids into lstItemArr before save
 * sends them to objDomain with the formula.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.Control;


namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 公式维护控制类
    /// </summary>
    public class clsCtl_Formula : clsController_Base
    {


        /// <summary>
        /// Data access object for items, formulas, diseases and check items; created in the
        /// constructor, so it exists before m_mthInit runs.
        /// </summary>
        private clsDcl_Formula objDomain;
        /// <summary>
        /// The form this controller drives, set by Set_GUI_Apperance; that call must come before
        /// any other method, since every method reads the form's controls.
        /// </summary>
        private frmFormula m_objViewer;
        /// <summary>
        /// Formulas as returned by objDomain; when codes repeat, only the first entry per code goes
        /// into hasFormula and the tree.
        /// </summary>
        private clsPEFormula_VO[] m_objFormulaArr;
        /// <summary>
        /// Disease rows from objDomain, read through the deacode_vchr, deaname_vchr, pycode_vchr
        /// and wbcode_vchr columns and bound to txtDisease.
        /// </summary>
        private DataTable dtDisease;
        /// <summary>
        /// View over dtDisease used by m_mthTreeNodeSelected to find a disease name by code; its
        /// row filter stays set after each lookup.
        /// </summary>
        private DataView m_dtvDisease;
        /// <summary>
        /// Map from formula code to clsPEFormula_VO; tree selection reads it, and save and delete
        /// update it after objDomain reports success.
        /// </summary>
        private Hashtable hasFormula;

        /// <summary>
        /// Two-column code/name table behind the quick query; rows are added to it only in
        /// m_mthInit.
        /// </summary>
        private DataTable dtFormula;
        /// <summary>
        /// Ids of the items the current formula content refers to; rebuilt by each
        /// m_lngVerifyFoumula call and passed with the formula to objDomain on add and update.
        /// </summary>
        private ArrayList lstItemArr;

        /// <summary>
        /// 类型检查结果表
        /// </summary>
        public DataTable dtCheckList;

        public clsCtl_Formula()
        {
            objDomain = new clsDcl_Formula();

        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException if the form passed in is not a frmFormula.
            m_objViewer = (frmFormula)frmMDI_Child_Base_in;
        }


        public void m_mthInit()
        {
            dtFormula = new DataTable();
            dtFormula.Columns.Add("forcode_vchr", typeof(string));
            dtFormula.Columns.Add("forname_vchr", typeof(string));



            clsItem_VO[] l_objItemArr;
            // The root node's Tag is null, which m_mthTreeNodeSelected treats as no formula; every
            // formula node is added under Nodes[0].
            TreeNode l_tnNode = new TreeNode("公式列表");
            l_tnNode.Tag = null;
            m_objViewer.trvFormula.Nodes.Add(l_tnNode);

            long lngRes;
            // A result above zero counts as success, and the three out values are used only in
            // that case.
            lngRes = objDomain.m_lngGetItemsAndFormulas(out l_objItemArr, out m_objFormulaArr, out dtDisease);
            if (lngRes > 0)
            {
                lstItemArr = new ArrayList();
                m_objViewer.lsvItem.BeginUpdate();
                ListViewItem lsvItem;
                //项目表添加数据
                for (int i = 0; i < l_objItemArr.Length; i++)
                {
                    lsvItem = new ListViewItem();
                    lsvItem.Text = l_objItemArr[i].m_strItemid_chr;
                    lsvItem.SubItems.Add(l_objItemArr[i].m_strItemname_vchr);
                    // Result type 0 is shown as character, 1 as numeric and any other value as
                    // compound, the same split m_mthAddItmeToFor uses for the s_, i_ and c_
                    // prefixes.
                    if (l_objItemArr[i].m_intResultType == 0)
                    {
                        lsvItem.SubItems.Add("字符型");
                    }
                    else if (l_objItemArr[i].m_intResultType == 1)
                    {
                        lsvItem.SubItems.Add("数字型");
                    }
                    else
                    {
                        lsvItem.SubItems.Add("复合型");
                    }
                    lsvItem.SubItems.Add(l_objItemArr[i].m_strPycode_vchr);
                    lsvItem.SubItems.Add(l_objItemArr[i].m_strWbcode_vchr);
                    // The item object is kept in Tag so m_mthAddItmeToFor and m_lngVerifyFoumula
                    // can read its id and result type.
                    lsvItem.Tag = l_objItemArr[i];
                    m_objViewer.lsvItem.Items.Add(lsvItem);
                }
                m_objViewer.lsvItem.EndUpdate();

                //添加公式
                hasFormula = new Hashtable();
                TreeNode tnNode;
                m_objViewer.trvFormula.BeginUpdate();
                for (int i = 0; i < m_objFormulaArr.Length; i++)
                {
                    // Later entries with a code already in the map are skipped, so the first
                    // formula per code is the one shown and edited.
                    if (!hasFormula.ContainsKey(m_objFormulaArr[i].m_strFormulaCode))
                    {
                        hasFormula.Add(m_objFormulaArr[i].m_strFormulaCode, m_objFormulaArr[i]);
                        tnNode = new TreeNode();
                        // Name holds the formula name so m_QuerySelected can find the node with
                        // Nodes.Find; Tag holds the code that keys hasFormula.
                        tnNode.Name = m_objFormulaArr[i].m_strFormulaName;
                        tnNode.Text = m_objFormulaArr[i].m_strFormulaName;
                        tnNode.Tag = m_objFormulaArr[i].m_strFormulaCode;
                        tnNode.ImageIndex = 1;
                        m_objViewer.trvFormula.Nodes[0].Nodes.Add(tnNode);

                        DataRow dr = dtFormula.NewRow();
                        dr[0] = m_objFormulaArr[i].m_strFormulaCode;
                        dr[1] = m_objFormulaArr[i].m_strFormulaName;
                        dtFormula.Rows.Add(dr);
                    }
                }
                m_objViewer.trvFormula.EndUpdate();

                //疾病添加数据
                m_dtvDisease = new DataView(dtDisease);
                // The picker reports deacode_vchr as SelectedValue and shows deaname_vchr, which
                // m_mthSave and m_mthTreeNodeSelected depend on.
                m_objViewer.txtDisease.ValueMember = "deacode_vchr";
                m_objViewer.txtDisease.DisplayMember = "deaname_vchr";
                ctlTextBoxItemSelected.TextBoxFilterColumn temCol = null;
                //添加列名
                temCol = null;
                temCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("deacode_vchr", "编号", 40);
                m_objViewer.txtDisease.Columns.Add(temCol);
                //添加列名
                temCol = null;
                temCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("deaname_vchr", "疾病名称", 120);
                m_objViewer.txtDisease.Columns.Add(temCol);
                //添加列名
                temCol = null;
                temCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码", 40);
                m_objViewer.txtDisease.Columns.Add(temCol);
                //添加列名
                temCol = null;
                temCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr", "五笔码", 40);
                m_objViewer.txtDisease.Columns.Add(temCol);
                m_objViewer.txtDisease.DataSource = dtDisease;

                m_objViewer.trvFormula.Nodes[0].Expand();

                // The check-item list is loaded only after the main load succeeded.
                m_mthGetCheckList();
            }
            else
            {
                // On failure only the root node is in the tree and lstItemArr and hasFormula stay
                // unset, so later calls that use them need a successful load first.
                MessageBox.Show(m_objViewer,"数据初始化失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends the id and name of each check item from objDomain to lsvListItems. A failed call
        /// or a null table adds nothing. The list is not cleared, so a second call lists the items
        /// twice.
        /// </summary>
        public void m_mthGetCheckList()
        {
            long lngRes = objDomain.m_lngGetTableCheckList(ref dtCheckList);

            if (lngRes > 0)
            {
                DataRow dr = null;
                for (int i = 0; dtCheckList != null && i < dtCheckList.Rows.Count; i++)
                {
                    dr = dtCheckList.Rows[i];

                    ListViewItem lvi = new ListViewItem();

                    lvi.Text = dr["check_item_id_chr"].ToString();
                    lvi.SubItems.Add(dr["check_item_name_vchr"].ToString());

                    //添加
                    m_objViewer.lsvListItems.Items.Add(lvi);
                }
            }
        }



        /// <summary>
        /// Returns the disease table loaded by m_mthInit; null until a load succeeds.
        /// </summary>
        public DataTable m_dtInitTxtlsv()
        {

            return dtDisease;


        }

        /// <summary>
        /// Loads the formula of the selected tree node into the edit boxes. m_mthClearAll runs
        /// first and sets trvFormula.Tag to null, so the node's code is stored after it. Selecting
        /// the root, whose Tag is null, leaves the form empty and in add mode.
        /// </summary>
        public void m_mthTreeNodeSelected()
        {
            m_mthClearAll();

            object strFormulaCode = m_objViewer.trvFormula.SelectedNode.Tag;
            m_objViewer.trvFormula.Tag = strFormulaCode;
            if (strFormulaCode != null)
            {
                // The node's Tag is the hasFormula key, so this returns the formula loaded or
                // saved for that node.
                clsPEFormula_VO objFormula = hasFormula[strFormulaCode] as clsPEFormula_VO;
                m_objViewer.txtForcode.Text = objFormula.m_strFormulaCode;
                m_objViewer.txtFormulaName.Text = objFormula.m_strFormulaName;
                m_objViewer.txtPycode.Text = objFormula.m_strPyCode;
                m_objViewer.txtWbcode.Text = objFormula.m_strWbCode;
                m_objViewer.txtDescription.Text = objFormula.m_strFormulaDescript;
                m_objViewer.txtContent.Text = objFormula.m_strFoumulaContent;
                m_objViewer.txtNote.Text = objFormula.m_strNote;

                //启用标志
                if (objFormula.m_intStatus == 1)
                {
                    // Status 1 shows 是 and 0 shows 否; any other value keeps the index 0 that
                    // m_mthClearAll set.
                    m_objViewer.cboFlag.Text = "是";
                }
                else if (objFormula.m_intStatus == 0)
                {
                    m_objViewer.cboFlag.Text = "否";
                }


                // Filters the disease view to the stored code and shows the first match's name; if
                // the code is not in dtDisease, Count is 0 and the disease box stays blank.
                if (objFormula.m_strDeaCode != null && m_dtvDisease != null)
                {
                    m_dtvDisease.RowFilter = "deacode_vchr='" + objFormula.m_strDeaCode + "'";

                    if (m_dtvDisease.Count > 0)
                    {
                        m_objViewer.txtDisease.Text = m_dtvDisease[0]["deaname_vchr"].ToString();
                        m_objViewer.txtDisease.SelectedValue = objFormula.m_strDeaCode;
                    }
                }
            }
            else
            {
                m_mthClearAll();
            }
        }


        /// <summary>
        /// Builds a formula from the edit boxes and either adds it or updates the selected one.
        /// Code and name are required. The content must pass m_lngVerifyFoumula, which also fills
        /// lstItemArr for the objDomain call. The disease is optional, but typed text that does not
        /// match a picker entry is rejected.
        /// </summary>
        public void m_mthSave()
        {
            clsPEFormula_VO objFormula = new clsPEFormula_VO();
            //校验
            if (m_objViewer.txtForcode.Text.Trim() != "")
            {
                objFormula.m_strFormulaCode = m_objViewer.txtForcode.Text.Trim();
            }
            else
            {
                MessageBox.Show(m_objViewer,"请输入公式代码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtForcode.Focus();
                return;
            }
            if (m_objViewer.txtFormulaName.Text.Trim() != "")
            {
                objFormula.m_strFormulaName = m_objViewer.txtFormulaName.Text.Trim();
            }
            else
            {
                MessageBox.Show(m_objViewer,"请输入公式名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtFormulaName.Focus();
                return;
            }
            // Index 0 saves status 1 and any other index saves 0.
            if (m_objViewer.cboFlag.SelectedIndex == 0)
            {
                objFormula.m_intStatus = 1;
            }
            else
            {
                objFormula.m_intStatus = 0;
            }
            objFormula.m_strPyCode = m_objViewer.txtPycode.Text.Trim();
            objFormula.m_strWbCode = m_objViewer.txtWbcode.Text.Trim();
            objFormula.m_strFormulaDescript = m_objViewer.txtDescription.Text.Trim();
            objFormula.m_strFoumulaContent = m_objViewer.txtContent.Text.Trim();
            //检验公式是否正确（括号，逻辑运算符还没有检查）
            if (m_lngVerifyFoumula(objFormula.m_strFoumulaContent) < 0)
            {

                // m_lngVerifyFoumula has already shown its own message, so save stops here without
                // another one.
                return;
            }
            objFormula.m_strNote = m_objViewer.txtNote.Text.Trim();

            // A picked disease gives its code; empty text saves an empty code; text with no
            // matching selection stops the save.
            if (m_objViewer.txtDisease.SelectedValue != null)
            {
                objFormula.m_strDeaCode = m_objViewer.txtDisease.SelectedValue.ToString();
            }
            else
            {
                if (m_objViewer.txtDisease.Text.Trim() == "")
                {
                    objFormula.m_strDeaCode = "";
                }
                else
                {
                    MessageBox.Show(m_objViewer,"所输入的疾病代码不存在疾病列表当中，请重新选择","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
            }

          

            //save
            long lngRes = -1;


            // A null tag means add mode (nothing selected, or the form was cleared); otherwise it
            // holds the code of the formula being edited.
            object objTmp = m_objViewer.trvFormula.Tag;
            if (objTmp == null)
            {
                //添加

                if (!hasFormula.ContainsKey(objFormula.m_strFormulaCode))
                {
                    // Adding is refused when the code is already in hasFormula; objDomain receives
                    // the formula and the item ids gathered during verification.
                    lngRes = objDomain.m_lngAddFormula(objFormula, lstItemArr);
                    if (lngRes > 0)
                    {
                        TreeNode tnNode = new TreeNode();
                        tnNode.Text = objFormula.m_strFormulaName;
                        tnNode.Tag = objFormula.m_strFormulaCode;
                        m_objViewer.trvFormula.Tag = objFormula.m_strFormulaCode;

                        hasFormula.Add(objFormula.m_strFormulaCode, objFormula);
                        m_objViewer.trvFormula.BeginUpdate();
                        // The child nodes are rebuilt in code order from the sorted hasFormula
                        // keys, and the node for the new code is kept so it can be selected
                        // afterwards; on first load they follow the order objDomain returned.
                        ArrayList objKeyLst = new System.Collections.ArrayList(hasFormula.Keys);
                        objKeyLst.Sort();
                        m_objViewer.trvFormula.Nodes[0].Nodes.Clear();

                        TreeNode tnChild;
                        foreach (object temp in objKeyLst)
                        {
                            tnChild = new TreeNode();
                            clsPEFormula_VO objPhc = hasFormula[temp] as clsPEFormula_VO;
                            tnChild.Tag = objPhc.m_strFormulaCode;
                            tnChild.Name = objPhc.m_strFormulaName;
                            tnChild.Text = objPhc.m_strFormulaName;
                            tnChild.ImageIndex = 1;
                            m_objViewer.trvFormula.Nodes[0].Nodes.Add(tnChild);
                            if (objPhc.m_strFormulaCode == objFormula.m_strFormulaCode)
                            {
                                tnNode = tnChild;
                            }
                        }
                        m_objViewer.trvFormula.EndUpdate();
                        m_objViewer.trvFormula.SelectedNode = tnNode;

                        MessageBox.Show(m_objViewer, "已添加成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer,"添加失败，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(m_objViewer, "已存在相同编号的疾病，请重新输入编号", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                //修改
                if (objTmp.ToString() == objFormula.m_strFormulaCode || !hasFormula.ContainsKey(objFormula.m_strFormulaCode))
                {
                    // Update is allowed when the code is unchanged or changed to one not in use,
                    // and the old code from trvFormula.Tag is passed to objDomain. Example:
                    // renaming code F1 to F2 while F2 exists reaches the failure message below.
                    lngRes = objDomain.m_lngUpdateFormula(objFormula, lstItemArr, objTmp.ToString());
                    if (lngRes > 0)
                    {
                        // The map entry moves from the old key to the new code, and the selected
                        // node's text and tag follow, so later selection, save and delete use the
                        // new code.
                        hasFormula.Remove(objTmp);
                        hasFormula.Add(objFormula.m_strFormulaCode, objFormula);
                        m_objViewer.trvFormula.SelectedNode.Text = objFormula.m_strFormulaName;
                        m_objViewer.trvFormula.SelectedNode.Tag = objFormula.m_strFormulaCode;
                        m_objViewer.trvFormula.Tag = objFormula.m_strFormulaCode;

                        MessageBox.Show(m_objViewer, "已修改成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "修改失败，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                   MessageBox.Show(m_objViewer,"修改失败，请重新输入","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                
              
            }

        }

        /// <summary>
        /// Deletes the formula whose code is in trvFormula.Tag after a Yes answer; with a null Tag
        /// it does nothing. On success the map entry and the selected node are removed, and
        /// m_mthClearAll returns the form to add mode.
        /// </summary>
        public void m_mthDelFormula()
        {
            object objTmp = m_objViewer.trvFormula.Tag;
            if (objTmp != null)
            {
                if (MessageBox.Show(m_objViewer, "确定要删除这条公式吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    long lngRes = objDomain.m_lngDelFormula(objTmp.ToString());

                    if (lngRes > 0)
                    {
                        hasFormula.Remove(objTmp);
                        m_objViewer.trvFormula.Nodes.Remove(m_objViewer.trvFormula.SelectedNode);
                        m_objViewer.trvFormula.Tag = null;
                        m_mthClearAll();
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer,"删除失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Empties every edit box, sets the flag combo to index 0 and the disease value to an empty
        /// string, and sets trvFormula.Tag to null so the next save adds.
        /// </summary>
        public void m_mthClearAll()
        {
            m_objViewer.txtForcode.Text = "";
            m_objViewer.txtFormulaName.Text = "";
            m_objViewer.txtNote.Text = "";
            m_objViewer.txtDescription.Text = "";
            m_objViewer.txtPycode.Text = "";
            m_objViewer.txtWbcode.Text = "";
            m_objViewer.txtContent.Text = "";
            m_objViewer.cboFlag.SelectedIndex = 0;
            m_objViewer.txtDisease.Text = "";
            m_objViewer.txtDisease.SelectedValue = "";
            m_objViewer.trvFormula.Tag = null;
        }
        /// <summary>
        /// Writes whatever code objDomain returns into the code box, without looking at the call's
        /// result.
        /// </summary>
        public void m_GetNewFormulaNO()
        {
            string strNewNO = null;
            objDomain.m_lngGetNewFormulaNO(out strNewNO);
            m_objViewer.txtForcode.Text = strNewNO;
        }

        /// <summary>
        /// Inserts a token for the selected item at the caret of the content box, replacing any
        /// selected text: s_, i_ or c_ plus the item id for result types 0, 1 and anything else. An
        /// item must be selected, since SelectedItems[0] is read.
        /// </summary>
        public void m_mthAddItmeToFor()
        {
            clsItem_VO objItem = m_objViewer.lsvItem.SelectedItems[0].Tag as clsItem_VO;
            if (objItem.m_intResultType == 0)
            {
                m_objViewer.txtContent.SelectedText = "s_" + objItem.m_strItemid_chr;
            }
            else if (objItem.m_intResultType == 1)
            {
                m_objViewer.txtContent.SelectedText = "i_" + objItem.m_strItemid_chr;
            }
            else
            {
                m_objViewer.txtContent.SelectedText = "c_" + objItem.m_strItemid_chr;
            }
        }

        /// <summary>
        /// 加入检验项目
        /// </summary>
        public void m_mthAddLisItemTofor()
        {
            // Yes inserts the selected check item as 'lis_<id>max', No as 'lis_<id>min', and
            // Cancel inserts nothing; the token is wrapped in single quotes.
            DialogResult mr = MessageBox.Show("插入的是否为最大值？是为最大值，否为最小值", "插入提示", MessageBoxButtons.YesNoCancel);

            if (mr == DialogResult.Yes)
            {
                //最大值
                ListViewItem objItem = m_objViewer.lsvListItems.SelectedItems[0];
                m_objViewer.txtContent.SelectedText = "'lis_" + objItem.Text + "max'";
            }
            else if(mr == DialogResult.No)
            {
                ListViewItem objItem = m_objViewer.lsvListItems.SelectedItems[0];
                m_objViewer.txtContent.SelectedText = "'lis_" + objItem.Text + "min'";
            }
        }

        /// <summary>
        /// Checks every i_, s_ and c_ token in the formula against the items in lsvItem and adds
        /// each referenced id once to lstItemArr. Returns 1 on success and -1 after showing an
        /// error. Each token must be a prefix followed by exactly ten characters equal to an item
        /// id. An empty formula passes and leaves lstItemArr empty.
        /// </summary>
        public long m_lngVerifyFoumula(string m_strFoumula)
        {

            lstItemArr.Clear();

            if (m_strFoumula.Length > 0)
            {

                string tem = "";
                int numi = m_strFoumula.Length;
                string str = m_strFoumula;
                bool isExit = false;
                //数字
                int iIndex = m_strFoumula.IndexOf("i_", 0);

                //Lis数字
                int iLisIndex = m_strFoumula.IndexOf("lis_", 0);

                // Each pass reads the ten characters after the prefix and searches on in the rest
                // of the string. Example: for "i_0000000123>5", iIndex is 0, length 14 is at least
                // 12, tem is "0000000123", str becomes ">5", and the next search returns -1.
                while (iIndex >= 0)
                {
                    // A prefix followed by fewer than ten characters is an error, just like an id
                    // that matches no item.
                    if (str.Length >= iIndex + 12)
                    {
                        tem = str.Substring(iIndex + 2, 10);
                        str = str.Substring(iIndex + 12, str.Length - (iIndex + 12));
                        foreach (ListViewItem objTmp in m_objViewer.lsvItem.Items)
                        {
                            clsItem_VO objItem = objTmp.Tag as clsItem_VO;
                            if (objItem.m_strItemid_chr == tem)
                            {
                                isExit = true;

                                if (!lstItemArr.Contains(tem))
                                {
                                    lstItemArr.Add(tem);
                                }
                                break;
                            }
                            else
                            {
                                isExit = false;
                            }
                        }
                        if (!isExit)
                        {
                            MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                        iIndex = str.IndexOf("i_", 0);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }

                tem = "";
                numi = m_strFoumula.Length;
                str = m_strFoumula;
                isExit = false;
                //字符

                iIndex = m_strFoumula.IndexOf("s_", 0);

                // s_ tokens are checked only when the formula has no lis_ text, because a lis_
                // token itself contains s_, and the characters after it would otherwise be read as
                // an item id.
                while (iIndex >= 0 && iLisIndex < 0)
                {
                    if (str.Length >= iIndex + 12)
                    {
                        tem = str.Substring(iIndex + 2, 10);
                        str = str.Substring(iIndex + 12, str.Length - (iIndex + 12));
                        foreach (ListViewItem objTmp in m_objViewer.lsvItem.Items)
                        {
                            clsItem_VO objItem = objTmp.Tag as clsItem_VO;
                            if (objItem.m_strItemid_chr == tem)
                            {
                                isExit = true;

                                if (!lstItemArr.Contains(tem))
                                {
                                    lstItemArr.Add(tem);
                                }
                                break;
                            }
                            else
                            {
                                isExit = false;
                            }
                        }
                        if (!isExit)
                        {
                            MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                        iIndex = str.IndexOf("s_", 0);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }

                tem = "";
                numi = m_strFoumula.Length;
                str = m_strFoumula;
                isExit = false;
                //复合
                iIndex = m_strFoumula.IndexOf("c_", 0);
                // c_ tokens get the same check; lis_ tokens and their max/min suffix are not
                // validated here.
                while (iIndex >= 0)
                {
                    if (str.Length >= iIndex + 12)
                    {
                        tem = str.Substring(iIndex + 2, 10);
                        str = str.Substring(iIndex + 12, str.Length - (iIndex + 12));
                        foreach (ListViewItem objTmp in m_objViewer.lsvItem.Items)
                        {
                            clsItem_VO objItem = objTmp.Tag as clsItem_VO;
                            if (objItem.m_strItemid_chr == tem)
                            {
                                isExit = true;
                                if (!lstItemArr.Contains(tem))
                                {
                                    lstItemArr.Add(tem);
                                }
                                break;
                            }
                            else
                            {
                                isExit = false;
                            }
                        }
                        if (!isExit)
                        {
                            MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return -1;
                        }
                        iIndex = str.IndexOf("c_", 0);
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer,"公式的项目数据有误，请检查后重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Shows in dgvQuery the formulas whose name contains the query text, sorted by name.
        /// Single quotes are doubled so they stay literal inside the filter string. An empty query
        /// changes nothing.
        /// </summary>
        public void m_QuickQuery()
        {
            string strQuery = m_objViewer.txtQuickQuery.Text.Trim();
            if (strQuery == "")
                return;
            DataView dv = new DataView(dtFormula);
            dv.RowFilter = "forname_vchr like '%" + strQuery.Replace("'", "''") + "%'";
            dv.Sort = "forname_vchr";
            m_objViewer.dgvQuery.DataSource = dv;
            m_objViewer.dgvQuery.Visible = true;
        }

        /// <summary>
        /// Takes the name in column 1 of the chosen row and selects the first node whose Name
        /// matches, at any depth. With no match, dgvQuery stays visible. Two formulas with the same
        /// name lead to the first node found.
        /// </summary>
        public void m_QuerySelected(int intIndex)
        {
            string deptname = m_objViewer.dgvQuery.Rows[intIndex].Cells[1].Value.ToString();
            TreeNode[] tmp = m_objViewer.trvFormula.Nodes.Find(deptname, true);
            if (tmp.Length != 0)
            {
                tmp[0].Checked = true;
                m_objViewer.trvFormula.SelectedNode = tmp[0];
                m_objViewer.dgvQuery.Visible = false;
            }
        }


    }
}
