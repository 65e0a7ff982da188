/*
 * Maintains which apply-list type IDs belong to each modality in a WinForms form. Modality rows,
 * each holding a comma-separated list of type IDs, are loaded into two lookups on the viewer:
 * modality to its type IDs, and type ID to its modality. The apply list is then loaded and each
 * row is tagged with its modality name, or the literal "Null" when it has none. The relation grid
 * shows rows for the modality picked in the combo box, and the apply grid shows the unassigned
 * rows. Add and Remove rewrite one modality's joined type list through the domain object, then
 * reload the lookups and grids. Set_GUI_Apperance must run before the other methods, since they
 * all read m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Dict.Gui.DomainController;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.ValueObject;
using jalmeDor.Pub;
using System.Xml.Serialization;

namespace jalmeDor.Base.Dict.Gui
{
    public class clsCtl_ApplyTypeConfig : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance runs; every other method reads the viewer's controls,
        /// tables and dictionaries through it.
        /// </summary>
        public frmApplyTypeConfig m_objViewer;
        /// <summary>
        /// Created in the constructor; it supplies both queries and the call that saves a
        /// modality's type list.
        /// </summary>
        public clsDcl_ApplyTypeConfig m_objDomain;

        public clsCtl_ApplyTypeConfig()
        {
            m_objDomain = new clsDcl_ApplyTypeConfig();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a frmApplyTypeConfig.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmApplyTypeConfig)frmMDI_Child_Base_in;
        }

        #region 业务设备查询
        /// <summary>
        /// If the query throws, the error is logged and p_dtbResult stays null, so callers must
        /// check for null; the domain call's numeric return value is ignored.
        /// </summary>
        public void m_mthModalityData(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                this.m_objDomain.m_lngGetModalityData(out p_dtbResult);
            }
            catch(Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        /// <summary>
        /// Same pattern as m_mthModalityData: null result on failure, return value ignored.
        /// </summary>
        public void m_mthApplyData(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            try
            {
                this.m_objDomain.m_lngGetApplyList(out p_dtbResult);
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }
        #endregion
        #region Init
        /// <summary>
        /// Order matters: m_mthInitCbo builds m_dicApply and sets the combo's selected value, and
        /// m_mthInitDgv needs both to tag and filter the apply rows.
        /// </summary>
        public void m_mthInit()
        {
            m_mthInitCbo();
            m_mthInitDgv();
        }

        public void m_mthInitCbo()
        {
            DataTable _dtbResult = null;
            try
            {
                this.m_mthModalityData(out _dtbResult);
                // The viewer's table is set even when the query returned null or no rows.
                m_objViewer.m_dtbModatily = _dtbResult;
                if (_dtbResult != null && _dtbResult.Rows.Count > 0)
                {
                    // Each consumer gets its own copy, so binding the combo cannot change the
                    // table used to build the dictionaries.
                    this.m_mthRefreshModalityData(_dtbResult.Copy());
                    // The combo shows comment_chr, but SelectedValue is modalityname_chr, which is
                    // the key used by the dictionaries and the grid filter.
                    this.m_mthCboControlInvoke(m_objViewer.m_cboModality,
                        _dtbResult.Copy(), "comment_chr", "modalityname_chr");
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        public void m_mthRefreshModalityData(DataTable p_dtbResult)
        {
            try
            {
                if(p_dtbResult !=null && p_dtbResult.Rows.Count > 0)
                {
                    string _strModalityName = "";
                    string _strCheckType = "";
                    string[] _strCheckTypes = null;
                    // Both dictionaries are replaced rather than cleared, so a type removed from a
                    // modality disappears from m_dicApply on the next refresh.
                    m_objViewer.m_dicModality = new Dictionary<string, string[]>();
                    m_objViewer.m_dicApply = new Dictionary<string, string>();
                    foreach (DataRow _drow in p_dtbResult.Rows)
                    {
                        if(_drow["modalityname_chr"] != DBNull.Value)
                        {
                            _strModalityName = _drow["modalityname_chr"].ToString();
                        }

                        _strCheckType = "";
                        if(_drow["checktype_chr"] != DBNull.Value)
                        {
                            _strCheckType = _drow["checktype_chr"].ToString();
                        }
                        // For example, "3,7,,9" gives {"3","7","9"}, and an empty or null column
                        // gives an empty array.
                        _strCheckTypes = _strCheckType.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                        // If a modality name appears twice, the first row's type list is kept.
                        if(!m_objViewer.m_dicModality.ContainsKey(_strModalityName))
                        {
                            m_objViewer.m_dicModality.Add(_strModalityName, _strCheckTypes);
                        }

                        foreach (string _strTypeID in _strCheckTypes)
                        {
                            // If a type ID is listed under several modalities, m_dicApply maps it
                            // to the first one met.
                            if(!m_objViewer.m_dicApply.ContainsKey(_strTypeID))
                            {
                                m_objViewer.m_dicApply.Add(_strTypeID, _strModalityName);
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        public void m_mthInitDgv()
        {
            DataTable _dtbResult = null;
            try
            {
                this.m_mthApplyData(out _dtbResult);
                // When the apply query returns null or no rows, m_dtbApply and both grids keep
                // their previous contents.
                if (_dtbResult != null && _dtbResult.Rows.Count > 0)
                {
                    string _strTypeID = "";
                    foreach (DataRow _drow in _dtbResult.Rows)
                    {
                        // The apply table must have a typeid column and a writable
                        // modalityname_chr column; otherwise the exception is logged and the grids
                        // are not refreshed.
                        _strTypeID = _drow["typeid"].ToString();
                        if (this.m_objViewer.m_dicApply != null && m_objViewer.m_dicApply.ContainsKey(_strTypeID))
                        {
                            _drow["modalityname_chr"] = m_objViewer.m_dicApply[_strTypeID].ToString();
                        }
                        else
                        {
                            // The literal "Null" marks a type with no modality; the apply grid's
                            // filter matches this exact string.
                            _drow["modalityname_chr"] = "Null";
                        }
                    }
                    m_objViewer.m_dtbApply = _dtbResult;
                    this.m_mthRefreshApplyData();
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        public void m_mthRefreshApplyData()
        {
            try
            {
                if (m_objViewer.m_dtbApply != null)
                {
                    // The relation grid keeps only the rows of the selected modality; if
                    // SelectedValue is null, string.Format inserts an empty string and no rows
                    // match.
                    this.m_mthDgvControlInvoke(m_objViewer.m_dgvRelation, this.m_objViewer.m_dtbApply.Copy(), 
                        string.Format("modalityname_chr = '{0}'", this.m_objViewer.m_cboModality.SelectedValue));
                        
                    // Each grid gets its own copy because a RowFilter is set on the table's
                    // DefaultView, and sharing one table would let the second filter replace the
                    // first.
                    this.m_mthDgvControlInvoke(m_objViewer.m_dgvApply, this.m_objViewer.m_dtbApply.Copy(), "modalityname_chr = 'Null'");
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }
        #endregion

        #region invoke Control
        /// <summary>
        /// When called off the UI thread, BeginInvoke queues this same method with the same
        /// arguments on the control's thread and returns before the binding happens.
        /// </summary>
        public void m_mthCboControlInvoke(ComboBox p_objControl, DataTable p_dtbResult, string p_strDisplayMember, string p_strValueMember)
        {
            try
            {
                if (p_dtbResult != null && p_objControl != null)
                {
                    // If the handle is not yet created, the binding runs directly on the calling
                    // thread.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(
                            new Action<ComboBox, DataTable, string, string>(this.m_mthCboControlInvoke),
                            new object[] { p_objControl, p_dtbResult, p_strDisplayMember, p_strValueMember });
                    }
                    else
                    {
                        p_objControl.DataSource = p_dtbResult;
                        p_objControl.DisplayMember = p_strDisplayMember;
                        p_objControl.ValueMember = p_strValueMember;
                        // Selecting the first item makes SelectedValue available to the
                        // relation-grid filter in m_mthRefreshApplyData.
                        if(p_objControl.Items.Count>0)
                        {
                            p_objControl.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        public void m_mthDgvControlInvoke(DataGridView p_objControl, DataTable p_dtbResult, string p_strFilter)
        {
            try
            {
                if (p_dtbResult != null && p_objControl != null)
                {
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(
                            new Action<DataGridView, DataTable, string>(this.m_mthDgvControlInvoke),
                            new object[] { p_objControl, p_dtbResult, p_strFilter });
                    }
                    else
                    {
                        // A non-blank filter is applied through the table's DefaultView; a blank
                        // one binds the whole table.
                        if(!string.IsNullOrWhiteSpace(p_strFilter))
                        {
                            DataView _dtvResult = p_dtbResult.DefaultView;
                            _dtvResult.RowFilter = p_strFilter;
                            p_objControl.DataSource = _dtvResult;
                        }
                        else
                        {
                            p_objControl.DataSource = p_dtbResult;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Removes the selected relation row's type from the current modality. For example, the
        /// list {"3","7","9"} with "7" selected is saved as "3,9", and removing the only entry
        /// saves "".
        /// </summary>
        public void m_mthRemove()
        {
            try
            {
                if (m_objViewer.m_dgvRelation != null && m_objViewer.m_dgvRelation.SelectedRows.Count > 0)
                {
                    // Throws, and is logged, if the typeid_r cell is null.
                    string _strType = m_objViewer.m_dgvRelation.SelectedRows[0].Cells["typeid_r"].Value.ToString();

                    string _strModality = m_objViewer.m_cboModality.SelectedValue.ToString();

                    string _strTypeids = "";

                    string[] _strTypes = null;
                    if (m_objViewer.m_dicModality != null && m_objViewer.m_dicModality.ContainsKey(_strModality)
                        && !string.IsNullOrWhiteSpace(_strType))
                    {
                        if (m_objViewer.m_dicModality[_strModality] != null && m_objViewer.m_dicModality[_strModality].Length>0)
                        {
                            // Every entry equal to the selected ID is dropped, not just the first.
                            _strTypes = m_objViewer.m_dicModality[_strModality].Where(p => p != _strType).ToArray();
                            _strTypeids = string.Join(",", _strTypes);
                        }

                        // The save's return value is not checked; the reload below runs whether or
                        // not the save succeeded.
                        this.m_objDomain.m_lngEditModalityData(_strModality,_strTypeids);
                        DataTable _dtbResult = null;
                        this.m_mthModalityData(out _dtbResult);
                        m_objViewer.m_dtbModatily = _dtbResult;
                        // If the reload gives no rows, the dictionaries and grids keep their old
                        // state; the combo is never rebound, so the selected modality stays the
                        // same.
                        if (_dtbResult != null && _dtbResult.Rows.Count > 0)
                        {
                            this.m_mthRefreshModalityData(_dtbResult.Copy());
                            this.m_mthInitDgv();
                        }
                    }

                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }

        /// <summary>
        /// Appends the selected apply-grid type to the current modality's list, then saves, reloads
        /// and rebuilds, in the same way as m_mthRemove.
        /// </summary>
        public void m_mthAdd()
        {
            try
            {
                if (m_objViewer.m_dgvApply != null && m_objViewer.m_dgvApply.SelectedRows.Count > 0)
                {
                    // The apply grid only shows rows tagged "Null", so the selected type was not
                    // listed under any modality when the grid was filled.
                    string _strType = m_objViewer.m_dgvApply.SelectedRows[0].Cells["typeid"].Value.ToString();

                    string _strModality = m_objViewer.m_cboModality.SelectedValue.ToString();

                    string _strTypeids = "";

                    if (m_objViewer.m_dicModality != null && m_objViewer.m_dicModality.ContainsKey(_strModality)
                        && !string.IsNullOrWhiteSpace(_strType))
                    {
                        string[] _strTypes = m_objViewer.m_dicModality[_strModality];
                        if (_strTypes != null && _strTypes.Length > 0)
                        {
                            // For example, the list {"3","9"} plus type "7" is saved as "3,9,7".
                            _strTypeids = string.Format("{0},{1}", string.Join(",", _strTypes), _strType);
                        }
                        else
                        {
                            // An empty or null list is saved as just the new type ID, with no
                            // leading comma.
                            _strTypeids = _strType;
                        }

                        this.m_objDomain.m_lngEditModalityData(_strModality,_strTypeids);
                        DataTable _dtbResult = null;
                        this.m_mthModalityData(out _dtbResult);
                        m_objViewer.m_dtbModatily = _dtbResult;
                        if (_dtbResult != null && _dtbResult.Rows.Count > 0)
                        {
                            this.m_mthRefreshModalityData(_dtbResult.Copy());
                            this.m_mthInitDgv();
                        }
                    }

                }
            }
            catch (Exception _e)
            {
                clsLogText _objLog = new clsLogText();
                _objLog.LogError(_e.ToString());
            }
        }
    }
}
