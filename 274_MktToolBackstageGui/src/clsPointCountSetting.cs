/*
 * Drives a WinForms points-settings screen: it loads the base point rules, the special tasks and
 * the holiday activities through clsMktDomain, builds one user control per task or activity on the
 * form, and writes changes back. Set_GUI_Apperance must run before m_thInit, because every method
 * reads and moves controls on m_objViewer. Task controls stack in pTopBack and activity controls
 * stack in panelDown, each placed by a shared Y cursor that the add, delete and re-layout code all
 * move. After each layout change, btnOK is moved to 10 pixels below panelDown. A second tab lists
 * users' points, lets them be edited and saved, and shows each user's history of point changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mkt.Tool.Backstage.Gui.userControls;
using System.Windows.Forms;
using Mkt.Tool.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Control;
using Mkt.Tool.Backstage.Gui.Properties;

namespace Mkt.Tool.Backstage.Gui
{
  /// <summary>
  /// Controller for frmPointCountSetting. It holds the layout cursors, the task and activity
  /// controls currently on screen, and the data loaded at start. Every click handler it wires up
  /// captures this instance and changes these fields.
  /// </summary>
  internal  class clsPointCountSetting :jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 积分设置
        /// </summary>
     
        #region 初始化
        private frmPointCountSetting m_objViewer;
        /// <summary>
        /// True when m_initGetBaseTask found no base row, so m_SaveBaseTask inserts the base
        /// settings instead of modifying them. Only m_initGetBaseTask sets it, so a successful save
        /// leaves it unchanged.
        /// </summary>
        private bool m_blnIsAdd;
        /// <summary>
        /// Single domain object shared by loading, saving, deleting and the user-points queries.
        /// m_SaveBaseTask also creates its own instance to save the point tasks.
        /// </summary>
        private clsMktDomain m_objDomain;
        /// <summary>
        /// 绑定窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, so this controller
            // only works with frmPointCountSetting. m_objViewer is set before the base setup runs.
            this.m_objViewer = (frmPointCountSetting)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        /// <summary>
        /// Next position for a task control in pTopBack. m_thInit and the delete handler reset it
        /// to 25 pixels below label11, and m_mthAddSpeTask moves it down by each control's height
        /// plus 5.
        /// </summary>
        internal int CtlTaskLocationX;
        internal int CtlTaskLocationY;
        /// <summary>
        /// Next position for an activity control in panelDown. It is reset to 10 pixels right of
        /// and 20 pixels below label38, and moves down by each control's height with no gap.
        /// </summary>
        internal int CtlActLocationX;
        internal int CtlActLocationY;
        /// <summary>
        /// Task controls now on the form, in screen order. The delete handler re-places them in
        /// this order.
        /// </summary>
        List<UserCtlTask> listTask = new List<UserCtlTask>();
        /// <summary>
        /// Activity controls now on the form, in screen order. The activity delete handler
        /// re-places them in this order.
        /// </summary>
        List<UserCtlSpecPointAtt> listActs = new List<UserCtlSpecPointAtt>();
        /// <summary>
        /// Rows read by m_initGetTasks whose specActivity_int is not 1. m_initTaskView turns each
        /// one into a control. Rows are only ever appended, so loading twice would draw each task
        /// twice.
        /// </summary>
        private List<clsPointTaskVO> m_lstSpeTask = new List<clsPointTaskVO>();           //特殊任务

        /// <summary>
        /// Rows whose specActivity_int is exactly 1. Each is shown as one UserCtlSpecPointAtt.
        /// </summary>
        private List<clsPointTaskVO> m_lstSpeActivity = new List<clsPointTaskVO>();       //节假日活动

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsPointCountSetting()
        {
            this.m_objDomain = new clsMktDomain();
        }
              
        #endregion
        #region 初始化界面
        /// <summary>
        /// Order matters: base settings first, then both lists are filled from the database, then
        /// controls are built from them. m_initTaskView draws nothing until m_initGetTasks has
        /// filled the lists.
        /// </summary>
        internal void m_thInit()
        {
            // Checks whether any role of the current employee has a name containing the given
            // text. This decides whether the users' points tab stays visible.
            var roleList = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole.AsEnumerable().Where(x => x.m_strNAME_VCHR.Contains("公众号用户积分设置")).ToList();
            // roleList?.Count > 0 is false both when the list is null and when it is empty, so
            // either case hides the tab.
            if (!(roleList?.Count > 0))//判断是否有角色权限
            {
                // Setting Parent to null takes tabPage2 out of its TabControl, so the tab is not
                // shown.
                m_objViewer.tabPage2.Parent = null;
            }
            // Start of the task stack, 25 pixels under label11. The delete handler uses the same
            // offsets, so both must be changed together.
            CtlTaskLocationX =m_objViewer.label11.Location.X;
            CtlTaskLocationY = m_objViewer.label11.Location.Y + 25;
            // Start of the activity stack. The delete handler repeats these offsets too.
            CtlActLocationX = m_objViewer.label38.Location.X + 10;
            CtlActLocationY = m_objViewer.label38.Location.Y + 20;
            m_initGetBaseTask();
            m_initGetTasks();
            m_initTaskView();
        }

        /// <summary>
        /// 任务视图
        /// </summary>
        private void m_initTaskView()
        {
            //加特殊任务
            if (m_lstSpeTask != null && m_lstSpeTask.Count > 0)
            {
                // Each task becomes one UserCtlTask placed under the one before it, so list order
                // becomes screen order.
                foreach (clsPointTaskVO speTaskVO in m_lstSpeTask)
                {
                    m_mthAddOneSpeTask(speTaskVO);
                }
            }
            //加活动
            if (m_lstSpeActivity != null && m_lstSpeActivity.Count > 0)
            {
                // Each activity becomes one UserCtlSpecPointAtt, stacked in panelDown in list
                // order.
                foreach (clsPointTaskVO actVO in m_lstSpeActivity)
                {
                    m_mthAddOneSpeActivity(actVO);
                }
            }
        }
        /// <summary>
        /// 增加一个特殊任务
        /// </summary>
        /// <param name="p_TaskVo"></param>
        private void m_mthAddOneSpeTask(clsPointTaskVO p_TaskVo)
        {
            // Builds the control from the VO and stores the VO in Tag. The delete and edit
            // handlers read Tag, so Tag is where the control's data lives.
            UserCtlTask tc = new UserCtlTask();
            tc.txtPoint.Text = p_TaskVo.m_decPointCount.ToString();
            tc.label1.Text = p_TaskVo.m_strName.ToString();
            tc.Tag = p_TaskVo;
            // A count limit of 0 leaves txtCount with the control's own default text instead of
            // showing 0.
            if (p_TaskVo.m_intCountlimit != 0)
            {
                tc.txtCount.Text = p_TaskVo.m_intCountlimit.ToString();
            }
            //删除事件
            tc.btnDelete.Click += (send, obj) =>
            {
                // Deletion is soft. After Yes is chosen (No is the default button), the VO is
                // marked m_intIsDeleted = 1 and sent through m_lngModifyPointTask. A result of 0
                // or less leaves the control on screen.
                DialogResult dlgRes = MessageBox.Show("请确定是否删除？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgRes == DialogResult.No)
                {
                    return;
                }
                clsPointTaskVO sTask = tc.Tag as clsPointTaskVO;
                if (sTask == null) { return; }
                sTask.m_intIsDeleted = 1;
                if (this.m_objDomain.m_lngModifyPointTask(sTask) <= 0) { return; }

                // The height is read before Dispose so the panels can be shrunk by it afterwards.
                int move = tc.Height;
                this.listTask.Remove(tc);
                tc.Dispose();
                // Re-layout: the cursor returns to the first slot and each remaining control is
                // placed again with flag false, which moves it without growing pTopBack. Example
                // with height 30: controls sit at +25, +60 and +95; deleting the first moves the
                // other two to +25 and +60.
                CtlTaskLocationX = m_objViewer.label11.Location.X;
                CtlTaskLocationY = m_objViewer.label11.Location.Y + 25;
                if (this.listTask.Count > 0)
                {
                    foreach (UserCtlTask item in this.listTask)
                    {
                        this.m_mthAddSpeTask(item, false);
                    }
                }
                // Reverses the growth one add caused: pTopBack shrinks and panelDown moves up by
                // height plus 5. btnOK is then set 10 pixels under panelDown again.
                m_objViewer.pTopBack.Height -= (move + 5);
                this.m_objViewer.panelDown.Location = new System.Drawing.Point(this.m_objViewer.panelDown.Location.X, this.m_objViewer.panelDown.Location.Y - (move + 5));
                this.m_objViewer.btnOK.Location = new System.Drawing.Point(this.m_objViewer.btnOK.Location.X, this.m_objViewer.panelDown.Location.Y + this.m_objViewer.panelDown.Height + 10);

            };
            //编辑事件
            tc.btnEdit.Click += (send, obj) =>
            {
                // The edit dialog receives the current VO. On OK, the VO it returns replaces Tag,
                // so a later delete or edit acts on the edited data.
                clsPointTaskVO m_objGetTasksVO = tc.Tag as clsPointTaskVO;
                if (m_objGetTasksVO != null)
                {
                    frmAddSpecTask frm = new frmAddSpecTask(m_objGetTasksVO);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        clsPointTaskVO tempVO = frm.m_mthGetObj();
                        if (tempVO != null)
                        {
                            tc.txtPoint.Text = tempVO.m_decPointCount.ToString();
                            string m_strName = tempVO.m_strName.ToString();
                            tc.label1.Text = m_strName;
                            tc.Tag = tempVO;
                            // As when the control was built, a zero limit leaves txtCount as it
                            // was.
                            if (tempVO.m_intCountlimit != 0)
                            {
                                tc.txtCount.Text = tempVO.m_intCountlimit.ToString();
                            }
                        }
                    }
                }
            };
            // Flag true adds the control at the cursor, grows pTopBack and pushes panelDown down.
            // The control is then tracked in listTask for later re-layout.
            m_mthAddSpeTask(tc, true);
            listTask.Add(tc);
        }
        /// <summary>
        /// 增加一个ctlspeactivity
        /// </summary>
        /// <param name="objVO"></param>
        internal void m_mthAddOneSpeActivity(clsPointTaskVO objVO)
        {
            // Fills the activity control from the VO: name, the money and points of the exchange
            // base, the multiple and the validity dates. The VO is kept in Tag for the handlers.
            UserCtlSpecPointAtt tSpeAct = new UserCtlSpecPointAtt();
            tSpeAct.txtActName.Text = objVO.m_strName;
            tSpeAct.Tag = objVO;
            tSpeAct.txtBaseMoney.Text = objVO.m_decMoney.ToString();
            tSpeAct.txtBasePoint.Text = objVO.m_decExBaePoint.ToString();
            tSpeAct.txtMutip.Text = objVO.m_intPointmultiples.ToString();
            // DateTimePicker.Value throws ArgumentOutOfRangeException outside MinDate and MaxDate,
            // so the VO's dates must fall in that range. A default DateTime value would throw
            // here.
            tSpeAct.dtpStart.Value = objVO.m_dtValidityStart;
            tSpeAct.dtpEnd.Value = objVO.m_dtValidityEndtime;
            //删除事件
            tSpeAct.btnDelete.Click += (send, evet) =>
            {
                // Same soft delete as for tasks: the VO is marked deleted and modified, and the
                // control stays on screen if the domain call returns 0 or less.
                DialogResult dlgRes = MessageBox.Show("请确定是否删除？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgRes == DialogResult.No)
                {
                    return;
                }
                clsPointTaskVO sTask = tSpeAct.Tag as clsPointTaskVO;
                if (sTask == null) { return; }
                sTask.m_intIsDeleted = 1;
                if (this.m_objDomain.m_lngModifyPointTask(sTask) <= 0) { return; }
                // Activities are packed with no gap, so panelDown shrinks by exactly the height.
                // panelDown is only shortened, not moved.
                int move = tSpeAct.Height;
                this.listActs.Remove(tSpeAct);
                tSpeAct.Dispose();
                // The cursor returns to the first activity slot, and the remaining controls are
                // placed again with flag false so panelDown does not grow.
                CtlActLocationX = this.m_objViewer.label38.Location.X + 10;
                CtlActLocationY = this.m_objViewer.label38.Location.Y + 20;
                if (this.listActs.Count > 0)
                {
                    foreach (var item in this.listActs)
                    {
                        this.m_mthAddCtlSpecActivity(item, false);
                    }
                }
                m_objViewer.panelDown.Height -= (move);
                this.m_objViewer.btnOK.Location = new System.Drawing.Point(this.m_objViewer.btnOK.Location.X, this.m_objViewer.panelDown.Location.Y + this.m_objViewer.panelDown.Height + 10);
            };
            //编辑事件
            tSpeAct.btnEdit.Click += (send, obj) =>
            {
                // On OK, the VO returned by m_objGetTaskVO overwrites every field of the control
                // and becomes its new Tag.
                clsPointTaskVO temVO = tSpeAct.Tag as clsPointTaskVO;
                frmAddPointActivity frm = new frmAddPointActivity(temVO);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    temVO = frm.m_objGetTaskVO();
                    tSpeAct.txtActName.Text = temVO.m_strName;
                    tSpeAct.txtBaseMoney.Text = temVO.m_decMoney.ToString();
                    tSpeAct.txtBasePoint.Text = temVO.m_decExBaePoint.ToString();
                    tSpeAct.txtMutip.Text = temVO.m_intPointmultiples.ToString();
                    tSpeAct.dtpStart.Value = temVO.m_dtValidityStart;
                    tSpeAct.dtpEnd.Value = temVO.m_dtValidityEndtime;
                    tSpeAct.Tag = temVO;
                }
            };
            // Flag true places the control at the cursor and grows panelDown by its height. It is
            // then tracked in listActs.
            m_mthAddCtlSpecActivity(tSpeAct, true);
            this.listActs.Add(tSpeAct);

        }
        #endregion
        #region 获取数据库值
        /// <summary>
        /// 获取模块化基础配置数据
        /// </summary>
        internal void m_initGetBaseTask()
        {
            // Reads the base settings. Only row 0 is used, even if more rows come back.
            DataTable dt = null;
            m_objDomain.m_lngGetBaseTask(out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                // A row exists, so a later save modifies it instead of inserting.
                this.m_blnIsAdd = false;
                DataRow dr = dt.Rows[0];
                m_objViewer.txtReg.Text = dr["registered_dec"].ToString();
                m_objViewer.txtWeiXinReg.Text = dr["weixinreg_dec"].ToString();
                m_objViewer.txtWeiXinRegCount.Text = dr["weixinregcount"].ToString();
                m_objViewer.txtViewWeb.Text = dr["viewofficeweb_dec"].ToString();
                m_objViewer.txtViewWebCount.Text = dr["viewofficewebcount"].ToString();
                m_objViewer.txtOnline.Text = dr["onlineqa_dec"].ToString();
                m_objViewer.txtOnlineCount.Text = dr["onlinecount"].ToString();
                m_objViewer.txtRemder.Text = dr["recommender_dec"].ToString();
                m_objViewer.txtFrdget.Text = dr["recommendreg_dec"].ToString();
                m_objViewer.txtJfjf.Text = dr["chargepoint_dec"].ToString();
                m_objViewer.txtBlDkjf.Text = dr["canusepoint_dec"].ToString();
                m_objViewer.txtBlDkje.Text = dr["deduction_dec"].ToString();
                // Compared as text. A stored validity count of 10000000, which m_SaveBaseTask
                // writes when the box is blank, loads back as a blank box, so blank round-trips as
                // blank.
                if (dr["ValidityCount"].ToString() != "10000000")
                {
                    m_objViewer.txtDateCount.Text = dr["ValidityCount"].ToString();
                }
                // Same round-trip for the use limit: 100000 is written for a blank box and is
                // shown as blank again.
                if (dr["useUpLimit"].ToString() != "100000")
                {
                    m_objViewer.txtUpLimit.Text = dr["useUpLimit"].ToString();
                }
            }
            else
            {
                this.m_blnIsAdd = true;
                return;
            }
        }
        /// <summary>
        /// 获取积分任务
        /// </summary>
        internal void m_initGetTasks()
        {
            // The lists are filled only when the return code is positive and rows came back.
            // Otherwise both stay empty and no control is drawn.
            DataTable dt = null;
            long l_int = m_objDomain.m_lngGetTasks(out dt);
            if (l_int > 0)
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        clsPointTaskVO m_VoPointTask = new clsPointTaskVO();
                        // Every VO gets the current global m_strHJALRIRIAID_CHR value, the same
                        // one m_SaveBaseTask puts on the tasks it builds.
                        m_VoPointTask.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        m_VoPointTask.m_strID = dr["id_vchr"].ToString();
                        m_VoPointTask.m_strName = dr["taskname_vchr"].ToString();
                        // int.Parse throws FormatException on an empty or non-numeric cell, and
                        // DBNull turns into an empty string. So pointmultiples_int must hold a
                        // number in every row.
                        m_VoPointTask.m_intPointmultiples = int.Parse(dr["pointmultiples_int"].ToString());
                        // The flag is compared as trimmed text, so only exactly 1 selects the
                        // activity branch. Anything else, including empty, is treated as a task.
                        if (dr["specActivity_int"].ToString().Trim() == "1")
                        {
                            m_VoPointTask.m_intSpeActivity = 1;
                            // Activity rows must have parseable dates and exchange values.
                            // UpperLimist is the only optional column here and keeps its default
                            // when empty.
                            m_VoPointTask.m_dtValidityStart = DateTime.Parse(dr["validityStarttime_dtm"].ToString());
                            m_VoPointTask.m_dtValidityEndtime = DateTime.Parse(dr["validityEndtime_dtm"].ToString());
                            m_VoPointTask.m_decMoney = decimal.Parse(dr["exchangeMoney_dec"].ToString());
                            m_VoPointTask.m_decExBaePoint = decimal.Parse(dr["exchangePoint_dec"].ToString());
                            if (!string.IsNullOrEmpty(dr["UpperLimist"].ToString()))
                            {
                                m_VoPointTask.m_decUpperLimit = decimal.Parse(dr["UpperLimist"].ToString());

                            }
                            // cashexchangenum_int is parsed as a decimal, so a fractional value
                            // stored there is also accepted.
                            m_VoPointTask.m_decCashexchangeNum = decimal.Parse(dr["cashexchangenum_int"].ToString());
                            this.m_lstSpeActivity.Add(m_VoPointTask);
                        }
                        else
                        {
                            m_VoPointTask.m_intSpeActivity = 0;
                            // Task rows: countlimit may be empty and then keeps its default, which
                            // m_mthAddOneSpeTask treats like 0. pointcount_dec is required.
                            m_VoPointTask.m_strUrl = dr["url_vchr"].ToString();
                            if (!string.IsNullOrEmpty(dr["countlimit"].ToString()))
                            {
                                m_VoPointTask.m_intCountlimit = int.Parse(dr["countlimit"].ToString());
                            }
                            m_VoPointTask.m_decPointCount = decimal.Parse(dr["pointcount_dec"].ToString());
                            this.m_lstSpeTask.Add(m_VoPointTask);
                        }
                    }
                }
            }
        }
        #endregion
        #region 保存积分任务
        /// <summary>
        /// 保存积分任务
        /// </summary>
        internal void m_SaveBaseTask()
        {
            // Blank optional point fields are set to 0 first. For the three count-limited rules,
            // the count box is also set to 0, but only when the points box is blank.
            if (string.IsNullOrEmpty(this.m_objViewer.txtReg.Text))
            {
                this.m_objViewer.txtReg.Text = "0";
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtWeiXinReg.Text))
            {
                this.m_objViewer.txtWeiXinReg.Text = "0";
                this.m_objViewer.txtWeiXinRegCount.Text = "0";
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtViewWeb.Text))
            {
                this.m_objViewer.txtViewWeb.Text = "0";
                this.m_objViewer.txtViewWebCount.Text = "0";
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtOnline.Text))
            {
                this.m_objViewer.txtOnline.Text = "0";
                this.m_objViewer.txtOnlineCount.Text = "0";
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtRemder.Text))
            {
                this.m_objViewer.txtRemder.Text = "0";
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtFrdget.Text))
            {
                this.m_objViewer.txtFrdget.Text = "0";
            }
            // The three spending and redemption fields have no default. A blank one stops the save
            // with a message and moves focus to it.
            if (string.IsNullOrEmpty(this.m_objViewer.txtJfjf.Text))
            {
                clsMessageBox.Show("请输入每消费1元获得积分数");
                this.m_objViewer.txtJfjf.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtBlDkjf.Text))
            {
                clsMessageBox.Show("输入积分抵扣比例的积分数");
                this.m_objViewer.txtBlDkjf.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.txtBlDkje.Text))
            {
                clsMessageBox.Show("输入积分抵扣比例的抵扣金额数");
                this.m_objViewer.txtBlDkje.Focus();
                return;
            }
            // One base-settings VO plus eight point-task VOs, one per rule, with m_intBseTaskType
            // 0 to 7 and base task id 00001 each. A VO whose block is skipped keeps its
            // constructor defaults and is still saved below.
            clsWebBaseTaskVO m_VoWebBaseTask = new clsWebBaseTaskVO();
            clsPointTaskVO m_VoPointTask1 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask2 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask3 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask4 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask5 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask6 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask7 = new clsPointTaskVO();
            clsPointTaskVO m_VoPointTask8 = new clsPointTaskVO();
            m_VoWebBaseTask.m_strHjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // conut is shared by all the decimal parses, so each task takes its points from the
            // most recent parse. Task 2 uses the WeChat value parsed just before its count, task 3
            // the web value, and task 4 the online value.
            decimal conut = 0;
            if (decimal.TryParse(this.m_objViewer.txtReg.Text, out conut))
            {
                m_VoWebBaseTask.m_decRegistered = conut;

                m_VoPointTask1.m_strName = "注册成功";
                m_VoPointTask1.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_VoPointTask1.m_decPointCount = conut;
                m_VoPointTask1.m_intBseTaskType = 0;
                m_VoPointTask1.m_strBaseTaskId = "00001";
                m_VoPointTask1.m_intSpeActivity = 0;
                // Single-award rules get m_intType 1 and no count limit. The count-limited rules
                // below get m_intType 3 and an m_intCountlimit.
                m_VoPointTask1.m_intType = 1;
                m_VoPointTask1.m_intPointmultiples = 1;
            }
            else
            {
                clsMessageBox.Show("注册成功积分数输入不正确");
                this.m_objViewer.txtReg.Focus();
                return;
            }
            if (decimal.TryParse(this.m_objViewer.txtWeiXinReg.Text, out conut))
            {
                m_VoWebBaseTask.m_decWeixinreg = conut;

            }
            else
            {
                clsMessageBox.Show("微信挂号积分数输入不正确");
                this.m_objViewer.txtWeiXinReg.Focus();
                return;
            }
            int int_count = 0;
            // The count box is optional. When it is blank, m_VoPointTask2 is not filled in and the
            // base VO keeps its default count.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtWeiXinRegCount.Text))
            {
                if (int.TryParse(this.m_objViewer.txtWeiXinRegCount.Text, out int_count))
                {
                    m_VoWebBaseTask.m_intWeixinregCount = int_count;

                    m_VoPointTask2.m_strName = "微信挂号";
                    m_VoPointTask2.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    m_VoPointTask2.m_decPointCount = conut;
                    m_VoPointTask2.m_intBseTaskType = 1;
                    m_VoPointTask2.m_strBaseTaskId = "00001";
                    m_VoPointTask2.m_intSpeActivity = 0;
                    m_VoPointTask2.m_intType = 3;
                    m_VoPointTask2.m_intCountlimit = int_count;
                    m_VoPointTask2.m_intPointmultiples = 1;
                }
                else
                {
                    clsMessageBox.Show("微信挂号最多次数输入不正确");
                    this.m_objViewer.txtWeiXinRegCount.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(this.m_objViewer.txtViewWeb.Text))
            {
                if (decimal.TryParse(this.m_objViewer.txtViewWeb.Text, out conut))
                {
                    m_VoWebBaseTask.m_decViewofficeWeb = conut;
                }
                else
                {
                    clsMessageBox.Show("查看微官网积分数输入不正确");
                    this.m_objViewer.txtViewWeb.Focus();
                    return;
                }
            }
            // Task 3 is filled only when its count parses. The base VO's web points were already
            // set from txtViewWeb above.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtViewWebCount.Text))
            {
                if (int.TryParse(this.m_objViewer.txtViewWebCount.Text, out int_count))
                {
                    m_VoWebBaseTask.m_intViewofficeWebCount = int_count;

                    m_VoPointTask3.m_strName = "查看微官网";
                    m_VoPointTask3.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    m_VoPointTask3.m_decPointCount = conut;
                    m_VoPointTask3.m_intBseTaskType = 2;
                    m_VoPointTask3.m_strBaseTaskId = "00001";
                    m_VoPointTask3.m_intSpeActivity = 0;
                    m_VoPointTask3.m_intType = 3;
                    m_VoPointTask3.m_intCountlimit = int_count;
                    m_VoPointTask3.m_intPointmultiples = 1;
                }
                else
                {
                    clsMessageBox.Show("查看微官网最多次数输入不正确");
                    this.m_objViewer.txtViewWebCount.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(this.m_objViewer.txtOnline.Text))
            {
                if (decimal.TryParse(this.m_objViewer.txtOnline.Text, out conut))
                {
                    m_VoWebBaseTask.m_decOnlineqa = conut;
                }
                else
                {
                    clsMessageBox.Show("在线咨询积分数输入不正确");
                    this.m_objViewer.txtOnline.Focus();
                    return;
                }
            }
            // Same pattern for online consulting: task 4 takes conut from txtOnline and the count
            // from this box.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtOnlineCount.Text))
            {
                if (int.TryParse(this.m_objViewer.txtOnlineCount.Text, out int_count))
                {
                    m_VoWebBaseTask.m_intOnlinecount = int_count;
                    m_VoPointTask4.m_strName = "在线咨询";
                    m_VoPointTask4.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    m_VoPointTask4.m_decPointCount = conut;
                    m_VoPointTask4.m_intBseTaskType = 3;
                    m_VoPointTask4.m_strBaseTaskId = "00001";
                    m_VoPointTask4.m_intSpeActivity = 0;
                    m_VoPointTask4.m_intType = 3;
                    m_VoPointTask4.m_intCountlimit = int_count;
                    m_VoPointTask4.m_intPointmultiples = 1;
                }
                else
                {
                    clsMessageBox.Show("在线咨询最多次数输入不正确");
                    this.m_objViewer.txtOnlineCount.Focus();
                    return;
                }
            }
            // Referral points have no count limit. The text was defaulted to 0 above, so only
            // non-numeric text fails here.
            if (decimal.TryParse(this.m_objViewer.txtRemder.Text, out conut))
            {
                m_VoWebBaseTask.m_decRecommender = conut;
                m_VoPointTask5.m_strName = "好友注册成功";
                m_VoPointTask5.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_VoPointTask5.m_decPointCount = conut;
                m_VoPointTask5.m_intBseTaskType = 4;
                m_VoPointTask5.m_strBaseTaskId = "00001";
                m_VoPointTask5.m_intSpeActivity = 0;
                m_VoPointTask5.m_intType = 1;
                m_VoPointTask5.m_intPointmultiples = 1;
            }
            else
            {
                clsMessageBox.Show("推荐人获得积分数输入不正确");
                this.m_objViewer.txtRemder.Focus();
                return;
            }
            if (decimal.TryParse(this.m_objViewer.txtFrdget.Text, out conut))
            {
                m_VoWebBaseTask.m_decRecommendreg = conut;
                m_VoPointTask6.m_strName = "好友挂号成功";
                m_VoPointTask6.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_VoPointTask6.m_decPointCount = conut;
                m_VoPointTask6.m_intBseTaskType = 5;
                m_VoPointTask6.m_strBaseTaskId = "00001";
                m_VoPointTask6.m_intSpeActivity = 0;
                m_VoPointTask6.m_intType = 1;
                m_VoPointTask6.m_intPointmultiples = 1;
            }
            else
            {
                clsMessageBox.Show("好友挂号成功，推荐人获得积分数输入不正确");
                this.m_objViewer.txtFrdget.Focus();
                return;
            }
            if (decimal.TryParse(this.m_objViewer.txtJfjf.Text, out conut))
            {
                m_VoWebBaseTask.m_decChargepoint = conut;
                m_VoPointTask7.m_strName = "每消费1元";
                m_VoPointTask7.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_VoPointTask7.m_decPointCount = conut;
                m_VoPointTask7.m_intBseTaskType = 6;
                m_VoPointTask7.m_strBaseTaskId = "00001";
                m_VoPointTask7.m_intSpeActivity = 0;
                m_VoPointTask7.m_intType = 1;
                m_VoPointTask7.m_intPointmultiples = 1;
            }
            else
            {
                clsMessageBox.Show("每消费1元获得积分数输入不正确");
                this.m_objViewer.txtJfjf.Focus();
                return;
            }
            // Points side of the redemption ratio. It only fills the base VO and is used in the
            // division below.
            if (decimal.TryParse(this.m_objViewer.txtBlDkjf.Text, out conut))
            {
                m_VoWebBaseTask.m_decCanusepoint = conut;
            }
            else
            {
                clsMessageBox.Show("积分抵扣比例，积分数输入不正确");
                this.m_objViewer.txtBlDkjf.Focus();
                return;
            }
            if (decimal.TryParse(this.m_objViewer.txtBlDkje.Text, out conut))
            {
                m_VoWebBaseTask.m_decDeduction = conut;
                m_VoPointTask8.m_strName = "积分抵现系数";
                m_VoPointTask8.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                m_VoPointTask8.m_intBseTaskType = 7;
                m_VoPointTask8.m_strBaseTaskId = "00001";
                m_VoPointTask8.m_intSpeActivity = 0;
                // m_decCashexchangeNum is money per point. For example, 100 points redeeming 1
                // gives 1 / 100 = 0.01. Zero points gives 0 instead of throwing
                // DivideByZeroException.
                if (m_VoWebBaseTask.m_decCanusepoint == 0)
                {
                    m_VoPointTask8.m_decCashexchangeNum = default(decimal);
                }
                else
                {
                    m_VoPointTask8.m_decCashexchangeNum = m_VoWebBaseTask.m_decDeduction / m_VoWebBaseTask.m_decCanusepoint;
                }
            }
            else
            {
                clsMessageBox.Show("积分抵扣比例，抵扣金额输入不正确");
                this.m_objViewer.txtBlDkje.Focus();
                return;
            }
            // A blank validity count saves as 10000000, which m_initGetBaseTask shows as blank
            // again.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtDateCount.Text))
            {
                if (int.TryParse(this.m_objViewer.txtDateCount.Text, out int_count))
                {
                    m_VoWebBaseTask.m_intValidityCount = int_count;
                }
                else
                {
                    clsMessageBox.Show("积分有效期输入不正确");
                    this.m_objViewer.txtDateCount.Focus();
                    return;
                }
            }
            else
            {
                m_VoWebBaseTask.m_intValidityCount = 10000000;
            }
            // A blank use limit saves as 100000. A limit that is entered also goes to task 8 as
            // m_decUpperLimit, while a blank one leaves task 8 without it.
            if (!string.IsNullOrEmpty(this.m_objViewer.txtUpLimit.Text))
            {
                if (decimal.TryParse(this.m_objViewer.txtUpLimit.Text, out conut))
                {
                    m_VoWebBaseTask.m_decUseUpLimit = conut;
                    m_VoPointTask8.m_decUpperLimit = conut;
                }
                else
                {
                    clsMessageBox.Show("积分使用上限输入不正确");
                    this.m_objViewer.txtUpLimit.Focus();
                    return;
                }
            }
            else
            {
                m_VoWebBaseTask.m_decUseUpLimit = 100000;
            }
            string m_string = null;
            // Both branches save the eight point tasks the same way. m_blnIsAdd only chooses
            // between inserting and modifying the base row.
            if (this.m_blnIsAdd)
            {
                clsMktDomain m_DomainPointTask = new clsMktDomain();
                // Task 1 gates the rest: if saving it returns 0 or less, the other seven are
                // skipped, but the base settings are still written. The other seven go in the
                // order 2, 3, 5, 4, 6, 7, 8, and their return values are not checked.
                if (m_DomainPointTask.m_lngSavePointTask(m_VoPointTask1, out m_string) > 0)
                {
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask2, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask3, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask5, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask4, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask6, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask7, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask8, out m_string);
                }
                // Only the base-row result decides which message is shown.
                if (this.m_objDomain.m_lngSaveBaseTask(m_VoWebBaseTask) > 0)
                {
                    clsMessageBox.Show(" 保存成功 ");
                    return;
                }
                else
                {
                    clsMessageBox.Show(" 保存失败 ");
                    return;
                }
            }
            else
            {
                clsMktDomain m_DomainPointTask = new clsMktDomain();
                if (m_DomainPointTask.m_lngSavePointTask(m_VoPointTask1, out m_string) > 0)
                {
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask2, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask3, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask5, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask4, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask6, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask7, out m_string);
                    m_DomainPointTask.m_lngSavePointTask(m_VoPointTask8, out m_string);
                }
                // In the modify branch, the message also depends only on the base-row result.
                if (this.m_objDomain.m_lngModifyBaseTask(m_VoWebBaseTask) > 0)
                {
                    clsMessageBox.Show(" 修改成功 ");
                    return;
                }
                else
                {
                    clsMessageBox.Show(" 修改失败 ");
                    return;
                }

            }
        }
        #endregion
        #region 特殊任务
        /// <summary>
        /// 动态增加活动控件
        /// </summary>
        /// <param name="c"></param>
        /// <param name="flag"></param>
        internal void m_mthAddCtlSpecActivity(UserCtlSpecPointAtt c, bool flag)
        {
            // Flag true means a new control, and panelDown grows by its height. Flag false
            // re-places an existing control after a delete and leaves panelDown as it is. In both
            // cases the cursor moves down by the height with no gap.
            if (flag)
            {
                this.m_objViewer.panelDown.Controls.Add(c);
                c.Location = new System.Drawing.Point(this.CtlActLocationX,
                    this.CtlActLocationY);
                m_objViewer.panelDown.Height += c.Height;
                this.CtlActLocationY += c.Height;
            }
            else
            {
                this.m_objViewer.panelDown.Controls.Add(c);
                c.Location = new System.Drawing.Point(this.CtlActLocationX,
                    this.CtlActLocationY);
                this.CtlActLocationY += c.Height;
            }
            // btnOK always ends up 10 pixels below panelDown's bottom edge, whichever branch ran.
            this.m_objViewer.btnOK.Location = new System.Drawing.Point(this.m_objViewer.btnOK.Location.X, this.m_objViewer.panelDown.Location.Y + this.m_objViewer.panelDown.Height + 10);
        }
        /// <summary>
        /// 动态增加相应的控件
        /// </summary>
        /// <param name="p_Control"></param>
        /// <param name="flag">true表示临时的 false表示不是临时的</param>
        internal void m_mthAddSpeTask(UserCtlTask p_Control, bool flag)
        {
            // With true, pTopBack grows and panelDown moves down by the control height plus 5, so
            // the lower section stays clear. With false, used by the delete re-layout, only the
            // control is placed. Example: height 30 moves the cursor and panelDown by 35.
            if (flag)
            {
                this.m_objViewer.pTopBack.Controls.Add(p_Control);
                p_Control.Location = new System.Drawing.Point(this.CtlTaskLocationX, this.CtlTaskLocationY);
                CtlTaskLocationY += p_Control.Height + 5;
                this.m_objViewer.pTopBack.Height += p_Control.Height + 5;
                this.m_objViewer.panelDown.Location = new System.Drawing.Point(m_objViewer.panelDown.Location.X, m_objViewer.panelDown.Location.Y + p_Control.Height + 5);
            }
            else
            {
                this.m_objViewer.pTopBack.Controls.Add(p_Control);
                p_Control.Location = new System.Drawing.Point(this.CtlTaskLocationX, this.CtlTaskLocationY);
                CtlTaskLocationY += p_Control.Height + 5;
            }
            // Keeps btnOK 10 pixels under panelDown, which the true branch just moved.
            this.m_objViewer.btnOK.Location = new System.Drawing.Point(this.m_objViewer.btnOK.Location.X, this.m_objViewer.panelDown.Location.Y + this.m_objViewer.panelDown.Height + 10);
        }
        #endregion
        #region 添加积分配置
        /// <summary>
        /// 增加新的积分任务
        /// </summary>
        internal void m_mthAddTask()
        {
            // Null opens the dialog empty for a new task. On OK, the returned VO is added as a
            // control. This method writes nothing to the database itself.
            frmAddSpecTask frm = new frmAddSpecTask(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                clsPointTaskVO tempVO = frm.m_mthGetObj();
                m_mthAddOneSpeTask(tempVO);
            }
        }
        #endregion
        #region 绑定微信用户积分
        /// <summary>
        /// 绑定微信用户积分
        /// </summary>
        internal void BinddgViewJF()
        {
            // Each filter is a pair: an SQL fragment with a ? placeholder and its parameter value,
            // passed to m_lngGetUserPoints. m_rdbBlrQue gives LIKE with the text wrapped in %, and
            // m_rdbNicetyQue gives equality. If neither is checked or both boxes are blank, no
            // filter is added.
            List<string[]> listFormat = new List<string[]>();
            if (m_objViewer.m_rdbBlrQue.Checked)
            {
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtName.Text.Trim()))
                {
                    // Fuzzy match: text ab becomes the parameter %ab%, matching any name that
                    // contains it.
                    listFormat.Add(new string[] { "and d.name_vchr  like ? ", string.Format("%{0}%", m_objViewer.txtName.Text.Trim()) });
                }
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtTelphone.Text.Trim()))
                {
                    listFormat.Add(new string[] { "and d.patientcardid_vchr  like ? ", string.Format("%{0}%", m_objViewer.txtTelphone.Text.Trim()) });
                }
            }
            else if (m_objViewer.m_rdbNicetyQue.Checked)
            {
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtName.Text.Trim()))
                {
                    listFormat.Add(new string[] { "and d.name_vchr  = ? ", string.Format("{0}", m_objViewer.txtName.Text.Trim()) });
                }
                if (!string.IsNullOrWhiteSpace(m_objViewer.txtTelphone.Text.Trim()))
                {
                    listFormat.Add(new string[] { "and d.patientcardid_vchr  = ? ", string.Format("{0}", m_objViewer.txtTelphone.Text.Trim()) });
                }
            }
            // This empty table is replaced through the out argument.
            DataTable dt = new DataTable();
            m_objDomain.m_lngGetUserPoints(listFormat, out dt);
            // dt?.Rows.Count > 0 is false when dt is null or has no rows, and both cases show the
            // not-found message.
            if (dt?.Rows.Count > 0)
            {
                // Works on a copy, so columns can be removed and renamed without changing the
                // table returned by the domain.
                DataTable dtClone = dt.Copy();
                // Columns with no display name are dropped and the rest are renamed. After a
                // removal, j steps back so the column that slid into index
                // j is checked next.
                for (int j = 0; j < dtClone.Columns.Count; j++)
                {
                    // The query result must not contain two columns that map to the same title,
                    // such as both totalpoints and new_points. Renaming the second one would throw
                    // DuplicateNameException.
                    if (string.IsNullOrEmpty(m_strLoadField(dtClone.Columns[j].ColumnName)))
                    {
                        dtClone.Columns.Remove(dtClone.Columns[j].ColumnName);
                        if (j >= 0)
                        {
                            j--;
                        }
                    }
                    else
                    {
                        dtClone.Columns[j].ColumnName = m_strLoadField(dtClone.Columns[j].ColumnName);
                    }
                }
                // Fills 序号 with 1, 2, 3 and so on in table order, so the result must include a
                // rowno column or this throws.
                for (int i = 0; i < dtClone.Rows.Count; i++)
                {
                    dtClone.Rows[i]["序号"] = (i + 1).ToString();
                }
                // Every column named below must exist after renaming. The name indexer returns
                // null for a missing one, and setting its property then throws.
                m_objViewer.dgViewJF.DataSource = dtClone;
                m_objViewer.dgViewJF.Columns["序号"].ReadOnly = true;
                m_objViewer.dgViewJF.Columns["序号"].Width = 70;
                m_objViewer.dgViewJF.Columns["姓名"].ReadOnly = true;
                m_objViewer.dgViewJF.Columns["姓名"].Width = 180;
                m_objViewer.dgViewJF.Columns["手机号"].ReadOnly = true;
                m_objViewer.dgViewJF.Columns["手机号"].Width = 180;
                // Only 当前积分 is editable, and SaveUserJF sends the whole bound table back.
                m_objViewer.dgViewJF.Columns["当前积分"].ReadOnly = false;
                m_objViewer.dgViewJF.Columns["当前积分"].Width = 250;
                // userid_vchr keeps its raw name and is hidden, but it stays in the bound table,
                // so it goes to m_lngModifyUserPoints along with the rows.
                m_objViewer.dgViewJF.Columns["userid_vchr"].ReadOnly = false;
                m_objViewer.dgViewJF.Columns["userid_vchr"].Width = 0;
                m_objViewer.dgViewJF.Columns["userid_vchr"].Visible = false;
            }
            else
            {
                MessageBox.Show("没有您要查找的数据！");
            }
            // The history grid is refreshed from the same search boxes after every search, even
            // when no users were found.
            BindRecord(null);
        }      
        /// <summary>
        /// 加载字段
        /// </summary>
        /// <param name="Text"></param>
        public string m_strLoadField(string Text)
        {
            // Lowercased first, so names match in any case. An unknown column maps to an empty
            // string, which both binders treat as "drop this column". Two source names map to 手机号
            // and two map to 当前积分.
            Text = Text.ToLower();
            string m_string = "";
            switch (Text)
            {
                case "rowno":
                    m_string = "序号";
                    break;
                case "name_vchr":
                    m_string = "姓名";
                    break;
                case "patientcardid_vchr":
                    m_string = "手机号";
                    break;
                case "phone_vchr":
                    m_string = "手机号";
                    break;
                case "totalpoints":
                    m_string = "当前积分";
                    break;
                case "userid_vchr":
                    m_string = "userid_vchr";
                    break;
                case "old_points":
                    m_string = "历史积分";
                    break;
                case "new_points":
                    m_string = "当前积分";
                    break;
                case "modifyid_chr":
                    m_string = "修改人账号";
                    break;
                case "modify_dat":
                    m_string = "修改日期";
                    break;
                default:
                    m_string = "";
                    break;
            }

            return m_string;
        }
        /// <summary>
        /// 保存用户积分
        /// </summary>
        internal void SaveUserJF()
        {
            // DataSource as DataTable gives null when the grid is unbound. A positive result
            // refreshes the history and reports success, a negative one reports failure, and 0
            // shows nothing.
            DataTable dt = this.m_objViewer.dgViewJF.DataSource as DataTable;
            long lng_count = this.m_objDomain.m_lngModifyUserPoints(dt);
            if (lng_count > 0)
            {
                BindRecord(null);
                MessageBoxEx.Show("保存成功");
                return;
            }
            else if (lng_count != 0)
            {
                MessageBoxEx.Show("保存失败");
            }
        }
        /// <summary>
        /// 编辑用户积分历史记录
        /// </summary>
        /// <param name="cells"></param>
        public void PointDoubleClick(DataGridViewCellCollection cells)
        {
            // Reads the phone and name of the double-clicked row by their display titles, so it
            // depends on the renamed columns set by BinddgViewJF.
            string phone = cells["手机号"].Value.ToString();
            string name = cells["姓名"].Value.ToString();
            List<string[]> listFormat = new List<string[]>();
            // Exact match on both values. Because the list is not empty, BindRecord does not add
            // the search-box filters.
            listFormat.Add(new string[] { "and phone_vchr  = ? ", string.Format("{0}", phone) });
            listFormat.Add(new string[] { "and name_vchr  = ? ", string.Format("{0}", name) });
            BindRecord(listFormat);
        }
        /// <summary>
        /// 编辑用户积分历史记录
        /// </summary>
        private void BindRecord(List<string[]> listFormat)
        {
            // Null and an empty list both mean "use the search boxes". Those filters use name_vchr
            // and phone_vchr without the d. prefix used in the users' query.
            if (listFormat == null)
            {
                listFormat = new List<string[]>();
            }
            if (listFormat.Count == 0)
            {
                if (m_objViewer.m_rdbBlrQue.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(m_objViewer.txtName.Text.Trim()))
                    {
                        listFormat.Add(new string[] { "and name_vchr  like ? ", string.Format("%{0}%", m_objViewer.txtName.Text.Trim()) });
                    }
                    if (!string.IsNullOrWhiteSpace(m_objViewer.txtTelphone.Text.Trim()))
                    {
                        listFormat.Add(new string[] { "and phone_vchr  like ? ", string.Format("%{0}%", m_objViewer.txtTelphone.Text.Trim()) });
                    }
                }
                else if (m_objViewer.m_rdbNicetyQue.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(m_objViewer.txtName.Text.Trim()))
                    {
                        listFormat.Add(new string[] { "and name_vchr  = ? ", string.Format("{0}", m_objViewer.txtName.Text.Trim()) });
                    }
                    if (!string.IsNullOrWhiteSpace(m_objViewer.txtTelphone.Text.Trim()))
                    {
                        listFormat.Add(new string[] { "and phone_vchr  = ? ", string.Format("{0}", m_objViewer.txtTelphone.Text.Trim()) });
                    }

                }
            }
            DataTable dt = new DataTable();
            // As in BinddgViewJF, the out argument replaces the empty table.
            m_objDomain.m_lngGetUserRecord(listFormat, out dt);
            if (dt?.Rows.Count > 0)
            {
                DataTable dtClone = dt.Copy();
                // Same drop-and-rename pass as in BinddgViewJF. Stepping j back after a removal
                // makes sure the next column is not skipped.
                for (int j = 0; j < dtClone.Columns.Count; j++)
                {
                    if (string.IsNullOrEmpty(m_strLoadField(dtClone.Columns[j].ColumnName)))
                    {
                        dtClone.Columns.Remove(dtClone.Columns[j].ColumnName);
                        if (j >= 0)
                        {
                            j--;
                        }
                    }
                    else
                    {
                        dtClone.Columns[j].ColumnName = m_strLoadField(dtClone.Columns[j].ColumnName);
                    }
                }
                // All six titles must exist after renaming. Every history column is read-only.
                m_objViewer.dgRecord.DataSource = dtClone;
                m_objViewer.dgRecord.Columns["姓名"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["姓名"].Width = 150;
                m_objViewer.dgRecord.Columns["手机号"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["手机号"].Width = 150;
                m_objViewer.dgRecord.Columns["历史积分"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["历史积分"].Width = 250;
                m_objViewer.dgRecord.Columns["当前积分"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["当前积分"].Width = 250;
                m_objViewer.dgRecord.Columns["修改人账号"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["修改人账号"].Width = 150;
                m_objViewer.dgRecord.Columns["修改日期"].ReadOnly = true;
                m_objViewer.dgRecord.Columns["修改日期"].Width = 250;
            }
            else
            {
                // With no result, the existing grid's rows are cleared but its columns are kept.
                // The cast requires DataSource to be a DataTable, as the branch above sets it.
                if (m_objViewer.dgRecord.Rows?.Count>0)
                {
                    DataTable tempdt = (DataTable)m_objViewer.dgRecord.DataSource;
                    tempdt.Rows.Clear();
                    m_objViewer.dgRecord.DataSource = tempdt;
                }
            }
        }
        #endregion
    }
}
