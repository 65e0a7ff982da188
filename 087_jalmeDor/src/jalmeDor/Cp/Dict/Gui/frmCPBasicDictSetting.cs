/*
 * Maintains four clinical-pathway dictionaries on one form: variation effects, pathway results,
 * variation types and explanation texts, each with its own list, edit boxes and new, save and
 * delete buttons. The add, save and delete buttons forward to a clsCtl_CpVariation controller,
 * which receives the form through Set_GUI_Apperance. The form's own code copies a selected list
 * row into the edit boxes and, on Enter, fills a pinyin code from the description. On load the
 * controller fills all four lists. A public field holds the code of the last clicked effect row
 * for the effect delete call.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Cp.Dict;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Dict.Gui
{
    public partial class frmCPBasicDictSetting : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        //临床路径变异原因字典
        #region   定义私有变量
        clsCtl_CpVariation m_objController = null;
        #endregion

        #region 定义构造
        /// <summary>
        /// 查询临床路径变异数据字典构造
        /// </summary>
        public string strVariaTypeID =string.Empty ;
        /// <summary>
        /// Code of the effect row last clicked in lsvVariaEffect, passed to m_DelVariaEffect; it
        /// stays string.Empty until a row has been clicked.
        /// </summary>
        public string strVariaEffectID = string.Empty;
        /// <summary>
        /// Only builds the controls; the controller is not created here.
        /// </summary>
        public frmCPBasicDictSetting()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Stores the new controller both in the typed field the handlers use and in the base-class
        /// objController. Until this runs, m_objController is null and every controller call in
        /// this class would throw a NullReferenceException.
        /// </summary>
        public override void CreateController()
        {
            //建立控制器 临床路径变异字典维护
            m_objController = new clsCtl_CpVariation();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }
        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSaveVariatype();
        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            m_objController.m_mthSaveVariatype();
        }



        private void btnAddNew_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddNewVaria();
        }

        private void btnAddEffect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddNewVariaEffect();
        }

        private void btnSaveEffect_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSaveVariaEffect();
        }


        /// <summary>
        /// On Enter, builds the pinyin code from the trimmed name with clsCreateChinaCode and moves
        /// focus to the save button, so name, code and save follow in keyboard order; other keys
        /// pass through untouched.
        /// </summary>
        private void txtVariaName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsCreateChinaCode objController = new clsCreateChinaCode();
                this.txtVariaCode.Text = objController.m_strCreateChinaPinyinCode(this.txtVariaName.Text.Trim());
                this.btnSave.Focus();
            }
        }

        /// <summary>
        /// Fills the lists in the order type, effect, result, explanation; every call goes to the
        /// controller, so m_objController must already exist when Load fires.
        /// </summary>
        private void frmCPVariation_Load(object sender, EventArgs e)
        {
            m_objController.m_mthShowVariaType();
            m_objController.m_mthShowVariaEffect();
            m_objController.m_mthShowCpResult();
            m_objController.m_mthShowExplain();
        }

        /// <summary>
        /// SubItems[0] belongs to the zero-width 序号 column, so the visible code, name and pinyin
        /// are at indices 1 to 3.
        /// </summary>
        private void lsvVariaInfo_Click(object sender, EventArgs e)
        { 
            if (this.lsvVariaInfo.SelectedIndices.Count > 0)
            {
                this.txtVariaID.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[1].Text;
                this.txtVariaName.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[2].Text;
                this.txtVariaCode.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[3].Text;
            }
        }

        private void lsvVariaInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvVariaInfo.SelectedIndices.Count > 0)
            {
                this.txtVariaID.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[1].Text;
                this.txtVariaName.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[2].Text;
                this.txtVariaCode.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[3].Text; 
                // Also remembers the type code for btnDel_Click, which passes it to
                // m_DelVariaType.
                this.strVariaTypeID = this.lsvVariaInfo.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void lsvVariaEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
     
        }

        /// <summary>
        /// Runs on Click rather than on selection change, so selecting an effect row with the
        /// keyboard updates neither the edit boxes nor strVariaEffectID.
        /// </summary>
        private void lsvVariaEffect_Click(object sender, EventArgs e)
        {
            if (this.lsvVariaEffect.SelectedIndices.Count > 0)
            {
                this.txtEffectID.Text = this.lsvVariaEffect.SelectedItems[0].SubItems[1].Text;
                this.txtEffectInfo.Text = this.lsvVariaEffect.SelectedItems[0].SubItems[2].Text;
                this.txtEffectCode.Text = this.lsvVariaEffect.SelectedItems[0].SubItems[3].Text;
                this.strVariaEffectID = this.lsvVariaEffect.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            m_objController.m_DelVariaType(strVariaTypeID);
        }

        private void btnDelEffect_Click(object sender, EventArgs e)
        {
            // Passes the remembered code, which is string.Empty if no effect row has been clicked
            // since the form opened.
            m_objController.m_DelVariaEffect(strVariaEffectID);
        }

        /// <summary>
        /// Closes only when the user answers Yes; No leaves the form open.
        /// </summary>
        private void bntExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要退出吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void btnExitEffect_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认要退出吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Same Enter handling as the type name: the trimmed effect text becomes the pinyin code
        /// and focus moves to btnSaveEffect.
        /// </summary>
        private void txtEffectInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsCreateChinaCode objController = new clsCreateChinaCode();
                this.txtEffectCode.Text = objController.m_strCreateChinaPinyinCode(this.txtEffectInfo.Text.Trim());
                this.btnSaveEffect.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the code box to the name box, starting the keyboard chain code, name,
        /// save.
        /// </summary>
        private void txtVariaID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtVariaName.Focus(); 
            }
        }

        private void txtEffectID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtEffectInfo.Focus();
            }
        }

        private void btnResultNew_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddNewResult();
        }

        private void btnResultSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSaveCPResult();
        }

        private void btnResultDel_Click(object sender, EventArgs e)
        {
            m_objController.m_DelCpResult();
        }

        /// <summary>
        /// Enter turns the trimmed result description into its pinyin code and moves focus to
        /// btnResultSave.
        /// </summary>
        private void txtResultDec_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsCreateChinaCode objController = new clsCreateChinaCode();
                this.txtResultCode.Text = objController.m_strCreateChinaPinyinCode(this.txtResultDec.Text.Trim());
                this.btnResultSave.Focus();
            }
        }

        private void txtResultId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtResultDec.Focus();
            }
        }

        /// <summary>
        /// Closes at once, without the Yes/No question that btnExitEffect asks.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A change of selection fires this event once with no item selected, when the old item is
        /// deselected; the count check skips that call, so the boxes keep their text until the new
        /// row arrives.
        /// </summary>
        private void lsvCpResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvCpResult.SelectedIndices.Count > 0)
            {
                this.txtResultId.Text = this.lsvCpResult.SelectedItems[0].SubItems[1].Text;
                this.txtResultDec.Text = this.lsvCpResult.SelectedItems[0].SubItems[2].Text;
                this.txtResultCode.Text = this.lsvCpResult.SelectedItems[0].SubItems[3].Text;
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles lsvVariaInfo.SelectedIndexChanged as wired in the designer. Besides code, name
        /// and pinyin, it sets the category combo from the fifth column.
        /// </summary>
        private void lsvVariaInfo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.lsvVariaInfo.SelectedIndices.Count > 0)
            {
                this.txtVariaID.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[1].Text;
                this.txtVariaName.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[2].Text;
                this.txtVariaCode.Text = this.lsvVariaInfo.SelectedItems[0].SubItems[3].Text;

                // The four comparisons are exact string matches and can match at most one text. If
                // the column text matches none of them, SelectedIndex keeps its previous value, so
                // the combo then shows the category chosen for an earlier row.
                if (this.lsvVariaInfo.SelectedItems[0].SubItems[4].Text == "A.病人／家属因素")
                {
                    this.DplVariaCode.SelectedIndex = 0;
                }
                if (this.lsvVariaInfo.SelectedItems[0].SubItems[4].Text == "B.医生／护士因素")
                {
                    this.DplVariaCode.SelectedIndex = 1;
                }
                if (this.lsvVariaInfo.SelectedItems[0].SubItems[4].Text == "C.系统因素")
                {
                    this.DplVariaCode.SelectedIndex = 2;
                }
                if (this.lsvVariaInfo.SelectedItems[0].SubItems[4].Text == "D.出院计划因素")
                {
                    this.DplVariaCode.SelectedIndex = 3;
                }
            }
        }

        private void btnAddNew_Click_1(object sender, EventArgs e)
        {
            m_objController.m_mthAddNewVariaType();
        }

        /// <summary>
        /// btnSave is wired to this handler, so saving a type goes through m_mthSaveTypeResult.
        /// </summary>
        private void btnSave_Click_2(object sender, EventArgs e)
        {
            m_objController.m_mthSaveTypeResult();
        }

        private void bntExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDel_Click_1(object sender, EventArgs e)
        {
            // No code is passed here; only the effect delete receives the remembered row code.
            m_objController.m_DelCpType();
        }

        private void btnExplainNew_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddNewExplainInfo();
        }

        private void btnExplainSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSaveExplainInfo();
        }

        private void btnExplainDel_Click(object sender, EventArgs e)
        {
            m_objController.m_DelExplain();
        }

        /// <summary>
        /// The designer caps txtExplainID at 14, txtExplainDec at 250 and txtExplainCode at 25
        /// characters. MaxLength limits only typing, so a longer value copied in here appears in
        /// full.
        /// </summary>
        private void lsvExplainInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvExplainInfo.SelectedIndices.Count > 0)
            {
                this.txtExplainID.Text = this.lsvExplainInfo.SelectedItems[0].SubItems[1].Text;
                this.txtExplainDec.Text = this.lsvExplainInfo.SelectedItems[0].SubItems[2].Text;
                this.txtExplainCode.Text = this.lsvExplainInfo.SelectedItems[0].SubItems[3].Text;
            }
        }

    }
}
