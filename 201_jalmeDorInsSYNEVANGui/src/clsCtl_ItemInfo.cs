/*
 * Controller behind frmItemInfo for assigning an insurance charge category and code to each charge
 * item. m_mthFillCat loads the item categories into m_cmbType, filtered by strPopedom.
 * m_mthFindChargeItem searches items in the chosen categories into dtItems and the grid, and
 * m_mthItemsCharge shows the stored category and insurance code for the grid's current row.
 * m_mthSave writes the chosen category back, and m_mthChangeShow enables only the combos that
 * belong to the selected cmbType index. Every method reaches the form through m_objViewer, so
 * Set_GUI_ApperanceEx must run first; cmbType index 0 uses two records (type codes 1 and 2), and
 * the other indexes use one record with type code 0.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    /// <summary>
    /// 收费项目中医保类别设置
    /// </summary>
    public class clsCtl_ItemInfo : clsController_Base
    {
        /// <summary>
        /// 医保业务逻辑引用
        /// </summary>
        public clsDcl_GWJ objInsMain = new clsDcl_GWJ();

        /// <summary>
        /// 系统权限
        /// </summary>
        public string strPopedom = "";
        /// <summary>
        /// Set in m_mthItemsCharge to the dtItems rows whose itemid_chr matches the grid's current
        /// row.
        /// </summary>
        private DataTable dtCurrent = new DataTable();//当前行信息

        #region 公共信息

        /// <summary>
        /// Result of the last m_mthFindChargeItem search, bound to m_gridItems; m_mthItemsCharge
        /// filters a copy of it.
        /// </summary>
        public DataTable dtItems;

        /// <summary>
        /// 视图
        /// </summary>
        private frmItemInfo m_objViewer = null;

        /// <summary>
        /// Keeps the form cast to frmItemInfo; until this runs, m_objViewer is null and every other
        /// method would fail on it.
        /// </summary>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            this.m_objViewer = (frmItemInfo)frmMDI_Child_Base_in;
        }

        #endregion

        #region 收费类别

        /// <summary>
        /// Clears and refills m_cmbType from the charge item category list, then selects the first
        /// entry. For example, with categories 01, 02 and 03 and strPopedom "01*03", the combo ends
        /// up as 01, 03, then "全部" (all) with value "-1", which is appended only when the lookup
        /// returned data.
        /// </summary>
        public void m_mthFillCat()
        {
            clsBaseCharegeItemCat_VO[] objVO = null;
            long lngResult = 0;
            lngResult = this.objInsMain.m_lngFindChargeItemCatList(out objVO);
            m_objViewer.m_cmbType.Items.Clear();
            if (lngResult > 0 && objVO != null)
            {
                for (int i = 0; i <= objVO.Length - 1; i++)
                {
                    if (this.strPopedom == "")
                    {
                        m_objViewer.m_cmbType.Item.Add(objVO[i].m_strItemCatName, objVO[i].m_strItemCatID);
                    }
                    else
                    {
                        if (this.m_mthAddPopedom(objVO[i].m_strItemCatID.Trim()))
                        {
                            m_objViewer.m_cmbType.Item.Add(objVO[i].m_strItemCatName, objVO[i].m_strItemCatID);
                        }
                    }
                }

                m_objViewer.m_cmbType.Item.Add("全部", "-1");
            }

            // Selecting index 0 only when the combo has items avoids setting an index on an empty
            // list.
            if (m_objViewer.m_cmbType.Items.Count > 0)
            {
                m_objViewer.m_cmbType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns true when strCatID, already trimmed by the caller, equals one of the
        /// '*'-separated pieces of strPopedom after trimming; "01 * 03" yields "01" and "03". The
        /// comparison is exact and case-sensitive, and it stops at the first match.
        /// </summary>
        private bool m_mthAddPopedom(string strCatID)
        {
            bool blnPopedom = false;
            string[] strCatList = null;
            strCatList = this.strPopedom.Split('*');

            for (int i = 0; i <= strCatList.Length - 1; i++)
            {
                if (strCatList[i].Trim() == strCatID)
                {
                    blnPopedom = true;
                    break;
                }
            }

            return blnPopedom;
        }

        #endregion

        #region 查询信息

        /// <summary>
        /// Collects the category IDs to search, runs the item lookup with the search text, binds
        /// the result to the grid, then loads the category of the current row.
        /// </summary>
        public void m_mthFindChargeItem()
        {
            // Capacity is the combo item count, the most IDs the list can receive.
            List<string> lstCatID = new List<string>(m_objViewer.m_cmbType.Items.Count);
            string CatID = m_objViewer.m_cmbType.SelectItemValue.Trim();
            // A real category searches only itself; "-1" (all) expands to every value in the combo
            // except "-1", and then "-1" is appended last.
            if (CatID != "-1")
                lstCatID.Add(CatID);
            else
            {
                string sValue = "";
                for (int i = 0; i < m_objViewer.m_cmbType.Item.sValue.Count; i++)
                {
                    sValue = m_objViewer.m_cmbType.Item.sValue[i].ToString();
                    if (sValue != "-1")
                    {
                        lstCatID.Add(sValue);
                    }
                }
                lstCatID.Add("-1");
            }

            lstCatID.TrimExcess();
            long lngMatch = 0;
            long lngRes = 0;
            // lngMatch is 0 here, so the lookup runs with match mode 0.
            if (lngMatch == 0)
            {
                lngRes = this.objInsMain.m_mthFindBaseChargeItem(lstCatID, m_objViewer.m_txtContent.Text.Trim(), (int)lngMatch, out dtItems);
            }

            if (lngRes > 0)
            {
                // The table is renamed to "dt" before it is bound to the grid.
                this.dtItems.TableName = "dt";
                m_objViewer.m_gridItems.DataSource = dtItems;
            }

            // With rows, the category panel is filled for the grid's current row; with none,
            // m_Clear is called.
            if (dtItems.Rows.Count > 0)
            {
                this.m_mthItemsCharge();
            }else
            {
                this.m_Clear();
            }
        }
        private void m_Clear()
        {
        }
        #endregion

        #region 收费项目

        /// <summary>
        /// Shows the stored charge category and insurance code for the grid's current row. The
        /// combo used depends on cmbType: index 0 reads type codes 1 and 2 into cmbMZ and cmbZY,
        /// index 1 reads type 0 into cmbCL, and any other index reads type 0 into cmbFW.
        /// </summary>
        public void m_mthItemsCharge()
        {
            // Without bound data or a current row there is no item ID to look up.
            if (this.m_objViewer.m_gridItems.DataSource == null || this.m_objViewer.m_gridItems.CurrentRow == null)
            {
                return;
            }

            this.dtCurrent = new DataTable();
            // The filter runs on a copy, so dtItems and the grid it feeds are left untouched.
            DataView dv = this.dtItems.Copy().DefaultView;
            string id_str = m_objViewer.m_gridItems.CurrentRow.Cells["Colitemid_chr"].Value.ToString();
            // The ID is placed inside single quotes in a DataView filter expression, e.g.
            // itemid_chr = '1001'.
            dv.RowFilter = "itemid_chr = '" + id_str + "'";
            this.dtCurrent = dv.ToTable();

            DataTable dt = new DataTable();
            if (this.m_objViewer.cmbType.SelectedIndex == 0)
            {
                #region 医疗项目
                this.objInsMain.m_lngGetZFLBInfo(id_str, 1, out dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_objViewer.cmbMZ.Items.Count; i++)
                    {
                        // Combo items are matched by their first two characters against the stored
                        // code, so each item text must be at least two characters long. If no item
                        // matches, the previous selection stays.
                        if (this.m_objViewer.cmbMZ.Items[i].ToString().Substring(0, 2) == dt.Rows[0]["chargetypecode_vchr"].ToString())
                        {
                            this.m_objViewer.cmbMZ.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // dt is replaced here, so the check after the branches reflects only this type 2
                // lookup when cmbType is 0.
                this.objInsMain.m_lngGetZFLBInfo(id_str, 2, out dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_objViewer.cmbZY.Items.Count; i++)
                    {
                        if (this.m_objViewer.cmbZY.Items[i].ToString().Substring(0, 2) == dt.Rows[0]["chargetypecode_vchr"].ToString())
                        {
                            this.m_objViewer.cmbZY.SelectedIndex = i;
                            break;
                        }
                    }

                }
                #endregion
            }
            else if (this.m_objViewer.cmbType.SelectedIndex == 1)
            {
                #region 材料类别
                this.objInsMain.m_lngGetZFLBInfo(id_str, 0, out dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_objViewer.cmbCL.Items.Count; i++)
                    {
                        if (this.m_objViewer.cmbCL.Items[i].ToString().Substring(0, 2) == dt.Rows[0]["chargetypecode_vchr"].ToString())
                        {
                            this.m_objViewer.cmbCL.SelectedIndex = i;
                            break;
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 服务类别
                this.objInsMain.m_lngGetZFLBInfo(id_str, 0, out dt);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < this.m_objViewer.cmbFW.Items.Count; i++)
                    {
                        if (this.m_objViewer.cmbFW.Items[i].ToString().Substring(0, 2) == dt.Rows[0]["chargetypecode_vchr"].ToString())
                        {
                            this.m_objViewer.cmbFW.SelectedIndex = i;
                            break;
                        }
                    }
                }
                #endregion
            }

            // A stored row fills txtYB from iteminscode_vchr; no row clears all four combos and
            // txtYB, so values from the previous item do not linger.
            if (dt.Rows.Count > 0)
            {
                this.m_objViewer.txtYB.Text = dt.Rows[0]["iteminscode_vchr"].ToString();
            }
            else
            {
                this.m_objViewer.cmbMZ.SelectedIndex = -1;
                this.m_objViewer.cmbZY.SelectedIndex = -1;
                this.m_objViewer.cmbCL.SelectedIndex = -1;
                this.m_objViewer.cmbFW.SelectedIndex = -1;
                this.m_objViewer.txtYB.Text = string.Empty;
            }
        }

        /// <summary>
        /// Saves the selected category and txtYB for the grid's current row after CheckInput
        /// passes. The category code is the first two characters of the chosen combo text.
        /// </summary>
        public void m_mthSave()
        {
            if (this.m_objViewer.m_gridItems.DataSource == null || this.m_objViewer.m_gridItems.CurrentRow == null)
            {
                return;
            }
            if (!CheckInput())
            {
                return;
            }

            //不需要传入Name，数据库里通过ID获取
            string strChargeTypeCode = string.Empty;
            string strItemCode = m_objViewer.m_gridItems.CurrentRow.Cells["Colitemid_chr"].Value.ToString();
            string strItemInsCode = m_objViewer.txtYB.Text;
            if (this.m_objViewer.cmbType.SelectedIndex == 0)
            {
                // CheckInput only rejects empty text, so a combo text shorter than two characters
                // would make Substring throw.
                strChargeTypeCode = m_objViewer.cmbMZ.Text.Substring(0, 2);
                if (this.objInsMain.m_lngSaveZFLB(strChargeTypeCode, strItemCode, 1, strItemInsCode) > 0)
                {
                    // The type 2 save runs only after the type 1 save succeeds. If it then fails,
                    // the type 1 record has already been written.
                    strChargeTypeCode = m_objViewer.cmbZY.Text.Substring(0, 2);
                    if (this.objInsMain.m_lngSaveZFLB(strChargeTypeCode, strItemCode, 2, strItemInsCode) > 0)
                    {
                        UtilTools.ShowWarn("保存成功");
                    }
                    else
                    {
                        UtilTools.ShowWarn("保存失败");
                        return;
                    }
                }
                else
                {
                    UtilTools.ShowWarn("保存失败");
                    return;
                }
            }
            else if (this.m_objViewer.cmbType.SelectedIndex == 1)
            {
                strChargeTypeCode = m_objViewer.cmbCL.Text.Substring(0, 2);
                if (this.objInsMain.m_lngSaveZFLB(strChargeTypeCode, strItemCode, 0, strItemInsCode) > 0)
                {
                    UtilTools.ShowWarn("保存成功");
                }
                else
                {
                    UtilTools.ShowWarn("保存失败");
                    return;
                }
            }
            else
            {
                // Any cmbType index other than 0 and 1 saves from cmbFW with type code 0, the same
                // type code used for cmbCL.
                strChargeTypeCode = m_objViewer.cmbFW.Text.Substring(0, 2);
                if (this.objInsMain.m_lngSaveZFLB(strChargeTypeCode, strItemCode, 0, strItemInsCode) > 0)
                {
                    UtilTools.ShowWarn("保存成功");
                }
                else
                {
                    UtilTools.ShowWarn("保存失败");
                    return;
                }
            }
        }
        /// <summary>
        /// 保存前验证
        /// </summary>
        /// <returns></returns>
        private Boolean CheckInput()
        {
            Boolean blnIsVaild = true;
            string strErrMsg = string.Empty;
            int selcectType = m_objViewer.cmbType.SelectedIndex;
            // An index outside 0 to 2 sets no message, so the input counts as valid.
            switch (selcectType)
            {
                case 0:
                    if (string.IsNullOrEmpty(m_objViewer.cmbMZ.Text))
                        strErrMsg = "请选择门诊收费类别";
                    // When both combos are empty, this later assignment wins and only the
                    // inpatient message is shown.
                    if (string.IsNullOrEmpty(m_objViewer.cmbZY.Text))
                        strErrMsg = "请选择住院收费类别";
                    break;
                case 1:
                    if (string.IsNullOrEmpty(m_objViewer.cmbCL.Text))
                        strErrMsg = "请选择材料收费类别";
                    break;
                case 2:
                    if (string.IsNullOrEmpty(m_objViewer.cmbFW.Text))
                        strErrMsg = "请选择服务收费类别";
                    break;
            }
            if (!string.IsNullOrEmpty(strErrMsg))
            {
                UtilTools.ShowWarn(strErrMsg);
                blnIsVaild = false;
            }
            return blnIsVaild;
        }

        #endregion

        #region 界面设置

        /// <summary>
        /// Enables only the label and combo pairs used by the selected cmbType index: 0 enables
        /// cmbMZ and cmbZY, 1 enables cmbCL, and 2 enables cmbFW, disabling the rest. Any other
        /// index, such as -1, leaves the current states unchanged.
        /// </summary>
        public void m_mthChangeShow()
        {
            int intIndex = this.m_objViewer.cmbType.SelectedIndex;
            if (intIndex == 0)
            {
                this.m_objViewer.label10.Enabled = true;
                this.m_objViewer.cmbMZ.Enabled = true;

                this.m_objViewer.label8.Enabled = true;
                this.m_objViewer.cmbZY.Enabled = true;

                this.m_objViewer.label7.Enabled = false;
                this.m_objViewer.cmbCL.Enabled = false;

                this.m_objViewer.label13.Enabled = false;
                this.m_objViewer.cmbFW.Enabled = false;
            }
            else if (intIndex == 1)
            {
                this.m_objViewer.label7.Enabled = true;
                this.m_objViewer.cmbCL.Enabled = true;

                this.m_objViewer.label10.Enabled = false;
                this.m_objViewer.cmbMZ.Enabled = false;

                this.m_objViewer.label8.Enabled = false;
                this.m_objViewer.cmbZY.Enabled = false;

                this.m_objViewer.label13.Enabled = false;
                this.m_objViewer.cmbFW.Enabled = false;
            }
            else if (intIndex == 2)
            {
                this.m_objViewer.label13.Enabled = true;
                this.m_objViewer.cmbFW.Enabled = true;

                this.m_objViewer.label10.Enabled = false;
                this.m_objViewer.cmbMZ.Enabled = false;

                this.m_objViewer.label8.Enabled = false;
                this.m_objViewer.cmbZY.Enabled = false;

                this.m_objViewer.label7.Enabled = false;
                this.m_objViewer.cmbCL.Enabled = false;
            }
        }

        #endregion
    }
}
