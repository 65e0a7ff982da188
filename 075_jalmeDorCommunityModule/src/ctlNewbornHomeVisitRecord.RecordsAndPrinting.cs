/*
 * Computes follow-up dates from the birthday and the chosen age stage, loads a picked newborn
 * visit or child health check record through m_objController, resets the form for a new entry, and
 * prints the selected record. The two history lists keep the loaded record's sequence ID in their
 * Tag; the add button clears that Tag and the print handler checks it before printing. Printing
 * chooses a print tool class from a system setting, m_lngPrintPramNS, the tab caption and the age
 * stage index, caches it in objPrintTool, and the page-print override draws through that cached
 * tool. The remaining handlers enable and focus, or disable and empty, a text box when its
 * matching radio button or check box changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// CommunityModule命名空间下的ctlNewbornHomeVisitRecord类 儿童保健业务界面管理
    /// 主要功能描述
    /// 1、新生儿家庭访视记录、
    /// 2、儿童健康检查信息
    /// 3、医疗信息提交
    /// 4、儿童保健人员分工情况
    /// </summary>  
    public partial class ctlNewbornHomeVisitRecord : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 随访日期计算
        /// </summary>
        private void m_mthCalculateFollowUpDate()
        {
            // Each age stage index maps to fixed offsets from the birthday. Index 0 uses 28 days
            // for this visit and 3 months for the next. Indexes 1 to 7 step through 3, 6, 8, 12,
            // 18, 24, 30 and 36 months, each using its pair of neighbouring values. Indexes 8 to
            // 11 set only this visit, at 36, 48, 60 and 72 months. Any other index, including -1
            // when nothing is chosen, changes neither date.
            switch (m_cboCheckAge.SelectedIndex)
            {
                // Index 0 is the only stage that counts this visit in days rather than months.
                case 0:
                    // A blank birthday leaves both date boxes as they were. Text that is not a
                    // date makes Convert.ToDateTime throw, and this method does not catch it. The
                    // text is parsed with the current culture.
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        // AddDays counts whole days, so a birthday on the 10th of a 31-day month
                        // gives the 7th of the following month. The result is written as year,
                        // month and day, each followed by its Chinese unit character.
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddDays(28).ToString("yyyy年MM月dd日");
                        // AddMonths keeps the day number but clamps it to the end of a shorter
                        // month. For example, a birthday on the 31st with a 30-day month three
                        // months later lands on the 30th.
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(3).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 1:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        // The next stage starts where the previous stage's next visit left off, so
                        // stage 1's visit at 3 months matches stage 0's next date.
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(3).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(6).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 2:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(6).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(8).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 3:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(8).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(12).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 4:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(12).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(18).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 5:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(18).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(24).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 6:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(24).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(30).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 7:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(30).ToString("yyyy年MM月dd日");
                        m_dtpNextRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(36).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 8:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        // From index 8 on, only the visit date is written. The next-visit box
                        // keeps whatever it showed before.
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(36).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 9:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(48).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 10:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(60).ToString("yyyy年MM月dd日");
                    }
                    break;
                case 11:
                    if (m_txtBirthDay.Text.Trim() != "")
                    {
                        m_dtpThisRecordDate.Text = Convert.ToDateTime(m_txtBirthDay.Text.Trim()).AddMonths(72).ToString("yyyy年MM月dd日");
                    }
                    break;
            }
        }

        /// <summary>
        /// m_tabCheckType 标签切换时，添加键盘处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tabCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 0 only marks itself as initialised. Tab index 1 sets up keyboard handling
            // for its inputs once. Any other index does nothing.
            switch (m_tabCheckType.SelectedIndex)
            {
                case 0:
                    // The flags in m_blnIsInitTabPage run each tab's setup only on its first
                    // selection. Once a flag is set, later switches to that tab skip the block.
                    if (!m_blnIsInitTabPage[0])
                    {
                        m_blnIsInitTabPage[0] = true;
                    }
                    break;
                case 1:


                    if (!m_blnIsInitTabPage[1])
                    {
                        // The controls are passed to m_mthJumpControl in array order, so
                        // inserting, removing or moving an entry changes its place in that
                        // sequence. The list runs through the check items and the diagnosis
                        // checks, then ends with the two visit dates, the doctor list view and the
                        // two entry text boxes.
                        Control[] objInputControlArray = new Control[] {
                    //儿童健康检查项目                 
                    m_cboCheckAge, m_txtTZ, m_cboTZ, m_txtSC,m_cboSC, m_txtTW, m_txtToothNum, 
                    //**体格发育（发育正常、大头症、小头症、反应差、佛珠肋、方颅）**/ 
                    m_rdbTGFY_ZC, m_rdbTGFY_DTZ, m_rdbTGFY_XS, m_rdbTGFY_FYCH, m_rdbTGFY_FP,
                    
                    //**前囟（闭合、未闭合_*****cm *******cm）**/
                    m_rdbQX_BH, m_rdbQX_WB, m_txtQX_WB_H, m_txtQX_WB_V, 
                    
                    //**面色（红润、红润、其他）**/  
                    m_rdbMS_HR, m_rdbMS_HRuan, m_rdbMS_QT, m_txtMS_QT, 

                    //**皮肤（未见异常、异常）**/
                    m_rdbPF_WJYC, m_rdbPF_YC,m_txtPF_YC,
                
                    //**眼睛（未见异常,异常）**/
                    m_rdbY_WJYC, m_rdbY_YC, m_txtY_YC,

                    //**耳朵（未查出异常、异常）**/   
                    m_rdbE_WCJY, m_rdbE_YC, m_txtE_YC, 

                    //**心肺（未见异常、异常）**/
                    m_rdbXF_WJYC, m_rdbXF_YC, m_txtXF_YC, 

                    //**腹部（未见异常、异常）**/
                    m_rdbFB_WJYC, m_rdbFB_YC, m_txtFB_YC, 

                    //**前臂（未见异常、异常）**/  
                    m_rdbQB_WJYC, m_rdbQB_YC, m_txtQB_YC, 

                    //**水肿（未见异常、异常）**/          
                    m_rdbSZ_WJYC, m_rdbSZ_YC, m_txtSZ_YC,

                    //**脐带或脐疝（未见异常、异常）**/         
                    m_rdbBT_WJYC, m_rdbBT_YC, m_txtBT_YC, 

                    //**外生殖器（未见异常、异常）**/
                    m_rdbGMSZQ_WJYC, m_rdbGMSZQ_YC, m_txtGMSZQ_YC, 
                    
                    //**心脏**/
                    m_chkGLBZZ_W, m_chkGLBZZ_YJ, m_chkGLBZZ_DH, m_chkGLBZZ_FZ, m_txtXHDBZ, 

                    //**肌张力(未见异常,异常) (低,高,不对称，僵硬，手足徐动，其他)**/
                    m_chkGLBTZ_W, m_chkGLBTZ_LGRH, m_chkGLBTZ_FL, m_chkGLBTZ_ZT, m_chkGLBTZ_LCZ, m_chkGLBTZ_LWF, m_chkGLBTZ_RLGG,
                    m_chkGLBTZ_JX, m_chkGLBTZ_SZZ, m_chkGLBTZ_OXT, m_chkGLBTZ_XXT,
                                                                               
                    //**户外活动**/          
                    //**室外活动(经常带户外,偶尔户外,室内)**/
                    m_rdbWYFS_CMR, m_rdbWYFS_HH, m_rdbWYFS_RG, 
                    
                    //**有无服钙补充维生素****38**/
                    m_rdbIsAddGTSW_Y, m_rdbIsAddGTSW_N,

                    //**户外活动****39****40**/ 
                    //**户外活动(**小时/天，**分钟/天)**/               
                    m_txtHWHD, m_txtFYVD, 
                    
                    //**贫血**/                
                    //**(未化验，化验(**g/L))**/
                    m_rdbHBQK_WHB, m_rdbHBQK_HB, 
                    
                    //**(贫血)防治效果(未见异常(此行项目不可填)，异常(可填)**/                 
                    m_rdbFYPGXW_TG, m_rdbFYPGXW_WTG, m_rdbFYPGSJ_TG, m_rdbFYPGSJ_WTG,

                    //**辅助检查**/    
                    //眼部等项目开始，由左侧2组，合并成右侧的1组所有健康检查指标
                    m_chkYEQHB_W, m_chkYEQHB_FY, m_txtYEQHB_FY, 
                    m_chkYEQHB_MZ, m_chkYEQHB_PX,  m_chkYEQHB_YYBL, m_chkYEQHB_GLB,
                    m_chkYEQHB_FXZY, m_txtYEQHB_FXZY, m_chkYEQHB_WSZY, m_txtYEQHB_WSZY,
                    m_chkYEQHB_QT, m_txtYEQHB_QT,

                    //**耳鼻咽喉（未见异常、异常）**/
                    m_rdbGMS_W, m_rdbGMS_Y, m_txtGMS_Y,
                    
                    //**其他**/                
                    m_txtQT,  
                    
                    //**严重缺陷（无、异常）**/     
                    m_rdbZZ_W, m_rdbZZ_Y, m_txtZZ_YY,

