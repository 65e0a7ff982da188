/*
 * Handles the anaesthesia record form's buttons, list double-clicks and chart clicks, and routes
 * monitor and manually entered parameter readings onto the chart control m_ArdAnaesthesiaRecord.
 * Most handlers open a child window (phrase picker, drug or liquid entry, event editor, parameter
 * panel), passing this form plus the shared m_objSetting and the anaesthesia ID from m_objSetting,
 * m_objCollection or the clicked record. Editing handlers return early when IsReadOnly is set.
 * Nearly every path then calls m_mthClearDragMoveOverBasePoint, on success and on error, and sets
 * the wait cursor back to the default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Pub.Utility;

using jalmeDor.Base.ValueObject;


using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Control;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Print.Tool;


namespace jalmeDor.Ana.Opr.Doctor.Gui {
    public partial class frmAnaesthesiaRecord {
        /// <summary>
        /// 常用语句
        /// </summary>
        private void m_cmdAnaEffect_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Without a database the phrase picker is not opened; the early return still runs
                // the finally block, so the drag point is cleared and the cursor reset.
                if (!clsDBConnectionManager.IsDBAvailable)
                {
                    MessageBox.Show("不能连接到数据库，模板功能暂不能使用");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                frmCommonUsePanel objView = new frmCommonUsePanel();
                // Type code 8 goes to the picker, and the parent form and m_txtAnaEffect are
                // passed as its target. m_cmdAnaWatch_Click follows the same steps with code 25
                // and m_txtAnaWatch.
                objView.m_mthSetCommonUserType(8);
                objView.m_mthSetParentForm(this, this.m_txtAnaEffect);
                objView.ShowDialog();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after the dialog closes, after an exception and after the early return, so
                // the cursor is never left on wait from this handler.
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
        }

        private bool m_bolGetWeight(out float p_fltWeight)
        {
            // Returns true when no usable weight is entered, after warning the user, and false
            // when a nonzero weight was parsed. Callers must read true as "stop". Text that does
            // not convert, such as an empty string or letters, is turned into 0 by the catch and
            // so also returns true.
            p_fltWeight = 0;
            try
            {
                p_fltWeight = Convert.ToSingle(m_txtWeight.m_strGetRightText().Trim());
            }
            catch
            {
                p_fltWeight = 0;
            }
            // A typed value of exactly 0 and unparseable text both reach this check as 0. For
            // example "0" and "abc" both show the warning and return true, while "62.5" returns
            // false with p_fltWeight = 62.5.
            if (p_fltWeight == 0)
            {
                clsMessageBox.Show("请先填写病人体重！");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 续接药品
        /// </summary>
        private void m_cmdKeepDrug_Click(object sender, System.EventArgs e)
        {
            // Builds the text for m_txtKeepDrug from the third column (SubItems[2]) of every row
            // in the continuous-drug list. Each value is followed by a comma, so rows "A" and "B"
            // give "A,B,". A null or empty list leaves the string empty, which clears the text
            // box.
            string strDrug = "";
            if (m_lsvContinueDrug != null && m_lsvContinueDrug.Items.Count > 0)
            {
                foreach (ListViewItem item in m_lsvContinueDrug.Items)
                {
                    strDrug = strDrug + item.SubItems[2].Text + ",";
                }
            }
            // Assigns the text even when it is empty, so an empty list overwrites whatever was
            // typed before.
            this.m_txtKeepDrug.Text = strDrug;
        }
        /// <summary>
        /// 术中特殊记录--常用语句
        /// </summary>
        private void m_cmdAnaWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!clsDBConnectionManager.IsDBAvailable)
                {
                    MessageBox.Show("不能连接到数据库，模板功能暂不能使用");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                frmCommonUsePanel objView = new frmCommonUsePanel();
                // Same flow as the anaesthesia-effect picker, but with type code 25 and
                // m_txtAnaWatch as the box that receives the chosen phrase.
                objView.m_mthSetCommonUserType(25);
                objView.m_mthSetParentForm(this, this.m_txtAnaWatch);
                objView.ShowDialog();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
            finally
            {
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
        }

        private void m_cmdAnaEvent_Click(object sender, System.EventArgs e)
        {
            // The drag point is cleared before the editor opens here, not afterwards as in most
            // other handlers.
            m_mthClearDragMoveOverBasePoint();
            try
            {
                frmAnaImageManage frmEvent = new frmAnaImageManage(this, m_objSetting);
                frmEvent.m_intAnaID = m_objSetting.m_intAnaesthesiaID;
                // The completion handler is subscribed before the modal ShowDialog, so
                // m_mthComplete is already attached whenever the editor raises AnaCompleted while
                // it is open.
                frmEvent.AnaCompleted += new frmAnaImageManage.AnaCompletedHandler(m_mthComplete);
                frmEvent.ShowDialog();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 单次药品
        /// </summary>
        private void m_cmdDrug_Click(object sender, System.EventArgs e)
        {
            // Only one single-drug window is kept, in the field frmanasingledrug. A previous
            // instance is closed and dropped before a new one is made, so repeated clicks do not
            // stack windows.
            if (frmanasingledrug != null)
            {
                frmanasingledrug.Close();
                frmanasingledrug = null;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                float weight = 0;
                string strWeight = m_txtWeight.m_strGetRightText();
                // An empty weight or either of the two fixed non-numeric entries gives 50. Any
                // other text is parsed, and a parse failure is swallowed, which leaves weight at
                // 0.
                if (string.IsNullOrEmpty(strWeight) || strWeight == "卧床" || strWeight == "车床")
                {
                    weight = 50;
                }
                else
                {
                    try
                    {
                        weight = float.Parse(m_txtWeight.m_strGetRightText());
                    }
                    catch { }
                }
                // Mode 0 opens the entry window for single drugs. Modes 1 and 2, used by the
                // continuous-drug and liquid buttons, match the three enmOperateUseThing branches
                // in m_ArdAnaesthesiaRecord_e_ClickOnGoods. Show is modeless, so this form stays
                // usable while the window is open.
                frmanasingledrug = new frmAnaUseDrug(this, m_objSetting, 0);
                frmanasingledrug.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                frmanasingledrug.Show();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }
        /// <summary>
        /// 持续药品
        /// </summary>
        private void m_cmdContinueDrug_Click(object sender, System.EventArgs e)
        {
            // Same close-and-replace pattern as the single-drug button, using the field
            // frmanacontinuesdrug and mode 1. This handler has no exception handler and does not
            // touch the cursor.
            if (frmanacontinuesdrug != null)
            {
                frmanacontinuesdrug.Close();
                frmanacontinuesdrug = null;
            }
            frmanacontinuesdrug = new frmAnaUseDrug(this, m_objSetting, 1);
            frmanacontinuesdrug.Show();
            // The anaesthesia ID is assigned after Show here. The other two drug buttons assign it
            // before Show.
            frmanacontinuesdrug.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
        }
        /// <summary>
        /// 液体
        /// </summary>
        private void m_cmdLiquid_Click(object sender, System.EventArgs e)
        {
            // Liquid entry keeps its own single instance in frmanaliquid and opens the shared drug
            // form in mode 2.
            if (frmanaliquid != null)
            {
                frmanaliquid.Close();
                frmanaliquid = null;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                frmanaliquid = new frmAnaUseDrug(this, m_objSetting, 2);
                frmanaliquid.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                frmanaliquid.Show();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        private void m_cmdParameter_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The parameter dialog is modal and owned by this form. The drag point is cleared
                // once the dialog has closed, or after it fails.
                frmAnaParameter objFrmAnaParameter = new frmAnaParameter(this);
                objFrmAnaParameter.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        private void m_cmdAddParam_MouseEnter(object sender, EventArgs e)
        {
            // Shared hover handler: the sender is expected to be a ctlImageButton, and its text
            // turns white while the pointer is over it.
            ctlImageButton button = sender as ctlImageButton;
            button.ForeColor = Color.White;
        }

        private void m_cmdAddParam_MouseLeave(object sender, EventArgs e)
        {
            ctlImageButton button = sender as ctlImageButton;
            // Restores the dark grey text colour, RGB (40, 40, 40), when the pointer leaves.
            button.ForeColor = Color.FromArgb(40, 40, 40);
        }
        #region 处理药品，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        // 名称：处理药品，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        private void m_lsvSingleDrug_DoubleClick(object sender, System.EventArgs e)
        {
            // Read-only records ignore the double-click. The handler expects at least one selected
            // row whose Tag is a clsAnaSingleDrugInfo.
            if (IsReadOnly) return;
            clsAnaSingleDrugInfo drugInfo = (clsAnaSingleDrugInfo)m_lsvSingleDrug.SelectedItems[0].Tag;
            try
            {
                Cursor = Cursors.WaitCursor;
                float weight = 0;
                string strWeight = m_txtWeight.m_strGetRightText();
                // Unlike the button handler, this parse runs even after the default of 50 is
                // chosen. A number overwrites 50, and the blank or fixed entries fail to parse and
                // keep 50.
                if (string.IsNullOrEmpty(strWeight) || strWeight == "卧床" || strWeight == "车床")
                {
                    weight = 50;
                }
                try
                {
                    weight = float.Parse(m_txtWeight.m_strGetRightText());
                }
                catch (Exception)
                {
                }
                // Opens a fresh single-drug window in mode 0 that is not tracked in
                // frmanasingledrug, so it can coexist with a window opened by the toolbar button.
                frmAnaUseDrug frmOperationAnaSingleDrug = new frmAnaUseDrug(this, m_objSetting, 0);
                frmOperationAnaSingleDrug.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                frmOperationAnaSingleDrug.Show();
                Cursor = Cursors.Default;
                //解决莫名的尺寸问题
                this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }
        #endregion

        #region   对麻醉记录界面记录区域的方法，如增加参数，增加事件，增加药品

        #region   增加事件区域
        /////////////////////////////////////////////////////////////////////////////////////
        // 名称：UpdateEventInfo
        // 功能：更新事件
        // 参数：objEventArg类型为  clsEventArg
        ////////////////////////////////////////////////////////////////////////////////////// 
        public void UpdateEventInfo(DateTime p_dtmOPerateTime, DateTime p_dtmChangeTime, clsEventArg objEventArg)
        {
            // A null argument is ignored. Otherwise the event's colour, description and image are
            // passed to the chart along with the original and new times, so the chart can find the
            // old entry and move it.
            if (objEventArg != null)
            {
                m_ArdAnaesthesiaRecord.m_mthUpdateEvent(p_dtmOPerateTime, p_dtmChangeTime, objEventArg.m_clrEventSymbol, objEventArg.m_strEventDesc, objEventArg.m_imgEventSymbol);
            }
        }

        public void DeleteEventInfo(DateTime p_dtmOperateTime, string p_strDesc)
        {
            // A null or empty description is ignored. The chart finds the event to delete by its
            // operate time together with this description.
            if (p_strDesc != null && p_strDesc != "")
            {
                m_ArdAnaesthesiaRecord.m_mthDeleteEvent(p_dtmOperateTime, p_strDesc);
                //解决莫名的尺寸问题
                this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            }
        }
        #endregion

        public void UpdateMedicineInfo(DateTime p_dtmOPerateTime, DateTime p_dtmChangeTime, float p_fltGoodsValue, clsGoodsArg objGoodsArg)
        {
        }
        public void DeleteMedicineInfo(DateTime m_dtmOperateTime, clsGoodsArg objGoodsArg)
        {
        }

        #region  增加参数区域
        ////////////////////////////////////////////////////////////////////////
        // 方法：AddParamValue
        // 参数：p_objICUParameterArr  数组类型为： clsEquipmentParamInfo 
        //       blnIsHandeWork     表示是否是手工输入参数
        // 返回：无
        // 说明：当出现新的监护参数时，调用这个函数进行显示
        ////////////////////////////////////////////////////////////////////////
        public void AddParamValue(clsEquipmentParamInfo[] p_objICUParameterArr, bool blnIsHandeWork)
        {
            // Thin public entry point for both monitor feeds and manual entry; all of the work is
            // in m_mthAddCollectionParmaToHashTable.
            m_mthAddCollectionParmaToHashTable(p_objICUParameterArr, blnIsHandeWork);
        }

        ////////////////////////////////////////////////////////////////////////
        // 方法：m_mthAddCollectionParmaToHashTable
        // 参数：p_objICUParameterArr  数组类型为： clsEquipmentParamInfo 
        //       blnIsHandeWork     表示是否是手工输入参数
        // 返回：无
        // 说明：当出现新的监护参数时，调用这个函数进行显示
        ////////////////////////////////////////////////////////////////////////
        public void m_mthAddCollectionParmaToHashTable(clsEquipmentParamInfo[] p_objICUParameterArr, bool blnIsHandeWork)
        {
            try
            {
                // Monitor readings (blnIsHandeWork false) are drawn directly with no duplicate
                // check and no database write from here. Manual readings take the checked path
                // below.
                if (!blnIsHandeWork)
                {
                    for (int i = 0; i < p_objICUParameterArr.Length; i++)
                    {
                        m_mthAddParamsSubFunction(p_objICUParameterArr[i]);
                    }
                }
                else
                {
                    clsEquipmentParamInfo objICUParameter = null;
                    for (int i = 0; i < p_objICUParameterArr.Length; i++)
                    {
                        objICUParameter = p_objICUParameterArr[i];
                        // The duplicate key is the reading time formatted as "yyyy-MM-dd HH:mm:ss"
                        // followed by the parameter ID. Two manual readings of the same parameter
                        // in the same second collide, and the later one is skipped with a warning
                        // while the loop continues with the next item. Nothing in this method adds
                        // keys to m_hasAddParamsValue.
                        if (m_hasAddParamsValue.Contains(objICUParameter.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm:ss") + objICUParameter.strParameterID))
                        {
                            clsMessageBox.Show("参数记录重复，请修改时间再行添加！");
                            m_mthClearDragMoveOverBasePoint();
                            continue;
                        }
                        long lngRes = 0;
                        // With a database, the reading is saved first and drawn only when the save
                        // returns a positive result. A result of 0 has already shown "数据库出错！"
                        // inside m_lngAddCollectionParam_Manual, and the reading is not drawn.
                        if (clsDBConnectionManager.IsDBAvailable)
                        {
                            lngRes = m_lngAddCollectionParam_Manual(new clsEquipmentParamInfo[] { objICUParameter }, m_objSetting, "");
                            if (lngRes > 0) m_mthAddParamsSubFunction(objICUParameter);
                        }
                        else
                        {
                            // Without a database, the reading is drawn first and then m_mthStore
                            // is called, once for each manual reading.
                            m_mthAddParamsSubFunction(objICUParameter);
                            m_mthStore();
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole loop, so readings later in the array are not
                // processed.
                clsPublic.ShowDetailExceptionDialog(ex);
                m_mthClearDragMoveOverBasePoint();
            }
        }
        /// <summary>
        /// 具体添加监护参数的操作
        /// </summary>
        /// <param name="p_objICUParameter"></param>
        private void m_mthAddParamsSubFunction(clsEquipmentParamInfo p_objICUParameter)
        {
            // A null entry or one with an empty parameter ID is dropped without a message.
            if (p_objICUParameter == null || string.IsNullOrEmpty(p_objICUParameter.strParameterID))
            {
                return;
            }
            // The chart keeps its series keyed by parameter ID in m_hasParams. A known ID only
            // needs a new value. An unknown ID first gets a series registered with its scale
            // range, colour and names, then receives its first value.
            if (m_ArdAnaesthesiaRecord.m_hasParams.ContainsKey(p_objICUParameter.strParameterID))
            {
                // Both branches lock m_hasParams around the chart calls, so readings arriving from
                // another thread do not change the table while it is being updated.
                lock (m_ArdAnaesthesiaRecord.m_hasParams)
                {
                    m_ArdAnaesthesiaRecord.m_mthAddParmaValue(p_objICUParameter.strParameterID, p_objICUParameter.strShortDesc, p_objICUParameter.fltVaule, p_objICUParameter.m_dtmParamTime, p_objICUParameter.m_dtmOperateTime, true, p_objICUParameter.intParamType);
                }
            }
            else
            {
                lock (m_ArdAnaesthesiaRecord.m_hasParams)
                {
                    // Registers the new series; the two nulls are passed for arguments this method
                    // has no data for. The value must be added after registration, because
                    // m_mthAddParmaValue on an unregistered ID would have no series to attach to.
                    m_ArdAnaesthesiaRecord.m_mthAddParams(
                    p_objICUParameter.strParameterID
                    , p_objICUParameter.strShortDesc
                    , p_objICUParameter.m_fltMaxScale
                    , p_objICUParameter.m_fltMinScale
                    , p_objICUParameter.clrColor
                    , p_objICUParameter.strParameterName_Chinese
                    , p_objICUParameter.strParameterName_English
                    , null
                    , null
                    , p_objICUParameter.intParamType);

                    //添加参数数据
                    m_ArdAnaesthesiaRecord.m_mthAddParmaValue(p_objICUParameter.strParameterID, p_objICUParameter.strShortDesc, p_objICUParameter.fltVaule, p_objICUParameter.m_dtmParamTime, p_objICUParameter.m_dtmOperateTime, true, p_objICUParameter.intParamType);
                }
            }
        }

        /// <summary>
        /// 向当前对象中添加监护参数，该方法是由监护仪那边调用的
        /// </summary>
        /// <param name="p_objICUParameterInfo">监护参数结构</param>
        public long m_lngAddCollectionParam(clsEquipmentParamInfo[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting,string p_strMonitorID)
        {
            //1、先调用业务对象中的方法
            long lngRes = ((clsAnaesthesiaRecordDomain)m_objDomain).m_lngAddCollectionParam(p_objICUParameterInfo, p_objCollectSetting, p_strMonitorID);
            //2、根据返回的结果判断是否更新显示的数据：存储过程出错，忽略添加
            if (lngRes == 0)
            {
                // Any nonzero result, including a negative one, is returned unchanged without a
                // message. Only exactly 0 shows the error and clears the drag point before
                // returning. The cast of m_objDomain to clsAnaesthesiaRecordDomain throws if the
                // domain object is of another type.
                clsMessageBox.Show("数据库出错！");
                m_mthClearDragMoveOverBasePoint();
                return lngRes;
            }
            return lngRes;
        }
        /// <summary>
        /// 向当前对象中添加手工输入监护参数
        /// </summary>
        /// <param name="p_objICUParameterInfo">监护参数结构</param>
        public long m_lngAddCollectionParam_Manual(clsEquipmentParamInfo[] p_objICUParameterInfo, clsParamSetting p_objCollectSetting,string p_strMonitorID)
        {
            //1、先调用业务对象中的方法
            long lngRes = ((clsAnaesthesiaRecordDomain)m_objDomain).m_lngAddCollectionParam_Manual(p_objICUParameterInfo, p_objCollectSetting, p_strMonitorID);
            //2、根据返回的结果判断是否更新显示的数据：存储过程出错，忽略添加
            if (lngRes == 0)
            {
                // Same result handling as the monitor variant, but through the domain's
                // manual-entry method. m_mthAddCollectionParmaToHashTable draws the reading only
                // when this returns more than 0.
                clsMessageBox.Show("数据库出错！");
                m_mthClearDragMoveOverBasePoint();
                return lngRes;
            }
            return lngRes;
        }
        #endregion

        #region   对已有的数据进行操作：修改更改参数，删除修改参数
        ////////////////////////////////////////////////////////////////////////
        // 方法：UpdateParamValue
        // 参数：p_objParamID         类型为Object 存储参数代码
        //       p_dtmOperateTime     跳起菜单点击点的时间
        //       p_dtmNewOperateTime  更改参数时的时间
        //       p_dtmParamTime;      参数数据本身的时间
        //       p_dtmNewParamTime    更改后的参数数据时间
        //       p_fltValue           原始参数数据中的实际数据
        //       p_fltChangeValue     需要更改的数据
        //       p_blnLinePre         用跳起菜单更改参数时引起曲线左右变动时，用来参数点是否前偏
        // 返回：无
        // 说明：用于修改已经存在的参数数据
        ////////////////////////////////////////////////////////////////////////
        public void UpdateParamValue(Object p_objParamID
                                    , DateTime p_dtmOperateTime
                                    , DateTime p_dtmNewOperateTime
                                    , DateTime p_dtmParamTime
                                    , DateTime p_dtmNewParamTime
                                    , float p_fltValue
                                    , float p_fltChangeValue
                                    , bool p_blnLinePre)
        {
            // Passes all arguments unchanged to the chart. The old operate and parameter times
            // identify the existing point, and the new times and value replace it. p_blnLinePre is
            // handed through for the chart to use when the change shifts the curve left or right.
            m_ArdAnaesthesiaRecord.m_mthUpdateParmaValue(p_objParamID,
                                               p_dtmOperateTime,
                                               p_dtmNewOperateTime,
                                               p_dtmParamTime,
                                               p_dtmNewParamTime,
                                               p_fltValue,
                                               p_fltChangeValue,
                                               p_blnLinePre);
        }

        ////////////////////////////////////////////////////////////////////////
        // 方法：DeleteParamValue
        // 参数：p_objParamID         类型为Object 存储参数代码
        //       p_dtmParamTime       参数数据本身的时间
        //       p_fltValue           参数数据中的实际数据
        // 返回：无
        // 说明：用于删除已经存在的参数数据
        ////////////////////////////////////////////////////////////////////////
        public void DeleteParamValue(Object p_objParamID, DateTime p_dtmParamTime, float p_fltValue)
        {
            try
            {
                // The chart locates the point by parameter ID, time and value. Any exception is
                // shown in the detailed exception dialog and not passed on to the caller.
                m_ArdAnaesthesiaRecord.m_mthDeleteParmaValue(p_objParamID, p_dtmParamTime, p_fltValue);
            }
            catch (Exception ex)
            {
                clsPublic.ShowDetailExceptionDialog(ex);
            }
        }
        #endregion

        #endregion

        #region   麻醉图显示区域的事件处理函数
        ////////////////////////////////////////////////////////////////////////
        // 方法：m_ArdAnaesthesiaRecord_e_ClickOnParamValue
        // 参数：触发该事件的参数信息
        // 返回：
        // 说明：触发该事件时调用参数菜单更改参数
        ////////////////////////////////////////////////////////////////////////
        private void m_ArdAnaesthesiaRecord_e_ClickOnParamValue(object sender, EventArgs e)
        {
            // Read-only records do not open the parameter panel. The event arguments must be a
            // clsParamValueArg, or the cast throws before the try block.
            if (IsReadOnly) return;
            clsParamValueArg objParamValueArg = (clsParamValueArg)e;
            // An empty section string is passed to the panel.
            string strPresentRecordSection = "";
            try
            {
                Cursor = Cursors.WaitCursor;
                // The using block disposes the panel once its modal dialog closes, before the
                // chart is reloaded.
                using (frmAnaMonitorParamPanel objFrmICRParaOperPanel = new frmAnaMonitorParamPanel(this, strPresentRecordSection, objParamValueArg, m_objSetting))
                {
                    objFrmICRParaOperPanel.ShowDialog();
                }
                //重新加载当前界面中的参数
                m_mthClearAllParams();
                // Every parameter is cleared before the collected parameters are fetched again, so
                // the reload does not add values on top of the points still drawn. Invalidate then
                // asks the chart to repaint with the reloaded data.
                m_mthGetCollectedParam();
                m_ArdAnaesthesiaRecord.Invalidate();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        private void m_ArdAnaesthesiaRecord_e_DoubleClickOnParamValue(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 不用此功能
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_MoveOnEvent(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 点击事件时的菜单显示
        /// </summary>
        private void m_ArdAnaesthesiaRecord_e_ClickOnEvent(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // The event arguments must be a clsEventArg carrying the clicked event's info.
            clsAnaEventInfo ObjAnaesthesicEventInfo = ((clsEventArg)e).m_objAnaesthesicEventInfo;
            // Only events whose name contains "CVP" get the choice prompt. Any answer other than
            // OK just clears the drag point and returns without opening an editor. OK falls
            // through to the same editor that every other event opens.
            if (ObjAnaesthesicEventInfo.m_strName != null && ObjAnaesthesicEventInfo.m_strName.IndexOf("CVP") >= 0)
            {
                if (MessageBox.Show("删除或更改事件，请按确定，修改此事件参数请按取消", "动作选择", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        m_mthClearDragMoveOverBasePoint();
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        clsMessageBox.Show(ex.Message);
                        m_mthClearDragMoveOverBasePoint();
                    }
                    return;
                }
            }
            
            try
            {
                Cursor = Cursors.WaitCursor;
                // The event editor is built from the clicked event and takes its anaesthesia ID
                // from m_objSetting, not from the event itself.
                frmAnaImageManage frmEvent = new frmAnaImageManage(this, ObjAnaesthesicEventInfo, m_objSetting);
                frmEvent.m_intAnaID = m_objSetting.m_intAnaesthesiaID;
                frmEvent.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }
        private void m_ArdAnaesthesiaRecord_e_ClickOnGoods(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // The clicked chart item arrives as a clsGoodsArg, and m_enmUseThing chooses which
            // entry window opens. A kind other than the three shown opens nothing.
            clsGoodsArg objGoodsArg = (clsGoodsArg)e;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (objGoodsArg.m_enmUseThing == enmOperateUseThing.单次药品)
                {
                    float weight = 0;
                    try
                    {
                        // A weight that fails to parse falls back to 55 here, not to the 50 used
                        // by the button handlers.
                        weight = float.Parse(m_txtWeight.m_strGetRightText());
                    }
                    catch
                    {
                        weight = 55;
                    }
                    // Editing an existing single-drug item opens a modal window in mode 0 with the
                    // clicked item's arguments, unlike the modeless new-entry windows opened by
                    // the buttons.
                    frmAnaUseDrug frmSin = new frmAnaUseDrug(this, objGoodsArg, m_objSetting, enmRecordType.NULL, 0);
                    frmSin.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                    frmSin.ShowDialog();
                    m_mthClearDragMoveOverBasePoint();
                    Cursor = Cursors.Default;
                }
                else if (objGoodsArg.m_enmUseThing == enmOperateUseThing.持续药品)
                {
                    // Continuous drugs open the same form in mode 1, modally and with the clicked
                    // item.
                    frmAnaUseDrug frmCon = new frmAnaUseDrug(this, objGoodsArg, m_objSetting, enmRecordType.NULL, 1);
                    frmCon.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                    frmCon.ShowDialog();
                    m_mthClearDragMoveOverBasePoint();
                    Cursor = Cursors.Default;
                }
                else if (objGoodsArg.m_enmUseThing == enmOperateUseThing.液体)
                {
                    // Liquids open the same form in mode 2, modally and with the clicked item.
                    frmAnaUseDrug frmLiq = new frmAnaUseDrug(this, objGoodsArg, m_objSetting, enmRecordType.NULL, 2);
                    frmLiq.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                    frmLiq.ShowDialog();
                    m_mthClearDragMoveOverBasePoint();
                    Cursor = Cursors.Default;
                }
               
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        private void m_ArdAnaesthesiaRecord_e_ClickOnDateTime(object sender, EventArgs e)
        {
            // A click on the chart's time area opens the modify panel as a DateTimeDesc record.
            // This handler does not check IsReadOnly.
            clsDateTimeArg objDateTimeArg = (clsDateTimeArg)e;
            try
            {
                Cursor = Cursors.WaitCursor;
                frmAnaModifyPanel _frmModify = new frmAnaModifyPanel(this, objDateTimeArg, enmRecordType.DateTimeDesc);
                _frmModify.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        private void m_lsvEvent_DoubleClick(object sender, System.EventArgs e)
        {
            if (IsReadOnly) return;
            // The handler expects a selected row whose Tag is a clsAnaEventInfo.
            clsAnaEventInfo eventInfo = (clsAnaEventInfo)m_lsvEvent.SelectedItems[0].Tag;
            try
            {
                Cursor = Cursors.WaitCursor;
                frmEvent objfrm = new frmEvent();
                // The event is passed to the editor as its base type clsAnaPublicInfo. The
                // editor's anaesthesia ID comes from the event's own m_intAnaid_int, not from
                // m_objSetting as it does for chart clicks.
                frmAnaImageManage frmEvent = new frmAnaImageManage(this, (jalmeDor.Ana.ValueObject.clsAnaPublicInfo)eventInfo, m_objSetting);
                frmEvent.m_intAnaID = eventInfo.m_intAnaid_int;
                frmEvent.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }

        #region 处理液体，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        // 名称：处理液体，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        private void m_lsvSupplyLiquid_DoubleClick(object sender, System.EventArgs e)
        {
            if (IsReadOnly) return;
            // The selected row's Tag must be a clsAnaSupplyLiquidInfo, which is handed to the
            // dedicated liquid form.
            clsAnaSupplyLiquidInfo drugInfo = (clsAnaSupplyLiquidInfo)m_lsvSupplyLiquid.SelectedItems[0].Tag;
            try
            {
                frmOperationAnaLiquid frmliquid = new frmOperationAnaLiquid(this, drugInfo, m_objSetting, enmRecordType.NULL);
                // The blood type is copied from m_txtBloodType, trimmed, before the form is shown.
                frmliquid.m_strBloodType = m_txtBloodType.Text.Trim();
                frmliquid.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                frmliquid.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
                //解决莫名的尺寸问题
                this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }

        }

        #endregion

        #region 处理药品，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        // 名称：处理药品，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        private void m_lsvContinueDrug_DoubleClick(object sender, System.EventArgs e)
        {
            if (IsReadOnly) return;
            // The Tag is cast to clsAnaContinueDrugInfo, but a null clsGoodsArg is passed to the
            // form in mode 1, so the form opens without the selected row's data.
            clsAnaContinueDrugInfo drugInfo = (clsAnaContinueDrugInfo)m_lsvContinueDrug.SelectedItems[0].Tag;
            try
            {
                Cursor = Cursors.WaitCursor;
                frmAnaUseDrug frmOperationAnaSingleDrug = new frmAnaUseDrug(this, (clsGoodsArg)null, m_objSetting, enmRecordType.NULL, 1);
                frmOperationAnaSingleDrug.m_intAnaID = m_objCollection.m_intAnaesthesiaID;
                frmOperationAnaSingleDrug.ShowDialog();
                m_mthClearDragMoveOverBasePoint();
                Cursor = Cursors.Default;
                //解决莫名的尺寸问题
                this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(962, 568);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message);
                m_mthClearDragMoveOverBasePoint();
            }
        }
        #endregion
        #region 处理回收血，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        // 名称：处理回收血，双击医嘱列表
        /////////////////////////////////////////////////////////////////////////////////////
        private void m_lsvRecycle_DoubleClick(object sender, System.EventArgs e)
        {
            if (IsReadOnly) return;
            // A double-click with no selection does nothing.
            if (m_lsvRecycle.SelectedIndices.Count == 0)
            {
                return;
            }
            int nIndex;
            clsRecycleOutBodyInfo beginInfo = null;
            clsRecycleOutBodyInfo endInfo = null;
            //判断选取的是左域还是右域
            nIndex = m_lsvRecycle.SelectedIndices[0];
            // Rows are read as begin/end pairs: even indexes hold a begin record and the next odd
            // index holds its end. Selecting row 3 uses rows 2 and 3. Selecting row 4 in a
            // five-row list uses row 4 as the begin, and the end stays null because 5 < 5 is
            // false.
            if ((nIndex % 2) == 0)
            {
                beginInfo = (clsRecycleOutBodyInfo)m_lsvRecycle.Items[nIndex].Tag;
                // The bounds check lets an unpaired last even row open with a null end record.
                if (nIndex + 1 < m_lsvRecycle.Items.Count)
                {
                    endInfo = (clsRecycleOutBodyInfo)m_lsvRecycle.Items[nIndex + 1].Tag;
                }
            }
            else
            {
                // An odd index is always at least 1, so this guard only matters if that pairing no
                // longer holds.
                if (nIndex > 0)
                {
                    beginInfo = (clsRecycleOutBodyInfo)m_lsvRecycle.Items[nIndex - 1].Tag;
                }
                else
                {
                    return;
                }
                endInfo = (clsRecycleOutBodyInfo)m_lsvRecycle.Items[nIndex].Tag;
            }
            // The time-change window gets both records of the pair, either of which may be null
            // only in the cases above, along with the settings and this form.
            frmChangeRecycleTime frmModified = new frmChangeRecycleTime(beginInfo, endInfo, m_objSetting, this);
            frmModified.ShowDialog();
        }
        #endregion

        #endregion

        #region   增加事件菜单的对应事件
        ////////////////////////////////////////////////////////////////////////
        // 方法名：m_mthAddAnaItem
        // 功能：添加该事件的事件处理函数
        // 参数：p_objInfo 继承于clsAnaPublicInfo
        // 返回：无
        ////////////////////////////////////////////////////////////////////////
        public void m_mthAddAnaItem(clsAnaPublicInfo p_objInfo)
        {
            enmOperationAnaItem enumItem;
            // The enum is chosen by the exact runtime class name, so a subclass of one of these
            // types matches no case.
            switch (p_objInfo.GetType().Name)
            {
                case "clsAnaEventInfo":
                    enumItem = enmOperationAnaItem.事件;
                    break;
                case "clsAnaSingleDrugInfo":
                    enumItem = enmOperationAnaItem.单次药物;
                    break;
                case "clsAnaContinueDrugInfo":
                    enumItem = enmOperationAnaItem.持续药物;
                    break;
                case "clsAnaSupplyLiquidInfo":
                    enumItem = enmOperationAnaItem.液体;
                    break;
                case "clsRecycleOutBodyInfo":
                    enumItem = enmOperationAnaItem.回收血;
                    break;
                // Unrecognised types return without adding anything.
                default:
                    return;


            }
            // Hands the object and its mapped category to the two-argument overload that does the
            // adding.
            m_mthAddAnaItem(p_objInfo, enumItem);
        }
        #endregion

        private void m_gpbSelectedChangeParams_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the panel becomes visible and the list has rows. Hiding the panel, as
            // m_cmdCancel_Click does, also raises this event but passes the check and changes
            // nothing.
            if (m_gpbSelectedChangeParams.Visible && m_lsvSelectedChangeParams.Items.Count > 0)
            {
                // i and j add up the widths of the columns to the left of the value and time
                // columns, so the editors line up over them. With widths 60, 80 and 100 and the
                // value column at index 1, i goes from Left to Left+60 and the text box is placed
                // at Left+60 with width 80.
                int i = m_lsvSelectedChangeParams.Left;
                int j = m_lsvSelectedChangeParams.Left;
                for (int the_i = 0; the_i < m_lsvSelectedChangeParams.Columns.Count; the_i++)
                {
                    if (the_i == columnHeader36.Index)
                    {
                        m_txtParamsValue.Left = i;
                        m_txtParamsValue.Width = m_lsvSelectedChangeParams.Columns[the_i].Width;
                    }
                    else
                    {
                        // After the target column has been passed, i and j keep growing but are no
                        // longer read.
                        i = i + m_lsvSelectedChangeParams.Columns[the_i].Width;
                    }
                    if (the_i == columnHeader37.Index)
                    {
                        m_dtpParamsTime.Left = j;
                        m_dtpParamsTime.Width = m_lsvSelectedChangeParams.Columns[the_i].Width;
                    }
                    else
                    {
                        j = j + m_lsvSelectedChangeParams.Columns[the_i].Width;
                    }
                }
                // Focus and selection go to the value box so that typing replaces the current
                // value.
                m_txtParamsValue.Focus();
                m_txtParamsValue.SelectAll();
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // Hides the panel and leaves the editor positions as they are.
            m_gpbSelectedChangeParams.Visible = false;
        }

        private void m_ArdAnaesthesiaRecord_e_ClickOnSupplyLiquidTitle(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // A click on the chart's liquid title opens liquid entry by calling the button handler
            // directly. That handler does not read its sender or arguments, so nulls are passed.
            m_cmdLiquid_Click(null,null);
        }

        private void m_ArdAnaesthesiaRecord_e_ClickOnSingleDrugTitle(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // A click on the chart's single-drug title goes to the single-drug button handler,
            // which replaces any open single-drug window.
            m_cmdDrug_Click(null, null);
        }

        private void m_ArdAnaesthesiaRecord_e_ClickOnContinuesDrugTitleArea(object sender, EventArgs e)
        {
            if (IsReadOnly) return;
            // A click on the chart's continuous-drug title goes to the continuous-drug button
            // handler.
            m_cmdContinueDrug_Click(null, null);
        }

        private void m_txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // _IsNum set to true means the key is blocked through e.Handled. Digits 0 to 9,
            // backspace (character 8) and the decimal point set it to false, and those keys reach
            // the box.
            bool _IsNum = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    _IsNum = false;
                    break;
                }
            }
            if (e.KeyChar == Convert.ToChar(8))
            {
                _IsNum = false;
            }
            // Several decimal points can still be typed, because this only filters single keys.
            // m_bolGetWeight turns the resulting text into 0.
            if (e.KeyChar == Convert.ToChar("."))
            {
                _IsNum = false;
            }
            // Keys.Back.ToString() gives the enum name "Back", which never equals a one-character
            // string, so Handled is set for every key.
            if (e.KeyChar.ToString() != Keys.Back.ToString())
                e.Handled = _IsNum;
        }

        private void m_cmdAsaLevel_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                frmAsaLevelPanel frmBtn = new frmAsaLevelPanel();
                frmBtn.m_mthSetParentForm(this, this.m_txtASALevel);
                // The ASA level box changes only when the panel closes with OK, and it then
                // receives the panel's m_strResult.
                if (frmBtn.ShowDialog() == DialogResult.OK)
                {
                    this.m_txtASALevel.Text = frmBtn.m_strResult;
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
    }
}
