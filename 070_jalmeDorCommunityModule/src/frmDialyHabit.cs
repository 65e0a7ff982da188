/*
 * Edits one resident's daily-habit record, split into six sections that are shown one at a time.
 * The constructors build the form, then either ask the controller for the record by resident code
 * or take a record passed in, and push it into the controls through m_mthSetView. Saving reads
 * every control back into a new record through m_mthGetVOFromView and passes it to the controller
 * together with m_blnIsHabitExised. The smoking and drinking radio buttons move their tab controls
 * to the matching detail page. Both view methods read or write only the fields on the selected
 * page. Closing is cancelled while no record object is held.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    #region 【代码说明】
    //----------------------------------------
    // 【功能描述】 日常生活习惯
    //-----------------------------------------
    public partial class frmDialyHabit : frmCSBaseFrom
    #endregion
    {
        /// <summary>
        /// 当前显示的控件
        /// </summary>
        Panel _m_pnlShowed = null;

        /// <summary>
        /// 控制层
        /// </summary>
        clsCtl_DialyHabit m_objController = null;

        /// <summary>
        /// 居民编码
        /// </summary>
        internal string m_strInhabitantCode = null;

        /// <summary>
        /// 日常生活习惯对象
        /// </summary>
        public clsDialyHabit M_objDialyHabit { get { return m_objDialyHabit; } }
        internal clsDialyHabit m_objDialyHabit = null;

        /// <summary>
        /// 习惯是否存在
        /// </summary>
        internal bool m_blnIsHabitExised = false;
             
        /// <summary>
        /// 构造器
        /// </summary>
        public frmDialyHabit()
        {
            InitializeComponent();

            // Widens all six section panels from the designer's 612 to 613 and keeps the designed
            // heights.
            this.pnl01.Size = new System.Drawing.Size(613, 465);
            this.pnl02.Size = new System.Drawing.Size(613, 240);
            this.pnl03.Size = new System.Drawing.Size(613, 240);
            this.pnl04.Size = new System.Drawing.Size(613, 90);
            this.pnl05.Size = new System.Drawing.Size(613, 175);
            this.pnl06.Size = new System.Drawing.Size(613, 375);

            this.pnl01.Visible = true;

            // Records pnl01 as the current section so the first m_mthShowPanel call has a panel to
            // hide; the designer leaves pnl01 visible and hides pnl02 to pnl06.
            this._m_pnlShowed = pnl01;
            // Keeps the current width and fixes the height at 650.
            this.Size = new Size(Size.Width, 650);
            clsCtl_Public objCtl_Public = new clsCtl_Public();
            // These ten boxes are the only free-text inputs, and m_mthGetVOFromView parses each
            // one with Convert.ToInt32.
            objCtl_Public.m_mthSetSignlessNumber(new Control[] { this.txtAge211, this.txtAge2311, this.txtAge311, this.txtAge3311, this.txtYear212, this.txtYear2312, this.txtYear233, this.txtYear312, this.txtYear3312, this.txtYear333 }); 
            this.tlsModify.Enabled = false;
            

            // Runs after InitializeComponent because it walks the controls that already exist; a
            // check box or radio button added later gets no colour handler.
            this.m_mthAddEvent(this);
        }

        public frmDialyHabit(string p_strInhabitantCode)
            : this()
        {
            m_strInhabitantCode = p_strInhabitantCode;
            clsDialyHabit objVO;
            // Depends on CreateController having set m_objController before this line runs.
            this.m_objController.m_mthGetDialyHabit(m_strInhabitantCode, out objVO);//获取并显示

            // If no record comes back, the form stays blank and m_blnIsHabitExised stays false.
            // m_objDialyHabit also stays null, so FormClosing blocks closing.
            if (objVO != null)
            {
                this.m_mthSetView(objVO);
                m_blnIsHabitExised = true;
                m_objDialyHabit = objVO;
            }
        }


        public frmDialyHabit(string p_strInhabitantCode,string p_strInhabitantName)
            : this(p_strInhabitantCode)
        {
            // For a resident name A, the title becomes "A 的日常生活习惯".
            this.Text = p_strInhabitantName + " 的" + this.Text;
        }

        public frmDialyHabit(clsDialyHabit p_objVO, string p_strInhabitantName)
            : this()
        {
            // Shows the record it is given and makes no controller lookup, so m_strInhabitantCode
            // keeps its null default.
            if (p_objVO != null)
            {
                this.m_mthSetView(p_objVO);
                m_blnIsHabitExised = true;
                m_objDialyHabit = p_objVO;
            }
            this.Text = p_strInhabitantName + " 的" + this.Text;
        }

        #region 【链接GUI层,控制层】

        /// <summary>
        /// 创建控制层。
        /// </summary>
        public override void CreateController()
        {
            // Calls the base first, then creates this form's controller and hands it this form.
            base.CreateController();
            m_objController = new clsCtl_DialyHabit();
            m_objController.Set_GUI_Apperance(this);
        }

        #endregion

        /// <summary>
        /// 根据vO显示日常生活习惯
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthSetView(clsDialyHabit p_objVO)
        {
            // A null record returns at once and leaves every control as it was.
            if (p_objVO == null) { return; }

            this.m_objController.m_mthSetCheckBoxsState(this.pnl11, p_objVO.m_strEatPreference);
            this.m_objController.m_mthSetCheckBoxsState(this.pnl12, p_objVO.m_strEatHabit);
            // The seven radio groups pnl13 to pnl19 share one string; m_mthGetVOFromView builds
            // that string by appending the groups in this same order, so the two orders must stay
            // matched.
            this.m_objController.m_mthSetRadioButtonsState(new Panel[] { this.pnl13, this.pnl14, this.pnl15, this.pnl16, this.pnl17, this.pnl18, this.pnl19 }, p_objVO.m_strEatCase);
           
            this.m_objController.m_mthSetRadioButtonsState(this.pnl2, p_objVO.m_strSmokeCase);
            // If setting pnl2 checks one of rdb21 to rdb24, its CheckedChanged handler
            // m_mthSelectTabControl2 has already moved tabCtl2 to the matching page. This switch
            // then fills only that page. Page 2 (不吸烟) has no fields and matches no case.
            switch (this.tabCtl2.SelectedIndex)
            {
                case 0:
                    this.txtAge211.Text = p_objVO.m_intSmokeAge.ToString();
                    this.txtYear212.Text = p_objVO.m_intSomkeYear.ToString();
                    this.m_objController.m_mthSetRadioButtonsState(this.pnl213, p_objVO.m_strSomkeNumber);
                    break;
                case 1:
                    // Both pages write the same m_intSmokeAge, m_intSomkeYear and m_strSomkeNumber
                    // fields, each into its own text boxes and panels.
                    this.m_objController.m_mthSetRadioButtonsState(this.pnl23, p_objVO.m_strStopSmokeCase);
                    this.txtAge2311.Text = p_objVO.m_intSmokeAge.ToString();
                    this.txtYear2312.Text = p_objVO.m_intSomkeYear.ToString();
                    this.m_objController.m_mthSetRadioButtonsState(this.pnl2313, p_objVO.m_strSomkeNumber);
                    this.txtYear233.Text = p_objVO.m_intStopSomkeTime.ToString();
                    break;
            }
                    
            // Follows the same pattern as smoking: pnl3 is set first, so m_mthSelectTabControl3
            // can pick tabCtl3's page and toggle pnl33 before the switch below.
            this.m_objController.m_mthSetRadioButtonsState(this.pnl3, p_objVO.m_strPotationCase);
            switch (this.tabCtl3.SelectedIndex)
            {
                case 0:
                    this.txtAge311.Text = p_objVO.m_intPotationAge.ToString();
                    this.txtYear312.Text = p_objVO.m_intPotationYear.ToString();
                    break;
                case 1:
                    this.m_objController.m_mthSetRadioButtonsState(this.pnl332, p_objVO.m_strStopPotationCase);
                    this.txtAge3311.Text = p_objVO.m_intPotationAge.ToString();
                    this.txtYear3312.Text = p_objVO.m_intPotationYear.ToString();
                    this.txtYear333.Text = p_objVO.m_intStopPotationTime.ToString();
                    break;
            }
            // The drink types are filled whatever page is selected, even when pnl33 is hidden.
            this.m_objController.m_mthSetCheckBoxsState(this.pnl35, p_objVO.m_strPotationType);

            this.m_objController.m_mthSetRadioButtonsState(this.pnl04, p_objVO.m_strDrinkTeaCase);
            this.m_objController.m_mthSetRadioButtonsState(this.pnl51, p_objVO.m_strExerciseFrequency);
            this.m_objController.m_mthSetCheckBoxsState(this.pnl52, p_objVO.m_strExerciseManner);
            this.m_objController.m_mthSetRadioButtonsState(this.pnl53, p_objVO.m_strExerciseTime);

            // The eight daily-habit groups share one string, in the order pnl61 to pnl68, which
            // matches the order m_mthGetVOFromView uses.
            this.m_objController.m_mthSetRadioButtonsState(new Panel[] { this.pnl61, this.pnl62, this.pnl63, this.pnl64, this.pnl65, this.pnl66, this.pnl67, this.pnl68 }, p_objVO.m_strDialyHabit);
        }

        /// <summary>
        /// 获取VO
        /// </summary>
        internal void m_mthGetVOFromView(out clsDialyHabit p_objVO)
        {
            // Builds a fresh record on every call. Fields on a smoking or drinking page that is
            // not selected keep the new object's defaults.
            p_objVO = new clsDialyHabit();
            p_objVO.m_strInhabitantCode = this.m_strInhabitantCode;
            p_objVO.m_strEatPreference = m_objController.m_strGetCheckBoxsState(pnl11);
            p_objVO.m_strEatHabit = m_objController.m_strGetCheckBoxsState(pnl12);

            // The diet string is the pnl13 to pnl19 results joined with no separator.
            StringBuilder strVal = new StringBuilder(string.Empty);
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl13));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl14));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl15));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl16));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl17));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl18));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl19));
            p_objVO.m_strEatCase = strVal.ToString();

            p_objVO.m_strSmokeCase = m_objController.m_strGetRadioButtonsState(pnl2);
            switch (this.tabCtl2.SelectedIndex)
            {
                case 0:
                    // An empty or blank box gives 0. Otherwise " 7 " trims to "7" and gives 7.
                    // MaxLength 2 keeps typed values in the range 0 to 99. Text Convert.ToInt32
                    // cannot parse throws FormatException, which this method does not catch.
                    p_objVO.m_intSmokeAge = txtAge211.Text.Trim() == "" ? 0 : Convert.ToInt32(txtAge211.Text.Trim());
                    p_objVO.m_intSomkeYear = txtYear212.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear212.Text.Trim());
                    p_objVO.m_strSomkeNumber = m_objController.m_strGetRadioButtonsState(pnl213); 
                    break;
                case 1:
                    // On the stopped-smoking page, the start age and years come from the second
                    // set of boxes, and the time since stopping comes from txtYear233.
                    p_objVO.m_strStopSmokeCase = m_objController.m_strGetRadioButtonsState(pnl23);
                    p_objVO.m_intSmokeAge = txtAge2311.Text.Trim() == "" ? 0 : Convert.ToInt32(txtAge2311.Text.Trim());
                    p_objVO.m_intSomkeYear = txtYear2312.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear2312.Text.Trim());
                    p_objVO.m_strSomkeNumber = m_objController.m_strGetRadioButtonsState(pnl2313); 
                    p_objVO.m_intStopSomkeTime = txtYear233.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear233.Text.Trim());
                    break;                
            }
     
            p_objVO.m_strPotationCase = m_objController.m_strGetRadioButtonsState(pnl3);
            switch (this.tabCtl3.SelectedIndex)
            {
                case 0:
                    p_objVO.m_intPotationAge = txtAge311.Text.Trim() == "" ? 0 : Convert.ToInt32(txtAge311.Text.Trim());
                    p_objVO.m_intPotationYear = txtYear312.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear312.Text.Trim());
                    break;
                case 1:
                    p_objVO.m_strStopPotationCase = m_objController.m_strGetRadioButtonsState(pnl332);
                    p_objVO.m_intPotationAge = txtAge3311.Text.Trim() == "" ? 0 : Convert.ToInt32(txtAge3311.Text.Trim());
                    p_objVO.m_intPotationYear = txtYear3312.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear3312.Text.Trim());
                    p_objVO.m_intStopPotationTime = txtYear333.Text.Trim() == "" ? 0 : Convert.ToInt32(txtYear333.Text.Trim());
                    break;
            }
            // Read even when pnl33 has been hidden for the not-drinking choice, so any boxes still
            // checked there are saved.
            p_objVO.m_strPotationType = m_objController.m_strGetCheckBoxsState(pnl35);
            
            p_objVO.m_strDrinkTeaCase = m_objController.m_strGetRadioButtonsState(pnl04);
            
            p_objVO.m_strExerciseFrequency = m_objController.m_strGetRadioButtonsState(pnl51);
            p_objVO.m_strExerciseManner = m_objController.m_strGetCheckBoxsState(pnl52);
            p_objVO.m_strExerciseTime = m_objController.m_strGetRadioButtonsState(pnl53);

            // A new builder for the daily-habit string, filled from pnl61 to pnl68 in the same
            // order m_mthSetView expects.
            strVal = new StringBuilder(string.Empty);
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl61));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl62));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl63));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl64));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl65));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl66));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl67));
            strVal.Append(m_objController.m_strGetRadioButtonsState(pnl68));
            p_objVO.m_strDialyHabit = strVal.ToString();
        }

        #region 显示控制

        /// <summary>
        /// 选择显示哪个itemPanel
        /// </summary>
        /// <param name="p_pnlShowing"></param>
        private void m_mthShowPanel(Panel p_pnlShowing)
        {
            // Ignores null or the panel already shown. Otherwise it hides the current panel and
            // shows the requested one. The sections dock to the top, so the hidden panel collapses
            // and the headers below move up.
            if (p_pnlShowing == null || p_pnlShowing.Equals(this._m_pnlShowed)) { return; }
            _m_pnlShowed.Visible = false;
            p_pnlShowing.Visible = true;
            this._m_pnlShowed = p_pnlShowing;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowPanel(this.pnl01);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {           
            m_mthShowPanel(this.pnl02);
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowPanel(this.pnl03);
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowPanel(this.pnl04);
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowPanel(this.pnl05);
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_mthShowPanel(this.pnl06);
        }

        #endregion

        #region

        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tlsSave_Click(object sender, EventArgs e)
        {
            // When the controller reports the habits as empty, the form shows a message, switches
            // to the diet section and focuses the first preference box. It returns without saving.
            if (m_objController.m_blnDialyHabitIsNull(this))
            {
                m_objController.m_mthShowMessageDialog("居民的日常生活习惯不能为空！","信息提示");    
                linkLabel1_LinkClicked(null,null);
                chk1a1.Focus();
                return;
            }
            clsDialyHabit objVO;
            this.m_mthGetVOFromView(out objVO);
            // Passes whether a record was found or supplied when the form was built.
            m_objController.m_mthSaveDialyHabit(objVO, m_blnIsHabitExised);
        }
        #endregion
        /// <summary>
        /// 大面板关于吸烟
        /// </summary>
        private void m_mthSelectTabControl2(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked and for the one being checked.
            // Only the newly checked button gets past this point, so each change switches pages
            // once.
            if (sender is RadioButton)
            {
                RadioButton rdb = sender as RadioButton;
                if (!rdb.Checked)
                {
                    return;
                }
                
                // rdb21 and rdb22 select page 0 (吸烟), rdb23 selects page 1 (戒烟), and any other
                // name, which is rdb24, selects page 2 (不吸烟).
                switch (rdb.Name)
                {
                    case "rdb21":
                    case "rdb22":
                        if (this.tabCtl2.SelectedIndex != 0)
                        {
                            this.tabCtl2.SelectedIndex = 0;
                        }
                        break;
                    case "rdb23":                       
                        this.tabCtl2.SelectedIndex = 1;
                        break;
                    default:
                        this.tabCtl2.SelectedIndex = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// 大面板关于饮酒
        /// </summary>
        private void m_mthSelectTabControl3(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton rdb = sender as RadioButton;
                if (!rdb.Checked)
                {
                    return;
                }
               
                switch (rdb.Name)
                {
                    case "rdb31":
                    case "rdb32":
                        if (this.tabCtl3.SelectedIndex != 0)
                        {
                            this.tabCtl3.SelectedIndex = 0;
                        }                        
                        // Shows the drink-type panel pnl33 for every choice except 不饮酒, which
                        // hides it in the default branch.
                        this.pnl33.Visible = true;
                        break;
                    case "rdb33":
                        this.tabCtl3.SelectedIndex = 1;
                        this.pnl33.Visible = true;
                        break;
                    default:
                        this.tabCtl3.SelectedIndex = 2;
                        this.pnl33.Visible = false;
                        break;
                }
            }
        }

        #region 【回车键事件】
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The shared helper handles Enter for the active control first. The base result is
            // still returned so that other keys are processed normally.
            jalmeDor.CommunitySystem.clsCtl_Public.m_mthProcessCmdKey(this.ActiveControl, keyData, Keys.Enter);
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 事件绑定和实现
        /// <summary>
        /// 通过RadioButton的颜色来判断用户是否选择
        /// </summary>
        private void m_mthCheckedTink(object sender, EventArgs e)
        {
            // A control that is neither a RadioButton nor a CheckBox counts as not selected and
            // gets the default colour.
            bool isSelect = false;

            if (sender is RadioButton)
            {
                RadioButton rdo = sender as RadioButton;
                isSelect = rdo.Checked;
            }
            if (sender is CheckBox)
            {
                CheckBox chk = sender as CheckBox;
                isSelect = chk.Checked;
            }

            // Within a radio group, the button losing its check also raises CheckedChanged, so it
            // goes back to ControlText while the new choice turns blue.
            if (isSelect)
            {
                ((Control)sender).ForeColor = Color.Blue;
            }
            else
            {
                ((Control)sender).ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// 为checkbox和radiobutton绑定事件
        /// </summary>
        /// <param name="p_objControl"></param>
        private void m_mthAddEvent(Control p_objControl)
        {
            // Recurses into any control that has children and skips the container itself. Only
            // leaf RadioButtons and CheckBoxes get the handler, chosen by type, so chk531 to
            // chk533 count as radio buttons here.
            if (p_objControl == null || !p_objControl.HasChildren) { return; }
            foreach (Control objCtl in p_objControl.Controls)
            {
                if (objCtl.HasChildren)
                {
                    m_mthAddEvent(objCtl);
                    continue;
                }
                if (objCtl is RadioButton)
                {
                    ((RadioButton)objCtl).CheckedChanged += new EventHandler(m_mthCheckedTink);
                }
                if (objCtl is CheckBox)
                {
                    ((CheckBox)objCtl).CheckedChanged += new EventHandler(m_mthCheckedTink);
                }
            }
        }
        #endregion

        #region 【关闭窗口时检验用户是否保存】
        private void frmDialyHabit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_objDialyHabit is set only by the constructors in this file. Every close attempt is
            // cancelled with a message while it is null.
            if (this.m_objDialyHabit == null)
            {
                m_objController.m_mthShowMessageDialog("居民的日常生活习惯是必填的，请填写生活居民日常生活习惯并保存！", "信息提示");          
                e.Cancel = true;
            }
        }
        #endregion

        #region "状态栏改变"
        private void chk1a7_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking 无 (chk1a7) disables the other six preference boxes in pnl11, and unchecking
            // it enables them again. Their checked state is left unchanged, so a box ticked
            // earlier stays ticked.
            CheckBox chk = sender as CheckBox;
            foreach (Control objItem in pnl11.Controls)
            {
                CheckBox objChk = objItem as CheckBox;
                if (objChk != chk)
                {
                    objChk.Enabled = !chk.Checked;
                }
            }
        }
        #endregion

        private void tlsModify_Click(object sender, EventArgs e)
        {
            // Turns saving back on and asks the controller to enable every control on the form.
            this.tlsSave.Enabled = true;
            this.m_objController.m_mthSetCtlsEnable(this, true);
        }
    }
}
