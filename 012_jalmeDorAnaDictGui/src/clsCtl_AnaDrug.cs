/*
 * Runs the single-category drug maintenance form. It loads categories and units from
 * clsDcl_AnaDrug into the form's combo boxes, lists the drugs of the chosen query category, and
 * turns the form's input into add, update or delete calls. Each combo's Tag holds the array behind
 * its items, so a SelectedIndex maps back to a record. The query combo has an extra leading "全部"
 * entry with ID "000", so its indices run one above the editing combo's. m_txtGBDrugName.Tag holds
 * the edit state: null means the next save adds a drug, and a clsAnaDrugDesc means the save
 * updates that drug.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 药品的Ctl类。
    /// </summary>
    internal class clsCtl_AnaDrug
    {
        /// <summary>
        /// Form whose controls this class reads and writes directly. It is fixed at construction.
        /// </summary>
        private frmAnaDrugManage m_objViewer;
        /// <summary>
        /// Employee ID of the logged-in user, read once in the constructor. It is stamped as the
        /// operator on every saved or deleted drug record.
        /// </summary>
        private string m_strOPerater;
        /// <summary>
        /// Server time taken at each save in m_mthAddDrugDomain and used as the record's modify
        /// date.
        /// </summary>
        private DateTime m_dtmServerTime;

        /// <summary>
        /// Data access object behind every load, save and delete in this class.
        /// </summary>
        private clsDcl_AnaDrug m_objDomain;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_frmAnaDrugManage"></param>
        public clsCtl_AnaDrug(frmAnaDrugManage p_frmAnaDrugManage)
        {
            m_objViewer = p_frmAnaDrugManage;
            // The login is read once, so the instance keeps this ID for its whole lifetime.
            m_strOPerater = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            m_objDomain = new clsDcl_AnaDrug();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 窗体初始化
        /// </summary>
        public void m_mthInit()
        {
            // Categories are loaded before the list so that cboCategory_Query.Tag and its
            // SelectedIndex exist when m_mthAnaItemsIndexChangedEvent reads them; without that
            // order the list falls back to "000".
            m_mthInitDrugCategoryDomain();
            m_mthInitUnit();
            m_mthAnaItemsIndexChangedEvent();
        }

        /// <summary>
        /// 初始化药品类别
        /// </summary>
        internal void m_mthInitDrugCategoryDomain()
        {
            // Both combos are emptied first. If the service returns no categories they stay empty,
            // and their Tag arrays keep whatever they held before.
            m_objViewer.cboCategory.Items.Clear();
            m_objViewer.cboCategory_Query.Items.Clear();

            clsAnaCategory[] objs = null;

            m_objDomain.m_lngInitDrugCategoryService(out objs);

            if (objs != null && objs.Length > 0)
            {
                int intLength = objs.Length;

                // The query array is one longer than the service array because slot 0 is the
                // synthetic "全部" entry. Example: 3 categories give 4 query entries, with service
                // category i at query index i+1.
                clsAnaCategory[] objs_Query = new clsAnaCategory[intLength + 1];

                int intIndex = 0;

                objs_Query[intIndex] = new clsAnaCategory();
                // m_mthAnaItemsIndexChangedEvent also falls back to "000" when no category ID can
                // be read.
                objs_Query[intIndex].strCategoryID = "000";
                objs_Query[intIndex].strCategoryName = "全部";
                objs_Query[intIndex].strCategoryType = "";

                m_objViewer.cboCategory_Query.Items.Add(objs_Query[intIndex].strCategoryName);

                foreach (clsAnaCategory objCategory in objs)
                {
                    // The edit combo gets only the real categories, in service order, so its item
                    // i matches objs[i] in the Tag set below.
                    m_objViewer.cboCategory.Items.Add(objCategory.strCategoryName);

                    intIndex++;
                    objs_Query[intIndex] = new clsAnaCategory();
                    objs_Query[intIndex].strCategoryID = objCategory.strCategoryID;
                    objs_Query[intIndex].strCategoryName = objCategory.strCategoryName;
                    objs_Query[intIndex].strCategoryType = objCategory.strCategoryType;

                    m_objViewer.cboCategory_Query.Items.Add(objCategory.strCategoryName);
                }

                // The Tags are set only after all items are added, and each Tag array lines up
                // index for index with its combo's items.
                m_objViewer.cboCategory.Tag = objs;
                m_objViewer.cboCategory.SelectedIndex = 0;

                m_objViewer.cboCategory_Query.Tag = objs_Query;
                m_objViewer.cboCategory_Query.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化药品操作单位
        /// </summary>
        private void m_mthInitUnit()
        {
            // Units are shown by name only. The array is kept in the control's Tag so that the
            // selection and save methods can map an index back to objs[i].strUnitID.
            m_objViewer.m_cboPerQual.ClearItem();
            clsAnaUnitBase[] objs = null;
            m_objDomain.m_lngInitUnitBaseService(out objs);

            if (objs != null && objs.Length > 0)
            {
                for (int i = 0; i < objs.Length; i++)
                {
                    m_objViewer.m_cboPerQual.AddItem(objs[i].strUnitName);
                }
                ((Control)m_objViewer.m_cboPerQual).Tag = objs;
                // The first unit is the default selection whenever any units exist.
                m_objViewer.m_cboPerQual.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 显示药品信息
        /// </summary>
        public void m_mthAnaItemsIndexChangedEvent()
        {
            // The list is cleared before the query, so an empty or failed query leaves it empty.
            m_objViewer.m_lsvMaterialList.Items.Clear();

            string strCategoryID = "";

            if (m_objViewer.cboCategory_Query.Tag != null)
            {
                clsAnaCategory[] objs = (clsAnaCategory[])m_objViewer.cboCategory_Query.Tag;

                int intIndex = m_objViewer.cboCategory_Query.SelectedIndex;
                // The bounds check covers -1 (nothing selected) and a selection past the end of
                // the Tag array.
                if (intIndex > -1 && intIndex < objs.Length)
                {
                    strCategoryID = objs[intIndex].strCategoryID;
                }
            }

            // A null Tag or no selection leaves the ID empty, and the "000" entry is then used.
            if (String.IsNullOrEmpty(strCategoryID))
            {
                strCategoryID = "000";
            }

            clsAnaDrugDesc[] objInfos = null;
            // The method name is as given. It returns the drugs of the category ID through the out
            // array.
            m_objDomain.m_lngGetDruyOnCategory(strCategoryID, out objInfos);

            if (objInfos != null && objInfos.Length > 0)
            {
                ListViewItem lsViewItem;

                for (int i = 0; i < objInfos.Length; i++)
                {
                    lsViewItem = new ListViewItem(objInfos[i].strDrugName);
                    lsViewItem.SubItems.Add(objInfos[i].strEnglishName);
                    // Quantity and unit name are joined with a space. Example: 2.5 and "mg" show
                    // as "2.5 mg".
                    lsViewItem.SubItems.Add(objInfos[i].fltQuantity.ToString() + " " + objInfos[i].strUnitName.ToString());
                    lsViewItem.SubItems.Add(objInfos[i].strSpecificationDesc);
                    lsViewItem.SubItems.Add(objInfos[i].strUsualDoseage);
                    lsViewItem.SubItems.Add(objInfos[i].m_decPrice.ToString());
                    lsViewItem.SubItems.Add(objInfos[i].m_strUsage);
                    // Tag keeps the whole record, so selecting, deleting and editing read it
                    // without another query.
                    lsViewItem.Tag = objInfos[i];
                    m_objViewer.m_lsvMaterialList.Items.Add(lsViewItem);
                }
            }
        }

        /// <summary>
        /// 删除药品信息
        /// </summary>
        public void m_mthDelAnaDrugDomain()
        {
            /*申明变量*/
            int intItemCount = m_objViewer.m_lsvMaterialList.SelectedItems.Count;

            //判断是否已选择库存项
            if (intItemCount == 0)
            {
                clsMessageBox.Show("请选择需要删除的药品！");
                return;
            }

            //消息提示框确认操作
            if (clsMessageBox.Show("确认删除所选的药品？",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            //获取选择的所有库存项
            clsAnaDrugDesc[] objs = new clsAnaDrugDesc[intItemCount];

            // Each SelectedItems index maps to the same index in objs. The cast yields the record
            // object held in the item's Tag, so stamping the operator ID also changes that cached
            // object.
            for (int i = 0; i < intItemCount; i++)
            {
                objs[i] = new clsAnaDrugDesc();
                objs[i] = (clsAnaDrugDesc)m_objViewer.m_lsvMaterialList.SelectedItems[i].Tag;
                objs[i].strOperatorID = m_strOPerater;
            }

            // A single service call deletes all selected records together.
            long lngRes = m_objDomain.m_lngDelAnaDrugService(objs);

            // A non-positive result ends quietly with no message, and the list is reloaded only on
            // success.
            if (lngRes <= 0)
            {
                return;
            }
            else
            {
                m_mthAnaItemsIndexChangedEvent();
            }
        }

        /// <summary>
        /// 列表项选择事件
        /// </summary>
        public void m_mthSelectItemDomain()
        {
            // With no selection, for example while the ListView swaps selections, the input fields
            // keep their contents.
            if (m_objViewer.m_lsvMaterialList.SelectedItems.Count == 0)
            {
                return;
            }

            // Only the first selected item is loaded into the fields, even when several are
            // selected.
            clsAnaDrugDesc objs = (clsAnaDrugDesc)m_objViewer.m_lsvMaterialList.SelectedItems[0].Tag;

            // Setting this Tag switches m_mthAddDrugDomain from adding to updating until
            // m_mthClearInput sets it back to null.
            m_objViewer.m_txtGBDrugName.Tag = objs;
            m_objViewer.m_txtEngDrugName.Text = objs.strEnglishName.Trim();
            m_objViewer.m_txtGBDrugName.Text = objs.strDrugName.Trim();
            m_objViewer.m_txtQuantity.Text = objs.fltQuantity.ToString();
            m_objViewer.m_txtForm.Text = objs.strSpecificationDesc.Trim();
            m_objViewer.m_txtUseDose.Text = objs.strUsualDoseage.Trim();
            m_objViewer.m_ctlPrice.Text = objs.m_decPrice.ToString();
            m_objViewer.m_cboUsage.Text = objs.m_strUsage;

            if (m_objViewer.cboCategory.Tag != null)
            {
                clsAnaCategory[] objCategorys = (clsAnaCategory[])m_objViewer.cboCategory.Tag;

                // The category is matched by ID against the edit combo's array. This index works
                // as a SelectedIndex because items and array were filled in the same order. With
                // no match, the current selection stays.
                for (int i = 0; i < objCategorys.Length; i++)
                {
                    if (objs.strCategoryID == objCategorys[i].strCategoryID)
                    {
                        m_objViewer.cboCategory.SelectedIndex = i;
                        break;
                    }
                }
            }

            //设置单位的位置
            if (((Control)m_objViewer.m_cboPerQual).Tag != null)
            {
                clsAnaUnitBase[] objUnitBases = (clsAnaUnitBase[])((Control)m_objViewer.m_cboPerQual).Tag;
                // Same index-matching as the category search, using unit IDs against the unit
                // array kept in the control's Tag.
                for (int i = 0; i < objUnitBases.Length; i++)
                {
                    if (objs.strUnitID == objUnitBases[i].strUnitID)
                    {
                        m_objViewer.m_cboPerQual.SelectedIndex = i;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// 增加药品信息
        /// </summary>
        public void m_mthAddDrugDomain()
        {
            // The category comes from the edit combo (cboCategory), not from the query combo.
            string strCategoryID = "";

            if (m_objViewer.cboCategory.Tag != null)
            {
                clsAnaCategory[] objs = (clsAnaCategory[])m_objViewer.cboCategory.Tag;

                int intIndex = m_objViewer.cboCategory.SelectedIndex;
                if (intIndex > -1 && intIndex < objs.Length)
                {
                    strCategoryID = objs[intIndex].strCategoryID;
                }
            }

            // The ID is empty when the Tag is missing or nothing is selected, and the save stops
            // here.
            if (strCategoryID == "")
            {
                clsMessageBox.Show("请选择药品类别。");
                m_objViewer.cboCategory.Focus();
                return;
            }

            // Only the category and quantity are checked. Name, form and other text fields may be
            // empty.
            if (m_objViewer.m_txtQuantity.Text.Trim() == "")
            {
                clsMessageBox.Show("请输入药品数量。");
                m_objViewer.m_txtQuantity.Focus();
                return;
            }

            clsAnaDrugDesc objInfo = new clsAnaDrugDesc();

            // The modify date comes from the server clock rather than the local machine.
            clsGetCurrentTime objServerTime = new clsGetCurrentTime();
            //获取服务器的时间
            m_dtmServerTime = objServerTime.m_dtmDateTimeNow();

            objInfo.dtmModifyDate = m_dtmServerTime;
            try
            {
                // A non-numeric quantity does not stop the save: "abc" passes the empty check
                // above and is stored as 0.
                objInfo.fltQuantity = Convert.ToSingle(m_objViewer.m_txtQuantity.Text.Trim());
            }
            catch
            {
                objInfo.fltQuantity = 0;
            }
            // Every record built here gets status 0.
            objInfo.intStatus = 0;

            objInfo.strCategoryID = strCategoryID;

            try
            {
                // A price that does not parse, including an empty field, is stored as 0.
                objInfo.m_decPrice = Convert.ToDecimal(m_objViewer.m_ctlPrice.Text.Trim());
            }
            catch
            {
                objInfo.m_decPrice = 0;
            }

            // A null Tag means a new drug. A fresh ID is requested and padded to seven digits, for
            // example 42 becomes "0000042". In edit mode the selected drug's ID is reused.
            if (m_objViewer.m_txtGBDrugName.Tag == null)
            {
                objInfo.strDrugID = m_objDomain.m_lngGetDrugIdService().ToString("0000000");
            }
            else
            {
                objInfo.strDrugID = ((clsAnaDrugDesc)m_objViewer.m_txtGBDrugName.Tag).strDrugID;
            }

            objInfo.strDrugName = m_objViewer.m_txtGBDrugName.Text.Trim();
            objInfo.strEnglishName = m_objViewer.m_txtEngDrugName.Text.Trim();

            objInfo.strOperatorID = m_strOPerater;

            objInfo.strSpecificationDesc = m_objViewer.m_txtForm.Text.Trim();

            // The unit ID stays empty unless a unit index within the Tag array is selected.
            objInfo.strUnitID = "";

            if (((Control)m_objViewer.m_cboPerQual).Tag != null)
            {
                clsAnaUnitBase[] objs = (clsAnaUnitBase[])((Control)m_objViewer.m_cboPerQual).Tag;

                int intIndex = m_objViewer.m_cboPerQual.SelectedIndex;
                if (intIndex > -1 && intIndex < objs.Length)
                {
                    objInfo.strUnitID = objs[intIndex].strUnitID;
                }
            }
            
            objInfo.strUsualDoseage = m_objViewer.m_txtUseDose.Text.Trim();
            objInfo.m_strUsage = m_objViewer.m_cboUsage.Text.Trim();
            // The same Tag test as for the ID decides between the add call and the update call.
            if (m_objViewer.m_txtGBDrugName.Tag == null)
            {
                // The method name is as given. It is the call that inserts the drug record.
                long lngRes = m_objDomain.m_lngAddDrugCategoryService(objInfo);

                if (lngRes > 0)
                {
                    // After an add, the query combo moves to the new drug's category so the reload
                    // shows it. The ID is matched against the query array, whose index 0 is "全部".
                    clsAnaCategory[] objs_Query = (clsAnaCategory[])m_objViewer.cboCategory_Query.Tag;

                    if (objs_Query != null)
                    {
                        for (int i = 0; i < objs_Query.Length; i++)
                        {
                            if (objs_Query[i].strCategoryID == strCategoryID)
                            {
                                m_objViewer.cboCategory_Query.SelectedIndex = i;
                                break;
                            }
                        }
                    }

                    m_mthAnaItemsIndexChangedEvent();
                }
                else
                {
                    // On failure the method returns before m_mthClearInput, so the input stays for
                    // another try.
                    clsMessageBox.Show("添加失败！");
                    return;
                }

                clsMessageBox.Show("添加成功！");
            }
            else
            {
                long lngRes = m_objDomain.m_lngUpdateDrugDesc(objInfo);
                if (lngRes > 0)
                {
                    m_mthAnaItemsIndexChangedEvent();
                }
                else
                {
                    clsMessageBox.Show("修改失败！");
                    return;
                }
                clsMessageBox.Show("修改成功！");

            }

            
            // Clearing only after a successful save also returns the form to add mode.
            m_mthClearInput();
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void m_mthClearInput()
        {
            // Nulling this Tag is what returns the form to add mode. The category, unit and usage
            // combos are not reset, so they keep their last values.
            m_objViewer.m_txtGBDrugName.Tag = null;
            m_objViewer.m_txtEngDrugName.Text = "";
            m_objViewer.m_txtForm.Text = "";
            m_objViewer.m_txtGBDrugName.Text = "";
            m_objViewer.m_txtQuantity.Text = "";
            m_objViewer.m_txtUseDose.Text = "";
            m_objViewer.m_ctlPrice.Clear();
        }

        /// <summary>
        /// 添加药品类别
        /// </summary>
        /// <param name="p_strCategory_Name">药品类别名称</param>
        /// <param name="p_strCategory_Type">药品类别类型</param>
        /// <returns>正整数表示成功，负整数表示失败</returns>
        public long m_lngAddDrugCategory(string p_strCategory_Name, string p_strCategory_Type)
        {
            // This and the next two methods pass straight through to the service. None of them
            // refreshes the combos; m_mthInitDrugCategoryDomain rebuilds them from the service.
            return m_objDomain.m_lngAddDrugCategory(p_strCategory_Name, p_strCategory_Type);
        }

        /// <summary>
        /// 删除药品类别
        /// </summary>
        /// <param name="p_strCategory_ID">药品类别编号</param>
        /// <returns>正整数表示成功，负整数表示失败</returns>
        public long m_lngDeleteDrugCategory(string p_strCategory_ID)
        {
            return m_objDomain.m_lngDeleteDrugCategory(p_strCategory_ID);
        }

        /// <summary>
        /// 修改药品类别
        /// </summary>
        /// <param name="p_strCategory_ID">药品类别编号</param>
        /// <param name="p_strCategory_Name">药品类别名称</param>
        /// <param name="p_strCategory_Type">药品类别类型</param>
        /// <returns>正整数表示成功，负整数表示失败</returns>
        public long m_lngEditDrugCategory(string p_strCategory_ID, string p_strCategory_Name, string p_strCategory_Type)
        {
            return m_objDomain.m_lngEditDrugCategory(p_strCategory_ID, p_strCategory_Name, p_strCategory_Type);
        }

        #endregion
    }
}
