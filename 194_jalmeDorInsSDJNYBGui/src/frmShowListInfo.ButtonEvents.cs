/*
 * Handles the buttons of a settlement-list dialog. The OK handler copies the form's text boxes,
 * combo boxes and four grids into the shared n4101_Vo object and then closes the dialog with OK.
 * The other handlers either delete the current row of a grid or fill that row's code and name from
 * a dictionary picker. The picker handlers share the cached tables dtbYBICDInfo and dtbYBOPRInfo,
 * which are loaded through objDomain on first use, and they reuse the m_frmICDSingle field for
 * each new picker. Rows edited with these buttons only reach n4101_Vo when OK rebuilds the lists,
 * and at that point rows without their key cells are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmShowListInfo : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Fills n4101_Vo in four stages: the scalar setlinfo fields, then the diagnosis,
        /// operation, ICU and outpatient-disease lists, each rebuilt from its grid. The dialog
        /// closes only if every stage finishes without returning early or throwing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Combo positions map to codes counted from one, so the first item gives "1" and the
            // third gives "3". With nothing selected, SelectedIndex is -1, which yields "0".
            n4101_Vo.setlinfo.hi_setl_lv = (cmbhi_setl_lv.SelectedIndex + 1).ToString();
            n4101_Vo.setlinfo.naty = txtnaty.Text;
            n4101_Vo.setlinfo.prfs = txtprfs.Text;
            n4101_Vo.setlinfo.ntly = txtntly.Text;
            n4101_Vo.setlinfo.curr_addr = txtcurr_addr.Text;
            n4101_Vo.setlinfo.curr_addr_provcode = txtcurr_addr_provcode.Text;
            n4101_Vo.setlinfo.curr_addr_rdgncode = txtcurr_addr_rdgncode.Text;
            n4101_Vo.setlinfo.curr_addr_cotycode = txtcurr_addr_cotycode.Text;

            n4101_Vo.setlinfo.emp_name = txtemp_name.Text;
            n4101_Vo.setlinfo.emp_addr = txtemp_addr.Text;
            n4101_Vo.setlinfo.emp_tel = txtemp_tel.Text;
            n4101_Vo.setlinfo.poscode = txtposcode.Text;

            n4101_Vo.setlinfo.coner_name = txtconer_name.Text;
            n4101_Vo.setlinfo.patn_rlts = txtpatn_rlts.Text;
            n4101_Vo.setlinfo.coner_addr = txtconer_addr.Text;
            n4101_Vo.setlinfo.coner_tel = txtconer_tel.Text;

            n4101_Vo.setlinfo.insuplc = txtinsuplc.Text;

            n4101_Vo.setlinfo.opsp_diag_caty = txtopsp_diag_ca.Text;
            n4101_Vo.setlinfo.opsp_mdtrt_date = txtopsp_mdtrt_date.Text;

            n4101_Vo.setlinfo.act_ipt_days = txtact_ipt_days.Text;

            n4101_Vo.setlinfo.trt_type = (cmbtrt_type.SelectedIndex + 1).ToString();

            n4101_Vo.setlinfo.otp_wm_dise = txtotp_wm_dise.Text;
            // The disease code travels in the text box's Tag, not its Text. When Tag is null,
            // wm_dise_code keeps whatever value it already held, while otp_wm_dise still takes the
            // typed text.
            if (txtotp_wm_dise.Tag != null)
                n4101_Vo.setlinfo.wm_dise_code = txtotp_wm_dise.Tag.ToString();

            n4101_Vo.setlinfo.otp_tcm_dise = txtotp_tcm_dise.Text;
            // Works the same way as the western-medicine pair above: tcm_dise_code is only
            // overwritten when the Tag carries a value.
            if (txtotp_tcm_dise.Tag != null)
                n4101_Vo.setlinfo.tcm_dise_code = txtotp_tcm_dise.Tag.ToString();

            n4101_Vo.setlinfo.spga_nurscare_days = txtspga_nurscar.Text;
            n4101_Vo.setlinfo.lv1_nurscare_days = txtlv1_nurscare_days.Text;
            n4101_Vo.setlinfo.scd_nurscare_days = txtscd_nurscare_days.Text;
            n4101_Vo.setlinfo.lv3_nurscare_days = txtlv3_nurscare_days.Text;
            n4101_Vo.setlinfo.days_rinp_flag_31 = txtdays_rinp_flag_31.Text;
            n4101_Vo.setlinfo.days_rinp_pup_31 = txtdays_rinp_pup_31.Text;

            // Assigning a fresh list each time means that pressing OK again after an early return
            // rebuilds the rows rather than appending duplicates.
            n4101_Vo.diseinfo = new List<ValueObject.settlelist4101_diseinfo>();
            for (int i = 0; i < gridDiseinfo.Rows.Count; i++)
            {
                // A row counts only when it has both a code and a name. A null cell or a cell
                // whose text is empty skips the whole row.
                if (gridDiseinfo.Rows[i].Cells["diag_code"].Value == null || string.IsNullOrEmpty(gridDiseinfo.Rows[i].Cells["diag_code"].Value.ToString())
                    || gridDiseinfo.Rows[i].Cells["diag_name"].Value == null || string.IsNullOrEmpty(gridDiseinfo.Rows[i].Cells["diag_name"].Value.ToString()))
                    continue;
                ValueObject.settlelist4101_diseinfo m = new ValueObject.settlelist4101_diseinfo();               
                // Only a null cell falls back to "1". A cell holding an empty string is copied as
                // an empty string.
                if (gridDiseinfo.Rows[i].Cells["diag_type"].Value != null)
                    m.diag_type = gridDiseinfo.Rows[i].Cells["diag_type"].Value.ToString();
                else
                    m.diag_type = "1";
               
                m.diag_code = gridDiseinfo.Rows[i].Cells["diag_code"].Value.ToString();
                m.diag_name = gridDiseinfo.Rows[i].Cells["diag_name"].Value.ToString();

                // The cell text is kept only when it contains "无". Every other value, including
                // null, is sent as "1".
                if (gridDiseinfo.Rows[i].Cells["adm_cond_type"].Value != null && gridDiseinfo.Rows[i].Cells["adm_cond_type"].Value.ToString().Contains("无"))
                    m.adm_cond_type = gridDiseinfo.Rows[i].Cells["adm_cond_type"].Value.ToString();
                else
                    m.adm_cond_type = "1";
                
                // An absent or empty flag defaults to "0", and the TCM flag below follows the same
                // rule.
                if (gridDiseinfo.Rows[i].Cells["maindiag_flag"].Value != null && !string.IsNullOrEmpty(gridDiseinfo.Rows[i].Cells["maindiag_flag"].Value.ToString()))
                    m.maindiag_flag = gridDiseinfo.Rows[i].Cells["maindiag_flag"].Value.ToString();
                else
                    m.maindiag_flag = "0";

                if (gridDiseinfo.Rows[i].Cells["tcm_dise_flag"].Value != null && !string.IsNullOrEmpty(gridDiseinfo.Rows[i].Cells["tcm_dise_flag"].Value.ToString()))
                    m.tcm_dise_flag = gridDiseinfo.Rows[i].Cells["tcm_dise_flag"].Value.ToString();
                else
                    m.tcm_dise_flag = "0";

                // Rows are added in grid order, so the list keeps the on-screen ordering.
                n4101_Vo.diseinfo.Add(m);

            }

            // An operation row needs both a name and a code, checked the same way as the diagnosis
            // rows.
            n4101_Vo.oprninfo = new List<ValueObject.settlelist4101_oprninfo>();
            for (int i = 0; i < gridoprninfo.Rows.Count; i++)
            {
                if (gridoprninfo.Rows[i].Cells["oprn_oprt_name"].Value == null || string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["oprn_oprt_name"].Value.ToString())
                    || gridoprninfo.Rows[i].Cells["oprn_oprt_code"].Value == null || string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["oprn_oprt_code"].Value.ToString()))
                    continue;
                ValueObject.settlelist4101_oprninfo m = new ValueObject.settlelist4101_oprninfo();
                // If the type cell is null, oprn_oprt_type is left at the value object's default
                // rather than given a fallback.
                if (gridoprninfo.Rows[i].Cells["oprn_oprt_type"].Value != null)
                    m.oprn_oprt_type = gridoprninfo.Rows[i].Cells["oprn_oprt_type"].Value.ToString();
               
                m.oprn_oprt_name = gridoprninfo.Rows[i].Cells["oprn_oprt_name"].Value.ToString();
                m.oprn_oprt_code = gridoprninfo.Rows[i].Cells["oprn_oprt_code"].Value.ToString();
                // Text that cannot be parsed is reported and ends the click before
                // DialogResult is set, so the dialog stays open and n4101_Vo is left partly
                // filled. A blank cell becomes "*"; otherwise only the date part is kept, e.g.
                // "5/6 14:30" of some year becomes "yyyy-05-06".
                DateTime oprnDate;
                if (gridoprninfo.Rows[i].Cells["oprn_oprt_date"].Value != null && !string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["oprn_oprt_date"].Value.ToString()))
                {
                    if (!DateTime.TryParse(gridoprninfo.Rows[i].Cells["oprn_oprt_date"].Value.ToString(), out oprnDate))
                    {
                        MessageBox.Show("手术日期格式不正确");
                        return;
                    }
                    m.oprn_oprt_date = oprnDate.ToString("yyyy-MM-dd");
                }
                else
                    m.oprn_oprt_date = "*";
                
                // Unlike the operation date above, these timestamps use Convert.ToDateTime with no
                // TryParse guard. Text that cannot be parsed throws out of the handler, so the
                // dialog stays open. A parsed value keeps its time to the second, so 14:30 becomes
                // 14:30:00.
                if (gridoprninfo.Rows[i].Cells["oprn_oprt_begn_date"].Value != null && !string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["oprn_oprt_begn_date"].Value.ToString()))
                    m.oprn_oprt_begn_date = Convert.ToDateTime(gridoprninfo.Rows[i].Cells["oprn_oprt_begn_date"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                else
                    m.oprn_oprt_begn_date = "*";
                if (gridoprninfo.Rows[i].Cells["oprn_oprt_end_date"].Value != null && !string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["oprn_oprt_end_date"].Value.ToString()))
                    m.oprn_oprt_end_date = Convert.ToDateTime(gridoprninfo.Rows[i].Cells["oprn_oprt_end_date"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss"); 
                else
                    m.oprn_oprt_end_date = "*";

                // Anaesthesia method and doctor names are copied as text only when present, with
                // no "*" default.
                if (gridoprninfo.Rows[i].Cells["anst_way"].Value != null)
                    m.anst_way = gridoprninfo.Rows[i].Cells["anst_way"].Value.ToString();
                if (gridoprninfo.Rows[i].Cells["oper_dr_name"].Value != null)
                    m.oper_dr_name = gridoprninfo.Rows[i].Cells["oper_dr_name"].Value.ToString();
                if (gridoprninfo.Rows[i].Cells["anst_dr_name"].Value != null)
                    m.anst_dr_name = gridoprninfo.Rows[i].Cells["anst_dr_name"].Value.ToString();
                // The anaesthesia start and end times use the same rule as the operation times: a
                // blank cell gives "*", and otherwise the value is reformatted to yyyy-MM-dd
                // HH:mm:ss.
                if (gridoprninfo.Rows[i].Cells["anst_begn_date"].Value != null && !string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["anst_begn_date"].Value.ToString()))
                    m.anst_begn_date = Convert.ToDateTime(gridoprninfo.Rows[i].Cells["anst_begn_date"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                else
                    m.anst_begn_date = "*";

                if (gridoprninfo.Rows[i].Cells["anst_end_date"].Value != null && !string.IsNullOrEmpty(gridoprninfo.Rows[i].Cells["anst_end_date"].Value.ToString()))
                    m.anst_end_date = Convert.ToDateTime(gridoprninfo.Rows[i].Cells["anst_end_date"].Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                else
                    m.anst_end_date = "*";

                n4101_Vo.oprninfo.Add(m);

            }

            // An ICU row is included only when its entry time is filled in. The other cells may be
            // blank.
            n4101_Vo.icuinfo = new List<ValueObject.settlelist4101_icuinfo>();
            for (int i = 0; i < gridicuinfo.Rows.Count; i++)
            {
                if (gridicuinfo.Rows[i].Cells["scs_cutd_inpool_time"].Value == null || string.IsNullOrEmpty(gridicuinfo.Rows[i].Cells["scs_cutd_inpool_time"].Value.ToString()))
                    continue;
                ValueObject.settlelist4101_icuinfo m = new ValueObject.settlelist4101_icuinfo();
                if (gridicuinfo.Rows[i].Cells["scs_cutd_ward_type"].Value != null)
                    m.scs_cutd_ward_type = gridicuinfo.Rows[i].Cells["scs_cutd_ward_type"].Value.ToString();

                // ICU times are passed on as the raw cell text, without the date reformatting
                // applied to the operation grid.
                if (gridicuinfo.Rows[i].Cells["scs_cutd_inpool_time"].Value != null && !string.IsNullOrEmpty(gridicuinfo.Rows[i].Cells["scs_cutd_inpool_time"].Value.ToString()))
                    m.scs_cutd_inpool_time = gridicuinfo.Rows[i].Cells["scs_cutd_inpool_time"].Value.ToString();
                else
                    m.scs_cutd_inpool_time = "*";

                // A blank exit time is sent as "*", while a filled one keeps its raw text.
                if (gridicuinfo.Rows[i].Cells["scs_cutd_exit_time"].Value != null && !string.IsNullOrEmpty(gridicuinfo.Rows[i].Cells["scs_cutd_exit_time"].Value.ToString()))
                    m.scs_cutd_exit_time = gridicuinfo.Rows[i].Cells["scs_cutd_exit_time"].Value.ToString();
                else
                    m.scs_cutd_exit_time = "*";

                // The ward type and total duration are set only when their cells are non-null, and
                // otherwise keep their defaults.
                if (gridicuinfo.Rows[i].Cells["scs_cutd_sum_dura"].Value != null)
                    m.scs_cutd_sum_dura = gridicuinfo.Rows[i].Cells["scs_cutd_sum_dura"].Value.ToString();

                n4101_Vo.icuinfo.Add(m);
            }

            n4101_Vo.opspdiseinfo = new List<ValueObject.settlelist4101_opspdiseinfo>();
            for (int i = 0; i < gridopspdiseinfo.Rows.Count; i++)
            {
                // Rows without a diagnosis code are skipped. The operation columns may still be
                // empty in the rows that are kept.
                if (gridopspdiseinfo.Rows[i].Cells["opdiag_code"].Value == null || string.IsNullOrEmpty(gridopspdiseinfo.Rows[i].Cells["opdiag_code"].Value.ToString()))
                    continue;
                ValueObject.settlelist4101_opspdiseinfo m = new ValueObject.settlelist4101_opspdiseinfo();
                // The grid's "op"-prefixed columns map to fields without the prefix, for example
                // opdiag_code goes to diag_code.
                if (gridopspdiseinfo.Rows[i].Cells["opdiag_code"].Value != null)
                    m.diag_code = gridopspdiseinfo.Rows[i].Cells["opdiag_code"].Value.ToString();
                if (gridopspdiseinfo.Rows[i].Cells["opdiag_name"].Value != null)
                    m.diag_name = gridopspdiseinfo.Rows[i].Cells["opdiag_name"].Value.ToString();
                if (gridopspdiseinfo.Rows[i].Cells["opoprn_oprt_name"].Value != null)
                    m.oprn_oprt_name = gridopspdiseinfo.Rows[i].Cells["opoprn_oprt_name"].Value.ToString();
                if (gridopspdiseinfo.Rows[i].Cells["opoprn_oprt_code"].Value != null)
                    m.oprn_oprt_code = gridopspdiseinfo.Rows[i].Cells["opoprn_oprt_code"].Value.ToString();
                n4101_Vo.opspdiseinfo.Add(m);
            }

            // Reached only after every grid is processed. Setting DialogResult on a form shown
            // with ShowDialog closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Removes the selected outpatient-disease row from the grid only. n4101_Vo is not touched
        /// until OK is pressed.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gridopspdiseinfo.CurrentRow != null)
            {
                gridopspdiseinfo.Rows.Remove(gridopspdiseinfo.CurrentRow);
            }
        }


        /// <summary>
        /// Lets the user pick a diagnosis for the selected outpatient-disease row. Nothing happens
        /// when no row is selected.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (gridopspdiseinfo.CurrentRow != null)
            {
                // The diagnosis dictionary is fetched once and cached in dtbYBICDInfo. Later
                // clicks here or in ucButtonEx4_Click reuse the same table.
                if (dtbYBICDInfo == null)
                    objDomain.m_lngGetYBDictItems("jbbm", out dtbYBICDInfo);

                // A new picker is built on every click and stored in m_frmICDSingle, replacing the
                // previous one.
                m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
                m_frmICDSingle.Text = "请选择诊断(医保提供)";
                m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name" };
                // The refresh link on the picker is wired to m_tslblRefresh_Click so the
                // dictionary can be reloaded from inside the picker.
                m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
                DialogResult d = m_frmICDSingle.ShowDialog();
                if (d == DialogResult.OK)
                {
                    // Only an OK result writes back. The name and code go into the row's
                    // op-prefixed cells, which btnOK_Click later maps to diag_name and diag_code.
                    gridopspdiseinfo.CurrentRow.Cells["opdiag_name"].Value = m_frmICDSingle.m_strName;
                    gridopspdiseinfo.CurrentRow.Cells["opdiag_code"].Value = m_frmICDSingle.m_strCode;
                }
            }
        }

        /// <summary>
        /// Fills the operation name and code of the selected outpatient-disease row from the
        /// operation dictionary, which is cached in dtbYBOPRInfo after the first load.
        /// </summary>
        private void ucButtonEx2_Click(object sender, EventArgs e)
        {
            if (gridopspdiseinfo.CurrentRow != null)
            {
                if (dtbYBOPRInfo == null)
                    objDomain.m_lngGetOprItems(out dtbYBOPRInfo);


                m_frmICDSingle = new frmQueryGridViewSingle(dtbYBOPRInfo);
                m_frmICDSingle.Text = "请选择手术编码";
                m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name" };
                // Multi-select is enabled for operations, and whatever m_strName and m_strCode
                // hold after selection is written to the cells unchanged.
                m_frmICDSingle.MutiSelect = true;
                // This picker's refresh uses m_tslblRefresh_Click1, the handler tied to the
                // operation table rather than the diagnosis table.
                m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click1);

                DialogResult d = m_frmICDSingle.ShowDialog();
                if (d == DialogResult.OK)
                {
                    gridopspdiseinfo.CurrentRow.Cells["opoprn_oprt_name"].Value = m_frmICDSingle.m_strName;
                    gridopspdiseinfo.CurrentRow.Cells["opoprn_oprt_code"].Value = m_frmICDSingle.m_strCode;
                }
            }
        }

        /// <summary>
        /// Deletes the selected row of the diagnosis grid. The change reaches n4101_Vo.diseinfo
        /// only when OK rebuilds the list.
        /// </summary>
        private void ucButtonEx3_Click(object sender, EventArgs e)
        {
            if (gridDiseinfo.CurrentRow != null)
            {
                gridDiseinfo.Rows.Remove(gridDiseinfo.CurrentRow);
            }
        }

        /// <summary>
        /// Same flow as button1_Click, but the chosen diagnosis name and code go into the diagnosis
        /// grid's diag_name and diag_code cells, which the OK handler requires before a row is
        /// kept.
        /// </summary>
        private void ucButtonEx4_Click(object sender, EventArgs e)
        {
            if (gridDiseinfo.CurrentRow != null)
            {
                if (dtbYBICDInfo == null)
                    objDomain.m_lngGetYBDictItems("jbbm", out dtbYBICDInfo);

                m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
                m_frmICDSingle.Text = "请选择诊断(医保提供)";
                m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name" };
                m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
                DialogResult d = m_frmICDSingle.ShowDialog();
                if (d == DialogResult.OK)
                {
                    gridDiseinfo.CurrentRow.Cells["diag_name"].Value = m_frmICDSingle.m_strName;
                    gridDiseinfo.CurrentRow.Cells["diag_code"].Value = m_frmICDSingle.m_strCode;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
