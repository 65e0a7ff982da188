/********************************************************************
** 文件名称:  Med/Base/medicineDict/Medicine/frmAlias.cs
** 文件描述:  药品别名维护页面
** 创建日期:  2008-05-02
********************************************************************/
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace jalmeDor.Med.Base.Gui
{
    public partial class frmAlias : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Fields for the controls built in InitializeComponent. The internal and public ones can
        /// be read and set by other types, not only by this form's handlers.
        /// </summary>
        private GroupBox groupBox1;
        internal Button cmdFind;
        internal Button cmdShowAll;
        internal TextBox txtMKey;
        internal ComboBox cmbMKey;
        internal DataGridView dtgMedicineList;
        private DataGridViewTextBoxColumn ColumnMedicineId;
        private DataGridViewTextBoxColumn ColumnMedicineCode;
        private DataGridViewTextBoxColumn ColumnMedicineName;
        private DataGridViewTextBoxColumn ColumnMPyCode;
        private DataGridViewTextBoxColumn ColumnMWbCode;
        private DataGridViewTextBoxColumn ColumnMCommName;
        private DataGridViewTextBoxColumn ColumnMEngName;
        private Panel pnlRight;
        internal DataGridView dtgAliasList;
        internal GroupBox grbAlias;
        internal GroupBox gpAliasManage;
        internal Button cmdCancel;
        internal Button cmdExit;
        internal Button cmdQuery;
        internal Button cmdNew;
        internal Button cmdSave;
        internal Button cmdDelete;
        internal ComboBox cmbAKey;
        internal TextBox txtAKey;
        internal ComboBox cmbFlag;
        internal ComboBox cmbStatus;
        internal TextBox txtOpCode;
        internal TextBox txtUserCode;
        internal TextBox txtWbCode;
        internal TextBox txtPyCode;
        internal TextBox txtAliasName;
        private Label lblStatus;
        private Label lblFlag;
        private Label lblOpCode;
        private Label lblUserCode;
        private Label lblWbCode;
        private Label lblPyCode;
        private Label lblAliasName;
        internal TextBox txtAliasCode;
        private Label lblAliasCode;
        private DataGridViewTextBoxColumn ColumnAliasId;
        private DataGridViewTextBoxColumn ColumnAliasCode;
        private DataGridViewTextBoxColumn ColumnAliasName;
        private DataGridViewTextBoxColumn ColumnPyCode;
        private DataGridViewTextBoxColumn ColumnWbCode;
        private DataGridViewTextBoxColumn ColumnUserCode;
        private DataGridViewTextBoxColumn ColumnOpCode;
        private DataGridViewTextBoxColumn ColumnFlag;
        private DataGridViewTextBoxColumn ColumnStatus;
        private DataGridViewTextBoxColumn ColumnAliFlag;
        private Label lblProductor;
        public TextBox m_txtProductor;
        internal Label m_lblNotice;
        public System.Windows.Forms.TextBox m_txtFlagName;
        private System.Windows.Forms.Label lblNameFlag;
        public System.Windows.Forms.TextBox m_txtSpec;
        private System.Windows.Forms.Label label1;
        private DataGridViewTextBoxColumn productorid_chr;
        private DataGridViewTextBoxColumn medspec_vchr;
        private DataGridViewTextBoxColumn ifstop_int;
        internal TextBox m_txtPrintName;
        private Label label2;
        internal CheckBox m_cbkPrintFlag;
        private DataGridViewTextBoxColumn PRINTNAME_VCHR;
        private DataGridViewTextBoxColumn PRINTFLAG_INT;
        private Panel panel2;
        private Panel panel1;

        /// <summary>
        /// Container for non-control components. InitializeComponent never assigns it, so Dispose
        /// skips it while it stays null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAlias()
        {
            // Creates every control, fills the combo item lists and wires all handlers. It must
            // run before any handler or the controller touches a control.
            InitializeComponent();
        }


        /// <summary>
        /// 控制层创建
        /// </summary>
        public override void CreateController()
        {
            // Puts a clsCtl_Alias into the inherited objController and hands it this form. Every
            // handler below casts objController to clsCtl_Alias, so a controller of another type
            // would make those casts throw InvalidCastException.
            objController = new clsCtl_Alias();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void frmMedicineAlias_Load(object sender, EventArgs e)
        {
            // The indexes match the designer's item lists. 0 picks the first entry of cmbFlag and
            // cmbStatus, and 1 picks the second entry of each search combo (药品名称 and 别名). Without
            // these, each DropDownList combo would start at -1 with nothing selected.
            cmbFlag.SelectedIndex = 0;     //项目类型
            cmbStatus.SelectedIndex = 0;   //状态
            cmbMKey.SelectedIndex = 1;     //药品检索条件
            cmbAKey.SelectedIndex = 1;     //别名检索条件
            //初始化药品ID和别名ID
            ((clsCtl_Alias)objController).m_mthInit();
        }

        /// <summary>
        /// Picking a medicine row first settles any pending new alias, then asks the controller for
        /// that medicine's aliases, passing the hidden ColumnMedicineId value and 0.
        /// </summary>
        private void dtgMedicineList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row, so header clicks do nothing.
            if (e.RowIndex > -1)
            {
                // cmdNew enables cmdCancel and the handlers here disable it, so its Enabled state
                // works as the flag for an unsaved new alias.
                if (cmdCancel.Enabled == true)   //如果此种状态下（撤销有效），表明保存或放弃操作还未进行
                {
                    // A blank or whitespace-only alias name is dropped without asking. The else
                    // branch just resets the buttons.
                    if (txtAliasName.Text.Trim() != "")     //别名为空时提示
                    {
                        // No discards the entry. Yes resets the buttons and then runs the same
                        // validation and save path as cmdSave.
                        if (MessageBox.Show("您新增的别名还没有保存，是否保存？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            //回到查询前的状态
                            cmdDelete.Enabled = true;
                            cmdCancel.Enabled = false;
                        }
                        else
                        {
                            //回到查询前的状态
                            cmdDelete.Enabled = true;
                            cmdCancel.Enabled = false;
                            // When validation fails, this returns after the buttons were already
                            // reset. The form has left new mode, but the medicine switch below is
                            // skipped.
                            if (((clsCtl_Alias)objController).m_blnTxtIsNull())
                            {
                                return;
                            }
                            ((clsCtl_Alias)objController).m_mthSaveAlias();      //保存药品别名信息
                        }
                    }
                    else
                    {
                        //回到查询前的状态
                        cmdDelete.Enabled = true;
                        cmdCancel.Enabled = false;
                    }
                }
                //获取所选中药品信息
                ((clsCtl_Alias)objController).m_StrSelectMId = dtgMedicineList["ColumnMedicineId", e.RowIndex].Value.ToString();
                ((clsCtl_Alias)objController).m_mthGetAliasList(((clsCtl_Alias)objController).m_StrSelectMId, 0);
                //显示当前药品名称
                ((clsCtl_Alias)objController).m_mthShowCurrentMName();
            }
        }

        //获取别名信息并显示
        private void dtgAliasList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This is the same pending-new check as the medicine grid, but there is no RowIndex
            // test. Header clicks also reach m_mthGetAlias.
            if (cmdCancel.Enabled == true)
            {
                if (txtAliasName.Text.Trim() != "")  //别名为空时提示
                {
                    if (MessageBox.Show("您新增的别名还没有保存，是否保存？", "信息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        //回到查询前的状态
                        cmdDelete.Enabled = true;
                        cmdCancel.Enabled = false;
                    }
                    else
                    {
                        //回到查询前的状态
                        cmdDelete.Enabled = true;
                        cmdCancel.Enabled = false;
                        // A failed check returns before m_mthGetAlias runs, so the typed values
                        // stay in the fields.
                        if (((clsCtl_Alias)objController).m_blnTxtIsNull())
                        {
                            return;
                        }
                        ((clsCtl_Alias)objController).m_mthSaveAlias();     //保存药品别名信息
                    }
                }
                else
                {
                    //回到查询前的状态
                    cmdDelete.Enabled = true;
                    cmdCancel.Enabled = false;
                }
            }
            //获取药品别名信息
            ((clsCtl_Alias)objController).m_mthGetAlias();
        }


        /// <summary>
        /// Showing all medicines leaves new mode without the save prompt that the grid clicks give.
        /// m_mthInit runs before m_mthGetMedicineList.
        /// </summary>
        private void cmdShowAll_Click(object sender, EventArgs e)
        {
            if (cmdCancel.Enabled == true)
            {
                //回到查询前的状态
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }
            ((clsCtl_Alias)objController).m_mthInit();            //初始化药品ID和别名ID
            ((clsCtl_Alias)objController).m_mthGetMedicineList(); //获取药品列表
        }

        /// <summary>
        /// Enter arrives as '\r' in KeyPress and runs the same path as the Find button.
        /// </summary>
        private void txtMKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车查询药品
            if (e.KeyChar == '\r')
            {
                cmdFind_Click(sender, e);
            }
        }

        /// <summary>
        /// Find leaves new mode first, like cmdShowAll and cmdQuery.
        /// </summary>
        private void cmdFind_Click(object sender, EventArgs e)
        {
            if (cmdCancel.Enabled == true)
            {
                //回到查询前的状态
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }
            // A key that trims to empty (for example "   ") shows a message and refocuses the box
            // instead of querying.
            if (txtMKey.Text.Trim().Equals(""))
            {
                MessageBox.Show("请输入药品查找条件！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMKey.Focus();
            }
            else
            {
                ((clsCtl_Alias)objController).m_mthQueryMedicine();
            }
        }
        /// <summary>
        /// Nothing happens while the medicine grid has no rows.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            if (dtgMedicineList.Rows.Count == 0) return;
            // The alias code is read before m_mthClearTXT and written back afterwards. For
            // example, "A01" stays in the box, fully selected, so typing replaces it.
            string strCode = this.txtAliasCode.Text.Trim();
            ((clsCtl_Alias)objController).m_mthClearTXT();
            // Enters new mode: cmdCancel on marks the entry as pending, and cmdDelete off prevents
            // deleting during entry.
            cmdCancel.Enabled = true;
            cmdDelete.Enabled = false;

            // cmdSave is switched on here in case it was disabled when entering new mode.
            if (cmdSave.Enabled == false)
            {
                cmdSave.Enabled = true; //启用保存按钮
            }
            txtAliasCode.Text = strCode;
            txtAliasCode.Focus();
            txtAliasCode.SelectAll();
        }


        //回车保存数据
        private void cmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the status combo saves directly, instead of tabbing like the other input
            // fields.
            if (e.KeyCode == Keys.Return)
            {
                cmdSave_Click(sender, e);
            }
        }

        /// <summary>
        /// The save goes ahead only when m_blnTxtIsNull returns false. The same gate guards the
        /// saves triggered from the grid-click prompts.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (((clsCtl_Alias)objController).m_blnTxtIsNull())
            { return; }
            else
            {
                ((clsCtl_Alias)objController).m_mthSaveAlias();       //保存药品别名信息
            }
        }

        /// <summary>
        /// Leaves new mode and hands off to m_mthGetAlias, as a click on the alias grid does.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            cmdCancel.Enabled = false;
            //获取药品别名信息
            ((clsCtl_Alias)objController).m_mthGetAlias();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Button2 (Cancel) is the default button, so pressing Enter on the dialog does not
            // delete.
            if (MessageBox.Show("确实删除该别名?", "删除询问", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            { return; }
            else
            {
                //删除药品别名
                ((clsCtl_Alias)objController).m_blnDeleteAlias();
            }
        }

        /// <summary>
        /// Enter in the alias search box runs the same path as the Query button.
        /// </summary>
        private void txtAKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车查询药品别名
            if (e.KeyChar == '\r')
            {
                cmdQuery_Click(sender, e);
            }
        }

        /// <summary>
        /// Leaves new mode before querying aliases, like cmdFind and cmdShowAll.
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            if (cmdCancel.Enabled == true)
            {
                //回到查询前的状态
                cmdDelete.Enabled = true;
                cmdCancel.Enabled = false;
            }
            //查询药品别名信息
            ((clsCtl_Alias)objController).m_mthQueryAlias();
        }

        /// <summary>
        /// Shared KeyDown handler for the code boxes and cmbFlag. Enter is turned into a Tab
        /// keystroke, so focus moves to the next control in tab order.
        /// </summary>
        private void textBoxTab(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPress filter for the code boxes. One typed character must match a single ASCII letter
        /// or digit. Otherwise it is suppressed unless it is backspace (8), '.' or Enter (13). For
        /// example, 'a', '7' and '.' pass, while '-' and a space are blocked.
        /// </summary>
        private void m_mthNumEngable(object sender, KeyPressEventArgs e)
        {
            string strPattern = "^[A-Za-z0-9]+$"; //数字或字母
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), strPattern))
            {
                if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != 13)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter-to-Tab behavior, the same as textBoxTab, used by both the alias name and print
        /// name boxes.
        /// </summary>
        private void txtAliasName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Both txtAliasName and m_txtPrintName wire this Leave handler, but it always reads
        /// txtAliasName. It derives the pinyin and wubi codes from the trimmed alias name.
        /// </summary>
        private void txtAliasName_Leave(object sender, System.EventArgs e)
        {
            if (this.txtAliasName.Text.Trim() != "")
            {
                jalmeDor.Pub.Utility.clsCreateChinaCode objPubMethod = new jalmeDor.Pub.Utility.clsCreateChinaCode();
                String temPyCode = objPubMethod.m_strCreateChinaPinyinCode(this.txtAliasName.Text.Trim());
                String temWbCode = objPubMethod.m_strCreateChinaWubiCode(this.txtAliasName.Text.Trim());
                // Setting Text in code is not limited by MaxLength, so each code is cut here to
                // the boxes' MaxLength of 50. For example, a 63-character code keeps its first 50
                // characters.
                if (temPyCode.Length > 50)
                {
                    txtPyCode.Text = temPyCode.Substring(0, 50);
                }
                else
                {
                    txtPyCode.Text = temPyCode;
                }
                if (temWbCode.Length > 50)
                {
                    txtWbCode.Text = temWbCode.Substring(0, 50);
                }
                else
                {
                    txtWbCode.Text = temWbCode;
                }
            }
            else
            {
                // An empty name clears both code boxes, so codes from a previous name do not
                // remain.
                this.txtPyCode.Text = "";
                this.txtWbCode.Text = "";
            }
        }
        /// <summary>
        /// m_txtFlagName is read-only, so this fires when its text is set in code. The exact text
        /// 药品名 locks the alias name and disables delete. Any other text, including empty, unlocks
        /// both.
        /// </summary>
        private void m_txtFlagName_TextChanged(object sender, EventArgs e)
        {
            if (this.m_txtFlagName.Text.Trim() == "药品名")
            {
                this.txtAliasName.ReadOnly = true;
                this.cmdDelete.Enabled = false;
            }
            else
            {
                this.txtAliasName.ReadOnly = false;
                this.cmdDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Recolors every row whenever any rows are added. Each row is reset to black, then rows
        /// whose hidden ColumnAliFlag is 药品名 turn HotTrack. Convert.ToString turns a null cell into
        /// "", so unfilled cells stay black.
        /// </summary>
        private void dtgAliasList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {   
            for (int i = 0; i < this.dtgAliasList.Rows.Count; i++)
            {
                this.dtgAliasList.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                if (Convert.ToString(this.dtgAliasList.Rows[i].Cells["ColumnAliFlag"].Value) == "药品名")
                {
                    this.dtgAliasList.Rows[i].DefaultCellStyle.ForeColor = SystemColors.HotTrack;
                }
            }
        }

        /// <summary>
        /// Same recoloring after a removal. Here Value.ToString() is called directly, so every
        /// remaining row must hold a non-null ColumnAliFlag value.
        /// </summary>
        private void dtgAliasList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            for (int i = 0; i < this.dtgAliasList.Rows.Count; i++)
            {
                this.dtgAliasList.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                if (this.dtgAliasList.Rows[i].Cells["ColumnAliFlag"].Value.ToString() == "药品名")
                {
                    this.dtgAliasList.Rows[i].DefaultCellStyle.ForeColor = SystemColors.HotTrack;
                }
            }
        }

        /// <summary>
        /// Checking the box while the print name is blank (for example "  ") copies the untrimmed
        /// alias name into it and focuses it. Unchecking, or an existing print name, leaves the box
        /// unchanged.
        /// </summary>
        private void m_cbkPrintFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbkPrintFlag.Checked && this.m_txtPrintName.Text.Trim().Length == 0)
            {
                this.m_txtPrintName.Text = this.txtAliasName.Text;
                this.m_txtPrintName.Focus();
            }
        }
    }
}
