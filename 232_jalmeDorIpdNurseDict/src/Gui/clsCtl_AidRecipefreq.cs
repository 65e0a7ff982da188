/*
 * Controller for the recipe frequency dictionary form: it fills the form's grid from a text
 * search, copies the current grid row into the edit boxes, and saves or deletes the record shown
 * there, all through a clsDcl_AidRecipefreq data object. The field m_strFreqId decides the mode:
 * empty means the boxes hold a new record, so save inserts; otherwise save updates that record.
 * Set_GUI_Apperance must run before any other method, because every method reads or writes
 * controls through m_objViewer.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public class clsCtl_AidRecipefreq : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 业务逻辑层的变量声明
        /// </summary>
        private clsDcl_AidRecipefreq m_objOrderdicCharge;

        /// <summary>
        /// Null until Set_GUI_Apperance assigns it, so every other method depends on that call
        /// having run.
        /// </summary>
        private frmAidRecipefreq m_objViewer = null;
        public string m_strOperatorID = "";
        public string m_strOperatorName = "";

        #region 变量定义

        /// <summary>
        /// ID of the record in the edit boxes. It is set by m_CurrentCellChanged and by a
        /// successful New, and cleared by m_EmptyForNew and at the start of New.
        /// </summary>
        private string m_strFreqId = "";
        public string m_strReportID;  //报告类型的编号
        #endregion

        /// <summary>
        /// 控制层构造函数
        /// </summary>
        public clsCtl_AidRecipefreq()
        {
            m_objOrderdicCharge = new clsDcl_AidRecipefreq();
        }

        /// <summary>
        /// 设置视图界面
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmAidRecipefreq.
            this.m_objViewer = (frmAidRecipefreq)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 空白界面
        /// </summary>
        public void m_EmptyForNew()
        {
            this.m_objViewer.m_txtFREQNAME_CHR.Text = "";
            this.m_objViewer.m_txtUSERCODE_CHR.Text = "";
            this.m_objViewer.m_txtTIMES_INT.Text = "";
            this.m_objViewer.m_txtDAYS_INT.Text = "";
            this.m_objViewer.m_txtLEXECTIME_VCHR.Text = "";
            this.m_objViewer.m_txtTExecuTime.Text = ""; 
            this.m_objViewer.m_txtEXECWEEKDAY_CHR.Text = "";
            this.m_objViewer.m_txtPRINTDESC_VCHR.Text = "";
            this.m_objViewer.m_txtFreqDesc.Text = "";

            // Clearing the ID makes the next m_Save take the insert path.
            m_strFreqId = "";
        }

        /// <summary>
        /// 查询
        /// </summary>
        public void m_Find()
        {
            // The grid is cleared first, so rows from the previous search are not kept.
            m_objViewer.m_lvsAidRecipefreq.m_mthDeleteAllRow();
            DataTable l_dtbResult = new DataTable();
            // The return code is not checked; whatever table comes back through the out argument
            // is bound, and its row count is shown as the record total.
            m_objOrderdicCharge.m_lngGetAidRecipefreqByFindString(this.m_objViewer.m_txtFindString.Text, out l_dtbResult);
            m_objViewer.m_lvsAidRecipefreq.m_mthSetDataTable(l_dtbResult);
            this.m_objViewer.m_lblRecord.Text = l_dtbResult.Rows.Count.ToString();
        }


        /// <summary>
        /// 保存
        /// </summary>
        public void m_Save()
        {
            bool l_bool = false;
            // An empty ID means the boxes hold a new record, so the record is inserted; any other
            // ID is updated in place.
            if (m_strFreqId == string.Empty)
            {
                l_bool = this.New();
            }
            else
            {
                l_bool = this.Change();
            }
            // New and Change return false only when they reject the input before touching the
            // database. They return true after an insert or update attempt whether or not it
            // succeeded.
            if (l_bool)
            {
                // After an insert, New has already stored the new ID and reloaded the grid, so
                // this moves the selection to the inserted row.
                SelectDataGridRow(m_strFreqId);
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        public void m_Delete()
        {
            // With no record loaded there is nothing to delete, and no prompt is shown.
            if (m_strFreqId == string.Empty)
            {
                return;
            }
            if (MessageBox.Show("确定要删除吗？", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            long l_lngRes;
            // A result greater than zero is treated as success, as in New and Change.
            l_lngRes = this.m_objOrderdicCharge.m_lngDeleteAidRecipefreq(m_strFreqId);
            if (l_lngRes > 0)
            {
                MessageBox.Show(m_objViewer, "删除成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(m_objViewer, "删除失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The boxes and the ID are cleared and the grid is reloaded whether the delete
            // succeeded or failed.
            m_EmptyForNew();
            m_Find();
        }

        /// <summary>
        /// 主表当前行改变事件
        /// </summary>
        public void m_CurrentCellChanged()
        {
            // The ID is read from the FREQID_CHR column of the grid's current row, then the full
            // record is fetched by that ID.
            int intCurRow = m_objViewer.m_lvsAidRecipefreq.CurrentCell.RowNumber;
            string strFreqId = m_objViewer.m_lvsAidRecipefreq[intCurRow, "FREQID_CHR"].ToString();

            clsT_aid_recipefreq_VO l_objAidRecipefreq = new clsT_aid_recipefreq_VO();

            long res = this.m_objOrderdicCharge.m_lngGetAidRecipefreqByID(strFreqId, out l_objAidRecipefreq);

            // When the lookup returns zero or less, the edit boxes and m_strFreqId still hold the
            // previously loaded record.
            if (res <= 0)
            {
                return;
            }


            this.m_objViewer.m_txtFREQNAME_CHR.Text = l_objAidRecipefreq.m_strFREQNAME_CHR;
            this.m_objViewer.m_txtUSERCODE_CHR.Text = l_objAidRecipefreq.m_strUSERCODE_CHR;
            this.m_objViewer.m_txtTIMES_INT.Text = l_objAidRecipefreq.m_intTIMES_INT.ToString();
            this.m_objViewer.m_txtDAYS_INT.Text = l_objAidRecipefreq.m_intDAYS_INT.ToString();
            this.m_objViewer.m_txtTExecuTime.Text = l_objAidRecipefreq.m_strTEXECTIME_VCHR;
            this.m_objViewer.m_txtLEXECTIME_VCHR.Text = l_objAidRecipefreq.m_strLEXECTIME_VCHR;
            this.m_objViewer.m_txtEXECWEEKDAY_CHR.Text = l_objAidRecipefreq.m_strEXECWEEKDAY_CHR;
            this.m_objViewer.m_txtPRINTDESC_VCHR.Text = l_objAidRecipefreq.m_strPRINTDESC_VCHR;
            this.m_objViewer.m_txtFreqDesc.Text = l_objAidRecipefreq.m_strFreqDesc_vchr;

            // The ID is set only after the boxes are filled, so a later save updates the record
            // now shown.
            m_strFreqId = strFreqId;

        }



        /// <summary>
        /// 新增储存设置数据集
        /// </summary>
        public bool New()
        {
            // New always inserts: clearing the ID makes SetVo write an empty FREQID. If validation
            // then fails, the ID stays cleared, so the next save also inserts.
            if (m_strFreqId != string.Empty)
            {
                m_strFreqId = "";
            }
            if (!booValidate())
            {
                return false;
            }
            long l_lngRes;
            string strNewID = "";
            clsT_aid_recipefreq_VO l_objAidRecipefreq = new clsT_aid_recipefreq_VO();
            // SetVo assigns a fresh object through its out parameter, replacing the one created
            // above.
            SetVo(out l_objAidRecipefreq);
            l_lngRes = this.m_objOrderdicCharge.m_lngAddNewAidRecipefreq(out strNewID, l_objAidRecipefreq);
            if (l_lngRes > 0)
            {
                MessageBox.Show(m_objViewer, "新增成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The new ID is stored before m_Find reloads the grid, so m_Save can then locate
                // and select the inserted row.
                m_strFreqId = strNewID;
                m_Find();
            }
            else
            {
                MessageBox.Show(m_objViewer, "新增失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Returns true once validation has passed, even if the insert failed.
            return true;

        }

        /// <summary>
        /// 修改储存设置数据集
        /// </summary>
        private bool Change()
        {
            if (m_strFreqId == string.Empty)
            {
                return false;
            }
            if (!booValidate())
            {
                return false;
            }
            long l_lngRes;
            clsT_aid_recipefreq_VO l_objAidRecipefreq = new clsT_aid_recipefreq_VO();
            SetVo(out l_objAidRecipefreq);
            // The record to update is chosen by m_strFreqId. The FREQID inside the object built by
            // SetVo holds the same value.
            l_lngRes = this.m_objOrderdicCharge.m_lngModifyAidRecipefreq(m_strFreqId, l_objAidRecipefreq);
            if (l_lngRes > 0)
            {
                MessageBox.Show(m_objViewer, "保存成功！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_Find();
            }
            else
            {
                MessageBox.Show(m_objViewer, "保存失败！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            // Returns true once validation has passed, even if the update failed.
            return true;
        }

        /// <summary>
        /// 获取VO
        /// </summary>
        private void SetVo(out clsT_aid_recipefreq_VO objItem)
        {
            // int.Parse throws on text that is not an integer. Both callers run booValidate first,
            // which has already confirmed that times and days parse to positive integers.
            objItem = new clsT_aid_recipefreq_VO();
            objItem.m_strFREQID_CHR = m_strFreqId;
            // Only name and user code are trimmed; the other text fields are stored exactly as
            // typed.
            objItem.m_strFREQNAME_CHR = this.m_objViewer.m_txtFREQNAME_CHR.Text.Trim();
            objItem.m_strUSERCODE_CHR = this.m_objViewer.m_txtUSERCODE_CHR.Text.Trim();
            objItem.m_intTIMES_INT = int.Parse(this.m_objViewer.m_txtTIMES_INT.Text);
            objItem.m_intDAYS_INT = int.Parse(this.m_objViewer.m_txtDAYS_INT.Text);
            objItem.m_strLEXECTIME_VCHR = this.m_objViewer.m_txtLEXECTIME_VCHR.Text;
            objItem.m_strTEXECTIME_VCHR = this.m_objViewer.m_txtTExecuTime.Text;
            objItem.m_strEXECWEEKDAY_CHR = this.m_objViewer.m_txtEXECWEEKDAY_CHR.Text;
            objItem.m_strPRINTDESC_VCHR = this.m_objViewer.m_txtPRINTDESC_VCHR.Text;
            objItem.m_strFreqDesc_vchr = this.m_objViewer.m_txtFreqDesc.Text;
        }
        /// <summary>
        /// 验证数据
        /// </summary>
        private bool booValidate()
        {
            // The checks run in order, and the first one that fails shows a message, focuses its
            // box and returns false. Name, user code and print description are compared without
            // trimming, so text made only of spaces passes.
            if (m_objViewer.m_txtFREQNAME_CHR.Text == string.Empty)
            {
                MessageBox.Show(m_objViewer, "频率名称不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtFREQNAME_CHR.Focus();
                return false;
            }
            if (m_objViewer.m_txtUSERCODE_CHR.Text == string.Empty)
            {
                MessageBox.Show(m_objViewer, "助记码不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtUSERCODE_CHR.Focus();
                return false;
            }
            // The -1 default stands for a parse failure, so non-numeric text is rejected together
            // with zero and negative numbers. For example, "abc" gives -1, "0" gives 0 and both
            // are rejected; "3" passes.
            int l_intID = -1;
            try
            {
                l_intID = int.Parse(m_objViewer.m_txtTIMES_INT.Text);
            }
            catch
            {
            }
            if (l_intID <= 0)
            {
                MessageBox.Show(m_objViewer, "次数输入错误,请输入大于0的整数！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtTIMES_INT.Focus();
                return false;
            }
            // The value is reset so the days check cannot inherit the parsed times value when the
            // days parse fails.
            l_intID = -1;
            try
            {
                l_intID = int.Parse(m_objViewer.m_txtDAYS_INT.Text);
            }
            catch
            {
            }
            if (l_intID <= 0)
            {
                MessageBox.Show(m_objViewer, "天数输入错误,请输入大于0的整数！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtDAYS_INT.Focus();
                return false;
            }
            // The two execution time fields are trimmed before the check, so text made only of
            // spaces is rejected.
            if (m_objViewer.m_txtLEXECTIME_VCHR.Text.Trim() == string.Empty)
            {
                MessageBox.Show(m_objViewer, "长嘱执行时间不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtLEXECTIME_VCHR.Focus();
                return false;
            }

            if (m_objViewer.m_txtTExecuTime.Text.Trim() == string.Empty)
            {
                MessageBox.Show(m_objViewer, "临嘱执行时间不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtTExecuTime.Focus();
                return false;
            }

            if (m_objViewer.m_txtPRINTDESC_VCHR.Text == string.Empty)
            {
                MessageBox.Show(m_objViewer, "打印时间不能少！", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_txtPRINTDESC_VCHR.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// 定位节点
        /// </summary>
        /// <param name="p_strFreqId">频率编号</param>
        private void SelectDataGridRow(string p_strFreqId)
        {

            // The scan compares trimmed IDs row by row and selects the first match as the current
            // row. If no row matches, the selection is left as it was. Focus moves to the name box
            // in either case.
            for (int i = 0; i < m_objViewer.m_lvsAidRecipefreq.RowCount; i++)
            {
                if (p_strFreqId.Trim() == m_objViewer.m_lvsAidRecipefreq[i, "FREQID_CHR"].ToString().Trim())
                {
                    m_objViewer.m_lvsAidRecipefreq.m_mthSelectARow(i);
                    m_objViewer.m_lvsAidRecipefreq.CurrentCell = new DataGridCell(i, 0);
                    break;
                }
            }
            m_objViewer.m_txtFREQNAME_CHR.Focus();
        }


    }

}
