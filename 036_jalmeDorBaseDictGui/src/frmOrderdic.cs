/*
 * Implements a dictionary-maintenance form that edits order entries and the charge items attached
 * to each one, and delegates data work to a clsCtl_Orderdic controller. The controller is created
 * in CreateController, and every handler casts objController back to that type. On Load the
 * controller is initialised in a fixed order before focus goes to the search box. Toolbar buttons,
 * F2–F9 keys and Enter in several inputs call the same controller operations. Edits in the
 * charge-item grid go through m_ManagerTheControlInput, which can open a pop-up list of charge
 * items, keep a single chief item and recompute line totals.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Collections.Generic;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmOrderdic : frmMDI_Child_Base
    {
        public List<ListViewItem> m_lviDeptIdArr = new List<ListViewItem>();
        public string deptid = string.Empty;
        Color panelBorderColor = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Filled by m_mthShow from a '*'-separated string; it stays unassigned if the form is
        /// shown without m_mthShow or the string holds no entries.
        /// </summary>
        internal List<string> m_glsOrderCateID;

        private Panel panel3;
        private UCButtonEx cmdNew;
        private UCButtonEx cmdDel;
        private UCButtonEx cmdSave;
        private UCButtonEx cmdClose;
        private Panel panel1;
        internal Label m_lblRecord;
        private Label label1;
        private Panel panel2;
        internal UCTextBoxEx m_txtPYCODE_CHR;
        private Label label6;
        internal UCTextBoxEx m_txtUSERCODE_CHR;
        private Label label8;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        internal UCTextBoxEx m_txtDES_VCHR;
        private Label label4;
        internal UCTextBoxEx m_txtNAME_CHR;
        internal UCTextBoxEx m_txtWBCODE_CHR;
        internal UCTextBoxEx m_txtName;
        private Label label3;
        private UCButtonEx cmdFind;
        private Panel panel4;
        internal UCListViewEx m_lsvChargeItem;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        internal Label m_lblRecordOrderdicCharge;
        private Label label7;
        private Label label2;
        private UCButtonEx cmdDelOrderdicChargeItem;
        private UCButtonEx cmdRefurbish;
        private Label label9;
        private Label label11;
        internal UCTextBoxEx m_txtNULLITEMDOSAGEUNIT_CHR;
        internal UCTextBoxEx m_txtNULLITEMUSEUNIT_CHR;
        internal UCTextBoxEx m_lblChiefItemName;
        internal TextBox m_txbAreaName;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label label12;
        internal UCComboBoxEx m_cobOrderCate;
        internal CheckBox m_chkOnly50;
        internal UCRadioButtonEx rbutDisplayAll;
        internal UCRadioButtonEx rbut1;
        internal UCRadioButtonEx rbut0;
        internal UCRadioButtonEx rbutMore;
        private GroupBox groupBox1;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        internal UCCheckBoxEx m_chkStopItems;
        private UCButtonEx cmdStop;
        /// <summary>
        /// Charge-item grid for the selected order. Code below addresses its columns both by index
        /// (0 sequence, 2 item name, 3 chief flag, 4 quantity, 20 execute-department flag) and by
        /// name, so reordering the columns changes which branch handles a cell.
        /// </summary>
        public MyDataGridView m_dtvOrderdicCharge;
        public UCDataGridViewEx m_dtvOrderdic;
        public ctlTextBoxItemSelected m_ctlORDERCATEID_CHR;
        private Label label5;
        internal Label lblSumMoney;
        private Label label10;
        internal UCTextBoxEx m_txtCommName;
        internal UCTextBoxEx m_txtEngName;
        public Label m_lblUsage;
        internal ctlTextBoxItemSelected m_txtDosageType;
        internal Label label18;
        internal UCTextBoxEx m_txtUseUnit;
        private Label label20;
        internal UCTextBoxEx m_txtUse;
        private Label label19;
        internal ctlTextBoxItemSelected m_txtExecuteFreq;
        private Label label21;
        internal UCComboBoxEx m_cboCondition;
        internal UCButtonEx m_cmdFreq;
        internal UCButtonEx m_cmdDept;
        internal ctlTextBoxItemSelected m_txtCheck;
        internal ctlTextBoxItemSelected m_txtSample;
        public Label m_lblCheck;
        internal Label m_lblSample;
        internal ctlTextBoxItemSelected m_txtAPPLYTYPEID;
        public Label m_blAPPLY;
        internal ctlTextBoxItemSelected m_txtLISAPPLYUNITID;
        internal UCCheckBoxEx m_chkNEWCHARGETYPE_INT;
        public Label m_lblExecuteDeptID;
        private ColumnHeader code;
        private ColumnHeader dept;
        private UCButtonEx m_cmdHistory;
        internal UCComboBoxEx cboIsDedicated;
        private Label label23;
        public UCButtonEx btnExecDept;
        private UCShadowPanelEx pnlContinuteFreq;
        private UCButtonEx btnExit;
        private UCButtonEx btnSave;
        private Label label22;
        internal ctlTextBoxItemSelected m_txtContinueFreq;
        private UCButtonEx button1;
        public UCButtonEx btnZyExecDept;
        private Panel pnlParallelismDept;
        private UCButtonEx btnKsExit;
        private UCButtonEx btnKsSave;
        private Label label24;
        internal ctlTextBoxItemSelected m_txtParallelismDept;
        internal ComboBox m_cboLisType;
        private UCButtonEx btnKZSX;
        private Label label17;
        /// <summary>
        /// Pop-up panel that hosts m_lsvChargeItem; it is shown while the user picks a charge item
        /// and hidden on Escape, on leaving the list or on a blank item name.
        /// </summary>
        internal Panel m_pnlChargeItem;
        private Label label26;
        private Label label25;
        private UCPanelEx panel5;
        private UCPanelEx panel6;
        private Label label27;
        private UCPanelEx panel7;
        private UCPanelEx panel8;
        private DataGridViewTextBoxColumn NO;
        private DataGridViewTextBoxColumn ITEMCODE_VCHR;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewCheckBoxColumn IsChiefItem;
        private DataGridViewTextBoxColumn QTY_INT;
        private DataGridViewTextBoxColumn DOSAGE_DEC;
        private DataGridViewTextBoxColumn DOSAGEUNIT_CHR;
        private DataGridViewTextBoxColumn ITEMIPUNIT_CHR;
        private DataGridViewTextBoxColumn ITEMSPEC_VCHR;
        private DataGridViewTextBoxColumn MinPrice;
        private DataGridViewTextBoxColumn priceAdd;
        private DataGridViewComboBoxColumn CONTINUEUSETYPE_INT;
        private DataGridViewComboBoxColumn USESCOPE_INT;
        private DataGridViewTextBoxColumn CONTINUEFREQName_CHR;
        private DataGridViewTextBoxColumn CONTINUEFREQID_CHR;
        private DataGridViewTextBoxColumn TypeName;
        private DataGridViewTextBoxColumn type_int;
        private DataGridViewTextBoxColumn ITEMID_CHR;
        private DataGridViewTextBoxColumn OrdericName;
        private DataGridViewComboBoxColumn ItemPlusFlag;
        private DataGridViewComboBoxColumn ItemExecuteFlag;
        private DataGridViewTextBoxColumn ItemExecuteDept;
        private DataGridViewComboBoxColumn ItemInureFlag;
        private DataGridViewTextBoxColumn ordercate;
        private DataGridViewTextBoxColumn USERCODE_CHR;
        private DataGridViewTextBoxColumn NAME_CHR;
        private DataGridViewTextBoxColumn ORDERDICID_CHR;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn itemunit_chr;
        private DataGridViewTextBoxColumn qtyint;
        private DataGridViewTextBoxColumn price;
        private DataGridViewTextBoxColumn STATUS_INT;
        private DataGridViewTextBoxColumn des_vchr;
        private DataGridViewTextBoxColumn wbcode_chr;
        private DataGridViewTextBoxColumn pycode_chr;
        private DataGridViewTextBoxColumn execdept_chr;
        private DataGridViewTextBoxColumn ordercateid_chr;
        private DataGridViewTextBoxColumn nullitemdosageunit_chr;
        private DataGridViewTextBoxColumn nullitemuseunit_chr;
        private DataGridViewTextBoxColumn sampleid_vchr;
        private DataGridViewTextBoxColumn nullitemuse_dec;
        private DataGridViewTextBoxColumn partid_vchr;
        private DataGridViewTextBoxColumn commname_vchr;
        private DataGridViewTextBoxColumn freqname_chr;
        private Label label28;
        internal ctlTextBoxItemSelected m_txtDeviceCatrgory;
        public Label label29;

        /// <summary>
        /// The designer builds the controls here; the controller is attached separately through
        /// CreateController.
        /// </summary>
        public frmOrderdic()
        {
            InitializeComponent();
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// The controller is given this form so it can drive the controls directly; every later
        /// cast of objController to clsCtl_Orderdic depends on this type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_Orderdic();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The operator fields are set before the controller's init calls, so those calls can
        /// already use them.
        /// </summary>
        private void frmOrderdic_Load(object sender, EventArgs e)
        {
            // Enter inside the charge-item list behaves like Tab through the base-class helper.
            m_mthSetEnter2Tab(new System.Windows.Forms.Control[] { this.m_lsvChargeItem });
            ((clsCtl_Orderdic)objController).m_strOperatorID = LoginInfo.m_strEmpID;
            ((clsCtl_Orderdic)objController).m_strOperatorName = LoginInfo.m_strEmpName;
            ((clsCtl_Orderdic)objController).m_mthInitView();
            ((clsCtl_Orderdic)objController).m_InitializationOrderdicCharge();
            ((clsCtl_Orderdic)objController).m_InitializationOrderCate();
            ((clsCtl_Orderdic)objController).m_SelectItemORDERCATE();

            //默认选中长期；
            this.m_cboCondition.SelectedIndex = 2;
            //金额显示设置
            m_dtvOrderdicCharge.lblSumMoney = lblSumMoney;//这个绑定到收费项目耗材的合计
            // The grid writes its total into lblSumMoney, so the label is raised to stay visible
            // above the controls around it.
            lblSumMoney.BringToFront();
            m_txtName.Focus();
        }

        private void frmOrderdic_KeyDown(object sender, KeyEventArgs e)
        {
            // The base helper runs first for Enter-to-Tab handling; the switch then maps function
            // keys to the same handlers as the buttons.
            m_mthSetKeyTab(e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // F2 find, F3 new, F4 save, F5 delete, F6 refresh, F7 delete charge line, F8
                    // stop/enable, F9 close; other keys do nothing here.
                    cmdFind_Click(sender, e);
                    break;
                case Keys.F3:
                    cmdNew_Click(sender, e);
                    break;
                case Keys.F4:
                    cmdSave_Click(sender, e);
                    break;
                case Keys.F5:
                    cmdDel_Click(sender, e);
                    break;
                case Keys.F6:
                    cmdRefurbish_Click(sender, e);
                    break;
                case Keys.F7:
                    cmdDelOrderdicChargeItem_Click(sender, e);
                    break;
                case Keys.F8:
                    cmdStop_Click(sender, e);
                    break;
                case Keys.F9:
                    Close();
                    break;
                default:
                    break;
            }
        }

        //-------------按钮事件
        private void cmdFind_Click(object sender, System.EventArgs e)
        {
            // m_Full runs before m_Find, so the search uses the state m_Full prepares.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)objController).m_Full();
            ((clsCtl_Orderdic)objController).m_Find();
            this.Cursor = Cursors.Default;
        }

        internal void cmdNew_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)objController).m_FullforNew();
            // Only an empty grid gets a starter row, so a new order begins with one editable
            // charge line. Example: the grid has 0 rows, a row is added, RowCount becomes 1 and
            // cell [0,0] gets sequence number 1.
            if (m_dtvOrderdicCharge.Rows.Count <= 0)
            {
                m_dtvOrderdicCharge.Rows.Add();
                m_dtvOrderdicCharge[0, m_dtvOrderdicCharge.RowCount - 1].Value = m_dtvOrderdicCharge.RowCount;
                // Default combo values for the new line: "否" for the plus flag, "主项目" for use
                // scope, "执行科室" for the execute flag and "确认生效" for the inure flag.
                m_dtvOrderdicCharge["ItemPlusFlag", m_dtvOrderdicCharge.RowCount - 1].Value = "否";
                m_dtvOrderdicCharge["USESCOPE_INT", m_dtvOrderdicCharge.RowCount - 1].Value = "主项目";
                m_dtvOrderdicCharge["ItemExecuteFlag", m_dtvOrderdicCharge.RowCount - 1].Value = "执行科室";
                m_dtvOrderdicCharge["ItemInureFlag", m_dtvOrderdicCharge.RowCount - 1].Value = "确认生效";
            }
            this.Cursor = Cursors.Default;
        }

        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            // m_lngGetpywb is also called when the name box loses focus; calling it here as well
            // covers a save made without leaving that box.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)objController).m_lngGetpywb();
            ((clsCtl_Orderdic)objController).m_Save();
            this.Cursor = Cursors.Default;
        }

        private void cmdDel_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is shown while the controller deletes and is reset after the call
            // returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)objController).m_Del();
            this.Cursor = Cursors.Default;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        //切换记录
        public void m_dtgOrderdic_m_evtCurrentCellChanged(object sender, EventArgs e)
        {
            // While the controller reports m_blLoad as true the grid is being filled, so row
            // changes are ignored to avoid reacting to each loaded row.
            if (((clsCtl_Orderdic)objController).m_blLoad == false)
            {
                ((clsCtl_Orderdic)objController).m_dtgOrderdic_m_evtCurrentCellChanged();
                // The stop button's caption follows the selected row: a STATUS_INT of "0" gives
                // "启用", any other non-null value gives "停用". A row with a null status leaves the
                // caption unchanged.
                if (m_dtvOrderdic.CurrentRow != null && m_dtvOrderdic.CurrentRow.Cells["STATUS_INT"].Value != null)
                {
                    if (m_dtvOrderdic.CurrentRow.Cells["STATUS_INT"].Value.ToString().Trim() == "0")
                    {
                        cmdStop.Text = "启用";
                    }
                    else
                    {
                        cmdStop.Text = "停用";
                    }
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the controller's m_Refurbish.
        /// </summary>
        private void cmdRefurbish_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Orderdic)objController).m_Refurbish();
        }
        //-------------按钮事件

        //-------------选择收费项目
        private void m_lsvChargeItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the highlighted list entry through the controller, the same call used by
            // a double-click.
            if (e.KeyCode == Keys.Return)
            {
                ((clsCtl_Orderdic)objController).m_lsvChargeItem_ItemActivate();
            }

            //加入用Escape键隐藏选择收费项目列表的功能
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the pop-up and returns to the grid. The Left key moves the cursor
                // off the cell that opened the list.
                m_pnlChargeItem.Visible = false;
                m_dtvOrderdicCharge.Focus();
                System.Windows.Forms.SendKeys.Send("{LEFT}");
            }
        }

        /// <summary>
        /// Removal of the selected charge line is handled by the controller.
        /// </summary>
        private void cmdDelOrderdicChargeItem_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Orderdic)objController).cmdDelOrderdicChargeItem_Click();
        }

        private void m_lsvChargeItem_Leave(object sender, System.EventArgs e)
        {
            // Losing focus hides the pop-up, so the list is never left open behind another
            // control.
            m_pnlChargeItem.Visible = false;
        }
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Context-menu action that empties the area-name box.
            m_txbAreaName.Text = "";
        }
        private void m_txtNAME_CHR_Leave(object sender, System.EventArgs e)
        {
            ((clsCtl_Orderdic)objController).m_lngGetpywb();
        }

        /// <summary>
        /// The controller's m_StopItems performs the stop/enable change that the cmdStop caption
        /// announces.
        /// </summary>
        private void cmdStop_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_Orderdic)objController).m_StopItems();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 当编辑收费项目的时候，根据输入信息判定是否需要弹出选择收费项目列表：
        /// 项目名字，项目编码，单价，是否主项目，执行科室
        /// </summary>
        public void m_ManagerTheControlInput()
        {
            // Returns early when no cell is current or the cell is empty, so editing to a null
            // value triggers nothing.
            if (m_dtvOrderdicCharge.CurrentCell == null)
            {
                return;
            }
            if (m_dtvOrderdicCharge.CurrentCell.Value == null)
            {
                return;
            }
            int _intRow = m_dtvOrderdicCharge.CurrentCell.RowIndex;
            int _intCol = m_dtvOrderdicCharge.CurrentCell.ColumnIndex;

            string _strCell = "";
            if (m_dtvOrderdicCharge.CurrentCell.Value != null)//字段中有内容的情况
            {
                _strCell = m_dtvOrderdicCharge.CurrentCell.Value.ToString().Trim();
            }
            // Dispatches on the column index of the cell just edited. Most branches only clear
            // m_blKeyEnter, the grid's Enter flag; column 2 is the only branch that acts on that
            // flag.
            switch (_intCol)
            {
                case 0:
                    {
                        //序号
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                // For column 2, a blank name hides the pop-up and keeps focus on the same cell. A
                // non-blank name opens the list only if the edit ended with Enter; otherwise the
                // method stops.
                case 2:
                    {
                        //收费项目名称
                        //如果是空的，隐藏界面；否则根据前面的信息显示可选项目界面
                        if (_strCell.Trim() == "")
                        {
                            m_pnlChargeItem.Visible = false;
                            m_dtvOrderdicCharge.CurrentCell = m_dtvOrderdicCharge[_intCol, _intRow];
                            SendKeys.Send("{LEFT}");
                            return;
                        }
                        //如果不是null的情况，如果按了回车键就到lviitemcatelist中的项目上；否则停止操作
                        if (m_dtvOrderdicCharge.m_blKeyEnter == true)
                        {
                            // The flag is cleared before the list opens, so a single Enter opens
                            // the list only once.
                            m_dtvOrderdicCharge.m_blKeyEnter = false;
                        }
                        else
                        {
                            return;
                        }
                        //弹出可选项目界面
                        m_pnlChargeItem.Visible = true;
                        m_lsvChargeItem.Focus();
                        //加载相应的可选项目
                        ((clsCtl_Orderdic)objController).m_Loadm_lsvChargeItem(_strCell);
                        if (m_lsvChargeItem.Items.Count > 0)
                        {
                            m_lsvChargeItem.Items[0].Selected = true;
                        }
                        break;
                    }
                // For column 3, a value of "1" marks the chief item. All other rows are reset to 0
                // and their use scope unlocked. The current row's scope is forced to "主项目" and
                // locked, so after this branch only the current row is marked.
                case 3:
                    {
                        //是否主项目
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        if (m_dtvOrderdicCharge.CurrentCell.Value != null)
                        {
                            if (m_dtvOrderdicCharge.CurrentCell.Value.ToString().Equals("1"))
                            {
                                //如果是主项目：将其他的置成不是主项目；
                                for (int i = 0; i < m_dtvOrderdicCharge.RowCount; i++)
                                {
                                    if (i != m_dtvOrderdicCharge.CurrentCell.RowIndex)
                                    {
                                        m_dtvOrderdicCharge.Rows[i].Cells["IsChiefItem"].Value = 0;
                                        m_dtvOrderdicCharge.Rows[i].Cells["USESCOPE_INT"].ReadOnly = false;
                                    }
                                }
                                m_dtvOrderdicCharge.CurrentRow.Cells["USESCOPE_INT"].Value = "主项目";
                                m_dtvOrderdicCharge.CurrentRow.Cells["USESCOPE_INT"].ReadOnly = true;
                            }
                            else
                            {
                                m_dtvOrderdicCharge.CurrentRow.Cells["USESCOPE_INT"].ReadOnly = false;
                            }
                        }
                        // The current cell is set back to the edited cell, so the row updates
                        // above do not move the selection.
                        m_dtvOrderdicCharge.CurrentCell = m_dtvOrderdicCharge[_intCol, _intRow];
                        break;
                    }
                // For column 4, quantity times MinPrice is written to priceAdd and the controller
                // recomputes the sum. Example: quantity 3 and MinPrice 12.5 give 37.5.
                case 4:
                    {
                        //数量
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        //重新计算总价
                        decimal _decQtyInt = 0;
                        try
                        {
                            // A quantity that is null or not a number throws here. The catch
                            // writes 0 to the cell and the quantity stays 0, so the line total
                            // becomes 0.
                            _decQtyInt = decimal.Parse(m_dtvOrderdicCharge.Rows[_intRow].Cells["QTY_INT"].Value.ToString().Trim());
                        }
                        catch
                        {
                            m_dtvOrderdicCharge.Rows[_intRow].Cells["QTY_INT"].Value = 0;
                        }
                        decimal _decAddPrice = 0;
                        try
                        {
                            // A missing or non-numeric MinPrice also gives a total of 0 rather
                            // than an error.
                            _decAddPrice = _decQtyInt * decimal.Parse(m_dtvOrderdicCharge.Rows[_intRow].Cells["MinPrice"].Value.ToString().Trim());
                        }
                        catch
                        {
                            _decAddPrice = 0;
                        }
                        m_dtvOrderdicCharge.Rows[_intRow].Cells["priceAdd"].Value = _decAddPrice;
                        ((clsCtl_Orderdic)objController).m_mthSumMoney();
                        break;
                    }
                case 5:
                    {
                        //单价high
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 6:
                    {
                        //总价
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 7:
                    {
                        //医师用量
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 8:
                    {
                        //医师单位
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 9:
                    {
                        //频次
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 10:
                    {
                        //使用范围
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 11:
                    {
                        //限制单位
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 12:
                    {
                        //最小使用量
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 13:
                    {
                        //最小单位
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 14:
                    {
                        //限制执行科室
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 15:
                    {
                        //限制科室
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 21:
                    {
                        //拆零量
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
                case 22:
                    {
                        //拆零单位
                        m_dtvOrderdicCharge.m_blKeyEnter = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Every finished cell edit goes through m_ManagerTheControlInput, which decides from the
        /// column what to do.
        /// </summary>
        private void m_dtvOrderdicCharge_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //编辑收费项目时
            //如果编辑的是项目代码/项目名称的列的话弹出列表
            m_ManagerTheControlInput();
        }
        //不能编辑的列以及是否回车的操作

        private void m_dtvOrderdicCharge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Tab in columns 5–9 jumps straight to column 10 of the same row. It also writes
            // RowCount as text into the last row's sequence cell; for example, with 3 rows the
            // last row gets "3".
            if (e.KeyChar == '\t' && m_dtvOrderdicCharge.CurrentCell.ColumnIndex > 4 && m_dtvOrderdicCharge.CurrentCell.ColumnIndex < 10)
            {
                m_dtvOrderdicCharge[0, m_dtvOrderdicCharge.RowCount - 1].Value = m_dtvOrderdicCharge.RowCount.ToString();
                m_dtvOrderdicCharge.CurrentCell = m_dtvOrderdicCharge[10, m_dtvOrderdicCharge.CurrentCell.RowIndex];
            }
        }

        private void m_txtDES_VCHR_KeyDown(object sender, KeyEventArgs e)
        {
            //描述输入框的回车触发事件：定位到选中下拉表中的收费项目上；
            if (e.KeyCode == Keys.Return)
            {
                if (m_dtvOrderdicCharge.Rows.Count > 0)
                {
                    // Enter in the description box moves to column 1 of the last charge row, ready
                    // to continue entering items.
                    m_dtvOrderdicCharge.CurrentCell = m_dtvOrderdicCharge[1, m_dtvOrderdicCharge.RowCount - 1];
                    m_dtvOrderdicCharge.Focus();
                }
            }
        }

        private void m_txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs the same search as the Find button, with null
                // sender and arguments.
                cmdFind_Click(null, null);
            }
        }

        /// <summary>
        /// A category change first reapplies the selected category through m_SelectItemORDERCATE
        /// and then lets m_SelectedIndexChanged react to it.
        /// </summary>
        private void m_ctlORDERCATEID_CHR_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            #region 医嘱分类
            ((clsCtl_Orderdic)objController).m_SelectItemORDERCATE();
            ((clsCtl_Orderdic)objController).m_SelectedIndexChanged();
            #endregion
        }
        /// <summary>
        /// 鼠标双击选择项目
        /// </summary>
        private void m_lsvChargeItem_DoubleClick(object sender, EventArgs e)
        {
            ((clsCtl_Orderdic)objController).m_lsvChargeItem_ItemActivate();
        }

        /// <summary>
        /// Of the listed cases only column 20 does any work; column 2 and other columns fall
        /// through unchanged.
        /// </summary>
        private void m_dtvOrderdicCharge_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //频率科室限制的列，加下标
            switch (e.ColumnIndex)
            {
                case 2:
                    {
                        break;
                    }
                // The column-20 branch acts only when the current cell is itself in column 20 and
                // has a value. "指定科室" unlocks ItemExecuteDept for entry; any other value locks it
                // and clears it, so no department stays on a line that no longer names one.
                case 20:
                    {
                        //限制执行科室
                        if (m_dtvOrderdicCharge.CurrentCell == null || m_dtvOrderdicCharge.CurrentCell.Value == null)
                        {
                            break;
                        }
                        else if (m_dtvOrderdicCharge.CurrentCell.ColumnIndex == 20)
                        {
                            if (m_dtvOrderdicCharge.CurrentCell.Value.ToString().Equals("指定科室"))
                            {
                                m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteDept"].ReadOnly = false;
                            }
                            else
                            {
                                m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteDept"].ReadOnly = true;
                                m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteDept"].Value = null;
                            }
                        }
                        break;
                    }
            }
        }
        private void m_txtUSERCODE_CHR_KeyDown(object sender, KeyEventArgs e)
        {
            //当医嘱编码回车时 定位到用量中。
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the first input that is both visible and enabled, in this
                // order: apply type, then LIS apply unit, then the dosage box.
                if (m_txtAPPLYTYPEID.Visible == true && m_txtAPPLYTYPEID.Enabled == true)
                {
                    m_txtAPPLYTYPEID.Focus();
                }
                else
                {
                    if (m_txtLISAPPLYUNITID.Visible == true && m_txtLISAPPLYUNITID.Enabled == true)
                    {
                        m_txtLISAPPLYUNITID.Focus();
                    }
                    else
                    {
                        m_txtUse.Focus();
                    }
                }
            }
        }

        private void m_chkNEWCHARGETYPE_INT_KeyDown(object sender, KeyEventArgs e)
        {
            //回车时 跳转到描述
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the new-charge-type checkbox moves on to the description box.
                m_txtDES_VCHR.Focus();
            }
        }

        private void m_txtUse_KeyDown(object sender, KeyEventArgs e)
        {
            //当医师用量回车时 跳转到医师单位中
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the dosage box moves on to its unit box.
                m_txtUseUnit.Focus();
            }
        }

        /// <summary>
        /// Key filter that lets through digits 0–9 (codes 48–57), backspace (8), Enter (13) and '.'
        /// (46). Every other character is marked handled and so is not typed. For example, 'a' (97)
        /// is blocked and '5' (53) passes. More than one '.' is still accepted.
        /// </summary>
        private void m_mthOnlyNumber(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (((int)e.KeyChar < 48 || (int)e.KeyChar > 57))
            {
                if ((int)e.KeyChar != 8 && (int)e.KeyChar != 13 && (int)e.KeyChar != 46)
                {
                    e.Handled = true;
                }
            }
        }

        private void m_dtvOrderdicCharge_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the frequency column opens the same frequency picker as m_cmdFreq.
            if (m_dtvOrderdicCharge.Columns[e.ColumnIndex].Name.Trim().Equals("CONTINUEFREQName_CHR"))
            {
                m_cmdFreq_Click(null, null);
                return;
            }
            //执行科室
            if (m_dtvOrderdicCharge.Columns[e.ColumnIndex].Name.Trim().Equals("ItemExecuteDept") && Convert.ToString(m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteFlag"].Value) == "指定科室")
            {
                m_cmdDept_Click(null, null);
                return;
            }
        }

        private void m_txtUse_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank dosage is stored as "0" before parsing, so an empty box is accepted.
                if (m_txtUse.Text.Trim().Equals(""))
                {
                    m_txtUse.Text = "0";
                }
                // The parsed value is discarded; the call only checks the format. On failure a
                // warning is shown and focus returns to the box.
                Decimal.Parse(m_txtUse.Text.ToString().Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("数字格式不正确", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtUse.Focus();
            }
        }

        private void m_txtExecuteFreq_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter after the execute frequency moves on to the new-charge-type checkbox.
            if (e.KeyCode == Keys.Return)
            {
                m_chkNEWCHARGETYPE_INT.Focus();
            }
        }

        private void m_dtvOrderdicCharge_MouseClick(object sender, MouseEventArgs e)
        {
            // With no current cell a message asks for a valid number and focus moves back to the
            // search box.
            if (m_dtvOrderdicCharge.CurrentCell != null)
            {
                if ((m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteFlag"].Value != null) &&
                    (m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteFlag"].Value.ToString() == "指定科室"))
                {
                    m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteDept"].ReadOnly = true;
                }
                else
                {
                    m_dtvOrderdicCharge.Rows[m_dtvOrderdicCharge.CurrentCell.RowIndex].Cells["ItemExecuteDept"].ReadOnly = true;
                }
            }
            else
            {
                MessageBox.Show("当前不存在该编号，请输入正确的编号！");
                m_txtName.Focus();
            }
        }
        public void m_mthShow(string p_strOrderType)
        {
            // Splits the category list on '*' and drops empty parts. For example, "01*02**03"
            // gives the list ["01","02","03"]. If no parts remain, m_glsOrderCateID keeps its
            // previous value.
            String[] _ArrOrderType = p_strOrderType.Split(new Char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            if (_ArrOrderType != null && _ArrOrderType.Length > 0)
            {
                m_glsOrderCateID = new List<string>(_ArrOrderType);
            }
            Show();
        }
    }
}
