/*
 * Maintains the charge-bill item list: the item grid is bound to a DataTable, and two lookup boxes
 * get department and calculation-type tables with display headings. Picking an item copies its row
 * into the editor. The lookup boxes and btnSave carry the chosen ids in their Tag properties.
 * btnSave.Tag holds the item being edited, and m_mthNew clears it back to null. Save and delete
 * both reload the list and reset the editor afterwards.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using Microsoft.VisualBasic;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// <br>[Description:	诊疗项目费用属性设置控制器类]</br>
    /// </summary>
    public class clsCtl_ChargeBillItem : clsController_Base
    {
        private frmChargeBillItem m_objViewer;
        /// <summary>
        /// Data-access object for listing, saving and deleting charge items and their lookup lists.
        /// </summary>
        private clsDcl_ChargeBillItem objDomain;

        public clsCtl_ChargeBillItem()
        {
            objDomain = new clsDcl_ChargeBillItem();
        }

        /// <summary>
        /// Must run before any other method, since they all reach controls through m_objViewer.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmChargeBillItem)frmMDI_Child_Base_in;
        }

        //初始化界面
        public void m_mthNew()
        {
            List<TextBox> txtbox = new List<TextBox>(new TextBox[]{
                m_objViewer.m_txtItemname,
                m_objViewer.m_txtItemcode,
                m_objViewer.m_txtPycode,
                m_objViewer.m_txtWbcode,
                m_objViewer.m_txtUsercode,
                m_objViewer.m_txtUnit,
                m_objViewer.m_txtPrice
            });
            for (int i = 0; i < txtbox.Count; i++)
            {
                // Clears every editor box in one pass.
                txtbox[i].Text = "";
            }

            List<ctlTextBoxFind> txtctf = new List<ctlTextBoxFind>(new ctlTextBoxFind[]{
                m_objViewer.m_ctfDeptlist,
                m_objViewer.m_ctfCalctype
            });
            for (int i = 0; i < txtctf.Count; i++)
            {
                txtctf[i].txtValuse = "";
                // The lookup's Tag carries the selected id, so clearing only the text would leave
                // the old id to be saved.
                txtctf[i].Tag = null;
            }
            m_objViewer.m_cboIfstop.SelectedIndex = 0;
            m_objViewer.m_cboTypeid.SelectedIndex = 0;

            // A null Tag puts the editor in new-item mode; save then sends an empty item id and
            // delete does nothing.
            m_objViewer.btnSave.Tag = null;
            m_objViewer.btnSave.Text = "保存(&S)";
            m_objViewer.m_txtItemname.Focus();
        }

        //初始化控件
        public void m_mthInit()
        {
            // Loads the grid and both lookup tables before the bill-type combo gets its default.
            m_mthGetChargeItem();
            m_mthGetDeptlist();
            m_mthGetCalcTypeList();

            m_objViewer.m_cboTypeid.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取可选的项目列表
        /// </summary>
        public void m_mthGetChargeItem()
        {
            DataTable dt = null;
            objDomain.m_lngGetChargeItemList(out dt);

            // With AutoGenerateColumns off, only the columns already defined on the grid are shown
            // from the bound table.
            m_objViewer.m_dgvItem.AutoGenerateColumns = false;
            // The bound table is also what m_mthFillTextBoxByItemID searches later; a null result
            // unbinds the grid.
            m_objViewer.m_dgvItem.DataSource = dt;
        }

        /// <summary>
        /// 获取执收单位列表
        /// </summary>
        public void m_mthGetDeptlist()
        {
            DataTable dt = null;
            objDomain.m_lngGetDeptList(out dt);
            // If the domain returns no table, the lookup keeps its previous contents.
            if (dt != null)
            {
                DataTable dtshow = new DataTable();
                // The column names double as the lookup's headings, spaces included; the rows
                // below must use the same strings.
                dtshow.Columns.Add("执收单位代码");
                dtshow.Columns.Add("单  位  名  称");
                dtshow.Columns.Add("拼 音 码");
                dtshow.Columns.Add("五 笔 码");
                dtshow.Columns.Add("单位id");
                DataRow drc = null;
                DataRow dr1 = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    drc = dt.Rows[i];
                    dr1 = dtshow.NewRow();

                    dr1["执收单位代码"] = drc["code_vchr"].ToString().Trim();
                    dr1["单  位  名  称"] = drc["deptname_vchr"].ToString().Trim();
                    dr1["拼 音 码"] = drc["pycode_chr"].ToString().Trim();
                    dr1["五 笔 码"] = drc["wbcode_chr"].ToString().Trim();
                    dr1["单位id"] = drc["deptid_chr"].ToString().Trim();

                    dtshow.Rows.Add(dr1);
                }
                // Marks the copied rows as unchanged before the table goes to the lookup control.
                dtshow.AcceptChanges();
                m_objViewer.m_ctfDeptlist.m_GetDataTable = dtshow;
            }
        }

        /// <summary>
        /// 获取核算类别列表
        /// </summary>
        public void m_mthGetCalcTypeList()
        {
            DataTable dt = null;
            objDomain.m_lngGetCalcTypeList(out dt);
            if (dt != null)
            {
                DataTable dtshow = new DataTable();
                dtshow.Columns.Add("核 算 分 类 名 称");
                dtshow.Columns.Add("自定义码");
                dtshow.Columns.Add("分类ID");
                DataRow drc = null;
                DataRow dr1 = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    drc = dt.Rows[i];
                    dr1 = dtshow.NewRow();

                    dr1["核 算 分 类 名 称"] = drc["typename_vchr"].ToString().Trim();
                    dr1["自定义码"] = drc["usercode_chr"].ToString().Trim();
                    dr1["分类ID"] = drc["typeid_chr"].ToString().Trim();

                    dtshow.Rows.Add(dr1);
                }
                dtshow.AcceptChanges();
                m_objViewer.m_ctfCalctype.m_GetDataTable = dtshow;
            }
        }

        //主表选中行改变 文本框数据修改为当前行数据
        public void m_mthFillTextBoxByItemID(string itemID)
        {
            // Works on the bound table, so it needs m_mthGetChargeItem to have run first.
            DataTable dt = (m_objViewer.m_dgvItem.DataSource as DataTable);
            if (dt != null)
            {
                // Single quotes are doubled for the filter syntax and null becomes empty; e.g. O'K
                // becomes itemid_chr = 'O''K'. Only the first match is used.
                DataRow[] drs = dt.Select("itemid_chr = '" + (itemID ?? "").Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    DataRow dr = drs[0];
                    m_objViewer.m_txtItemname.Text = dr["itemname_vchr"].ToString().Trim();
                    m_objViewer.m_txtItemcode.Text = dr["itemcode_vchr"].ToString().Trim();
                    m_objViewer.m_txtPycode.Text = dr["itempycode_chr"].ToString().Trim();
                    m_objViewer.m_txtWbcode.Text = dr["itemwbcode_chr"].ToString().Trim();
                    m_objViewer.m_txtUsercode.Text = dr["usercode_chr"].ToString().Trim();
                    m_objViewer.m_txtUnit.Text = dr["itemunit_chr"].ToString().Trim();
                    m_objViewer.m_txtPrice.Text = dr["itemprice_mny"].ToString().Trim();
                    m_objViewer.m_ctfDeptlist.txtValuse = dr["deptname_vchr"].ToString().Trim();
                    // The untrimmed department id goes to the Tag, which save sends as the
                    // execution department id.
                    m_objViewer.m_ctfDeptlist.Tag = dr["execdeptid_chr"].ToString();
                    m_objViewer.m_ctfCalctype.txtValuse = dr["typename_vchr"].ToString().Trim();
                    m_objViewer.m_ctfCalctype.Tag = dr["itemcalctype_chr"].ToString();
                    // ifstop_int is used directly as the combo index; an empty value gives -1,
                    // which m_blnVerifyInput then rejects.
                    m_objViewer.m_cboIfstop.SelectedIndex = dr["ifstop_int"].ToString().Trim() == "" ? -1 : Convert.ToInt32(dr["ifstop_int"].ToString().Trim());
                    // Setting this Tag switches the editor to editing this item, which save and
                    // delete rely on.
                    m_objViewer.btnSave.Tag = dr["itemid_chr"].ToString().Trim();
                    // billtypeid_int is 1-based and the combo is 0-based; e.g. a stored 2 selects
                    // index 1, and save adds the 1 back.
                    m_objViewer.m_cboTypeid.SelectedIndex = dr["billtypeid_int"].ToString().Trim() == "" ? -1 : Convert.ToInt32(dr["billtypeid_int"].ToString().Trim()) - 1;
                    m_objViewer.btnSave.Text = "修改(&S)";
                }
            }
        }

        //保存项目
        public void m_mthSaveItemInfo()
        {
            if (m_blnVerifyInput())
            {
                clsBaseBillChargeItem_VO vo = new clsBaseBillChargeItem_VO();
                vo.m_strItemCode = m_objViewer.m_txtItemcode.Text.Trim();
                vo.m_strItemName = m_objViewer.m_txtItemname.Text.Trim();
                vo.m_strPyCode = m_objViewer.m_txtPycode.Text.Trim();
                vo.m_strWbCode = m_objViewer.m_txtWbcode.Text.Trim();
                vo.m_strUserCode = m_objViewer.m_txtUsercode.Text.Trim();
                vo.m_strItemUnit = m_objViewer.m_txtUnit.Text.Trim();
                vo.m_strItemPrice = m_objViewer.m_txtPrice.Text.Trim();
                // A lookup with no Tag is sent as an empty id.
                vo.m_strExecDeptID = m_objViewer.m_ctfDeptlist.Tag == null ? "" : m_objViewer.m_ctfDeptlist.Tag.ToString();
                vo.m_strExecDeptName = m_objViewer.m_ctfDeptlist.txtValuse;
                vo.m_strItemCalctype = m_objViewer.m_ctfCalctype.Tag == null ? "" : m_objViewer.m_ctfCalctype.Tag.ToString();
                // Empty when no item was picked, after m_mthNew has cleared the Tag.
                vo.m_strItemID = m_objViewer.btnSave.Tag == null ? "" : m_objViewer.btnSave.Tag.ToString();
                // The stop flag is stored as the combo's index, the same mapping
                // m_mthFillTextBoxByItemID reads back.
                vo.m_intIfStop = m_objViewer.m_cboIfstop.SelectedIndex;
                vo.m_strBillTypeID = (m_objViewer.m_cboTypeid.SelectedIndex + 1).ToString();

                // Only a positive result reloads the grid and clears the editor; any other result
                // leaves the input in place without a message.
                if (objDomain.m_lngSaveChargeItem(vo) > 0)
                {
                    MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_mthGetChargeItem();
                    m_mthNew();
                }
            }
        }

        //验证输入
        public bool m_blnVerifyInput()
        {
            // Checks run in order and stop at the first failure, so only one message is shown.
            bool flag = true;
            if (m_objViewer.m_txtItemname.Text.Trim() == "")
            {
                MessageBox.Show("项目名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                flag = false;
            }
            if (flag)
            {
                // Price may be left empty; otherwise it must pass the Visual Basic IsNumeric test.
                if (m_objViewer.m_txtPrice.Text.Trim() != "" && !Information.IsNumeric(m_objViewer.m_txtPrice.Text.Trim()))
                {
                    MessageBox.Show("单价必须是有效的数字！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = false;
                }
            }
            if (flag)
            {
                // -1 here means no stop flag was chosen or loaded.
                if (m_objViewer.m_cboIfstop.SelectedIndex == -1)
                {
                    MessageBox.Show("必须维护停用标志！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = false;
                }
            }
            if (flag)
            {
                // Calc type is rejected when the id Tag is empty, whatever the shown text is.
                if (m_objViewer.m_ctfCalctype.Tag == null || m_objViewer.m_ctfCalctype.Tag.ToString().Trim() == "")
                {
                    MessageBox.Show("必须设置核算分类！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = false;
                }
            }
            if (flag)
            {
                // A bill type must be selected, because save turns index -1 into type id "0".
                if (m_objViewer.m_cboTypeid.SelectedIndex == -1)
                {
                    MessageBox.Show("必须维护票据类别！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    flag = false;
                }
            }
            return flag;
        }

        //删除项目
        public void m_mthDeleteItem()
        {
            // Deletion needs an item loaded into the editor, which sets btnSave.Tag.
            if (m_objViewer.btnSave.Tag != null)
            {
                string itemid = m_objViewer.btnSave.Tag.ToString();

                // Nothing is deleted unless the user confirms with Yes.
                if (MessageBox.Show("是否删除项目" + itemid + "？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (objDomain.m_lngDeleteItem(itemid) > 0)
                    {
                        MessageBox.Show("删除成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful delete the grid is reloaded and the editor is reset
                        // to new-item mode.
                        m_mthGetChargeItem();
                        m_mthNew();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
    }
}
