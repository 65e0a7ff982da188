/*
 * Drives the enterprise-group form. It loads an enterprise's groups and its available series
 * entries into two grids, lets the user pick a group to edit or start a new one, ticks the series
 * that belong to that group, and saves, updates or deletes the group through the enterprise
 * service. The save button's Tag is the shared mode flag: null means a new group, and a group VO
 * means the loaded group is being edited. m_mthInit and m_mthNew clear it, m_mthFillData sets it,
 * and m_mthSave and m_mthDelete branch on it. Set_GUI_Apperance must run first, since it is where
 * the viewer field is assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using System.Collections;
namespace jalmeDor.Pe.Dict.Misc.Gui
{
    class clsCtl_EntGroup : clsController_Base
    {
        /// <summary>
        /// Typed reference to the form, set by casting the form passed to Set_GUI_Apperance; every
        /// other method reads and writes controls through it.
        /// </summary>
        private frmEntGroup m_objViewer;
        /// <summary>
        /// Service used for all loading and persistence calls, created once per controller in the
        /// constructor.
        /// </summary>
        private clsDcl_Enterprise objSvc = null;
        public clsCtl_EntGroup()
        { 
            objSvc = new clsDcl_Enterprise(); 
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmEntGroup, so this controller works only with
            // that form.
            m_objViewer = (frmEntGroup)frmMDI_Child_Base_in;

        }
        /// <summary>
        /// Rebuilds both grids from scratch for the enterprise held by the form; a service result
        /// of 0 or less is treated as failure and only shows an error, leaving the grids empty.
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.DgvEntGroup.Rows.Clear();
            m_objViewer.DgvSeries.Rows.Clear();
            m_objViewer.lblEntName.Text = m_objViewer.objEnterprise.m_strEntName;
            clsPEEntgroup_VO[] objArrResultVO = null;
            clsEnt_Entry[] objArrEnt_Entry = null;
            if (objSvc.m_lngGetEntGroup(out objArrResultVO,out objArrEnt_Entry, m_objViewer.objEnterprise.m_strEntCode) > 0)
            {
                // Resets the edit fields before any series rows exist, so its flag-reset loop
                // finds no rows at this point.
                m_mthNew();
                string[] StrResult = new string[3];
                int i;
                for (i = 0; (objArrResultVO != null) && (i < objArrResultVO.Length); i++)
                {
                    StrResult[0] = Convert.ToString(i + 1);
                    StrResult[1] = objArrResultVO[i].m_strEntGroupcode;
                    StrResult[2] = objArrResultVO[i].m_strEntGroupname;
                    int CurrentLine = m_objViewer.DgvEntGroup.Rows.Add(StrResult);
                    m_objViewer.DgvEntGroup.Rows[CurrentLine].Tag = objArrResultVO[i];
                    // Shades even row indices: rows 0 and 2 get the custom colour while row 1
                    // keeps the default, giving alternating stripes.
                    if (Math.IEEERemainder(Convert.ToDouble(CurrentLine), 2.0) == 0)
                    {
                        m_objViewer.DgvEntGroup.Rows[CurrentLine].DefaultCellStyle.BackColor= clsPePublicMethod.CustomDVBackColor;
                    }
                }


                // The series grid has five columns: number, inclusion flag ("T" included, "F"
                // not), series code, series name and class label.
                StrResult = new string[5];
                for (i = 0; (objArrEnt_Entry != null) && (i < objArrEnt_Entry.Length); i++)
                {
                    StrResult[0] = Convert.ToString(i + 1);
                    // Every series row starts as not included; m_mthFillData later flips matching
                    // rows to "T".
                    StrResult[1] = "F";
                    StrResult[2] = objArrEnt_Entry[i].m_strSercode;
                    StrResult[3] = objArrEnt_Entry[i].m_strSerName;
                    // Class codes 1 to 4 map to fixed labels; any other code shows an empty label.
                    switch (objArrEnt_Entry[i].m_intClasscode)
                    {
                        case 1: StrResult[4] = "门诊体检";
                            break;
                        case 2: StrResult[4] = "职业体检";
                            break;
                        case 3: StrResult[4] = "团体体检";
                            break;
                        case 4: StrResult[4] = "个人体检";
                            break;
                        default: StrResult[4] = "";
                            break;
                    }
                    int CurrentLine = m_objViewer.DgvSeries.Rows.Add(StrResult);
                    // The entry is kept on the row so m_mthFillData and m_mthSave can read its
                    // class code and series code back.
                    m_objViewer.DgvSeries.Rows[CurrentLine].Tag = objArrEnt_Entry[i];
                    if (Math.IEEERemainder(Convert.ToDouble(CurrentLine), 2.0) == 0)
                    {
                        m_objViewer.DgvSeries.Rows[CurrentLine].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                }

                ((Control)m_objViewer.cmdSave).Tag = null;
            }
            else
            {
                MessageBox.Show(m_objViewer,"初始化失败！请重新打开", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }
        /// <summary>
        /// Puts the form into new-group mode: clears the fields, keeps the code box read-only,
        /// clears the save Tag and unticks every series row.
        /// </summary>
        public void m_mthNew()
        {
            m_objViewer.txtGroupcode.Text = "";
            m_objViewer.txtGroupcode.ReadOnly = true;
            m_objViewer.txtGroupname.Text = "";
            m_objViewer.txtNote.Text = "";
            m_objViewer.txtSort.Text = "";
            // Index 1 is the default status for a new group; the combo index itself is what gets
            // saved as m_intStatus.
            m_objViewer.cboStatus.SelectedIndex = 1;
            ((Control)m_objViewer.cmdSave).Tag = null;
            //清空
            for (int i = 0; i < m_objViewer.DgvSeries.Rows.Count; i++)
            {
                m_objViewer.DgvSeries.Rows[i].Cells[1].Value = "F"; //（T-已开）
            }

      
        }
        /// <summary>
        /// Loads a selected group into edit mode; storing the VO in the save Tag is what makes
        /// m_mthSave update instead of add.
        /// </summary>
        public void m_mthFillData(clsPEEntgroup_VO p_objVO)
        {

            //清空
            for (int i = 0; i < m_objViewer.DgvSeries.Rows.Count; i++)
            {
                m_objViewer.DgvSeries.Rows[i].Cells[1].Value = "F"; //（T-已开）
            }

            ((Control)m_objViewer.cmdSave).Tag = p_objVO ;
            m_objViewer.txtGroupcode.Text = p_objVO.m_strEntGroupcode;
            m_objViewer.txtGroupname.Text = p_objVO.m_strEntGroupname;
            m_objViewer.txtSort.Text = p_objVO.m_strDisporder;
            m_objViewer.txtNote.Text = p_objVO.m_strNote;
            // Status is restored as the combo index directly, so the combo's item order must match
            // the stored status values.
            m_objViewer.cboStatus.SelectedIndex = p_objVO.m_intStatus;

            clsPEEntGroupEntry_VO[] objArrResultVO = null;
            if (objSvc.m_lngGetGroupSeriesByCode(p_objVO.m_strEntGroupcode, out objArrResultVO) > 0)
            {
                //填充数据
                for (int i = 0; i < objArrResultVO.Length; i++)
                {
                    for (int j = 0; j < m_objViewer.DgvSeries.Rows.Count; j++)
                    {
                        clsEnt_Entry objVo = m_objViewer.DgvSeries.Rows[j].Tag as clsEnt_Entry;
                        // A row matches when both the class code, compared as text (for example 2
                        // becomes "2"), and the series code are equal; the first matching row is
                        // ticked and the inner search stops.
                        if (objVo.m_intClasscode.ToString() == objArrResultVO[i].m_strClasscode
                            && objVo.m_strSercode == objArrResultVO[i].m_strSercode)
                        {
                            m_objViewer.DgvSeries.Rows[j].Cells[1].Value = "T";
                            break;
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Validates the form, builds a group VO and the list of ticked series, then adds or
        /// updates depending on the save Tag.
        /// </summary>
        public void m_mthSave()
        {
            if (m_objViewer.txtGroupname.Text.Trim() == "")
            {
                MessageBox.Show(m_objViewer,"分组名称不能为空，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtGroupname.Focus();
                 return;
            }
            if (m_objViewer.cboStatus.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer,"请选择分组状态！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.cboStatus.Focus();
                return;
            }
            clsPEEntgroup_VO objVO = new clsPEEntgroup_VO();
            objVO.m_strEntGroupcode = m_objViewer.txtGroupcode.Text.Trim();
            objVO.m_strEntGroupname = m_objViewer.txtGroupname.Text.Trim();
            // A blank sort order is saved as "0".
            if (m_objViewer.txtSort.Text.Trim() != "")
                objVO.m_strDisporder = m_objViewer.txtSort.Text.Trim();
            else
                objVO.m_strDisporder = "0";
            objVO.m_intStatus = m_objViewer.cboStatus.SelectedIndex;
            objVO.m_strNote = m_objViewer.txtNote.Text.Trim();
            objVO.m_strEntCode = m_objViewer.objEnterprise.m_strEntCode;
            clsPEEntGroupEntry_VO sfVo;
            ArrayList arl = new ArrayList();
            int i;
            for (i = 0; i < m_objViewer.DgvSeries.Rows.Count; i++)
            {
                // Only rows flagged "T" become group entries, and each entry carries the group
                // code from the text box, which is empty in new-group mode. Calling ToString
                // relies on every row having a flag value, which m_mthInit writes.
                if (m_objViewer.DgvSeries.Rows[i].Cells[1].Value.ToString() == "T")
                {
                    sfVo = new clsPEEntGroupEntry_VO();
                    clsEnt_Entry objEntry = m_objViewer.DgvSeries.Rows[i].Tag as clsEnt_Entry;
                    sfVo.m_strEntgroupcode = objVO.m_strEntGroupcode;
                    sfVo.m_strClasscode = objEntry.m_intClasscode.ToString();
                    sfVo.m_strSercode = objEntry.m_strSercode;
                    arl.Add(sfVo);
                }
            }
            // A null Tag means new-group mode, so the group is added rather than updated.
            if (((Control)m_objViewer.cmdSave).Tag == null)
            {
                // objVO is passed by ref; its group code after the call is written back to the
                // code box and to the new grid row.
                if (objSvc.m_lngAddEntGroup(ref objVO, arl) > 0)
                { 
                    m_objViewer.txtGroupcode.Text = objVO.m_strEntGroupcode;
                    // The new row number is the current row count plus one; for example, 3
                    // existing rows give 4.
                    string[] str ={ Convert.ToString(m_objViewer.DgvEntGroup.Rows.Count + 1), objVO.m_strEntGroupcode, objVO.m_strEntGroupname };
                    int currnetline = m_objViewer.DgvEntGroup.Rows.Add(str);
                    m_objViewer.DgvEntGroup.Rows[currnetline].Tag = objVO;
                    if (Math.IEEERemainder(Convert.ToDouble(currnetline), 2.0) == 0)
                    {
                        m_objViewer.DgvEntGroup.Rows[currnetline].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                     MessageBox.Show(m_objViewer, "添加分组成功！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show(m_objViewer, "添加分组失败！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else//修改
            {
                clsPEEntgroup_VO obj = ((Control)m_objViewer.cmdSave).Tag as clsPEEntgroup_VO;
                // The update proceeds only if the code box still shows the loaded group's code;
                // otherwise an error message is shown and nothing is saved.
                if (obj.m_strEntGroupcode == objVO.m_strEntGroupcode)
                { 
                    if (objSvc.m_lngUpdateGroup(objVO, arl, obj.m_strEntGroupcode) > 0)
                    {
                        // Writes the saved values into the grid's current row, so that row must be
                        // the one m_mthFillData loaded from; the save Tag keeps the VO set by
                        // m_mthFillData.
                        m_objViewer.DgvEntGroup.CurrentRow.Cells[1].Value = objVO.m_strEntGroupcode;
                        m_objViewer.DgvEntGroup.CurrentRow.Cells[2].Value = objVO.m_strEntGroupname;
                        m_objViewer.DgvEntGroup.CurrentRow.Tag = objVO;

                        MessageBox.Show(m_objViewer, "修改分组成功！", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }
                    else
                    {
                        MessageBox.Show(m_objViewer, "修改分组失败！请重新操作。", "系统提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                { 
                     MessageBox.Show(m_objViewer, "数据已经存在。", "系统提示",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// Deletes the loaded group after confirmation; with no group loaded (null Tag) it returns
        /// without asking.
        /// </summary>
        public void m_mthDelete()
        {
            if (((Control)m_objViewer.cmdSave).Tag == null)
                return;

            clsPEEntgroup_VO objVO = ((Control)m_objViewer.cmdSave).Tag as clsPEEntgroup_VO;
            if (MessageBox.Show(m_objViewer,"确实在删除这条记录吗？", "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            { 
                if (objSvc.m_lngDeleteGroup(objVO.m_strEntGroupcode) > 0)
                {
                    // Resetting to new mode before removing the row clears the save Tag, so the
                    // deleted VO can't be saved or deleted again from the form.
                    m_mthNew();
                    m_objViewer.DgvEntGroup.Rows.Remove(m_objViewer.DgvEntGroup.CurrentRow);
                    //刷新行背景色
                    for (int i = 0; i < m_objViewer.DgvEntGroup.Rows.Count; i++)
                    {
                        m_objViewer.DgvEntGroup.Rows[i].Cells[0].Value =  Convert.ToString( i+ 1);
                        if (Math.IEEERemainder(Convert.ToDouble(i), 2.0) == 0)
                        {
                            m_objViewer.DgvEntGroup.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                        }
                        else
                        {
                            m_objViewer.DgvEntGroup.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                        }
                    }

                    MessageBox.Show(m_objViewer, "成功删除！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                // A failed delete leaves the form and both grids as they were.
                MessageBox.Show(m_objViewer, "未能删除成功，请重新操作！", "系统提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
