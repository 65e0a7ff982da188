/*
 * Implements the health-check scheme screen as an IWorkItem user control that hands its data work
 * to a clsCtl_CheckSchemeMain controller built in the constructor. State is shared both ways: the
 * controller keeps the current scheme VO and the member table m_dtQueryResult bound to the grid,
 * and it reads and writes the form through m_mthGetVOFromView, m_mthSetViewFromVO and
 * m_mthClearView. The add path (m_cmdAdd_Click, also run once by Activate) prepares a new scheme.
 * The history path (tsBtnHistory_Click) clears the screen so a scheme can be looked up by number
 * and loaded with its members. Saving and generating are gated by m_blnCheckNotNull, and the print
 * buttons build report tables from the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;
using System.Drawing.Printing;
using jalmeDor.Ehr.Control;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康体检计划界面【发布计划】模块
    /// </summary>
    public partial class ctlCheckSchemeMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// ctlCheckSchemeMain控制器
        /// </summary>
        private clsCtl_CheckSchemeMain m_objController;
        //判断该用户控件是否已初始化
        private int m_intIsInit;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlCheckSchemeMain()
        {
            // The designer controls must exist before the controller is built, because the
            // controller receives this control and works with its members.
            InitializeComponent();
            m_objController = new clsCtl_CheckSchemeMain(this);
            m_intIsInit = 0;
            // With auto-generation off, the grid shows only the designer columns, each bound to a
            // result-table column through its DataPropertyName, for example m_colPrint to
            // "hascheck". Extra columns in the bound table stay hidden.
            this.m_dgvCheckMember.AutoGenerateColumns = false;
            clsCtl_Public l_objCtl = new clsCtl_Public();
            // The shared helper attaches row painting to the member grid. The helper object is not
            // needed after this call.
            l_objCtl.m_mthDataGridViewRowPostPaint(m_dgvCheckMember);
            l_objCtl = null;
        }

        /// <summary>
        /// 用户控件的自行初始化。
        /// </summary>
        public void Activate()
        {  
            //判断该用户控件是否初始化，仅执行一次初始化
            if (this.m_intIsInit == 0)
            {
                // The flag is set before the steps run, so a second Activate call returns early
                // even if a step below throws.
                this.m_intIsInit = 1;
                // The list-view columns must be set up before m_cmdAdd_Click puts the screen into
                // add mode.
                m_mthInitTxtListView();   //初始化健康体检计划界面ListView(下拉列表)
                // Passing null sender and args is acceptable because m_cmdAdd_Click never reads
                // them. The screen therefore opens ready for a new scheme rather than for history
                // lookup.
                m_cmdAdd_Click(null, null); //增加健康体检计划
                m_mthSetTemplate(new Control[] { this.m_txtRemark });  //设置文本框模板
            }
        }

        /// <summary>
        /// 接口IWorkItem方法：清化窗体所有输入框（暂不实现）。
        /// </summary>
        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 接口IWorkItem方法：删除（暂不实现）。
        /// </summary>
        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// 接口IWorkItem方法：退出程序。
        /// </summary>
        public void Exit()
        {
            // The control removes itself from its hosting form and then disposes itself. After
            // Exit the instance must not be used again.
            Form l_objForm = this.FindForm();
            l_objForm.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// 模块名称（包含命名空间），用于系统弹出页面判定 
        /// </summary>
        public string ItemName
        {
            get
            {
                // The control's Name serves as the identity the host uses for this work item.
                return this.Name;
            }
        }

        /// <summary>
        /// 接口IWorkItem方法：打印方法（暂不实现）。
        /// </summary>
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 接口IWorkItem方法：保存方法（暂不实现）。
        /// </summary>
        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 模块标题 
        /// </summary>
        public string Title
        {
            get
            {
                // Returns the AccessibleDescription set in the designer, which doubles as the
                // module title.
                return this.AccessibleDescription;
            }
        }

        /// <summary>
        /// 当模块的所有控件在进行键盘KeyDown操作的接口方法
        /// </summary>
        /// <param name="e">键盘对象属性</param>
        public void onKeyDown(KeyEventArgs e)
        {
            // The host forwards key presses here. Each key calls the same handler as the toolbar
            // button whose caption shows that key, and any other key is ignored.
            if (e.KeyCode == Keys.F3)   //保存
            {
                m_cmdSave_Click(null, null);
            }
            else if (e.KeyCode == Keys.F2)   //添加新记录
            {
                this.m_cmdAdd_Click(null, null);
            }
            else if (e.KeyCode == Keys.F1)   //查看历史录入
            {
                this.tsBtnHistory_Click(null, null);
            }
            else if (e.KeyCode == Keys.F4)   //删除
            {
                this.m_cmdDel_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)   //体检结果录入
            {
                this.tlsImport_Click(null, null);
            }
            else if (e.KeyCode == Keys.F10)  //个人信息
            {
                this.m_cmdMemberInfo_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)  //退出界面 
            {
                this.m_cmdExit_Click(null, null);
            }
        }

        /// <summary>
        /// 初始化ListView。
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            //显示健康体检计划界面ListView
            clsColumns_VO[] m_lstColumnPrimary = new clsColumns_VO[] {
            new clsColumns_VO("地区", "communityname_vchr", HorizontalAlignment.Left,100 ),
            new clsColumns_VO("体检类型", "checktypename_vchr", HorizontalAlignment.Left,110 ),
            new clsColumns_VO("计划编号", "checkschemeid_chr", HorizontalAlignment.Left,130 )
            };
            // The field names in these columns match the m_strFieldsArr the designer gives each
            // txtListView, so each list shows scheme, employee and address rows by those names.
            this.m_txtListSchemeId.m_mthInitListView(m_lstColumnPrimary);

            //显示负责人表ListView
            m_lstColumnPrimary = new clsColumns_VO[] {
            new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left,60 ),
            new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left,120 ),
            new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left,60 )
            };
            // The employee list shows number, name and pinyin code. The designer saves empid_chr
            // as the Value and shows lastname_vchr as the Text.
            this.m_txtListDutyDoc.m_mthInitListView(m_lstColumnPrimary);

            //显示体检地点
            m_lstColumnPrimary = new clsColumns_VO[] {
            new clsColumns_VO("地址", "organnmae_vchr", HorizontalAlignment.Left,330 )
            };
            this.m_txtListCheckAddress.m_mthInitListView(m_lstColumnPrimary);
        }

        /// <summary>
        /// 负责人ListView的数据源。
        /// </summary>
        private System.Data.DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // The employee table is owned by the controller. While it is still null, the list
            // receives null and has nothing to offer.
            if (this.m_objController.m_dtEmployee == null)
            {
                return null;
            }
            else
                return this.m_objController.m_dtEmployee;
        }

        /// <summary>
        /// 体检地点ListView的数据源。
        /// </summary>
        private System.Data.DataTable m_txtListCheckAddress_GetListDataSource()
        {
            // The organisation table from the controller supplies the 体检地点 choices. While the
            // controller has not loaded it, null is returned.
            if (this.m_objController.m_dtSocOrgan == null)
            {
                return null;
            }
            else
            {
                return m_objController.m_dtSocOrgan;
            }
        }

        /// <summary>
        /// 检查是否有必填项没填
        /// </summary>
        /// <returns>true 有 false 没有</returns>
        internal bool m_blnCheckNotNull()
        {
            // The return value means "something is missing": true after the first failed check
            // shows its message, false when all checks pass. The checks run in on-screen order, so
            // only the first problem is reported. An area needs both a Value and visible Text.
            if (string.IsNullOrEmpty(this.m_cboTVArea.Value) || string.IsNullOrEmpty(this.m_cboTVArea.Text))
            {
                MessageBox.Show("请选择地区！", "提示");
                return true;
            }
            // SelectedValue is tested for null before ToString, so a typed check-type name that
            // matches no list item is rejected here.
            if (string.IsNullOrEmpty(this.m_cboCheckType.Text) || this.m_cboCheckType.SelectedValue == null || string.IsNullOrEmpty(this.m_cboCheckType.SelectedValue.ToString()))
            {
                MessageBox.Show("请选择体检类型！", "提示");
                return true;
            }
            // A date box counts as empty when its text equals the blank form of the 年/月/日 mask
            // shown below, with spaces in place of digits.
            if (this.m_dtpNotifyDat.Text == "    年  月  日")
            {
                MessageBox.Show("请选择通知时间！", "提示");
                return true;
            }
            if (this.m_dtpStartDat.Text == "    年  月  日")
            {
                MessageBox.Show("请选择计划开始时间！", "提示");
                return true;
            }
            if (this.m_dtpEndDat.Text == "    年  月  日")
            {
                MessageBox.Show("请选择计划结束时间！", "提示");
                return true;
            }
            // Only the address text is checked. Free text not chosen from the list is accepted.
            if (string.IsNullOrEmpty(this.m_txtListCheckAddress.Text))
            {
                MessageBox.Show("请输入体检地点！", "提示");
                return true;
            }
            DateTime l_datStartDat, l_datEndDat;
            // Failing to parse either date gives the same message as a reversed range. Days < 0
            // rejects only an end date before the start date: equal dates give 0 and pass, and an
            // end one day earlier gives -1 and fails.
            if (!DateTime.TryParse(this.m_dtpStartDat.Text, out l_datStartDat) || !DateTime.TryParse(this.m_dtpEndDat.Text, out l_datEndDat)
                || (l_datEndDat - l_datStartDat).Days < 0)
            {
                MessageBox.Show("请选择正确的计划时间！", "提示");
                return true;
            }
            // The duty doctor and the remark are not required by this check.
            return false;
        }

        /// <summary>
        /// 从控件中获取数据放入VO
        /// </summary>
        /// <param name="p_objRecord">健康体检计划VO</param>
        internal void m_mthGetVOFromView(ref clsCheckScheme_VO p_objRecord)
        {
            // Precondition: m_cboCheckType.SelectedValue must be non-null, as m_blnCheckNotNull
            // ensures before a save. The area is stored twice, as its code (Value) and as its
            // trimmed display text.
            p_objRecord.m_strCheckArea_vchr = this.m_cboTVArea.Value;
            p_objRecord.m_strCheckArea = this.m_cboTVArea.Text.Trim();
            p_objRecord.m_strCheckType_chr = this.m_cboCheckType.SelectedValue.ToString();
            p_objRecord.m_strCheckTypeName = this.m_cboCheckType.Text.Trim();
            // On a new scheme this box has been cleared, so the VO carries an empty number.
            p_objRecord.m_strCheckSchemeId_chr = this.m_txtListSchemeId.Text;
            // Dates are copied as the mask's display text, not as DateTime values.
            p_objRecord.m_strNotifyDat_dat = this.m_dtpNotifyDat.Text;
            p_objRecord.m_strStartDat_dat = this.m_dtpStartDat.Text;
            p_objRecord.m_strEndDat_dat = this.m_dtpEndDat.Text;
            p_objRecord.m_strCheckAddress_vchr = this.m_txtListCheckAddress.Text;
            p_objRecord.m_strRemark_vchr = this.m_txtRemark.Text;
            // The duty doctor is stored both as the employee id (the list's Value) and as the
            // displayed name.
            p_objRecord.m_strDutyDoctorID_chr = this.m_txtListDutyDoc.Value;
            p_objRecord.m_strDutyDoctorName = this.m_txtListDutyDoc.Text;
        }

        /// <summary>
        /// 把VO数据显示到控件中
        /// </summary>
        /// <param name="p_objRecord">健康体检计划VO</param>
        internal void m_mthSetViewFromVO(clsCheckScheme_VO p_objRecord)
        {
            // A null VO leaves the form unchanged.
            if (p_objRecord == null)
            { return; }

            // Value is set before Text, so the combo's code and caption both come from the VO.
            this.m_cboTVArea.Value = p_objRecord.m_strCheckArea_vchr;
            this.m_cboTVArea.Text = p_objRecord.m_strCheckArea;
            // The check type is chosen by its display name, not by code, so the combo's items must
            // already contain that name.
            this.m_cboCheckType.Text = p_objRecord.m_strCheckTypeName.Trim();
            // Text and Value of the scheme-number box are both set to the same id.
            this.m_txtListSchemeId.Text = p_objRecord.m_strCheckSchemeId_chr;
            this.m_txtListSchemeId.Value = p_objRecord.m_strCheckSchemeId_chr;
            this.m_dtpNotifyDat.Text = p_objRecord.m_strNotifyDat_dat;
            this.m_dtpStartDat.Text = p_objRecord.m_strStartDat_dat;
            this.m_dtpEndDat.Text = p_objRecord.m_strEndDat_dat;           
            this.m_txtListCheckAddress.Text = p_objRecord.m_strCheckAddress_vchr;
            this.m_txtRemark.Text = p_objRecord.m_strRemark_vchr;
            this.m_txtListDutyDoc.Value = p_objRecord.m_strDutyDoctorID_chr;
            this.m_txtListDutyDoc.Text = p_objRecord.m_strDutyDoctorName;
            // Once a scheme is shown, 体检结果录入 is enabled. tlsImport_Click still checks that a
            // scheme with an id is loaded.
            this.tlsImport.Enabled = true;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        internal void m_mthClearView()
        {
            // Every input is reset to empty. The grid, the controller state and the enabled state
            // of the buttons are not changed here.
            this.m_cboTVArea.Value = "";
            this.m_cboTVArea.Text = "";
            // SelectedValue and SelectedText are both assigned an empty string.
            this.m_cboCheckType.SelectedValue = "";
            this.m_cboCheckType.SelectedText = "";
            this.m_txtListSchemeId.Text = "";
            this.m_txtListSchemeId.Value = "";
            this.m_dtpNotifyDat.Text = "";
            this.m_dtpStartDat.Text = "";
            this.m_dtpEndDat.Text = "";
            this.m_txtListCheckAddress.Text = "";
            this.m_txtListCheckAddress.Value = "";
            this.m_txtRemark.Text = "";
            // For this one hjalriria number, a new or cleared form defaults the duty doctor to the
            // logged-in employee. All others start blank.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "440606001")
            {
                this.m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                this.m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            }
            else
            {
                this.m_txtListDutyDoc.Value = "";
                this.m_txtListDutyDoc.Text = "";
            }

        }

        #region 事件
        /// <summary>
        /// 点击退出按钮触发事件
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Closing runs the same path as the IWorkItem Exit method.
            this.Exit();
        }

        /// <summary>
        /// 点击【生成计划】按钮触发事件
        /// </summary>
        private void m_cmdMakeScheme_Click(object sender, EventArgs e)
        {
            //检查是否有必填项没填           
            if (this.m_blnCheckNotNull())
            {
                // When a required field is missing, the message has already been shown and the
                // controller is not called.
                return;
            }
            this.m_objController.m_mthMakeScheme();
        }

        /// <summary>
        /// 点击【保存】按钮触发事件
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            //检查是否有必填项没填           
            if (this.m_blnCheckNotNull())
            {
                return;
            }
            // The validation is the same as for 生成计划. The save itself, and what it reads from the
            // form, happens in the controller.
            this.m_objController.m_mthSave();
        }

        /// <summary>
        /// 点击【查询】按钮触发事件
        /// </summary>
        private void m_cmdQueryMember_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthQuery();
        }

        /// <summary>
        /// 点击【过滤】按钮触发事件
        /// </summary>
        private void m_cmdFilter_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthFilter();
        }

        /// <summary>
        /// 删除计划检查居民
        /// </summary>
        private void m_cmdDelMember_Click(object sender, EventArgs e)
        {
            // Without a current grid row there is nothing to remove, so the controller is not
            // called.
            if (this.m_dgvCheckMember.CurrentRow == null)
                return;
            this.m_objController.m_mthDelSchemeMember();
        }

        /// <summary>
        /// 增加计划检查居民
        /// </summary>
        private void m_cmdAddMember_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthAddMember();
        }

        /// <summary>
        /// 设置体检项目
        /// </summary>
        private void m_cmdSetCheckItem_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthSetCheckItem();
        }

        /// <summary>
        /// 打印全选按钮
        /// </summary>
        private void m_cmdPrintSelectAll_Click(object sender, EventArgs e)
        {
            // Nothing happens until a member table with at least one row is loaded.
            if (this.m_objController.m_dtQueryResult == null || this.m_objController.m_dtQueryResult.Rows.Count <= 0)
                return;
            // The button caption acts as the toggle state: 打印全选 sets "hascheck" on every row and
            // switches the caption, and 取消全选 clears it again. The grid's print checkboxes are
            // bound to that column, so they follow the change.
            if (this.m_cmdPrintSelectAll.Text == "打印全选")
            {
                for (int i = 0; i < this.m_objController.m_dtQueryResult.Rows.Count; i++)
                {
                    this.m_objController.m_dtQueryResult.Rows[i]["hascheck"] = true;
                }
                this.m_cmdPrintSelectAll.Text = "取消全选";
            }
            else if (this.m_cmdPrintSelectAll.Text == "取消全选")
            {
                for (int i = 0; i < this.m_objController.m_dtQueryResult.Rows.Count; i++)
                {
                    this.m_objController.m_dtQueryResult.Rows[i]["hascheck"] = false;
                }
                this.m_cmdPrintSelectAll.Text = "打印全选";
            }
        }

        /// <summary>
        /// 【查看历史计划】按钮触发事件
        /// </summary>
        private void tsBtnHistory_Click(object sender, EventArgs e)
        {
            // Switches to lookup mode. The number box becomes editable and white again, which
            // reverses what m_cmdAdd_Click sets.
            this.m_txtListSchemeId.Enabled = true;
            this.m_txtListSchemeId.Text = "";
            this.m_txtListSchemeId.Value = "";
            this.m_txtListSchemeId.BackColor = System.Drawing.Color.White;
            this.m_cmdMakeScheme.Enabled = false;
            // The controller's current scheme, member table and both save flags are reset, so
            // nothing from the previous scheme carries into the next lookup.
            this.m_objController.m_BlnSaveSchmeItem = false;
            this.m_objController.m_objCurCheckSchemeVO = null;
            this.m_objController.m_dtQueryResult = null;
            // The grid is bound to the now-null table, which empties it.
            this.m_dgvCheckMember.DataSource = this.m_objController.m_dtQueryResult;
            this.m_objController.m_blnSaveSchemeItem = false;
            // The count after 人数 is left blank until members are loaded.
            this.groupBox1.Text = "计划检查居民 -- 人数：";
            this.m_mthClearView();
            this.m_txtListSchemeId.Focus();
        }

        /// <summary>
        /// 【增加】按钮事件，增加触发事件
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {       
            // In add mode the number box is disabled and greyed out, because a new scheme has no
            // number yet.
            this.m_txtListSchemeId.Enabled = false;           
            this.m_txtListSchemeId.Text = "";
            this.m_txtListSchemeId.Value = "";
            this.m_txtListSchemeId.BackColor = Color.FromArgb(242, 242, 242);
            // The notice date defaults to today, in the same 年/月/日 form the mask uses.
            m_dtpNotifyDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_cboTVArea.Focus();
            // Only 生成计划 stays usable. The print, overview, check-item and remove-member buttons
            // stay disabled until they are re-enabled later.
            this.m_cmdMakeScheme.Enabled = true;
            this.m_cmdPrintSelectAll.Enabled = false;
            this.m_cmdPrintPreView.Enabled = false;
            this.m_cmdSeeTotal.Enabled = false;
            this.m_cmdSetCheckItem.Enabled = false;
            this.m_cmdDelMember.Enabled = false;
            // The flag is set before m_mthAddScheme runs, so the controller treats what follows as
            // a new scheme.
            this.m_objController.m_BlnSaveSchmeItem = true;
            this.m_objController.m_mthAddScheme();
        }

        /// <summary>
        /// 按 Enter 键实现Tab 效果
        /// </summary>
        private void m_txtEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control the same way Tab does.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 打印相关函数
        /// </summary>
        /// <param name="p_intRdbCheckedIndex">打印类型</param>
        private void m_ShowPrintDlg(int p_intRdbCheckedIndex)
        {
            // Index 1 builds the overview (一览表) from all loaded members. Index 2 builds the print
            // preview from the rows whose print box is ticked. With no scheme loaded, nothing
            // happens.
            if (this.m_objController.m_objCurCheckSchemeVO == null)
                return;
            clsCheckScheme_VO m_objViewCheckSchemeVO = new clsCheckScheme_VO();
            m_mthGetVOFromView(ref m_objViewCheckSchemeVO);
            // For the report, the area code is replaced by the area's display text, and the type
            // name is taken from the combo text.
            m_objViewCheckSchemeVO.m_strCheckArea_vchr = this.m_cboTVArea.Text;
            m_objViewCheckSchemeVO.m_strCheckTypeName = this.m_cboCheckType.Text;
            //如果datatbale里面没有checkschemeid的下来再有的话增加
            if (!m_objController.m_dtQueryResult.Columns.Contains("checkschemeid_chr"))
            {
                // The report source table needs a checkschemeid_chr column. When the member table
                // lacks it, the column is added and every row gets the scheme number shown on
                // screen.
                m_objController.m_dtQueryResult.Columns.Add("checkschemeid_chr", typeof(string));
                foreach (DataRow l_dtTempRow in m_objController.m_dtQueryResult.Rows)
                {
                    l_dtTempRow["checkschemeid_chr"] = m_objViewCheckSchemeVO.m_strCheckSchemeId_chr;
                }
            }
            // The view reads the table currently bound to the grid, so the column added above must
            // be in that same table.
            DataView l_objDataView = new DataView(this.m_dgvCheckMember.DataSource as DataTable);
            if (p_intRdbCheckedIndex == 2)
            {
                // Index 2 keeps only rows whose "hascheck" is true. With index 1, every row goes
                // into the report.
                l_objDataView.RowFilter = "hascheck = true";
            }
            //用来绑定一览表的
            DataTable l_dtTableResult = l_objDataView.ToTable(false, 
                new string[] { "diseasename_vchr", "diseaseicd_vchr", "familycode_chr", "inhabitantcode_chr", "sex_chr",
                "birth_dat","homepc_chr","homephone_vchr","homeaddress_vchr","lastname_vchr" });
            //生成用来进行formwork中datasourse的datatable
            DataTable l_dtbSourceDatatable = l_objDataView.ToTable(false,
                new string[] { "checkschemeid_chr", "diseasename_vchr", "diseaseicd_vchr", "familycode_chr", "inhabitantcode_chr", "sex_chr",
                "birth_dat","homepc_chr","homephone_vchr","homeaddress_vchr","lastname_vchr" });
            // The source table differs from the overview table only by the leading scheme-number
            // column, and its resident code column is renamed inhabitantid_vchr.
            l_dtbSourceDatatable.Columns["inhabitantcode_chr"].ColumnName = "inhabitantid_vchr";
            //打印预览的计划检查居民数据为空时
            if ((l_dtTableResult == null) || (l_dtbSourceDatatable == null))
                return;
            // The empty-selection message appears only for the preview. An empty overview still
            // goes on to the report.
            if (p_intRdbCheckedIndex == 2 && l_dtbSourceDatatable.Rows.Count < 1)
            {
                MessageBox.Show("请选择要预览的计划检查居民！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ctlCheckSchemeReport l_ctlCheCheckSchemeReport = new ctlCheckSchemeReport(l_dtTableResult, l_dtbSourceDatatable, m_objViewCheckSchemeVO, p_intRdbCheckedIndex);
            clsCtl_Public ctlpublic = new clsCtl_Public();
            // The report control is handed to the main form through reflection. Any earlier item
            // is removed first, and then the control is shown.
            ctlpublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthRemoveIWorkItem", l_ctlCheCheckSchemeReport, this.FindForm());
            ctlpublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", l_ctlCheCheckSchemeReport, this.FindForm());

        }

        /// <summary>
        /// 查看一览表
        /// </summary>
        private void m_cmdSeeTotal_Click(object sender, EventArgs e)
        {
            m_ShowPrintDlg(1);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdPrintPreView_Click(object sender, EventArgs e)
        {
            m_ShowPrintDlg(2);
        }

        /// <summary>
        /// 个人信息按钮事件
        /// </summary>
        private void m_cmdMemberInfo_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid has no rows. Because the grid is single-select,
            // SelectedCells[0] below is in the one chosen row.
            if (this.m_dgvCheckMember.Rows.Count < 1)
            {
                return;
            }

            if (this.m_dgvCheckMember.SelectedCells.Count < 1)
            {
                MessageBox.Show("请在计划检查居民列表中选择一居民", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }            
            // The resident code is read from the bound DataRowView, not from the cell, so it is
            // found by column name wherever the column is placed.
            DataRowView l_drvCurvalue = (DataRowView)this.m_dgvCheckMember.Rows[this.m_dgvCheckMember.SelectedCells[0].RowIndex].DataBoundItem;

            clsInhabitantRecord_VO inhabitant = new clsInhabitantRecord_VO();
            inhabitant.m_strINHABITANTCODE_CHR = l_drvCurvalue["inhabitantcode_chr"].ToString().Trim();
            // Only the trimmed resident code is filled into the VO before it is passed with mode 2
            // and the owning form.
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(inhabitant, 2, this.FindForm());
        }

        /// <summary>
        /// 体检结果录入
        /// </summary>
        private void tlsImport_Click(object sender, EventArgs e)
        {
            clsCheckScheme_VO l_objRecord = this.m_objController.m_objCurCheckSchemeVO;
            // Result entry opens only for a loaded scheme with a non-empty number. Otherwise the
            // button does nothing.
            if (l_objRecord == null || string.IsNullOrEmpty(l_objRecord.m_strCheckSchemeId_chr))
            {
                return;
            }
            clsCtl_SameFuctionInModules.m_mthShowCheckResultImport(l_objRecord.m_strCheckSchemeId_chr, this.FindForm());
        }

        private System.Data.DataTable m_txtListSchemeId_GetListDataSource()
        {
            // The list offers schemes dated from one year before now to one month after now,
            // fetched again through the controller each time the list asks for data.
            DateTime l_datStart = System.DateTime.Now.AddYears(-1);
            DateTime l_datEnd = System.DateTime.Now.AddMonths(1);
            System.Data.DataTable l_dtTable = this.m_objController.m_mthGetCheckScheme(l_datStart, l_datEnd);
            if (l_dtTable != null)
            {
                return l_dtTable;
            }
            else
                return null;
        }

        /// <summary>
        /// 失去焦点触发事件
        /// </summary>
        private void m_txtListSchemeId_Leave(object sender, EventArgs e)
        {
            // While a scheme is loaded, leaving the box puts back its number, so half-typed text
            // does not stay as if it were the chosen scheme.
            if (m_txtListSchemeId.ReadOnly == true)
                return;
            if (this.m_objController.m_objCurCheckSchemeVO == null)
                return;
            this.m_txtListSchemeId.Text = this.m_objController.m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
            this.m_txtListSchemeId.Value = this.m_objController.m_objCurCheckSchemeVO.m_strCheckSchemeId_chr;
        }

        /// <summary>
        /// 编号ListView键盘事件处理
        /// </summary>
        private void m_txtListSchemeId_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_txtListSchemeId.ReadOnly == true)
                return;
            // Enter runs the same load as choosing an item from the drop-down list.
            if (e.KeyCode == Keys.Enter)  //回车事件
            {
                this.m_txtListSchemeId_ItemSelectedOK(null, null);
            }
        }

        /// <summary>
        /// 编号ListView项目选中时执行的方法
        /// </summary>
        private void m_txtListSchemeId_ItemSelectedOK(object s, EventArgs e)
        {
            // An empty condition string loads all members of the scheme.
            m_txtListSchemeId_ItemSelectedOK_Control("");
        }
        /// <summary>
        /// 编号ListView项目选中时执行的方法
        /// </summary>
        ///<param name="m_strConditionArr">条件字符串</param>
        public void m_txtListSchemeId_ItemSelectedOK_Control(string m_strConditionArr)
        {
            //输入内容为空
            if (this.m_txtListSchemeId.Text.Trim() == "")
            {
                // Blank input is rejected before the controller is called.
                MessageBox.Show("请输入体检计划编号！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The lookup writes straight into the controller's current-scheme field, replacing
            // whatever scheme was there before.
            this.m_objController.m_mthGetCheckScheme(this.m_txtListSchemeId.Text, out this.m_objController.m_objCurCheckSchemeVO);
            //输入的编号不存在对应的体检计划
            if (this.m_objController.m_objCurCheckSchemeVO == null)
            {
                // When no scheme is found, the form, grid and member table keep what they held.
                MessageBox.Show("不存在此计划编号的体检计划！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.m_mthSetViewFromVO(this.m_objController.m_objCurCheckSchemeVO);
                // The condition string passed in narrows the member query. A null result leaves
                // the grid bound to its previous table.
                this.m_objController.m_lngGetCheckSchemeMemberForPrint(this.m_txtListSchemeId.Text, m_strConditionArr, out this.m_objController.m_dtQueryResult);
                if (this.m_objController.m_dtQueryResult != null)
                {
                    this.m_dgvCheckMember.DataSource = this.m_objController.m_dtQueryResult;
                }
                // After a successful load, focus moves on to the next control.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 删除健康体检计划按钮事件
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // The delete uses the number shown in the box, which is empty in add mode and after a
            // reset.
            if (this.m_txtListSchemeId.Text == string.Empty)
            {
                MessageBox.Show("请选择要删除的体检计划。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The question names the area, type and number, and defaults to No so that a stray
            // Enter does not delete.
            if (MessageBox.Show("确实要删除【" + this.m_cboTVArea.Text + "】，类别为【" + this.m_cboCheckType.Text + "】，编号为【" + this.m_txtListSchemeId.Text + "】的体检计划么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Int64 l_lngRes = 0;
                l_lngRes = this.m_objController.m_lngDeleteCheckScheme(this.m_txtListSchemeId.Text);
                // Any positive result counts as success. Zero or a negative value shows the
                // failure message and leaves the screen as it is.
                if (l_lngRes > 0)
                {
                    MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DateTime l_datStart = System.DateTime.Now.AddYears(-1);
                    DateTime l_datEnd = System.DateTime.Now.AddMonths(1);
                    // The scheme list is reloaded with the same one-year-back, one-month-ahead
                    // window, so the deleted number is no longer offered.
                    System.Data.DataTable l_dtTable = this.m_objController.m_mthGetCheckScheme(l_datStart, l_datEnd); 
                    if (l_dtTable != null)
                    {
                        this.m_txtListSchemeId.m_mthReGetDataSource(l_dtTable);
                    }
                    // After deleting, the screen returns to lookup mode with everything cleared.
                    this.tsBtnHistory_Click(null, null);
                }
                else
                {
                    MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// 未参加体检人员列表
        /// </summary>
        private void m_cmdWTJRYLB_Click(object sender, EventArgs e)
        {
            frmNoCheckResultList l_objForm = new frmNoCheckResultList();
            // The list opens modally, so this screen waits until that form is closed.
            l_objForm.ShowDialog();
        }

        #endregion

        #region 方法
        /// <summary>
        /// button MouseMove事件
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// button MouseLeave事件
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// button按下的事件
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion
    }
}
