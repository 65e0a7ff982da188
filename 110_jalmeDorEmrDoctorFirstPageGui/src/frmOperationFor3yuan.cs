/*
 * Edits a set of coded surgery answers held in one record object. The constructor that takes a
 * record turns each of its integer fields into a checked radio button. GetFrmValue, run from the
 * confirm button's click, turns the checked buttons back into the same integers before the form
 * closes. Each question is one panel of radio buttons, so WinForms lets at most one button per
 * panel be checked, and an unanswered panel maps to 0. The over-120 button and the 是 button of the
 * XFFSZL panel open frmOperationItemFor3yuan with a mode number and copy its follow-up fields into
 * the same record.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmOperationFor3yuan : Form
    {
        /// <summary>
        /// The record that the constructor reads and GetFrmValue writes. Because it is public, it
        /// can be read from outside once the form has closed.
        /// </summary>
        public ValueObject.clsInHjalririaMainRecord_Operation opreation = new ValueObject.clsInHjalririaMainRecord_Operation();
        public frmOperationFor3yuan()
        {
            // With no record passed in, the field keeps the record made by its initializer, and
            // every group starts unchecked because the designer never sets Checked.
            InitializeComponent();
        }

        public frmOperationFor3yuan(ValueObject.clsInHjalririaMainRecord_Operation p_0preation)
        {
            InitializeComponent();
            // This must be assigned before any Checked below is set. Setting m_rdbTZYFXKJY_CG120
            // or m_rdbXFFSZL_Y to true raises its CheckedChanged handler, and that handler reads
            // this field.
            opreation = p_0preation;
            #region 是否二次返手术
            // Yes/no groups use 1 for 是 and 2 for 否. Any other value, such as 0, leaves both
            // buttons unchecked.
            if (opreation.m_intSFECFSS == 1)
            {
                this.m_rdbSFECFSS_Y.Checked = true;
            }
            else if (opreation.m_intSFECFSS == 2)
            {
                this.m_rdbSFECFSS_N.Checked = true;
            }
            else
            {
                this.m_rdbSFECFSS_Y.Checked = false;
                this.m_rdbSFECFSS_N.Checked = false;
            }
            #endregion
            #region 术后停用抗菌药物提前情况
            // Codes 1 to 6 pick 24, 48, 72, 96, 120 and over 120 hours, in that order. A stored 6
            // checks m_rdbTZYFXKJY_CG120, so its handler opens the mode 1 follow-up form while
            // this constructor is still running.
            if (opreation.m_intTZYFXKJYW == 1)
            {
                this.m_rdbTZYFXKJY_24.Checked = true;
            }
            else if (opreation.m_intTZYFXKJYW == 2)
            {
                this.m_rdbTZYFXKJY_48.Checked = true;
            }
            else if (opreation.m_intTZYFXKJYW == 3)
            {
                this.m_rdbTZYFXKJY_72.Checked = true;
            }
            else if (opreation.m_intTZYFXKJYW == 4)
            {
                this.m_rdbTZYFXKJY_96.Checked = true;
            }
            else if (opreation.m_intTZYFXKJYW == 5)
            {
                this.m_rdbTZYFXKJY_120.Checked = true;
            }
            else if (opreation.m_intTZYFXKJYW == 6)
            {
                this.m_rdbTZYFXKJY_CG120.Checked = true;
            }
            else
            {
                this.m_rdbTZYFXKJY_24.Checked = false;
                this.m_rdbTZYFXKJY_48.Checked = false;
                this.m_rdbTZYFXKJY_72.Checked = false;
                this.m_rdbTZYFXKJY_96.Checked = false;
                this.m_rdbTZYFXKJY_120.Checked = false;
                this.m_rdbTZYFXKJY_CG120.Checked = false;
            }
            #endregion
            #region 术中是否实施自体血输注
            // The record field m_intSFSSZTXHS is paired with the buttons prefixed
            // m_rdbSZSFSSZIXHS.
            if (opreation.m_intSFSSZTXHS == 1)
            {
                this.m_rdbSZSFSSZIXHS_Y.Checked = true;
            }
            else if (opreation.m_intSFSSZTXHS == 2)
            {
                this.m_rdbSZSFSSZIXHS_N.Checked = true;
            }
            else
            {
                this.m_rdbSZSFSSZIXHS_Y.Checked = false;
                this.m_rdbSZSFSSZIXHS_N.Checked = false;
            }
            #endregion
            #region 是否实施心肺复苏治疗
            // A stored 1 checks m_rdbXFFSZL_Y, which opens the mode 2 follow-up form during
            // construction.
            if (opreation.m_intSFSSXFFSZL == 1)
            {
                this.m_rdbXFFSZL_Y.Checked = true;
            }
            else if (opreation.m_intSFSSXFFSZL == 2)
            {
                this.m_rdbXFFSZL_N.Checked = true;
            }
            else
            {
                this.m_rdbXFFSZL_N.Checked = false;
                this.m_rdbXFFSZL_Y.Checked = false;
            }
            #endregion
            #region 手术冰冻与石蜡诊断是否符合
            // Three-way groups use 1 for 符合, 2 for 不肯定 and 3 for 不符合. The next three groups repeat
            // the same mapping.
            if (opreation.m_intBDYSLZDSFFH == 1)
            {
                this.m_rdbBDYSLZDSFFH_FH.Checked = true;
            }
            else if (opreation.m_intBDYSLZDSFFH == 2)
            {
                this.m_rdbBDYSLZDSFFH_BKD.Checked = true;
            }
            else if (opreation.m_intBDYSLZDSFFH == 3)
            {
                this.m_rdbBDYSLZDSFFH_BFH.Checked = true;
            }
            else
            {
                this.m_rdbBDYSLZDSFFH_FH.Checked = false;
                this.m_rdbBDYSLZDSFFH_BKD.Checked = false;
                this.m_rdbBDYSLZDSFFH_BFH.Checked = false;
            }
            #endregion
            #region 手术术前诊断与术后病理诊断是否符合
            if (opreation.m_intSQZDYSHBLZDSFFH == 1)
            {
                this.m_rdbBLZDSFFH_FH.Checked = true;
            }
            else if (opreation.m_intSQZDYSHBLZDSFFH == 2)
            {
                this.m_rdbBLZDSFFH_BKD.Checked = true;
            }
            else if (opreation.m_intSQZDYSHBLZDSFFH == 3)
            {
                this.m_rdbBLZDSFFH_BFH.Checked = true;
            }
            else
            {
                this.m_rdbBLZDSFFH_FH.Checked = false;
                this.m_rdbBLZDSFFH_BKD.Checked = false;
                this.m_rdbBLZDSFFH_BFH.Checked = false;
            }
            #endregion
            #region 临床与放射诊断是否符合
            if (opreation.m_intLCYFSZDSFFH == 1)
            {
                this.m_rdbLCYFSZDSFFH_FH.Checked = true;
            }
            else if (opreation.m_intLCYFSZDSFFH == 2)
            {
                this.m_rdbLCYFSZDSFFH_BKD.Checked = true;
            }
            else if (opreation.m_intLCYFSZDSFFH == 3)
            {
                this.m_rdbLCYFSZDSFFH_BFH.Checked = true;
            }
            else
            {
                this.m_rdbLCYFSZDSFFH_FH.Checked = false;
                this.m_rdbLCYFSZDSFFH_BKD.Checked = false;
                this.m_rdbLCYFSZDSFFH_BFH.Checked = false;
            }
            #endregion
            #region 超声与病理诊断是否符合
            // The record field m_intCSYBLZDSFFH is paired with the buttons prefixed
            // m_rdbCSYBLZDDFFH.
            if (opreation.m_intCSYBLZDSFFH == 1)
            {
                this.m_rdbCSYBLZDDFFH_FH.Checked = true;
            }
            else if (opreation.m_intCSYBLZDSFFH == 2)
            {
                this.m_rdbCSYBLZDDFFH_BKD.Checked = true;
            }
            else if (opreation.m_intCSYBLZDSFFH == 3)
            {
                this.m_rdbCSYBLZDDFFH_BFH.Checked = true;
            }
            else
            {
                this.m_rdbCSYBLZDDFFH_FH.Checked = false;
                this.m_rdbCSYBLZDDFFH_BKD.Checked = false;
                this.m_rdbCSYBLZDDFFH_BFH.Checked = false;
            }
            #endregion
        }

        /// <summary>
        /// The buttons are written back into the record first, so the record holds the edited codes
        /// once the form is closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GetFrmValue();
            this.Close();
        }

        /// <summary>
        /// This is the inverse of the constructor's mapping; for example, checking the 96 button
        /// stores 4 in m_intTZYFXKJYW. Buttons that share a panel exclude each other, so at most
        /// one branch per group matches. An unanswered group is written as 0, which overwrites any
        /// value the record held before.
        /// </summary>
        private void GetFrmValue()
        {
            #region 是否二次返手术
            if (m_rdbSFECFSS_Y.Checked)
            {
                opreation.m_intSFECFSS = 1;
            }
            else if (this.m_rdbSFECFSS_N.Checked)
            {
                opreation.m_intSFECFSS = 2;
            }
            else
            {
                opreation.m_intSFECFSS = 0;
            }
            #endregion
            #region 术后停用抗菌药物提前情况
            if (m_rdbTZYFXKJY_24.Checked)
            {
                opreation.m_intTZYFXKJYW = 1;
            }
            else if (this.m_rdbTZYFXKJY_48.Checked)
            {
                opreation.m_intTZYFXKJYW = 2;
            }
            else if (this.m_rdbTZYFXKJY_72.Checked)
            {
                opreation.m_intTZYFXKJYW = 3;
            }
            else if (this.m_rdbTZYFXKJY_96.Checked)
            {
                opreation.m_intTZYFXKJYW = 4;
            }
            else if (this.m_rdbTZYFXKJY_120.Checked)
            {
                opreation.m_intTZYFXKJYW = 5;
            }
            else if (this.m_rdbTZYFXKJY_CG120.Checked)
            {
                // This stores only the code 6. The follow-up fields for this choice are filled in
                // by the CheckedChanged handler, and this method leaves them as they are.
                opreation.m_intTZYFXKJYW = 6;
            }
            else
            {
                opreation.m_intTZYFXKJYW = 0;
            }
            #endregion
            #region 术中是否实施自体血输注
            if (m_rdbSZSFSSZIXHS_Y.Checked)
            {
                opreation.m_intSFSSZTXHS = 1;
            }
            else if (this.m_rdbSZSFSSZIXHS_N.Checked)
            {
                opreation.m_intSFSSZTXHS = 2;
            }
            else
            {
                opreation.m_intSFSSZTXHS = 0;
            }
            #endregion
            #region 是否实施心肺复苏治疗
            if (m_rdbXFFSZL_Y.Checked)
            {
                opreation.m_intSFSSXFFSZL = 1;
            }
            else if (this.m_rdbXFFSZL_N.Checked)
            {
                opreation.m_intSFSSXFFSZL = 2;
            }
            else
            {
                // Clearing the answer does not reset m_intSFSSXFFSZL_SFCG, which was set by the
                // handler when 是 was checked.
                opreation.m_intSFSSXFFSZL = 0;
            }
            #endregion
            #region 手术冰冻与石蜡诊断是否符合
            if (m_rdbBDYSLZDSFFH_FH.Checked)
            {
                opreation.m_intBDYSLZDSFFH = 1;
            }
            else if (this.m_rdbBDYSLZDSFFH_BKD.Checked)
            {
                opreation.m_intBDYSLZDSFFH = 2;
            }
            else if (this.m_rdbBDYSLZDSFFH_BFH.Checked)
            {
                opreation.m_intBDYSLZDSFFH = 3;
            }
            else
            {
                opreation.m_intBDYSLZDSFFH = 0;
            }
            #endregion
            #region 手术术前诊断与术后病理诊断是否符合
            if (m_rdbBLZDSFFH_FH.Checked)
            {
                opreation.m_intSQZDYSHBLZDSFFH = 1;
            }
            else if (this.m_rdbBLZDSFFH_BKD.Checked)
            {
                opreation.m_intSQZDYSHBLZDSFFH = 2;
            }
            else if (this.m_rdbBLZDSFFH_BFH.Checked)
            {
                opreation.m_intSQZDYSHBLZDSFFH = 3;
            }
            else
            {
                opreation.m_intSQZDYSHBLZDSFFH = 0;
            }
            #endregion
            #region 临床与放射诊断是否符合
            if (m_rdbLCYFSZDSFFH_FH.Checked)
            {
                opreation.m_intLCYFSZDSFFH = 1;
            }
            else if (this.m_rdbLCYFSZDSFFH_BKD.Checked)
            {
                opreation.m_intLCYFSZDSFFH = 2;
            }
            else if (this.m_rdbLCYFSZDSFFH_BFH.Checked)
            {
                opreation.m_intLCYFSZDSFFH = 3;
            }
            else
            {
                opreation.m_intLCYFSZDSFFH = 0;
            }
            #endregion
            #region 超声与病理诊断是否符合
            // The mapping here is the same as in the constructor, read in the same 符合, 不肯定, 不符合
            // order.
            if (m_rdbCSYBLZDDFFH_FH.Checked)
            {
                opreation.m_intCSYBLZDSFFH = 1;
            }
            else if (this.m_rdbCSYBLZDDFFH_BKD.Checked)
            {
                opreation.m_intCSYBLZDSFFH = 2;
            }
            else if (this.m_rdbCSYBLZDDFFH_BFH.Checked)
            {
                opreation.m_intCSYBLZDSFFH = 3;
            }
            else
            {
                opreation.m_intCSYBLZDSFFH = 0;
            }
            #endregion

        }

        /// <summary>
        /// This handler runs both when the button becomes checked and when it becomes unchecked,
        /// including from the constructor. Only the checked case opens the follow-up form.
        /// </summary>
        private void m_rdbTZYFXKJY_CG120_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_rdbTZYFXKJY_CG120.Checked)
            {
               frmOperationItemFor3yuan from;
               // The mode number 1 is passed either way. A null record selects the overload that
               // takes only the mode.
               if (opreation != null)
               {
                   from = new frmOperationItemFor3yuan(opreation,1);
               }
               else
               {
                   from = new frmOperationItemFor3yuan(1);
               }
               // Show returns without waiting for the new form to close. The values copied below
               // are therefore those the follow-up form holds right after it opens.
               from.Show();
               // This copies the two follow-up fields from the item form's operation into this
               // form's record.
               this.opreation.m_intTZYFXKJYW_SFGR = from.operation.m_intTZYFXKJYW_SFGR;
               this.opreation.m_intTZYFXKJYW_SFGR_SHJTGR = from.operation.m_intTZYFXKJYW_SFGR_SHJTGR;
            }
        }

        /// <summary>
        /// This follows the pattern of the handler above with mode 2, but copies only the single
        /// follow-up field m_intSFSSXFFSZL_SFCG.
        /// </summary>
        private void m_rdbXFFSZL_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbXFFSZL_Y.Checked)
            {
                frmOperationItemFor3yuan from;
                if (opreation != null)
                {
                    from = new frmOperationItemFor3yuan(opreation, 2);
                }
                else
                {
                    from = new frmOperationItemFor3yuan(2);
                }
                // As above, Show does not block, so the field on the next line is read immediately
                // after the follow-up form opens.
                from.Show();
                this.opreation.m_intSFSSXFFSZL_SFCG = from.operation.m_intSFSSXFFSZL_SFCG;
            }
        }
    }
}
