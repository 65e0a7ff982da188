/*
 * Sets up the visit record form for the index chosen in m_cboCheckAge. A single switch over
 * indices 0 to 11 decides which panels and text boxes can be edited and clears a few text boxes
 * that it switches off. It also sets the caption of label46, in some cases the caption of
 * m_chkZY_3, and whether panel35 is shown. When m_blnIsInitView is true it also ticks a default
 * choice in the groups that the chosen index leaves editable. The method reads m_blnIsInitView and
 * m_lngPrintPramNS but writes only control state, so it can be run again whenever the index
 * changes.
 */
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;
namespace jalmeDor.CommunityModule
{
    public partial class ctlNewbornHomeVisitRecord : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// Every case assigns Enabled to the same list of controls, so the enabled layout depends
        /// only on the current index and not on the index shown before. Some text and captions are
        /// left alone by some cases, though. In WinForms, disabling a panel also disables the
        /// controls inside it, so one assignment switches off a whole group. When changing a case,
        /// keep its enabled flags, cleared fields and defaults in step: defaults for groups the
        /// switch turns on and off are set only in the cases that enable those groups.
        /// </summary>
        internal void m_mthInitView()
        {
            // SelectedIndex is -1 when nothing is selected. Neither -1 nor any index above 11
            // matches a case, so in those situations every control keeps the state left by the
            // last call.
            switch (m_cboCheckAge.SelectedIndex)
            {
                // Index 0 differs from index 1 in that m_txtToothNum, m_pnlGLBZZ, m_pnlGLBTZ and
                // m_txtFYVD stay disabled, and no default is ticked for m_chkGLBZZ_W or
                // m_chkGLBTZ_W.
                case 0:
                    // m_txtToothNum is editable only for indices 1 to 7, and no case clears its
                    // text when disabling it.
                    m_txtToothNum.Enabled = false;
                    // m_pnlGLBZZ is enabled only for indices 1 to 3, and m_pnlGLBTZ for indices 1
                    // to 7; here both are off.
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = false;
                    // m_txtXHDBZ is enabled only for indices 2, 3, 5 and 7, so it switches on and
                    // off several times as the index rises, and its text is never cleared when it
                    // is disabled.
                    m_txtXHDBZ.Enabled = false;
                    // m_txtFYVD is enabled for indices 1 to 7. Here it is disabled without being
                    // emptied, unlike under indices 8 to 11, so any text already in it stays.
                    m_txtFYVD.Enabled = false;
                    // m_pnlGMSZQ is enabled for indices 0 to 2 only.
                    m_pnlGMSZQ.Enabled = true;
                    // m_pnlBT is off for indices 0 to 4 and on for 5 to 11, the exact reverse of
                    // m_pnlPF on the next line.
                    m_pnlBT.Enabled = false;
                    m_pnlPF.Enabled = true;
                    // m_pnlQX is enabled for indices 0 to 5.
                    m_pnlQX.Enabled = true;
                    // m_pnlFYPGXW is enabled for every index except 7.
                    m_pnlFYPGXW.Enabled = true;
                    // m_pnlTGFY, m_pnlFYPGSJ, m_pnlYEQHB and m_pnlGMS are enabled only for indices
                    // 8 to 11.
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    // m_txtGMS_Y is emptied in every index where it is disabled, 0 to 7. For
                    // example, a value typed under index 9 is gone after switching to index 3.
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    // label46 shows this caption for indices 0 to 7 and "肝脾" for indices 8 to 11.
                    // Every case sets it, so it always matches the current index.
                    this.label46.Text = "腹部";
                    // m_pnlSZ, m_pnlQB, m_txtHWHD and m_pnlBetween are enabled for indices 0 to 7
                    // and off for 8 to 11.
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    // m_txtTW is enabled for indices 0 to 3 and m_pnlWYFS for indices 0 to 2.
                    // Neither has its content cleared when switched off.
                    m_txtTW.Enabled = true;
                    m_pnlWYFS.Enabled = true;
                    // m_pnlIsAddGTSW is enabled only for indices 2 and 3.
                    m_pnlIsAddGTSW.Enabled = false;
                    // With m_blnIsInitView false this block is skipped and every radio button and
                    // check box keeps its current state. Only the enabled flags, the cleared
                    // fields and the captions change.
                    if (m_blnIsInitView)
                    {
                        // Setting Checked to true on a radio button, with the default AutoCheck,
                        // clears the other radio buttons in the same container, so each line picks
                        // the default for one group. The m_chk check boxes are independent and are
                        // only ever set to true here, so a box ticked earlier is never unticked by
                        // this method.
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbPF_WJYC.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbGMSZQ_WJYC.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        // m_rdbHBQK_WHB is defaulted only for indices 0 to 7.
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        // The three m_chkZD boxes and m_rdbZZ_W are defaulted under all twelve
                        // indices, as are m_rdbMS_HR, m_rdbY_WJYC, m_rdbE_WCJY, m_rdbXF_WJYC and
                        // m_rdbFB_WJYC.
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    // Any value of m_lngPrintPramNS other than exactly 1, including 0, hides
                    // panel35 for this index.
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 1 enables m_txtToothNum, m_pnlGLBZZ, m_pnlGLBTZ and m_txtFYVD, which index
                // 0 kept off, and adds defaults for m_chkGLBZZ_W and m_chkGLBTZ_W to match.
                // m_txtXHDBZ stays disabled.
                case 1:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = true;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = true;
                    m_pnlBT.Enabled = false;
                    m_pnlPF.Enabled = true;
                    m_pnlQX.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = true;
                    m_pnlWYFS.Enabled = true;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbPF_WJYC.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbGMSZQ_WJYC.Checked = true;
                        // These two defaults follow their panels: both are set for indices 1 to 3,
                        // only m_chkGLBTZ_W for indices 4 to 7, and neither for index 0 or indices
                        // 8 to 11.
                        this.m_chkGLBZZ_W.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 2 is index 1 with m_txtXHDBZ and m_pnlIsAddGTSW also enabled, and it sets
                // the same defaults.
                case 2:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = true;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = true;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = true;
                    m_pnlBT.Enabled = false;
                    m_pnlPF.Enabled = true;
                    m_pnlQX.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = true;
                    m_pnlWYFS.Enabled = true;
                    m_pnlIsAddGTSW.Enabled = true;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbPF_WJYC.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbGMSZQ_WJYC.Checked = true;
                        this.m_chkGLBZZ_W.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 3 keeps index 2's fields but turns off m_pnlGMSZQ and m_pnlWYFS. Its
                // default block drops m_rdbGMSZQ_WJYC because that group is now disabled. This is
                // the last index where m_txtTW is editable.
                case 3:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = true;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = true;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = false;
                    m_pnlPF.Enabled = true;
                    m_pnlQX.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = true;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = true;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbPF_WJYC.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_chkGLBZZ_W.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 4 disables m_pnlGLBZZ, m_txtXHDBZ, m_txtTW and m_pnlIsAddGTSW but keeps
                // m_pnlGLBTZ, so its defaults include m_chkGLBTZ_W and not m_chkGLBZZ_W.
                case 4:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = false;
                    m_pnlPF.Enabled = true;
                    m_pnlQX.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbPF_WJYC.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 5 is the first to enable m_pnlBT and disable m_pnlPF, so the default moves
                // from m_rdbPF_WJYC to m_rdbBT_WJYC. m_txtXHDBZ is editable again here.
                case 5:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = true;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbQX_BH.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    // Only indices 5 to 8 set m_chkZY_3's caption: 5 and 6 to this text, 7 and 8
                    // to another. The other indices leave it untouched, so it keeps the last
                    // caption it was given. For example, after moving from index 7 to index 2 it
                    // still shows the index 7 text.
                    this.m_chkZY_3.Text = "传授按迎得穴、足三里穴方法";
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 6 matches index 5 except that it also disables m_pnlQX, so m_rdbQX_BH is
                // no longer defaulted, and it disables m_txtXHDBZ again.
                case 6:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.m_chkZY_3.Text = "传授按迎得穴、足三里穴方法";
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 7 is the only index that disables m_pnlFYPGXW, and so the only one whose
                // defaults skip m_rdbFYPGXW_TG. m_txtXHDBZ is enabled as in index 5.
                case 7:
                    m_txtToothNum.Enabled = true;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = true;
                    m_txtXHDBZ.Enabled = true;
                    m_txtFYVD.Enabled = true;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlFYPGXW.Enabled = false;
                    m_pnlTGFY.Enabled = false;
                    m_pnlFYPGSJ.Enabled = false;
                    m_pnlYEQHB.Enabled = false;
                    m_pnlGMS.Enabled = false;
                    m_txtGMS_Y.Text = "";
                    m_txtGMS_Y.Enabled = false;
                    this.label46.Text = "腹部";
                    m_pnlSZ.Enabled = true;
                    m_pnlQB.Enabled = true;
                    m_txtHWHD.Enabled = true;
                    m_pnlBetween.Enabled = true;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbQB_WJYC.Checked = true;
                        this.m_rdbSZ_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_chkGLBTZ_W.Checked = true;
                        this.m_rdbHBQK_WHB.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.m_chkZY_3.Text= "传授按四神聪穴方法";
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Indices 8 to 11 share one layout. m_txtToothNum, m_pnlGLBZZ, m_pnlGLBTZ,
                // m_txtXHDBZ, m_txtFYVD, m_pnlPF, m_pnlQX, m_pnlSZ, m_pnlQB, m_txtHWHD and
                // m_pnlBetween are off. m_pnlBT, m_pnlTGFY, m_pnlFYPGSJ, m_pnlYEQHB, m_pnlGMS and
                // m_txtGMS_Y are on. Index 8 differs from the rest only in setting m_chkZY_3's
                // caption and in testing m_lngPrintPramNS for panel35.
                case 8:
                    m_txtToothNum.Enabled = false;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = false;
                    m_txtXHDBZ.Enabled = false;
                    // Only m_txtFYVD and m_txtHWHD are emptied before being disabled in indices 8
                    // to 11. The other text boxes disabled here keep whatever they held.
                    m_txtFYVD.Text = "";
                    m_txtFYVD.Enabled = false;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlTGFY.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlFYPGSJ.Enabled = true;
                    m_pnlYEQHB.Enabled = true;
                    this.label46.Text = "肝脾";
                    m_pnlGMS.Enabled = true;
                    m_txtGMS_Y.Enabled = true;
                    m_pnlSZ.Enabled = false;
                    m_pnlQB.Enabled = false;
                    m_txtHWHD.Text = "";
                    m_txtHWHD.Enabled = false;
                    m_pnlBetween.Enabled = false;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        // This default block covers only the groups enabled in this layout. It
                        // adds m_rdbFYPGSJ_TG, m_chkYEQHB_W and m_rdbGMS_W, and leaves out
                        // m_rdbQB_WJYC and m_rdbSZ_WJYC because m_pnlQB and m_pnlSZ are off.
                        this.m_rdbFYPGSJ_TG.Checked = true;
                        this.m_chkYEQHB_W.Checked = true;
                        this.m_rdbGMS_W.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.m_chkZY_3.Text = "传授按四神聪穴方法";
                    this.panel35.Visible = m_lngPrintPramNS == 1;
                    break;
                // Index 9 matches index 8 in every enabled flag, cleared field and default.
                // Besides panel35, it differs only in not setting m_chkZY_3's caption, which
                // therefore keeps the index 8 text when the user steps from 8 to 9.
                case 9:
                    m_txtToothNum.Enabled = false;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = false;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Text = "";
                    m_txtFYVD.Enabled = false;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlTGFY.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlFYPGSJ.Enabled = true;
                    m_pnlYEQHB.Enabled = true;
                    this.label46.Text = "肝脾";
                    m_pnlGMS.Enabled = true;
                    m_txtGMS_Y.Enabled = true;
                    m_pnlSZ.Enabled = false;
                    m_pnlQB.Enabled = false;
                    m_txtHWHD.Text = "";
                    m_txtHWHD.Enabled = false;
                    m_pnlBetween.Enabled = false;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbFYPGSJ_TG.Checked = true;
                        this.m_chkYEQHB_W.Checked = true;
                        this.m_rdbGMS_W.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    // Cases 9 to 11 hide panel35. Cases 0 to 8 show it again when m_lngPrintPramNS is 1,
                    // as the load does.
                    this.panel35.Visible = false;
                    break;
                // Index 10 runs exactly the same steps as index 9.
                case 10:
                    m_txtToothNum.Enabled = false;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = false;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Text = "";
                    m_txtFYVD.Enabled = false;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlTGFY.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlFYPGSJ.Enabled = true;
                    m_pnlYEQHB.Enabled = true;
                    this.label46.Text = "肝脾";
                    m_pnlGMS.Enabled = true;
                    m_txtGMS_Y.Enabled = true;
                    m_pnlSZ.Enabled = false;
                    m_pnlQB.Enabled = false;
                    m_txtHWHD.Text = "";
                    m_txtHWHD.Enabled = false;
                    m_pnlBetween.Enabled = false;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbFYPGSJ_TG.Checked = true;
                        this.m_chkYEQHB_W.Checked = true;
                        this.m_rdbGMS_W.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = false;
                    break;
                // Index 11 is the highest index handled and runs exactly the same steps as indices
                // 9 and 10.
                case 11:
                    m_txtToothNum.Enabled = false;
                    m_pnlGLBZZ.Enabled = false;
                    m_pnlGLBTZ.Enabled = false;
                    m_txtXHDBZ.Enabled = false;
                    m_txtFYVD.Text = "";
                    m_txtFYVD.Enabled = false;
                    m_pnlGMSZQ.Enabled = false;
                    m_pnlBT.Enabled = true;
                    m_pnlPF.Enabled = false;
                    m_pnlQX.Enabled = false;
                    m_pnlTGFY.Enabled = true;
                    m_pnlFYPGXW.Enabled = true;
                    m_pnlFYPGSJ.Enabled = true;
                    m_pnlYEQHB.Enabled = true;
                    this.label46.Text = "肝脾";
                    m_pnlGMS.Enabled = true;
                    m_txtGMS_Y.Enabled = true;
                    m_pnlSZ.Enabled = false;
                    m_pnlQB.Enabled = false;
                    m_txtHWHD.Text = "";
                    m_txtHWHD.Enabled = false;
                    m_pnlBetween.Enabled = false;
                    m_txtTW.Enabled = false;
                    m_pnlWYFS.Enabled = false;
                    m_pnlIsAddGTSW.Enabled = false;
                    if (m_blnIsInitView)
                    {
                        this.m_rdbMS_HR.Checked = true;
                        this.m_rdbY_WJYC.Checked = true;
                        this.m_rdbE_WCJY.Checked = true;
                        this.m_rdbXF_WJYC.Checked = true;
                        this.m_rdbFB_WJYC.Checked = true;
                        this.m_rdbBT_WJYC.Checked = true;
                        this.m_rdbFYPGXW_TG.Checked = true;
                        this.m_rdbFYPGSJ_TG.Checked = true;
                        this.m_chkYEQHB_W.Checked = true;
                        this.m_rdbGMS_W.Checked = true;
                        this.m_rdbZZ_W.Checked = true;
                        this.m_chkZD_WYZD.Checked = true;
                        this.m_chkZD_YWSH.Checked = true;
                        this.m_chkZD_JBYFC.Checked = true;
                    }
                    this.panel35.Visible = false;
                    break;
            }
        } 
    }
}