// *************************************************以下是右边计算机诊断
                    m_chkZD_WYZD,
                    m_chkZD_YWSH,
                    m_chkZD_JBYFC,
 
                    m_dtpThisRecordDate,
                    m_dtpNextRecordDate,

                    m_lsvRecodDoc,

                    m_txtListEntryPersonET,
                    m_txtETJKJC_JSQM,
                    };
                        // A new clsCtl_Public is created just for this call. It receives the
                        // hosting form from FindForm, the ordered controls, the Return key and
                        // true.
                        clsCtl_Public objCmPublic = new clsCtl_Public();
                        objCmPublic.m_mthJumpControl(base.FindForm(), objInputControlArray, Keys.Return, true);
                        // The flag is set only after the call, so the same controls are not passed
                        // again on the next switch to tab 1.
                        m_blnIsInitTabPage[1] = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// m_lsvHistoryRecord 选择项发生改变
        /// 主要实现功能：
        /// 1、析取童保健检查历史记录
        /// 2、析取儿童随访记录历史记录
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_lsvHistoryRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            //判断m_lsvHistoryRecord列表的选择项集合是否大于0
            //如果大于0，判断是不是空
            //不然，继续执行m_objController的方法 
            if (m_lsvHistoryRecord.SelectedItems != null && m_lsvHistoryRecord.SelectedItems.Count > 0)
            {
                // Only the first selected item is used. The as cast yields null when the Tag holds
                // anything other than a visit record, and such a selection is then ignored.
                clsNewbornHomeVisitRecord_VO objNewbornVO = m_lsvHistoryRecord.SelectedItems[0].Tag as clsNewbornHomeVisitRecord_VO;

                //控制器判断需要析取新生儿家庭访视记录，则先更新该控件
                //然后刷新儿童家庭访视记录的历史记录
                if (objNewbornVO != null)
                {
                        // The controller's clear call, with argument 2, runs before the display
                        // call, so the chosen record is shown on a cleared form.
                        m_objController.m_mthClearHomeVisitRecord(2);
                    m_objController.m_mthDisplayHomeVisitRecordInfo(objNewbornVO);
                    // The sequence ID stored in the list's Tag marks that a saved visit is loaded.
                    // m_Print_Click refuses to print the visit tab while this Tag is null, and
                    // m_cmdAdd_Click resets it.
                    m_lsvHistoryRecord.Tag = objNewbornVO.m_lngSEQID;
                }
            }
        }

        /// <summary>
        /// m_lsvHistroyRecords 选择项改变时
        /// 主要实现功能：判断需要析取新生儿家庭访视记录
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_lsvHistroyRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection becomes empty. In that case the
            // form and the Tag stay as they were.
            if (this.m_lsvHistroyRecords.SelectedItems != null && this.m_lsvHistroyRecords.SelectedItems.Count > 0)
            {
                // As on the visit list, a Tag of another type gives null and the selection is
                // ignored.
                clsChildHealthChecked_VO objVO = this.m_lsvHistroyRecords.SelectedItems[0].Tag as
                    clsChildHealthChecked_VO;
                if (objVO != null)
                {
                    this.m_objController.m_mthClearChildHealthCheck();
                    // The flag is set to false before the display call. This is the opposite of
                    // m_cmdAdd_Click, which sets it to true before running the age handler.
                    m_blnIsInitView = false;
                    this.m_objController.m_mthDisplayChildHealthCheckInfo(objVO);
                    // This sequence ID is what m_Print_Click checks on the health check tab before
                    // it builds a printout.
                    m_lsvHistroyRecords.Tag = objVO.m_lngSeqId;
                }
            }
        }

        /// <summary>
        /// 新增按钮单击事件
        /// 主要实现功能：控制器调用该按钮所对应的方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            //控制器根据所选择的选项卡控件当前索引值进行判断当前控件处理状态
            if (m_tabCheckType.SelectedIndex == 0)
            {
                // On the visit tab the clear call gets argument 0, unlike the 2 used when a
                // history record is picked. Tab indexes other than 0 and 1 leave the form
                // unchanged.
                m_objController.m_mthClearHomeVisitRecord(0);
                // A null Tag means no saved visit is loaded, so printing that tab is refused until
                // a history item is picked again.
                this.m_lsvHistoryRecord.Tag = null;
            }
            else if (m_tabCheckType.SelectedIndex == 1)
            {
                // The flag is set first so the age handler, called directly next with null sender
                // and arguments, runs while it is true.
                this.m_blnIsInitView = true;//用于初始化界面
                this.m_cboCheckAge_SelectedIndexChanged(null, null);
                this.m_lsvHistroyRecords.Tag = null;//说明该体检检查记录为null
            }
        }

        /// <summary>
        /// 删除按钮单击事件
        /// 主要实现功能：调用控制器的删除方法进行操作

        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            //控制器权限主体根据所选择的选项卡控件当前索引值进行判断是否删除健康检查记录
            m_objController.m_mthDelete();
        }


        #region 打印方法
        /// <summary>
        /// 节点单击时所触发的方法
        /// 主要实现功能：开始进行打印
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_Print_Click(object sender, EventArgs e)
        {
            // Nothing prints until a resident is chosen. This check runs before the setting
            // lookup.
            if (M_objInhabitantBase == null)
            {
                MessageBox.Show("请先选择居民", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            long systemFunctionOutStatus = 0;
            // The two codes select which setting is read. Only the out value is used afterwards.
            // It also goes to the oldest-stage print tools.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1703", "0017", out systemFunctionOutStatus);
            // There are three print modes. Status 2 with any nonzero m_lngPrintPramNS selects the
            // _CS tools. Otherwise m_lngPrintPramNS equal to 1 selects the _NS tools, and anything
            // else selects the plain tools. For example, status 2 with m_lngPrintPramNS 1 takes
            // this branch, status 0 with 1 takes the second branch, and status 2 with 0 falls to
            // the last.
            if (systemFunctionOutStatus == 2 && m_lngPrintPramNS != 0)
            {
                #region 打印方法
                // Routing matches the tab's visible caption, so the strings below must equal the
                // tab texts exactly. Any other caption prints nothing.
                switch (m_tabCheckType.SelectedTab.Text)//判断要创建的打印对象是什么类型，是访视还是健康检查，健康检查又分为 新生儿一天 其他健康检查
                {
                    case "新生儿家庭访视记录":
                        // Both the stored sequence ID and a live selection are required, because
                        // the record that is printed is read from the selected item, not from the
                        // Tag.
                        if (m_lsvHistoryRecord.Tag == null
                            || this.m_lsvHistoryRecord.SelectedItems.Count <= 0)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        //删除原打印对象
                        if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthBasePrintTool_CS))
                        {
                            // The cached tool is reused only when m_blnTNBPrintTool is set and
                            // objPrintTool already has this class. Otherwise a new tool replaces
                            // it and is initialised with null before use.
                            objPrintTool = new clsChildHealthBasePrintTool_CS();
                            objPrintTool.m_mthInitPrintTool(null);
                            m_blnTNBPrintTool = true;
                        }

                        ((clsChildHealthBasePrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsNewbornHomeVisitRecord_VO)m_lsvHistoryRecord.SelectedItems[0].Tag));
                        objPrintTool.m_mthInitPrintContent(); //初始化打印内容（文本信息及随画模板）
                        this.m_mthStartPrint();               //启动打印
                        break;
                    case "儿童健康检查":
                        // The second test below checks the Tag again together with the selection.
                        // Either failure shows a message and ends the handler.
                        if (m_lsvHistroyRecords.Tag == null)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (this.m_lsvHistroyRecords.SelectedItems.Count <= 0
                            || m_lsvHistroyRecords.Tag == null)
                        {
                            MessageBox.Show("历次健康检查记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // The current age stage combo, not a field of the record, decides the
                        // layout. Indexes 0 to 3, 4 to 7 and 8 each get their own tool class,
                        // using the same stage indexes as m_mthCalculateFollowUpDate.
                        switch (m_cboCheckAge.SelectedIndex)//儿童年龄段
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthCheckedPrintTool_CS))
                                {
                                    objPrintTool = new clsChildHealthCheckedPrintTool_CS();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }

                                ((clsChildHealthCheckedPrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                // The order matters: the print info is set first, then the content
                                // is built from it, then printing starts on the tool now held in
                                // objPrintTool.
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsLSChildHealthCheckedPrintTool_CS))
                                {
                                    objPrintTool = new clsLSChildHealthCheckedPrintTool_CS();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                ((clsLSChildHealthCheckedPrintTool_CS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();

                                break;
                            case 8:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsSSChildHealthCheckedPrintTool))
                                {
                                    // The index 8 tool also receives the setting status read at
                                    // the top of the handler.
                                    objPrintTool = new clsSSChildHealthCheckedPrintTool();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                ((clsSSChildHealthCheckedPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag), systemFunctionOutStatus);
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                        }
                        break;
                }

                #endregion
            }
            else if (m_lngPrintPramNS == 1)
            {
                // This branch uses the same caption routing and selection checks as the first
                // mode, but with the _NS tool classes for health checks.
                switch (m_tabCheckType.SelectedTab.Text)//判断要创建的打印对象是什么类型，是访视还是健康检查，健康检查又分为 新生儿一天 其他健康检查
                {
                    case "新生儿家庭访视记录":
                        if (m_lsvHistoryRecord.Tag == null || this.m_lsvHistoryRecord.SelectedItems.Count <= 0)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        //删除原打印对象
                        if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthBasePrintTool))
                        {
                            // The visit tab here uses the plain clsChildHealthBasePrintTool, the
                            // same class the last mode uses. Switching between these two modes
                            // therefore keeps the cached visit tool.
                            objPrintTool = new clsChildHealthBasePrintTool();
                            objPrintTool.m_mthInitPrintTool(null);
                            m_blnTNBPrintTool = true;
                        }
                        ((clsChildHealthBasePrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsNewbornHomeVisitRecord_VO)m_lsvHistoryRecord.SelectedItems[0].Tag));
                        objPrintTool.m_mthInitPrintContent();
                        this.m_mthStartPrint();
                        break;
                    case "儿童健康检查":
                        // This mode checks the Tag and the selection up front. The 0 to 3 group
                        // repeats the selection check after creating its tool.
                        if (m_lsvHistroyRecords.Tag == null)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (this.m_lsvHistroyRecords.SelectedItems.Count <= 0)
                        {
                            MessageBox.Show("历次健康检查记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // In this mode indexes 8 to 11 all share one tool. Every stage from index
                        // 8 on prints with it.
                        switch (m_cboCheckAge.SelectedIndex)//儿童年龄段
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:

                                if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthCheckedPrintTool_NS))
                                {
                                    objPrintTool = new clsChildHealthCheckedPrintTool_NS();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                if (this.m_lsvHistroyRecords.SelectedItems.Count <= 0
                                    || m_lsvHistroyRecords.Tag == null)
                                {
                                    MessageBox.Show("历次健康检查记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                ((clsChildHealthCheckedPrintTool_NS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsLSChildHealthCheckedPrintTool_NS))
                                {
                                    objPrintTool = new clsLSChildHealthCheckedPrintTool_NS();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                ((clsLSChildHealthCheckedPrintTool_NS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsSSChildHealthCheckedPrintTool_NS))
                                {
                                    // As with index 8 in the other modes, this tool also receives
                                    // the setting status.
                                    objPrintTool = new clsSSChildHealthCheckedPrintTool_NS();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                ((clsSSChildHealthCheckedPrintTool_NS)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag), systemFunctionOutStatus);
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                        }
                        break;
                }

            }
            else
            {
                #region 原打印方法
                // This branch is reached when neither earlier condition holds. Examples are
                // m_lngPrintPramNS 0, or any value other than 1 when the status is not 2.
                switch (m_tabCheckType.SelectedTab.Text)//判断要创建的打印对象是什么类型，是访视还是健康检查，健康检查又分为 新生儿一天 其他健康检查
                {
                    case "新生儿家庭访视记录":
                        if (m_lsvHistoryRecord.Tag == null
                            || this.m_lsvHistoryRecord.SelectedItems.Count <= 0)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        //删除原打印对象
                        if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthBasePrintTool))
                        {
                            objPrintTool = new clsChildHealthBasePrintTool();
                            objPrintTool.m_mthInitPrintTool(null);
                            m_blnTNBPrintTool = true;
                        }
                        ((clsChildHealthBasePrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsNewbornHomeVisitRecord_VO)m_lsvHistoryRecord.SelectedItems[0].Tag));
                        objPrintTool.m_mthInitPrintContent(); //初始化打印内容（文本信息及随画模板）
                        this.m_mthStartPrint();               //启动打印
                        break;
                    case "儿童健康检查":
                        if (m_lsvHistroyRecords.Tag == null)
                        {
                            MessageBox.Show("历次随访记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (this.m_lsvHistroyRecords.SelectedItems.Count <= 0)
                        {
                            MessageBox.Show("历次健康检查记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Only indexes 0 to 8 are routed in this mode.
                        switch (m_cboCheckAge.SelectedIndex)//儿童年龄段
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:

                                if (!m_blnTNBPrintTool || !(objPrintTool is clsChildHealthCheckedPrintTool))
                                {
                                    objPrintTool = new clsChildHealthCheckedPrintTool();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                if (this.m_lsvHistroyRecords.SelectedItems.Count <= 0
                                    || m_lsvHistroyRecords.Tag == null)
                                {
                                    MessageBox.Show("历次健康检查记录为空或未选择", "儿童保健", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Here break, not return, leaves the age switch. The outer
                                    // case then ends too, so the handler still exits without
                                    // printing.
                                    break;
                                }

                                ((clsChildHealthCheckedPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();

                                break;
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsLSChildHealthCheckedPrintTool))
                                {
                                    objPrintTool = new clsLSChildHealthCheckedPrintTool();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }
                                ((clsLSChildHealthCheckedPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag));
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();

                                break;
                            case 8:
                                if (!m_blnTNBPrintTool || !(objPrintTool is clsSSChildHealthCheckedPrintTool))
                                {
                                    objPrintTool = new clsSSChildHealthCheckedPrintTool();
                                    objPrintTool.m_mthInitPrintTool(null);
                                    m_blnTNBPrintTool = true;
                                }

                                ((clsSSChildHealthCheckedPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, M_objInhabitantBase, ((clsChildHealthChecked_VO)m_lsvHistroyRecords.SelectedItems[0].Tag), systemFunctionOutStatus);
                                objPrintTool.m_mthInitPrintContent();
                                this.m_mthStartPrint();
                                break;
                        }
                        break;
                }

                #endregion
            }

        }

        /// <summary>
        /// 重写m_pdtPintDocument的方法（允许打印翻页）
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page is drawn by the tool that the last print request stored in objPrintTool,
            // so it must be set before the document prints. The event arguments are passed through
            // unchanged, so any paging is left to the tool.
            objPrintTool.m_mthPrintPage(e);
        }
        #endregion

        /// <summary>
        /// 健康档案的打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This forwards to the resident ID box's double-click handler with null sender and
            // arguments, so that handler must not depend on them.
            m_txtInhabitantID_MouseDoubleClick(null, null);
        }

        /// <summary>
        /// 获取工作单位的数据源
        /// </summary>
        /// <returns>返回工作单位数据</returns>
        private DataTable m_txtMotherWorkUnit_GetListDataSource()
        {
            // When the controller has not loaded its dictionary table, this returns null rather
            // than an empty table.
            if (m_objController.m_dtbDictTable == null)
                return null;

            DataTable objDataTable = m_objController.m_dtbDictTable;
            // The filter is set on the shared table's DefaultView and stays in place after return.
            // Later readers of that view see only rows of kind 25.
            objDataTable.DefaultView.RowFilter = "dictkind_chr=25";
            // ToTable copies the filtered rows into a new DataTable, so callers get a separate
            // table, not the dictionary itself.
            return objDataTable.DefaultView.ToTable();
        }


        #region 父亲相关列
        /// <summary>
        /// 父亲死亡“Yes”时的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbSWMSC_Y_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs both when the Y button turns on and when it turns off. When Y turns
            // on, the result box is enabled and given focus.
            if (this.m_rdbSWMSC_Y.Checked)
            {
                this.m_txtSWMSC_JG.Enabled = true;
                this.m_txtSWMSC_JG.Focus();
            }

            else
                if (this.m_rdbSWMSC_N.Checked)
                {
                    // This runs only when Y is unchecked and N is checked. The box is disabled and
                    // emptied so an earlier answer is not kept. If neither button is checked, the
                    // box keeps its state.
                    this.m_txtSWMSC_JG.Enabled = false;
                    this.m_txtSWMSC_JG.Text = "";
                }


        }

        /// <summary>
        /// 父亲基本健康为“Yes”时的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbJBSC_Y_CheckedChanged(object sender, EventArgs e)
        {
            // This follows the same enable-or-clear pattern as the handler above, for the JBSC
            // pair and its result box.
            if (this.m_rdbJBSC_Y.Checked)
            {
                this.m_txtJBSC_JG.Enabled = true;
                this.m_txtJBSC_JG.Focus();
            }
            else
                if (this.m_rdbJBSC_N.Checked)
                {
                    // As above, the box is emptied only when N is the checked button.
                    this.m_txtJBSC_JG.Enabled = false;
                    this.m_txtJBSC_JG.Text = "";
                }

        }

        /// <summary>
        /// 其它处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chk_ZD_QT_CheckedChanged(object sender, EventArgs e)
        {
            // A check box has no second button to test, so unchecking it always disables and
            // empties m_txtZD_QT.
            if (this.m_chk_ZD_QT.Checked)
            {
                this.m_txtZD_QT.Enabled = true;
                // Focus moves to the box right after enabling it, so the user can type the other
                // diagnosis at once.
                this.m_txtZD_QT.Focus();
            }
            else
            {
                this.m_txtZD_QT.Enabled = false;
                this.m_txtZD_QT.Text = "";
            }
        }
        #endregion

    }
}
