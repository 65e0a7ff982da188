/*
 * A Windows Forms screen deriving from frmMDI_Child_Base that shows nine tabbed grids. Each grid
 * has query and update buttons, seven of them also have a delete button, and the screen adds combo
 * boxes and date pickers. The form does no data work itself. CreateController builds a
 * clsCtl_YBMedStoreDataUpdate and hands it this form, and each click handler only forwards to a
 * method on that controller. CreateController must therefore run before any button is pressed. The
 * ybEnum mode is fixed before display, and grid rows are renumbered in their header cells after
 * row state changes.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public partial class frmYBMedStoreDataUpdate : frmMDI_Child_Base
    {
        /// <summary>
        /// Starts as null and is internal, so other code in the assembly may assign or read it; any
        /// reader should expect null until something sets it.
        /// </summary>
        internal YBProjectApiProvider ybInterface = null;
        /// <summary>
        /// Defaults to ShiYiBao. Only ShowShengFenvelio changes it in this class.
        /// </summary>
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;

        /// <summary>
        /// Designer-created controls: nine tab pages, nine dgvDetail grids, button panels and input
        /// controls. Grids, combo boxes, date pickers and some labels are internal, so other types
        /// in the same assembly can reach them. Tab pages, panels and buttons stay private to the
        /// form.
        /// </summary>
        private UCTabControlEx tabControl1;
        private TabPage tabPageJXC00002;
        private TabPage tabPageJXC00003;
        private TabPage tabPageJXC00000;
        internal UCDataGridViewEx dgvDetailSPCG00000;
        private UCPanelEx panel1;
        private UCButtonEx btnUpdateSPCG00000;
        private UCButtonEx btnQuerySPCG00000;
        private TabPage tabPageJXC00001;
        internal UCDataGridViewEx dgvDetailKCBG00002;
        private UCPanelEx panel2;
        private UCButtonEx btnUpdateKCBG00003;
        private UCButtonEx btnQueryKCBG00003;
        internal UCDataGridViewEx dgvDetailCGTH00001;
        private UCPanelEx panel3;
        private UCButtonEx btnUpdateCGTH00002;
        private UCButtonEx btnQueryCGTH00002;
        internal UCDataGridViewEx dgvDetailSPKC00003;
        private UCPanelEx panel4;
        private UCButtonEx btnUpdateSPKC00003;
        private UCButtonEx btnQuerySPKC00003;
        internal Label m_LblChkSelect;
        internal Label label6;
        private TabPage tabPageJXC00004;
        private TabPage tabPageJXC00007;
        private TabPage tabPageJXC00008;
        private TabPage tabPageJXC00005;
        private TabPage tabPageJXC00006;
        internal UCComboBoxEx cmbYK;
        private Label label7;
        private Label label8;
        internal UCComboBoxEx cmbYF4;
        private UCPanelEx panel5;
        internal UCDataGridViewEx dgvDetailSPPC00004;
        private UCButtonEx btnQuerySPPC00004;
        private UCButtonEx btnUpdateSPPC00004;
        internal exComboBox cmbYFYK5;
        private UCPanelEx panel6;
        internal UCDataGridViewEx dgvDetailSPXS00005;
        private UCButtonEx btnUpdateSPXS00005;
        private UCButtonEx btnQuerySPXS00005;
        internal UCComboBoxEx cmbYF6;
        private Label label10;
        private UCPanelEx panel7;
        internal UCDataGridViewEx dgvDetailXSTH00006;
        private Label label11;
        internal UCComboBoxEx cmbYF7;
        private UCButtonEx btnUpdateXSTH00006;
        private UCButtonEx btnQueryXSTH00006;
        private UCPanelEx panel9;
        internal UCDataGridViewEx dgvDetailQYXX00008;
        private UCPanelEx panel10;
        internal UCDataGridViewEx dgvDetailSPLY00009;
        private UCButtonEx btnQuerySPQY00008;
        private UCButtonEx btnQuerySPLY00009;
        private UCButtonEx btnUpdateQYXX00008;
        private UCButtonEx btnUpdateSPLY00009;
        internal UCComboBoxEx cmbYF8;
        private Label label14;
        private Label label3;
        internal UCComboBoxEx cmbYK2;
        internal UCComboBoxEx cmbCRK;
        internal UCComboBoxEx cmbCRKLX;
        private Label label4;
        internal exComboBox cmbCF;
        internal exComboBox cmbCF7;
        private Label label2;
        private UCButtonEx btnDeleteSPPC00004;
        private UCButtonEx btnDeleteSPKC00003;
        private UCButtonEx btnDeleteKCBG00003;
        private UCButtonEx btnDeleteSPCG00000;
        private UCButtonEx btnDeleteCGTH00002;
        private UCButtonEx btnDeleteSPXS00005;
        private UCButtonEx btnDeleteXSTH0006;
        internal UCComboBoxEx cmbYF3;
        internal UCComboBoxEx cmbYK4;
        internal UCComboBoxEx cmbKF5;
        internal UCComboBoxEx cmbYK8;
        private Label label17;
        internal UCComboBoxEx cmbYF9;
        private Label label18;
        private Label label9;
        private Label label15;
        private Label label16;
        private Label label19;
        internal Label label20;
        internal Label label21;
        internal Label label22;
        internal Label label23;
        /// <summary>
        /// Date pickers come in seven Start/End pairs, each pair sharing a suffix (none, then 1 to
        /// 6). All are internal like the grids, so code outside the form but in the assembly can
        /// read the chosen dates.
        /// </summary>
        internal DateTimePicker dtpStart;
        private Label label24;
        private Label label25;
        internal DateTimePicker dtpEnd;
        private Label label26;
        internal DateTimePicker dtpEnd1;
        internal DateTimePicker dtpStart1;
        private Label label27;
        private Label label1;
        internal DateTimePicker dtpEnd2;
        internal DateTimePicker dtpStart2;
        private Label label28;
        internal UCComboBoxEx cmbYK3;
        private Label label5;
        internal DateTimePicker dtpEnd3;
        internal DateTimePicker dtpStart3;
        private Label label12;
        private Label label29;
        private Label label30;
        private Label label13;
        internal DateTimePicker dtpEnd4;
        internal DateTimePicker dtpStart4;
        private Label label31;
        private Label label32;
        internal DateTimePicker dtpEnd5;
        internal DateTimePicker dtpStart5;
        private Label label33;
        private Label label34;
        internal DateTimePicker dtpEnd6;
        internal DateTimePicker dtpStart6;
        private Label label35;
        /// <summary>
        /// Grid column fields fall into nine groups, matching the nine grids in count. Each group
        /// opens with a checkbox column and is followed by text columns that share a numeric
        /// suffix. The checkbox name's number does not always equal that suffix; for example,
        /// ColSelect0 leads the _1 columns.
        /// </summary>
        private DataGridViewCheckBoxColumn CoSelect9;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_9;
        private DataGridViewTextBoxColumn entp_code_9;
        private DataGridViewTextBoxColumn entp_name_9;
        private DataGridViewTextBoxColumn entp_type_9;
        private DataGridViewTextBoxColumn busilicperson_9;
        private DataGridViewTextBoxColumn manager_9;
        private DataGridViewTextBoxColumn telephone_9;
        private DataGridViewTextBoxColumn regaddress_9;
        private DataGridViewTextBoxColumn address_9;
        private DataGridViewTextBoxColumn province_9;
        private DataGridViewTextBoxColumn city_9;
        private DataGridViewTextBoxColumn county_9;
        private DataGridViewTextBoxColumn forg_flag_9;
        private DataGridViewTextBoxColumn city_flag_9;
        private DataGridViewTextBoxColumn openingbank_9;
        private DataGridViewTextBoxColumn accountnumber_9;
        private DataGridViewTextBoxColumn taxcode_9;
        private DataGridViewTextBoxColumn isreceipttype_9;
        private DataGridViewTextBoxColumn uscc_9;
        private DataGridViewTextBoxColumn busilicissue_9;
        private DataGridViewTextBoxColumn busilicexp_9;
        private DataGridViewTextBoxColumn busilicissuedate_9;
        private DataGridViewTextBoxColumn busiliccheckdate_9;
        private DataGridViewTextBoxColumn businessscope_9;
        private DataGridViewTextBoxColumn qaexpdate_9;
        private DataGridViewTextBoxColumn qcmanager_9;
        private DataGridViewTextBoxColumn licence_9;
        private DataGridViewCheckBoxColumn ColSelect0;
        private DataGridViewTextBoxColumn prod_stoin_id_1;
        private DataGridViewTextBoxColumn prod_type_1;
        private DataGridViewTextBoxColumn ord_no_1;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_1;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_1;
        private DataGridViewTextBoxColumn fixmedins_bchno_1;
        private DataGridViewTextBoxColumn dynt_no_1;
        private DataGridViewTextBoxColumn manu_lotnum_1;
        private DataGridViewTextBoxColumn aprvno_1;
        private DataGridViewTextBoxColumn barcode_1;
        private DataGridViewTextBoxColumn manu_date_1;
        private DataGridViewTextBoxColumn expy_end_1;
        private DataGridViewTextBoxColumn finl_trns_pric_1;
        private DataGridViewTextBoxColumn purc_retn_cnt_1;
        private DataGridViewTextBoxColumn purc_invo_no_one_1;
        private DataGridViewTextBoxColumn invoiceseqno_one_1;
        private DataGridViewTextBoxColumn purc_invo_no_two_1;
        private DataGridViewTextBoxColumn invoiceseqno_two_1;
        private DataGridViewTextBoxColumn purc_retn_stoin_time_1;
        private DataGridViewTextBoxColumn purc_retn_opter_name_1;
        private DataGridViewTextBoxColumn prod_geay_flag_1;
        private DataGridViewTextBoxColumn inspperson_1;
        private DataGridViewTextBoxColumn inspdate_1;
        private DataGridViewTextBoxColumn spler_code_1;
        private DataGridViewTextBoxColumn spler_name_1;
        private DataGridViewTextBoxColumn spler_pmtno_1;
        private DataGridViewTextBoxColumn manufacturer_1;
        private DataGridViewTextBoxColumn memo_1;
        private DataGridViewTextBoxColumn med_list_codg_1;
        private DataGridViewTextBoxColumn prodentp_name_1;
        private DataGridViewTextBoxColumn purc_invo_codg_1;
        private DataGridViewTextBoxColumn purc_invo_no_1;
        private DataGridViewTextBoxColumn rx_flag_1;
        private DataGridViewCheckBoxColumn ColSelect_3;
        private DataGridViewTextBoxColumn inv_chg_type_3;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_3;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_3;
        private DataGridViewTextBoxColumn fixmedins_bchno_3;
        private DataGridViewTextBoxColumn pric_3;
        private DataGridViewTextBoxColumn cnt_3;
        private DataGridViewTextBoxColumn inv_chg_time_3;
        private DataGridViewTextBoxColumn inv_chg_opter_name_3;
        private DataGridViewTextBoxColumn prod_stoin_id_3;
        private DataGridViewTextBoxColumn memo_3;
        private DataGridViewTextBoxColumn med_list_codg_3;
        private DataGridViewTextBoxColumn trdn_flag_3;
        private DataGridViewTextBoxColumn inv_cnt_3;
        private DataGridViewCheckBoxColumn ColSelect5;
        private DataGridViewTextBoxColumn prod_stoin_id_5;
        private DataGridViewTextBoxColumn prod_type_5;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_5;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_5;
        private DataGridViewTextBoxColumn ord_no_5;
        private DataGridViewTextBoxColumn fixmedins_bchno_5;
        private DataGridViewTextBoxColumn invdate_5;
        private DataGridViewTextBoxColumn inv_cnt_5;
        private DataGridViewTextBoxColumn pric_5;
        private DataGridViewTextBoxColumn manu_lotnum_5;
        private DataGridViewTextBoxColumn batch_number_5;
        private DataGridViewTextBoxColumn manu_date_5;
        private DataGridViewTextBoxColumn expy_end_5;
        private DataGridViewTextBoxColumn spler_code_5;
        private DataGridViewTextBoxColumn spler_name_5;
        private DataGridViewTextBoxColumn storageroomname_5;
        private DataGridViewTextBoxColumn stockstatus_5;
        private DataGridViewTextBoxColumn memo_5;
        private DataGridViewTextBoxColumn med_list_codg_5;
        private DataGridViewCheckBoxColumn ColSelect6;
        private DataGridViewTextBoxColumn prod_sal_id_6;
        private DataGridViewTextBoxColumn prod_stoin_id_6;
        private DataGridViewTextBoxColumn prod_type_6;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_6;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_6;
        private DataGridViewTextBoxColumn prsc_dr_cert_type_6;
        private DataGridViewTextBoxColumn certno_6;
        private DataGridViewTextBoxColumn prsc_dr_certno_6;
        private DataGridViewTextBoxColumn prsc_dr_name_6;
        private DataGridViewTextBoxColumn sel_retn_cnt_6;
        private DataGridViewTextBoxColumn finl_trns_pric_6;
        private DataGridViewTextBoxColumn fixmedins_bchno_6;
        private DataGridViewTextBoxColumn phar_cert_type_6;
        private DataGridViewTextBoxColumn phar_certno_6;
        private DataGridViewTextBoxColumn phar_name_6;
        private DataGridViewTextBoxColumn sel_retn_time_6;
        private DataGridViewTextBoxColumn rxno_6;
        private DataGridViewTextBoxColumn rtal_docno_6;
        private DataGridViewTextBoxColumn phar_prac_cert_no_6;
        private DataGridViewTextBoxColumn hi_feesetl_type_6;
        private DataGridViewTextBoxColumn setl_id_6;
        private DataGridViewTextBoxColumn mdtrt_sn_6;
        private DataGridViewTextBoxColumn psn_no_6;
        private DataGridViewTextBoxColumn psn_cert_type_6;
        private DataGridViewTextBoxColumn psn_name_6;
        private DataGridViewTextBoxColumn manu_lotnum_6;
        private DataGridViewTextBoxColumn manu_date_6;
        private DataGridViewTextBoxColumn expy_end_6;
        private DataGridViewTextBoxColumn trdn_flag_6;
        private DataGridViewTextBoxColumn rx_circ_flag_6;
        private DataGridViewTextBoxColumn stoout_no_6;
        private DataGridViewTextBoxColumn bchno_6;
        private DataGridViewTextBoxColumn drug_trac_codg_6;
        private DataGridViewTextBoxColumn barcode_6;
        private DataGridViewTextBoxColumn shelf_posi_6;
        private DataGridViewTextBoxColumn sel_retn_opter_name_6;
        private DataGridViewTextBoxColumn memo_6;
        private DataGridViewTextBoxColumn med_list_codg_6;
        private DataGridViewTextBoxColumn rx_flag_6;
        private DataGridViewCheckBoxColumn ColSelect7;
        private DataGridViewTextBoxColumn prod_retn_id_7;
        private DataGridViewTextBoxColumn prod_stoin_id_7;
        private DataGridViewTextBoxColumn prod_type_7;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_7;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_7;
        private DataGridViewTextBoxColumn fixmedins_bchno_7;
        private DataGridViewTextBoxColumn mdtrt_sn_7;
        private DataGridViewTextBoxColumn setl_id_7;
        private DataGridViewTextBoxColumn psn_no_7;
        private DataGridViewTextBoxColumn psn_cert_type_7;
        private DataGridViewTextBoxColumn certno_7;
        private DataGridViewTextBoxColumn psn_name_7;
        private DataGridViewTextBoxColumn manu_lotnum_7;
        private DataGridViewTextBoxColumn manu_date_7;
        private DataGridViewTextBoxColumn expy_end_7;
        private DataGridViewTextBoxColumn trdn_flag_7;
        private DataGridViewTextBoxColumn finl_trns_pric_7;
        private DataGridViewTextBoxColumn sel_retn_cnt_7;
        private DataGridViewTextBoxColumn sel_retn_time_7;
        private DataGridViewTextBoxColumn sel_retn_opter_name_7;
        private DataGridViewTextBoxColumn memo_7;
        private DataGridViewTextBoxColumn medins_prod_sel_no_7;
        private DataGridViewTextBoxColumn rx_flag_7;
        private DataGridViewTextBoxColumn med_list_codg_7;
        private DataGridViewCheckBoxColumn CoSelect10;
        private DataGridViewTextBoxColumn prod_receive_id_10;
        private DataGridViewTextBoxColumn prod_stoin_id_10;
        private DataGridViewTextBoxColumn prod_type_10;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_10;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_10;
        private DataGridViewTextBoxColumn receivedeptcode_10;
        private DataGridViewTextBoxColumn receivedeptname_10;
        private DataGridViewTextBoxColumn receiveusername_10;
        private DataGridViewTextBoxColumn receivetime_10;
        private DataGridViewTextBoxColumn receiveno_10;
        private DataGridViewTextBoxColumn med_list_codg_10;
        private DataGridViewCheckBoxColumn ColSelect4;
        private DataGridViewTextBoxColumn prod_stoin_id_4;
        private DataGridViewTextBoxColumn prod_type_4;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_4;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_4;
        private DataGridViewTextBoxColumn ord_no_4;
        private DataGridViewTextBoxColumn fixmedins_bchno_4;
        private DataGridViewTextBoxColumn inv_cnt_4;
        private DataGridViewTextBoxColumn pric_4;
        private DataGridViewTextBoxColumn indate_4;
        private DataGridViewTextBoxColumn indaynum_4;
        private DataGridViewTextBoxColumn expy_end_4;
        private DataGridViewTextBoxColumn manu_date_4;
        private DataGridViewTextBoxColumn manu_lotnum_4;
        private DataGridViewTextBoxColumn barcode_4;
        private DataGridViewTextBoxColumn spler_code_4;
        private DataGridViewTextBoxColumn spler_name_4;
        private DataGridViewTextBoxColumn storageroomname_4;
        private DataGridViewTextBoxColumn stockstatus_4;
        private DataGridViewTextBoxColumn memo_4;
        private DataGridViewTextBoxColumn med_list_codg_4;
        private DataGridViewCheckBoxColumn colSelect2;
        private DataGridViewTextBoxColumn prod_retn_id_2;
        private DataGridViewTextBoxColumn prod_stoin_id_2;
        private DataGridViewTextBoxColumn prod_type_2;
        private DataGridViewTextBoxColumn fixmedins_hilist_id_2;
        private DataGridViewTextBoxColumn fixmedins_hilist_name_2;
        private DataGridViewTextBoxColumn ord_no_2;
        private DataGridViewTextBoxColumn fixmedins_bchno_2;
        private DataGridViewTextBoxColumn manu_date_2;
        private DataGridViewTextBoxColumn expy_end_2;
        private DataGridViewTextBoxColumn finl_trns_pric_2;
        private DataGridViewTextBoxColumn purc_retn_cnt_2;
        private DataGridViewTextBoxColumn purc_invo_codg_2;
        private DataGridViewTextBoxColumn purc_invo_no_2;
        private DataGridViewTextBoxColumn purc_retn_stoin_time_2;
        private DataGridViewTextBoxColumn purc_retn_opter_name_2;
        private DataGridViewTextBoxColumn manu_lotnum_2;
        private DataGridViewTextBoxColumn aprvno_2;
        private DataGridViewTextBoxColumn barcode_2;
        private DataGridViewTextBoxColumn spler_code_2;
        private DataGridViewTextBoxColumn spler_name_2;
        private DataGridViewTextBoxColumn spler_pmtno_2;
        private DataGridViewTextBoxColumn manufacturer_2;
        private DataGridViewTextBoxColumn sup_address_2;
        private DataGridViewTextBoxColumn checkperson_2;
        private DataGridViewTextBoxColumn checkdate_2;
        private DataGridViewTextBoxColumn memo_2;
        private DataGridViewTextBoxColumn medins_prod_purc_no_2;
        private DataGridViewTextBoxColumn med_list_codg_2;
        private DataGridViewTextBoxColumn rx_flag_2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the controls, fixes the tab order and switches off automatic grid columns, all
        /// before the form is shown or a controller is attached.
        /// </summary>
        public frmYBMedStoreDataUpdate()
        {
            // Must come first, because every following line dereferences designer-created controls
            // that are still null before this call.
            InitializeComponent();
            // Only these two grids are passed to DoubleBufferedDataGirdView here; the other seven
            // grids are not touched by it in this constructor.
            this.dgvDetailSPCG00000.DoubleBufferedDataGirdView(true);
            this.dgvDetailSPKC00003.DoubleBufferedDataGirdView(true);
            // Clearing and re-adding pins the visible tab order to JXC00000 through JXC00008 in
            // that sequence, whatever order the designer used. A page left out of these Add calls
            // would not be shown, so adding, hiding or reordering tabs is done here.
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Add(this.tabPageJXC00000);
            this.tabControl1.TabPages.Add(this.tabPageJXC00001);
            this.tabControl1.TabPages.Add(this.tabPageJXC00002);
            this.tabControl1.TabPages.Add(this.tabPageJXC00003);

            this.tabControl1.TabPages.Add(this.tabPageJXC00004);
            this.tabControl1.TabPages.Add(this.tabPageJXC00005);
            this.tabControl1.TabPages.Add(this.tabPageJXC00006);
            this.tabControl1.TabPages.Add(this.tabPageJXC00007);
            this.tabControl1.TabPages.Add(this.tabPageJXC00008);
            // With AutoGenerateColumns off, binding a DataSource adds no columns from the source's
            // properties. Each grid shows only the columns already defined on it, matched by their
            // DataPropertyName, and source fields without such a column stay hidden. All nine
            // grids get this setting.
            this.dgvDetailCGTH00001.AutoGenerateColumns = false;
            this.dgvDetailSPCG00000.AutoGenerateColumns = false;
            this.dgvDetailKCBG00002.AutoGenerateColumns = false;
            this.dgvDetailSPKC00003.AutoGenerateColumns = false;
            this.dgvDetailSPPC00004.AutoGenerateColumns = false;
            this.dgvDetailSPLY00009.AutoGenerateColumns = false;
            this.dgvDetailQYXX00008.AutoGenerateColumns = false;
            this.dgvDetailSPXS00005.AutoGenerateColumns = false;
            this.dgvDetailXSTH00006.AutoGenerateColumns = false;
        }

        /// <summary>
        /// This changes the mode to ShengFenvelioYiBao before the form is displayed. Anything that reads
        /// ybEnum while showing or loading already sees the new value. Calling Show directly keeps
        /// the ShiYiBao default.
        /// </summary>
        public void ShowShengFenvelio()
        {
            ybEnum = YBClassEnum.ShengFenvelioYiBao;
            this.Show();
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // Stored in the base class's objController. Every click handler casts it back to
            // clsCtl_YBMedStoreDataUpdate with as, so storing any other type would make those
            // casts yield null and the forwarded calls throw NullReferenceException.
            objController = new clsCtl_YBMedStoreDataUpdate();
            // The form is handed to the controller right after the controller is built, before any
            // click handler can forward a call to it.
            objController.Set_GUI_Apperance(this);
            
        }

        /// <summary>
        /// Forwards the SPCG00000 query to the controller with no arguments; the form neither reads
        /// inputs nor keeps a result here. If clicked before CreateController has set
        /// objController, the cast yields null and the call throws.
        /// </summary>
        private void btnQuerySPCG00000_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_YBMedStoreDataUpdate).m_mthQuerySPCG00000();
        }

        /// <summary>
        /// RowStateChanged fires for a single row whenever one of its state flags, such as
        /// Selected, changes. Each firing queues a full renumbering of the grid, so a change
        /// touching many rows queues one whole pass per row.
        /// </summary>
        private void dgvDetailSPCG00000_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            setDgvRowHeaderNo(dgvDetailSPCG00000);
        }

        /// <summary>
        /// Writes 1-based sequence numbers into the header cell of every row. For example, a grid
        /// with three rows gets headers "1", "2" and "3"; if the first row is later removed and
        /// this runs again, the remaining two become "1" and "2". On a grid with no rows the loop
        /// does nothing.
        /// </summary>
        private void setDgvRowHeaderNo(DataGridView dgv)
        {
            // BeginInvoke posts the work to the grid's UI thread and runs it after the current
            // event handler returns, so header cells are not rewritten while the grid is still
            // inside the state change that raised the event. It throws InvalidOperationException
            // if the grid's window handle has not been created yet.
            dgv.BeginInvoke(new Action(() =>
            {
                // Rows.Count is read when the queued delegate runs, not when the event fired, so
                // rows added or removed in between are still numbered. When AllowUserToAddRows is
                // on, the count includes the new-row placeholder, which then gets a number too.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    DataGridViewRow rowAccept = dgv.Rows[i];
                    // Row index i is shown as i + 1, so index 0 is labelled "1"; any header value
                    // already present is overwritten.
                    rowAccept.HeaderCell.Value = string.Format("{0}", i + 1);
                }
            }));
        }

        /// <summary>
        /// Forwards the SPCG00000 update to the controller with no arguments, so the update works
        /// only from state the controller already holds. Like the other handlers, it depends on
        /// CreateController having run first.
        /// </summary>
        private void btnUpdateSPCG00000_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_YBMedStoreDataUpdate).m_mthUpdateSPCG00000();
        }

        /// <summary>
        /// Forwards the CGTH00002 query to the controller in the same forward-only pattern as the
        /// SPCG00000 handlers; nothing returned by the call is kept on the form.
        /// </summary>
        private void btnQueryCGTH00002_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_YBMedStoreDataUpdate).m_mthQueryCGTH00002();
        }
    }
}
