/*
 * Backs the screen that edits, per form, which controls must be filled in. Set_GUI_Apperance must
 * run first, because every other method reads or writes the form through m_objViwer. m_mthInt
 * fetches a form-name dictionary and a control list through objDomian, then fills the form combo
 * and the grid. m_mthSelect reloads the list for whichever form is chosen in the combo. Each grid
 * row's Tag is the same list object the row shows, so the edit methods find the selected record
 * through CurrentRow.Tag, copy it to or from the editor fields, and hand it to objDomian for
 * update or insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 窗体控件必填项设置
    /// </summary>
    public class clsClt_ControlsMustFillSet : clsController_Base
    {
        #region 变量
        /// <summary>
        /// Bound in Set_GUI_Apperance and null until then; every method below depends on it.
        /// </summary>
        private frmControlsMustFillSet m_objViwer = null;

        /// <summary>
        /// 对象
        /// </summary>
        private clsDcl_BIHCommonInfo objDomian = null;
        /// <summary>
        /// 窗体信息集合
        /// </summary>
        public Dictionary<string,string> m_dtnFormInfo  =new Dictionary<string,string>();
        /// <summary>
        /// 窗体控件信息集合
        /// </summary>
        internal List<clsControlsInfoMustfill> m_lstControlsInfo = new List<clsControlsInfoMustfill>();
        #endregion

        #region public 构造、公共方法
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmControlsMustFillSet.
            m_objViwer = (frmControlsMustFillSet)frmMDI_Child_Base_in;
        }
        public clsClt_ControlsMustFillSet()
        {
            // Created once per controller and reused by every load and save below.
            objDomian = new clsDcl_BIHCommonInfo();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
      public void m_mthInt()
        {
            long _lngRes = 0;
            // Both collections are replaced by the out values. The dictionary maps the form name
            // shown in the combo to the key that m_mthSelect passes back to the domain call.
            _lngRes= objDomian.m_lngGetFormControlsMustFill(out m_dtnFormInfo, out m_lstControlsInfo);
            if (_lngRes > 0)
            {
                if (m_dtnFormInfo.Count > 0)
                {
                    foreach (string _strFormName in m_dtnFormInfo.Keys)
                    {
                        m_objViwer.m_cboForm.Items.Add(_strFormName);
                    }
                    // Selects the form of the first loaded control, which assumes the control list
                    // is non-empty whenever the dictionary is. If that form name is not among the
                    // combo items, IndexOf gives -1 and the combo is left with no selection.
                    m_objViwer.m_cboForm.SelectedIndex = m_objViwer.m_cboForm.Items.IndexOf(m_lstControlsInfo[0].m_strFormName);

                }
                // Runs whenever the load succeeds, even when there are no forms.
                m_LoadDataGridView();
            }

        }
        #endregion 

        /// <summary>
        /// 读取窗体所有控件信息到DataGridView
        /// </summary>
        internal void m_LoadDataGridView()
          {
              // With an empty list the method returns without clearing, so rows from an earlier
              // load stay on screen.
              if (m_lstControlsInfo.Count > 0)
              {
                  m_objViwer.m_dgvControls.Rows.Clear();
                  int _intRow=0;
                  foreach (clsControlsInfoMustfill _voControlInfo in m_lstControlsInfo)
                  {
                      _intRow = m_objViwer.m_dgvControls.Rows.Add();
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colId"].Value = _voControlInfo.m_strControlId;
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colLableId"].Value = _voControlInfo.m_strLableId;
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colName"].Value =_voControlInfo.m_strControlName;
                      // Check type codes 0 to 3 map to text, tag, dateTime and value; any other
                      // code leaves the cell empty.
                      switch (_voControlInfo.m_intCheckType)
                      {
                          case 0:
                              m_objViwer.m_dgvControls.Rows[_intRow].Cells["colCheckType"].Value = "text";
                              break;
                          case 1:
                              m_objViwer.m_dgvControls.Rows[_intRow].Cells["colCheckType"].Value = "tag";
                              break;
                          case 2:
                              m_objViwer.m_dgvControls.Rows[_intRow].Cells["colCheckType"].Value = "dateTime";
                              break;
                          case 3:
                              m_objViwer.m_dgvControls.Rows[_intRow].Cells["colCheckType"].Value = "value";
                              break;
                      }                      
                      // Flags go through m_strSwichInt, so 0 and 1 show as no and yes, and any
                      // other value shows as blank.
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colIsMustFill"].Value = m_strSwichInt(_voControlInfo.m_intIsMustFill);
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colFormId"].Value = _voControlInfo.m_strFormId;
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colFormName"].Value = _voControlInfo.m_strFormName;
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colDatabaseNoNullable"].Value = m_strSwichInt(_voControlInfo.m_intDatabaseNoNullAble);
                      m_objViwer.m_dgvControls.Rows[_intRow].Cells["colTabIndex"].Value = _voControlInfo.m_intControlTabindex;
                      // The Tag keeps a reference to the list object, which the edit methods use
                      // with IndexOf to find the row's record.
                      m_objViwer.m_dgvControls.Rows[_intRow].Tag = _voControlInfo;
                  }
              }

          }
        /// <summary>
        /// 0 否
        /// 1 是
        /// </summary>
        /// <param name="p_intYesOrNo"></param>
        /// <returns></returns>
        internal string m_strSwichInt(int p_intYesOrNo)
          {
              // Any value other than 0 or 1 falls through and returns the empty string.
              string _strReturn = "";
              switch (p_intYesOrNo)
              {
                  case 0:
                      _strReturn = "否";
                      break;
                  case 1:
                      _strReturn = "是";
                      break;
              }
              return _strReturn;
          }
        /// <summary>
        /// 下拉框事件
        /// </summary>
        internal void m_mthSelect()
          {
              long _lngRes = 0;
              // The combo text is used as the dictionary key, so a text that is not in
              // m_dtnFormInfo throws KeyNotFoundException. The returned status is not checked
              // before the grid is reloaded.
              _lngRes = objDomian.m_lngGetFormControlsMustFill(m_dtnFormInfo[m_objViwer.m_cboForm.Text],out m_lstControlsInfo);
              m_LoadDataGridView();
          }
        /// <summary>
        /// 保存用户修改的控件信息
        /// </summary>
        internal void m_mthSaveUserControlInfo()
        {
            // Requires a selected grid row. The object is the row's Tag, so the edits below change
            // that same list entry in place.
            clsControlsInfoMustfill _voControlInfo = m_lstControlsInfo[m_lstControlsInfo.IndexOf((clsControlsInfoMustfill)m_objViwer.m_dgvControls.CurrentRow.Tag)];
            _voControlInfo.m_strControlName = m_objViwer.m_txtControlName.Text.Trim(); ;
            // The combo index is stored directly, matching the 0 = no, 1 = yes coding shown in the
            // grid.
            _voControlInfo.m_intIsMustFill = m_objViwer.m_cboIsMustFill.SelectedIndex;

            // The grid is rebuilt from the already edited object before the update is sent, and
            // the update result is not reported to the user.
            m_LoadDataGridView();
            long _lngRes = objDomian.m_lngUpdateControlsMustFillInfo(_voControlInfo);
        }
        /// <summary>
        /// DataGridView-vo-》controlInfo
        /// </summary>
      internal void m_mthVoForControl()
        {
            // Copies the selected row's record into the editor fields, so a current row is
            // required.
            clsControlsInfoMustfill _voControlInfo = m_lstControlsInfo[m_lstControlsInfo.IndexOf((clsControlsInfoMustfill)m_objViwer.m_dgvControls.CurrentRow.Tag)];
            m_objViwer.m_txtControlId.Text = _voControlInfo.m_strControlId;
            m_objViwer.m_txtControlName.Text = _voControlInfo.m_strControlName;
            m_objViwer.m_txtFormId.Text = _voControlInfo.m_strFormId;
            m_objViwer.m_txtFormName.Text = _voControlInfo.m_strFormName;
            m_objViwer.m_txtLabelId.Text = _voControlInfo.m_strLableId;
            m_objViwer.m_txtTabIndex.Text = _voControlInfo.m_intControlTabindex.ToString();
            // The stored integers are used as combo indexes. Each must be -1 or within the combo's
            // item range, or setting SelectedIndex throws ArgumentOutOfRangeException.
            m_objViwer.m_cboIsMustFill.SelectedIndex = _voControlInfo.m_intIsMustFill;
            m_objViwer.m_cboCheckType.SelectedIndex = _voControlInfo.m_intCheckType;
            m_objViwer.m_cboDataNullAble.SelectedIndex = _voControlInfo.m_intDatabaseNoNullAble;
        }
        /// <summary>
        /// controlInfo--vo-->DataGridView
        /// </summary>
      internal void m_mthControlForVo(int p_intSaveType)
        {
            // Save type 0 edits the name, must-fill and tab order of the selected record. Type 1
            // edits its ids, label, check type and nullability. Type 2 builds a new record for
            // insertion. Validation for the chosen type runs before any of this.
            if (!m_blnCheckControlInfo( p_intSaveType))
            {
                return;
            }
            clsControlsInfoMustfill _voControlInfo = new clsControlsInfoMustfill();
            long _lngRes = 0;
            // Types 0 and 1 replace the fresh object with the selected row's record, so their
            // edits apply to the list entry in place.
            if (p_intSaveType != 2)
            {
                _voControlInfo = m_lstControlsInfo[m_lstControlsInfo.IndexOf((clsControlsInfoMustfill)m_objViwer.m_dgvControls.CurrentRow.Tag)];
            }
            if (p_intSaveType == 0)
            {
                _voControlInfo.m_strControlName = m_objViwer.m_txtControlName.Text.Trim();
                _voControlInfo.m_intIsMustFill = m_objViwer.m_cboIsMustFill.SelectedIndex;
                try
                {
                    // Convert.ToInt32 throws on empty, non-numeric or out-of-range text such as
                    // "3a". The catch shows a message and returns, but the name and must-fill
                    // values assigned just above stay in the in-memory record without an update.
                    _voControlInfo.m_intControlTabindex = Convert.ToInt32( m_objViwer.m_txtTabIndex.Text.Trim());
                }

                catch
                {
                    System.Windows.Forms.MessageBox.Show("请输入整数排序!", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                _lngRes = objDomian.m_lngUpdateControlsMustFillInfo(_voControlInfo);
            }
            else if (p_intSaveType == 1)
            {
                _voControlInfo.m_strControlId = m_objViwer.m_txtControlId.Text.Trim();
                _voControlInfo.m_strFormId = m_objViwer.m_txtFormId.Text.Trim();
                _voControlInfo.m_strFormName = m_objViwer.m_txtFormName.Text.Trim();
                _voControlInfo.m_strLableId = m_objViwer.m_txtLabelId.Text.Trim();
               
                _voControlInfo.m_intCheckType = m_objViwer.m_cboCheckType.SelectedIndex;
                _voControlInfo.m_intDatabaseNoNullAble = m_objViwer.m_cboDataNullAble.SelectedIndex;
                // Must-fill is copied from its combo only when the nullability index is 1;
                // otherwise the record keeps its previous must-fill value.
                if (_voControlInfo.m_intDatabaseNoNullAble == 1)
                {
                    _voControlInfo.m_intIsMustFill = m_objViwer.m_cboIsMustFill.SelectedIndex;
                }
                _lngRes = objDomian.m_lngUpdateControlsMustFillInfo(_voControlInfo);
            }
            else if (p_intSaveType == 2)
            {
                _voControlInfo.m_strControlId = m_objViwer.m_txtControlId.Text.Trim();
                _voControlInfo.m_strControlName = m_objViwer.m_txtControlName.Text.Trim();
                _voControlInfo.m_strFormId = m_objViwer.m_txtFormId.Text.Trim();
                _voControlInfo.m_strFormName = m_objViwer.m_txtFormName.Text.Trim();
                _voControlInfo.m_strLableId = m_objViwer.m_txtLabelId.Text.Trim();
                _voControlInfo.m_intCheckType = m_objViwer.m_cboCheckType.SelectedIndex;
                _voControlInfo.m_intDatabaseNoNullAble = m_objViwer.m_cboDataNullAble.SelectedIndex;
                _voControlInfo.m_intIsMustFill = m_objViwer.m_cboIsMustFill.SelectedIndex;
                try
                {
                    _voControlInfo.m_intControlTabindex = Convert.ToInt32(m_objViwer.m_txtTabIndex.Text.Trim());
                }

                catch
                {
                    System.Windows.Forms.MessageBox.Show("请输入整数排序!", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // A record is added and inserted only if it is not already in the list; otherwise
                // _lngRes stays 0 and the failure message is shown.
                if (!m_lstControlsInfo.Contains(_voControlInfo))
                {
                    m_lstControlsInfo.Add(_voControlInfo);
                    _lngRes = objDomian.m_lngInsertControlsMustFillInfo(_voControlInfo);
                }

            }
            // The grid is rebuilt for every save type before the result is reported. A save type
            // outside 0 to 2 passes validation, touches no record, leaves _lngRes at 0 and ends
            // with the failure message.
            m_LoadDataGridView();
            if (_lngRes > 0)
            {
                System.Windows.Forms.MessageBox.Show("保存成功！", "提示框!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("保存失败！", "提示框!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            }
        }
        /// <summary>
        /// 窗体填写信息检查
        /// </summary>
        /// <param name="p_intSaveType"></param>
        /// <returns></returns>
        internal bool m_blnCheckControlInfo(int p_intSaveType)
        {
            // Type 0 needs the name and must-fill text. Type 1 needs the control id, form id, form
            // name and label id. Type 2 needs all six. The first empty field shows one shared
            // message, and any other type passes.
            if (p_intSaveType == 0)
            {

                if (string.IsNullOrEmpty(m_objViwer.m_txtControlName.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_cboIsMustFill.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (p_intSaveType == 1)
            {

                if (string.IsNullOrEmpty(m_objViwer.m_txtControlId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtFormId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtFormName.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtLabelId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (p_intSaveType == 2)
            {
                if (string.IsNullOrEmpty(m_objViwer.m_txtControlName.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_cboIsMustFill.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtControlId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtFormId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtFormName.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
                else if (string.IsNullOrEmpty(m_objViwer.m_txtLabelId.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("请填写完整信息！", "提示框！", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }
    }
}
