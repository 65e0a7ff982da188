/*
 * Works out how many units an inpatient order dispenses in total (m_dmlGet) and per use
 * (m_dmlOneUse), and builds group orders from this detail control's inputs. The three calculation
 * methods read and write state on the parent frmBIHOrderInput: its m_blTypeP piece-flag switch,
 * its category table, its decimal-category list and its configured frequency IDs. ParentForm must
 * therefore be that form whenever they run. They also share m_objTempFreq as a one-entry frequency
 * cache that persists between calls. Each calculation picks a piece-flag mode and a day count,
 * resolves the frequency, computes units per dose and the total, rounds where the category
 * requires, raises both results to at least 1, and ends with a special case for the configured
 * "once" frequency.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using System.Linq;
using PinkieControls;
using System.Windows.Forms.VisualStyles;

namespace jalmeDor.Ipd.Doctor.Gui.Control
{
    public partial class ctlBIHOrderDetail : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read only by SetTheOrderGetMoust, which copies its m_intATTACHTIMES_INT onto the order
        /// when IsSubOrder is true and this field is set.
        /// </summary>
        public jalmeDor.Ipd.ValueObject.clsBIHOrder ParentOrder;
        private System.Windows.Forms.CheckBox m_chkIsRepare;
        private jalmeDor.Base.Control.UCTextBoxEx m_txtInputDate;
        public jalmeDor.Base.Control.ctlQComboBox m_cboRateType;
        private System.Windows.Forms.CheckBox m_chkISNEEDFEEL;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtDays;
        private jalmeDor.Base.Control.ctlQComboBox m_cboRepare;
        internal jalmeDor.Base.Control.ctlQComboBox m_cboExecuteType;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtDoctor;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtOrderName;
        /// <summary>
        /// Works together with ParentOrder; when true, the parent's attach count replaces every
        /// attach rule computed for this order.
        /// </summary>
        public bool IsSubOrder;
        /// <summary>
        /// Keys are compared with the order's m_strOrderDicID in both SetTheOrderGetOneUseMoust
        /// overloads, so it must be non-null before they run; a hit lets the order's own
        /// m_intPieceFlag decide piece mode and skips the preparation-type lookup.
        /// </summary>
        public Hashtable m_htMEDICINEPREPTYPE;//简单药品（不用计算制剂药件数的药品）
        /// <summary>
        /// Holds a data-layer object only while the server time is read during the attach-count
        /// step, and is set back to null straight after.
        /// </summary>
        private clsDcl_InputOrder m_objInput;
        internal System.Int32 m_intPieceFlag = 0;

        /// <summary>
        /// Supplies the group ID in m_objGetOrderGroup; it is read only when
        /// m_blnCurrentItemIsGroup is true.
        /// </summary>
        private clsBIHOrderGroup m_objCurrentGroup;
        /// <summary>
        /// One-entry cache of the last frequency looked up; the calculation methods reload it only
        /// when it is null or its trimmed ID differs from the order's execute frequency, and copy
        /// its name, times and days onto orders.
        /// </summary>
        public clsAIDRecipeFreq m_objTempFreq;

        /// <summary>
        /// Gate for m_objGetOrderGroup: while false that method returns null without reading
        /// m_objCurrentGroup.
        /// </summary>
        private System.Boolean m_blnCurrentItemIsGroup = false;

        internal String m_strRegisterID = "";
        
        /// <summary>
        /// 检查类型 2 麻醉， 3 手术
        /// </summary>
        public int m_intFlag;


        #region 调用程序的计算公式 ，4211  直接收费 （响应速度慢，） 4350 输液，
        /// <summary>
        /// 计算整数剂量的计量与使用
        /// </summary>
        /// <param name="objOrder"></param>
        public void SetTheOrderGetMoust(ref clsBIHOrder objOrder)
        {
            // objCate stays null when the order's category ID is not in the parent form's table;
            // the later day-count tests that check objCate != null then rely on the execute type
            // alone.
            clsT_aid_bih_ordercate_VO objCate = null;
            if (((frmBIHOrderInput)ParentForm).m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
                objCate = ((frmBIHOrderInput)ParentForm).m_htOrderCate[objOrder.m_strOrderDicCateID];

            #region 麻醉计算
            // Piece mode is stored on the parent form, not locally, so it stays set after this
            // method returns and is what selects the calculation branch below.
            if (objOrder.m_intPieceFlag == 1)
            {
                ((frmBIHOrderInput)ParentForm).m_blTypeP = true;

            }
            else
            {
                ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
            }
            // The item chosen in the order-name box can switch piece mode on when its frequency is
            // the configured "once" frequency; this test never switches it off.
            clsBIHOrderDic objSelectItem = m_txtOrderName.Tag as clsBIHOrderDic;
            if (objSelectItem.m_strFREQID_CHR == ((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim())
            {
                ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
            }
            // The medicine flag is set when the category matches either configured medicine
            // category or, when configured, the CMH category; a non-matching category leaves the
            // flag as it was.
            if (((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR == objOrder.m_strOrderDicCateID ||
                ((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == objOrder.m_strOrderDicCateID ||
                (!string.IsNullOrEmpty(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strORDERCATEID_CMH) && ((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strORDERCATEID_CMH == objOrder.m_strOrderDicCateID)
                )
            {
                objOrder.m_blnMedinceFlag = true;
            }
            #endregion
            // The usage VO supplies m_intPUTMED_INT for the attach-type 0 rule below.
            clsBSEUsageType objUsageVo = this.GetUsageVoByUsageID(objOrder.m_strDosetypeID);

            //是否是口服药用法
            clsDcl_InputOrder objDclInorder = new clsDcl_InputOrder();
            // The oral-usage check uses a fresh data-layer object that is disposed at once; only
            // the boolean result is kept.
            bool blnIsKouFu = objDclInorder.m_blnDclIsKouFuYaoByUseId(objOrder.m_strDosetypeID);
            objDclInorder.Dispose();
            objDclInorder = null;

            // Under FuYi, oral usage zeroes the attach count. The attach-type rules below either
            // act only on a count of 1 or set 0, so the value stays 0 unless the sub-order rule
            // replaces it.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.FuYi && blnIsKouFu)
            {
                objOrder.m_intATTACHTIMES_INT = 0;
            }

            // Under JinZhong, execute type 1 with a category whose m_intExAppendFirstTime_int is 1
            // takes the frequency's times per day as the attach count, and skips the attach-type
            // rules entirely.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.JinZhong && objOrder.m_intExecuteType == 1 && objCate.m_intExAppendFirstTime_int == 1)
            {
                objOrder.m_intATTACHTIMES_INT = objOrder.m_intFreqTime;
            }
            else
            {
                //获取服药时间在配置时间计算时间
                if (((frmBIHOrderInput)ParentForm).m_intAttachType == 0)
                {
                    // Attach type 0: a count of 1 survives for PUTMED usages only when the
                    // frequency is one time over one day; other frequencies drop it to 0. Any
                    // other usage, or any other starting count, is left unchanged.
                    if (objOrder.m_intATTACHTIMES_INT == 1 && objUsageVo.m_intPUTMED_INT == 1)
                    {
                        if (objOrder.m_intFreqDays == 1 && objOrder.m_intFreqTime == 1)
                        {
                            objOrder.m_intATTACHTIMES_INT = 1;
                        }
                        else
                        {
                            objOrder.m_intATTACHTIMES_INT = 0;
                        }
                    }
                }
                else if (((frmBIHOrderInput)ParentForm).m_intAttachType == 1)
                {
                    // Attach type 1 counts the semicolon-separated execution times that fall
                    // strictly after the current time and strictly before the order's processing
                    // time from m_tsGetTSByOrder. Example: "08:00;12:00;16:00", now 09:00,
                    // processing 14:00 gives 1, since only 12:00 qualifies. When now is later than
                    // the processing time the count is 0.
                    if (objOrder.m_intATTACHTIMES_INT == 1 && !string.IsNullOrEmpty(objOrder.m_strExeTime))
                    {
                        try
                        {
                            DateTime dtNow = System.DateTime.Now;

                            m_objInput = new clsDcl_InputOrder();
                            // The current time comes from the data layer through the out
                            // parameter, replacing the local DateTime.Now; the return code is not
                            // examined.
                            long lngRes = m_objInput.m_lngGetCurrentTime(out dtNow);
                            m_objInput = null;
                            System.TimeSpan tsNow = dtNow.TimeOfDay;
                            TimeSpan tsProcess = ((frmBIHOrderInput)ParentForm).m_tsGetTSByOrder(objOrder);
                            int intCompareTimes = 0;
                            if (tsNow > tsProcess)
                            {
                                //如果所有服药时间小于当前时间，就是所有的服药时间都要配
                                intCompareTimes = 0;
                            }
                            else
                            {
                                //由于计算执行次数一定是大于等于配药时间，所以这里直接产讨滤出大于当前时间的次数，计算是1次还是2次
                                string[] sArrCompareTime = objOrder.m_strExeTime.Split(';');
                                for (int i = 0; i < sArrCompareTime.Length; i++)
                                {
                                    // A malformed entry makes TimeSpan.Parse throw, and the catch
                                    // below then sets the whole count to 0 rather than skipping
                                    // that one entry.
                                    TimeSpan ts = TimeSpan.Parse(sArrCompareTime[i].Trim());
                                    if (ts > tsNow && tsProcess > ts)
                                        intCompareTimes++;//符合条件的配药时间太于当前时间，小于执据开始时间
                                }
                            }
                            objOrder.m_intATTACHTIMES_INT = intCompareTimes;
                        }
                        catch (Exception ex) { objOrder.m_intATTACHTIMES_INT = 0; }
                    }
                }
                else if (((frmBIHOrderInput)ParentForm).m_intAttachType == 2)//不服药剂量直接等于0 可直接配置
                {
                    // Attach type 2 always yields 0; attach type values other than 0, 1 and 2
                    // leave the incoming count unchanged.
                    objOrder.m_intATTACHTIMES_INT = 0;
                }
            }

            // This must stay after every rule above: a sub-order always takes the parent's value,
            // whatever the hjalriria or attach type.
            if (IsSubOrder && ParentOrder != null) {
                objOrder.m_intATTACHTIMES_INT = ParentOrder.m_intATTACHTIMES_INT;
            }

            decimal dmlGet = 0;
            decimal dmlUseOne = 0;
            // The day multiplier stays 1 unless a branch below takes m_intOUTGETMEDDAYS_INT
            // instead.
            int intDays = 1;
            decimal m_dmlDosage = objOrder.m_dmlDosage;
            decimal dmlDosagePack = -1;
            decimal dmlPackQty = objOrder.m_dmlPACKQTY_DEC;
            decimal dmlDosageRate = objOrder.m_dmlDosageRate;
            // After these two guards dmlPackQty is always positive and dmlDosageRate is never 0,
            // so the divisions below cannot divide by zero. A package size of 1 is also forced
            // when m_intIPCHARGEFLG_INT is 1, which removes the package division.
            if (dmlPackQty <= 0 || objOrder.m_intIPCHARGEFLG_INT == 1) dmlPackQty = 1;
            if (dmlDosageRate == 0) dmlDosageRate = 1;
            // Piece mode branch. Inside it, the LiaoNing surgery case (m_intFlag 3) follows the
            // same steps as the non-piece branch further down.
            if (((frmBIHOrderInput)ParentForm).m_blTypeP)
            {
                #region  title
                //是否是同时开立整数药品和计量药品
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    // This branch takes the out-get days for execute type 2 or for the
                    // MID_MEDICINE category, whereas the other branches in these methods test
                    // execute type 3.
                    if (objOrder.m_intExecuteType == 2 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                    {
                        intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                    }

                    if (m_dmlDosage < 0 || dmlPackQty <= 0)
                        dmlGet = 1;

                    string strID = "";
                    strID = objOrder.m_strExecFreqID;
                    if (strID == string.Empty)
                        dmlDosagePack = 0;


                    long lngRes = 1;
                    // The cached frequency is reused when its trimmed ID equals the order's; an
                    // empty ID still triggers a lookup with an empty string.
                    if (m_objTempFreq == null || m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                    {
                        m_objTempFreq = GetFreqVoByFreqID(strID.Trim());
                    }
                    // lngRes is 1 at this point, so the null test alone decides. With no frequency
                    // found, the order gets one unit per day: dmlGet equals intDays.
                    if (lngRes <= 0 || this.m_objTempFreq == null)
                    {
                        dmlDosagePack = 1;
                        dmlGet = dmlDosagePack * intDays;
                    }
                    else
                    {
                        // Categories not in m_lstDecimalOrderInput round each dose up to whole
                        // units; listed categories keep the fraction. Example: dosage 250 at rate
                        // 100 gives 3, or 2.5 when decimals are allowed.
                        if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                            //不允许小数=》取整
                            dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                        else
                            dmlDosagePack = m_dmlDosage / dmlDosageRate;

                        // Total is units per dose times times per day times days, divided by
                        // package size, and an empty frequency ID counts as one time. Example: 3
                        // units, 3 times, 1 day, package 10 gives 0.9.
                        if (string.IsNullOrEmpty(objOrder.m_strExecFreqID))
                        {
                            //1=》一次
                            dmlGet = (dmlDosagePack * 1 * intDays) / dmlPackQty;
                        }
                        else
                        {
                            dmlGet = (dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays) / dmlPackQty;
                        }
                    }
                    if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                    {
                        // -Math.Floor(-x) equals Math.Ceiling(x), so 0.9 becomes 1 and the per-use
                        // 3/10 also becomes 1; decimal categories keep both values unrounded.
                        dmlGet = -Math.Floor(-dmlGet);
                        dmlUseOne = -Math.Floor(-(dmlDosagePack / dmlPackQty));
                    }
                    else
                    {
                        dmlUseOne = dmlDosagePack / dmlPackQty;
                    }
                }
            #endregion
                else
                {
                    // Piece mode outside LiaoNing surgery: execute type 3 or the MID_MEDICINE
                    // category makes the out-get days the multiplier.
                    if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                    {
                        intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                    }
                    string strID = "";
                    strID = objOrder.m_strExecFreqID;
                    if (strID == string.Empty)
                        dmlGet = 0;


                    long lngRes = 1;
                    // Same cache rule as above, written as two checks: load when empty, reload
                    // only when the trimmed IDs differ.
                    if (this.m_objTempFreq == null)
                    {
                        this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                    }
                    else
                    {
                        if (this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                            this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                    }

                    if (lngRes <= 0 || this.m_objTempFreq == null)
                    {
                        // Without a frequency both counts start at 1, but the rounding step below
                        // still recomputes dmlUseOne from dosage, rate and package size.
                        dmlGet = 1;
                        dmlUseOne = 1;
                    }
                    else if (((frmBIHOrderInput)ParentForm).m_intTypePControl == 0)
                    {
                        dmlDosagePack = m_dmlDosage * m_objTempFreq.m_intTimes * intDays / dmlDosageRate;
                        dmlGet = dmlDosagePack / dmlPackQty;
                    }
                    else
                    {
                        if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                            dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                        else
                            dmlDosagePack = m_dmlDosage / dmlDosageRate;

                        dmlDosagePack = dmlDosagePack * m_objTempFreq.m_intTimes * intDays;
                        dmlGet = dmlDosagePack / dmlPackQty;
                    }
                    // Here dmlUseOne ignores dmlDosagePack and is derived directly as dosage ÷
                    // rate ÷ package, rounded up unless the category allows decimals.
                    if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                    {
                        dmlGet = Math.Ceiling(dmlGet);
                        dmlUseOne = Math.Ceiling(m_dmlDosage / dmlDosageRate / dmlPackQty);
                    }
                    else
                    {
                        dmlUseOne = m_dmlDosage / dmlDosageRate / dmlPackQty;
                    }
                }
            }
            else
            {
                // Non-piece mode: either LiaoNing surgery, or execute type 3 or the MID_MEDICINE
                // category, is enough to switch the day multiplier to the out-get days.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }
                if (m_dmlDosage < 0 || dmlPackQty <= 0)
                    dmlGet = 1;

                string strID = "";
                strID = objOrder.m_strExecFreqID;
                if (strID == string.Empty)
                    dmlDosagePack = 0;


                long lngRes = 1;

                // The frequency is resolved before the insulin test, so both paths below see the
                // same m_objTempFreq.
                if (this.m_objTempFreq == null || this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                {
                    this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                // The insulin path skips the rounding and decimal-category rules. Its per-dose
                // count is divided by the raw m_dmlPACKQTY_DEC, not the guarded dmlPackQty; a
                // package coefficient of 0 counts as 1.
                if (m_blnIsObdatixDsy(objOrder.m_strOrderDicID))//判断医嘱项目是常规手注胰岛素
                {
                    //‘根据胰岛素的处方计算药品个数
                    m_mthComputeGNSUse_Obdatix(m_dmlDosage, objOrder.m_dmlPACKQTY_DEC, out dmlDosagePack);
                    dmlDosagePack = dmlDosagePack / (objOrder.m_dmlPACKQTY_DEC == 0 ? 1 : objOrder.m_dmlPACKQTY_DEC);
                    // The frequency multiplier applies only when a frequency was found and the
                    // order's execute frequency ID is non-empty; otherwise one time per day is
                    // assumed.
                    if (lngRes > 0 && this.m_objTempFreq != null && !string.IsNullOrEmpty(objOrder.m_strExecFreqID))
                    {
                        dmlGet = dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays;
                    }
                    else
                    {
                        dmlGet = dmlDosagePack * 1 * intDays;
                    }
                    dmlUseOne = dmlDosagePack;
                }
                else
                {
                    // The regular path repeats the piece-mode LiaoNing steps: one unit per day
                    // without a frequency, otherwise per-dose units times times times days over
                    // the package size.
                    if (lngRes <= 0 || this.m_objTempFreq == null)
                    {
                        dmlDosagePack = 1;
                        dmlGet = dmlDosagePack * intDays;
                    }
                    else
                    {
                        if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                            //不允许小数=》取整
                            dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                        else
                            dmlDosagePack = m_dmlDosage / dmlDosageRate;

                        if (string.IsNullOrEmpty(objOrder.m_strExecFreqID))
                        {
                            dmlGet = (dmlDosagePack * 1 * intDays) / dmlPackQty;
                        }
                        else
                        {
                            dmlGet = (dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays) / dmlPackQty;
                        }
                    }

                    // Non-decimal categories round both results up; decimal categories keep dmlGet
                    // and dmlUseOne as computed.
                    if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                    {
                        dmlGet = -Math.Floor(-dmlGet);
                        dmlUseOne = -Math.Floor(-(dmlDosagePack / dmlPackQty));
                    }
                    else
                    {
                        dmlUseOne = dmlDosagePack / dmlPackQty;
                    }
                }

            }
            // Every path ends with both counts at least 1, so a zero or negative dosage still
            // dispenses one unit. Example: dosage 0 gives 0 units per dose and a total of 0,
            // stored as 1.
            if (dmlGet <= 0)
                dmlGet = 1;
            if (dmlUseOne <= 0)
                dmlUseOne = 1;

            // The results are written before the frequency step so that the "once" case below can
            // replace them.
            objOrder.m_dmlGet = dmlGet;
            objOrder.m_dmlOneUse = dmlUseOne;

            // m_strExecFreqID must not be null here. Any frequency other than the configured
            // "once" takes its fields from m_objTempFreq when that frequency was found.
            if (objOrder.m_strExecFreqID.Trim().Equals(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                //一次      
                objOrder.m_dmlGet = 1;
                // For "once", the computed counts are discarded in favour of fixed values: one per
                // use, one time on one day, and the dosage itself reset to 1.
                objOrder.m_dmlOneUse = 1;
                objOrder.m_intFreqTime = 1;
                objOrder.m_intFreqDays = 1;
                objOrder.m_dmlDosage = 1;
            }
            else if (m_objTempFreq != null)
            {
                // When no frequency was found, the order's frequency name, times and days keep
                // whatever values they already had.
                objOrder.m_strExecFreqName = m_objTempFreq.m_strFreqName;
                objOrder.m_intFreqTime = m_objTempFreq.m_intTimes;
                objOrder.m_intFreqDays = m_objTempFreq.m_intDays;
            }
        }

        /// <summary>
        /// 计算整数剂量的计量与使用
        /// </summary>
        /// <param name="objOrder"></param>
        public void SetTheOrderGetOneUseMoust(ref clsBIHOrder objOrder)
        {
            // Category lookup as in SetTheOrderGetMoust; a missing entry leaves objCate null and
            // the day test uses the execute type only.
            clsT_aid_bih_ordercate_VO objCate = null;
            if (((frmBIHOrderInput)ParentForm).m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
                objCate = ((frmBIHOrderInput)ParentForm).m_htOrderCate[objOrder.m_strOrderDicCateID];

            #region 取小数计算
            ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
            // Piece mode is recomputed here rather than inherited. Orders in m_htMEDICINEPREPTYPE
            // use their own m_intPieceFlag; all others look up their preparation type, and only a
            // found type with PIECEFLAG 1 switches the mode on.
            if (m_htMEDICINEPREPTYPE.ContainsKey(objOrder.m_strOrderDicID))
            {
                if (objOrder.m_intPieceFlag == 1)
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
                }
                else
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
                }
            }
            else
            {
                Inf_clsBIHOrderService objService = new clsDcl_GetSvcObject().m_GetOrderSvcObject();

                //获取制剂数据
                clsMEDICINEPREPTYPE_VO objPrepTypeP = null;
                clsDcl_InputOrder dclInorder = new clsDcl_InputOrder();
                // The preparation type is fetched through a short-lived data-layer object; a null
                // result leaves piece mode off.
                dclInorder.m_lngDclGetPrepTypeP(objOrder.m_strOrderDicID, out objPrepTypeP);
                dclInorder.Dispose();
                dclInorder = null;

                if (objPrepTypeP == null)
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
                }
                else
                {
                    if (objPrepTypeP.m_intPIECEFLAG_INT == 1)
                    {
                        ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
                    }
                }
            }
            #endregion
            decimal dmlGet = 0;
            decimal dmlUseOne = 0;
            int intDays = 1;
            decimal m_dmlDosage = objOrder.m_dmlDosage;
            decimal dmlDosagePack = -1;
            decimal dmlPackQty = objOrder.m_dmlPACKQTY_DEC;
            decimal dmlDosageRate = objOrder.m_dmlDosageRate;
            if (dmlPackQty <= 0 || objOrder.m_intIPCHARGEFLG_INT == 1) dmlPackQty = 1;
            if (dmlDosageRate == 0) dmlDosageRate = 1;


            if (((frmBIHOrderInput)ParentForm).m_blTypeP)
            {
                // Execute type 3 or the MID_MEDICINE category takes the out-get days, as does
                // LiaoNing surgery below; either one is enough.
                if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                //临时医嘱 ，临时医嘱，设置执行次数  之前临时医嘱次数为1
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                string strID = "";
                strID = objOrder.m_strExecFreqID;
                if (strID == string.Empty)
                    dmlGet = 0;


                long lngRes = 1;
                // Same frequency cache rule as the other methods: a lookup happens only on an
                // empty cache or a changed trimmed ID.
                if (this.m_objTempFreq == null)
                {
                    this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                else
                {
                    if (this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                        this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                if (lngRes <= 0 || this.m_objTempFreq == null)
                {
                    dmlGet = 1;
                    dmlUseOne = 1;
                }
                else if (((frmBIHOrderInput)ParentForm).m_intTypePControl == 0)
                {
                    dmlDosagePack = m_dmlDosage * m_objTempFreq.m_intTimes * intDays / dmlDosageRate;
                    dmlGet = dmlDosagePack / dmlPackQty;
                }
                else
                {
                    dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                    dmlDosagePack = dmlDosagePack * m_objTempFreq.m_intTimes * intDays;
                    dmlGet = dmlDosagePack / dmlPackQty;
                }
                // This overload has no decimal-category exception: the total and the per-use count
                // are always rounded up. Example: dosage 250, rate 100, package 10 gives a per-use
                // count of ceil(0.25) = 1.
                dmlGet = Math.Ceiling(dmlGet);
                dmlUseOne = Math.Ceiling(m_dmlDosage / dmlDosageRate / dmlPackQty);
            }
            else
            {
                //临时医嘱，设置执行次数  之前临时医嘱次数为1
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                if (m_dmlDosage < 0 || dmlPackQty <= 0)
                    dmlGet = 1;

                string strID = "";
                strID = objOrder.m_strExecFreqID;
                if (strID == string.Empty)
                    dmlDosagePack = 0;


                long lngRes = 1;
                if (this.m_objTempFreq == null || this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                {
                    this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                if (lngRes <= 0 || this.m_objTempFreq == null)
                {
                    dmlDosagePack = 1;
                    dmlGet = dmlDosagePack * intDays;
                }
                else
                {
                    // Each dose is always rounded up, and the frequency's times are used with no
                    // separate case for an empty frequency ID.
                    dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                    dmlGet = (dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays) / dmlPackQty;
                }
                dmlGet = -Math.Floor(-dmlGet);
                dmlUseOne = -Math.Floor(-(dmlDosagePack / dmlPackQty));
            }
            // Both counts are raised to at least 1, matching SetTheOrderGetMoust.
            if (dmlGet <= 0)
                dmlGet = 1;
            if (dmlUseOne <= 0)
                dmlUseOne = 1;

            objOrder.m_dmlOneUse = dmlUseOne;
            objOrder.m_dmlGet = dmlGet;
            // For the configured "once" frequency the total becomes the per-use count rather than
            // 1. Example: dosage 250, rate 100, package 1 leaves a total of 3, then per use is
            // reset to 1.
            if (objOrder.m_strExecFreqID.Trim().Equals(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                //一次      
                objOrder.m_dmlGet = objOrder.m_dmlOneUse;
                objOrder.m_dmlOneUse = 1;
                objOrder.m_intFreqTime = 1;
                objOrder.m_intFreqDays = 1;
                objOrder.m_dmlDosage = 1;
            }
            else
            {
                // Other frequencies copy name, times and days from the cached frequency, with no
                // null test on m_objTempFreq in this branch.
                objOrder.m_strExecFreqName = m_objTempFreq.m_strFreqName;
                objOrder.m_intFreqTime = m_objTempFreq.m_intTimes;
                objOrder.m_intFreqDays = m_objTempFreq.m_intDays;
            }
        }

        /// <summary>
        /// Detects piece mode like the one-argument overload, then also forces it on when
        /// m_strOrgFreq equals the configured "once" ID; the argument is compared untrimmed against
        /// the trimmed configured value. The dose steps follow SetTheOrderGetMoust outside its
        /// LiaoNing surgery branch, including decimal categories and the insulin path.
        /// </summary>
        public void SetTheOrderGetOneUseMoust(ref clsBIHOrder objOrder, string m_strOrgFreq)
        {
            clsT_aid_bih_ordercate_VO objCate = null;
            if (((frmBIHOrderInput)ParentForm).m_htOrderCate.ContainsKey(objOrder.m_strOrderDicCateID))
                objCate = ((frmBIHOrderInput)ParentForm).m_htOrderCate[objOrder.m_strOrderDicCateID];

            #region 取小数计算
            ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
            // Orders listed in m_htMEDICINEPREPTYPE skip the data-layer lookup and use their own
            // piece flag.
            if (m_htMEDICINEPREPTYPE.ContainsKey(objOrder.m_strOrderDicID))
            {
                if (objOrder.m_intPieceFlag == 1)
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
                }
                else
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
                }
            }
            else
            {
                Inf_clsBIHOrderService objService = new clsDcl_GetSvcObject().m_GetOrderSvcObject();

                //获取制剂数据
                clsMEDICINEPREPTYPE_VO objPrepTypeP = null;
                clsDcl_InputOrder dclInorder = new clsDcl_InputOrder();
                // A missing preparation type leaves piece mode off, unless the original frequency
                // test below turns it on.
                dclInorder.m_lngDclGetPrepTypeP(objOrder.m_strOrderDicID, out objPrepTypeP);
                dclInorder.Dispose();
                dclInorder = null;

                if (objPrepTypeP == null)
                {
                    ((frmBIHOrderInput)ParentForm).m_blTypeP = false;
                }
                else
                {
                    if (objPrepTypeP.m_intPIECEFLAG_INT == 1)
                    {
                        ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
                    }
                }
            }


            //设置看作普通小数药品计算
            //用法         : 如果医嘱频次取：一次 则按小数药品计算方式计算
            if (m_strOrgFreq == ((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim())
            {
                ((frmBIHOrderInput)ParentForm).m_blTypeP = true;
            }
            #endregion
            decimal dmlGet = 0;
            decimal dmlUseOne = 0;
            int intDays = 1;
            decimal m_dmlDosage = objOrder.m_dmlDosage;
            decimal dmlDosagePack = -1;
            decimal dmlPackQty = objOrder.m_dmlPACKQTY_DEC;
            decimal dmlDosageRate = objOrder.m_dmlDosageRate;
            if (dmlPackQty <= 0 || objOrder.m_intIPCHARGEFLG_INT == 1) dmlPackQty = 1;
            if (dmlDosageRate == 0) dmlDosageRate = 1;

            // Piece mode here also honours m_lstDecimalOrderInput, unlike the one-argument
            // overload.
            if (((frmBIHOrderInput)ParentForm).m_blTypeP)
            {
                if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                //临时医嘱 ，临时医嘱，设置执行次数  之前临时医嘱次数为1
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                string strID = "";
                strID = objOrder.m_strExecFreqID;
                if (strID == string.Empty)
                    dmlGet = 0;


                long lngRes = 1;
                if (this.m_objTempFreq == null)
                {
                    this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                else
                {
                    if (this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                        this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }
                if (lngRes <= 0 || this.m_objTempFreq == null)
                {
                    dmlGet = 1;
                    dmlUseOne = 1;
                }
                else if (((frmBIHOrderInput)ParentForm).m_intTypePControl == 0)
                {
                    // Control 0 keeps fractions until the total is rounded; other control values
                    // round each dose first unless the category allows decimals.
                    dmlDosagePack = m_dmlDosage * m_objTempFreq.m_intTimes * intDays / dmlDosageRate;
                    dmlGet = dmlDosagePack / dmlPackQty;
                }
                else
                {

                    if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                        dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                    else
                        dmlDosagePack = m_dmlDosage / dmlDosageRate;
                    dmlDosagePack = dmlDosagePack * m_objTempFreq.m_intTimes * intDays;
                    dmlGet = dmlDosagePack / dmlPackQty;
                }
                // Rounding is skipped for decimal categories, so both counts can stay fractional;
                // the minimum of 1 below still applies.
                if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                {
                    dmlGet = Math.Ceiling(dmlGet);
                    dmlUseOne = Math.Ceiling(m_dmlDosage / dmlDosageRate / dmlPackQty);
                }
                else
                {
                    dmlUseOne = m_dmlDosage / dmlDosageRate / dmlPackQty;
                }
            }
            else
            {
                //临时医嘱，设置执行次数  之前临时医嘱次数为1
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LiaoNing && m_intFlag == 3)//手术预约
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                if (objOrder.m_intExecuteType == 3 || (objCate != null && objCate.m_strORDERCATEID_CHR.Equals(((frmBIHOrderInput)ParentForm).m_objSpecateVo.m_strMID_MEDICINE_CHR)))
                {
                    intDays = objOrder.m_intOUTGETMEDDAYS_INT;
                }

                if (m_dmlDosage < 0 || dmlPackQty <= 0)
                    dmlGet = 1;

                string strID = "";
                strID = objOrder.m_strExecFreqID;
                if (strID == string.Empty)
                    dmlDosagePack = 0;


                long lngRes = 1;

                if (this.m_objTempFreq == null || this.m_objTempFreq.m_strFreqID.Trim() != strID.Trim())
                {
                    this.m_objTempFreq = this.GetFreqVoByFreqID(strID.Trim());
                }

                // The insulin path divides by the raw package coefficient, with 0 treated as 1,
                // and leaves both counts unrounded.
                if (m_blnIsObdatixDsy(objOrder.m_strOrderDicID))//判断医嘱项目是常规手注胰岛素
                {
                    //‘根据胰岛素的处方计算药品个数
                    m_mthComputeGNSUse_Obdatix(m_dmlDosage, objOrder.m_dmlPACKQTY_DEC, out dmlDosagePack);
                    dmlDosagePack = dmlDosagePack / (objOrder.m_dmlPACKQTY_DEC == 0 ? 1 : objOrder.m_dmlPACKQTY_DEC);
                    if (lngRes > 0 && this.m_objTempFreq != null && !string.IsNullOrEmpty(objOrder.m_strExecFreqID))
                    {
                        dmlGet = dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays;
                    }
                    else
                    {
                        dmlGet = dmlDosagePack * 1 * intDays;
                    }

                    dmlUseOne = dmlDosagePack;
                }
                else
                {
                    if (lngRes <= 0 || this.m_objTempFreq == null)
                    {
                        dmlDosagePack = 1;
                        dmlGet = dmlDosagePack * intDays;
                    }
                    else
                    {
                        if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                            //不允许小数=》取整
                            dmlDosagePack = Math.Ceiling(m_dmlDosage / dmlDosageRate);
                        else
                            dmlDosagePack = m_dmlDosage / dmlDosageRate;

                        // Unlike SetTheOrderGetMoust, there is no one-time case for an empty
                        // frequency ID; a found frequency always supplies the times per day.
                        dmlGet = (dmlDosagePack * this.m_objTempFreq.m_intTimes * intDays) / dmlPackQty;
                    }

                    if (!((frmBIHOrderInput)ParentForm).m_lstDecimalOrderInput.Contains(objOrder.m_strOrderDicCateID))
                    {
                        dmlGet = -Math.Floor(-dmlGet);
                        dmlUseOne = -Math.Floor(-(dmlDosagePack / dmlPackQty));
                    }
                    else
                    {
                        dmlUseOne = dmlDosagePack / dmlPackQty;
                    }
                }
            }
            // Both counts are raised to at least 1 before being stored.
            if (dmlGet <= 0)
                dmlGet = 1;
            if (dmlUseOne <= 0)
                dmlUseOne = 1;
            objOrder.m_dmlOneUse = dmlUseOne;
            objOrder.m_dmlGet = dmlGet;

            // As in the one-argument overload, "once" keeps the per-use count as the total and
            // resets the other fields to 1.
            if (objOrder.m_strExecFreqID.Trim().Equals(((frmBIHOrderInput)this.ParentForm).m_objSpecateVo.m_strCONFREQID_CHR.Trim()))
            {
                //一次      
                objOrder.m_dmlGet = objOrder.m_dmlOneUse;
                objOrder.m_dmlOneUse = 1;
                objOrder.m_intFreqTime = 1;
                objOrder.m_intFreqDays = 1;
                objOrder.m_dmlDosage = 1;
            }
            else
            {
                // Other frequencies take name, times and days from the cache without a null test.
                objOrder.m_strExecFreqName = m_objTempFreq.m_strFreqName;
                objOrder.m_intFreqTime = m_objTempFreq.m_intTimes;
                objOrder.m_intFreqDays = m_objTempFreq.m_intDays;
            }
        }
        #endregion

        /// <summary>
        /// Returns the current group's items turned into new orders filled from this control's
        /// inputs. It returns null when the current item is not a group, or when the lookup fails
        /// or yields no array.
        /// </summary>
        public clsBIHOrder[] m_objGetOrderGroup(clsBIHPatientInfo objPatient)
        {
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            if (!m_blnCurrentItemIsGroup)
                return null;
            string strGroupID = m_objCurrentGroup.m_strGroupID.Trim();
            clsBIHOrder[] objOrder;
            long lngRes = objDcl.m_lngDclGetGroupItems(strGroupID, out objOrder);
            objDcl.Dispose();
            objDcl = null;
            if (lngRes > 0 && objOrder != null)
            {
                // Execute and rate types come from the IDs behind the selected combo entries,
                // converted with clsConverter.
                int intExType = clsConverter.ToInt(m_cboExecuteType.m_strGetID(this.m_cboExecuteType.SelectedIndex));
                int intRateType = clsConverter.ToInt(m_cboRateType.m_strGetID(this.m_cboRateType.SelectedIndex));
                int intDays = 0;
                // Days are read only for rate type 4; a parse failure is swallowed and leaves 0,
                // as do all other rate types.
                if (intRateType == 4)
                {
                    try
                    {
                        intDays = int.Parse(this.m_txtDays.Text);

                    }
                    catch { }
                }
                int intRepare = 0;
                // Unchecked gives 0; checked gives the selected repare index plus one, so the
                // first entry maps to 1 and no selection (-1) maps to 0.
                if (this.m_chkIsRepare.Checked)
                {
                    intRepare = 1;
                    intRepare = this.m_cboRepare.SelectedIndex + 1;
                }
                String strDoctorCode = clsConverter.ToString(m_txtDoctor.Tag).Trim();
                String strDoctorName = m_txtDoctor.Text.Trim();
                // One local-clock timestamp serves as the creation date of every item and is also
                // shown in the input date box.
                DateTime dtNow = DateTime.Now;
                this.m_txtInputDate.Text = dtNow.ToString("yyyy-MM-dd HH:mm");

                for (int i = 0; i < objOrder.Length; i++)
                {
                    // The order ID is cleared and the recipe number reset on every item. Each item
                    // then receives the same patient, execute and rate types, repare value, days
                    // and creator.
                    objOrder[i].m_strOrderID = "";
                    objOrder[i].m_intRecipenNo = 0;
                    objOrder[i].m_strRegisterID = objPatient.m_strRegisterID;
                    objOrder[i].m_strPatientID = objPatient.m_strPatientID;
                    objOrder[i].m_intExecuteType = intExType;
                    objOrder[i].m_intExecuteType = intExType;
                    objOrder[i].m_intIsRepare = intRepare;
                    objOrder[i].m_intRateType = intRateType;
                    objOrder[i].m_intOUTGETMEDDAYS_INT = intDays;
                    objOrder[i].m_strCreator = strDoctorName;
                    objOrder[i].m_strCreatorID = strDoctorCode;
                    objOrder[i].m_dtCreatedate = dtNow;
                    // The charge doctor group comes from the parent form's login info, so
                    // ParentForm must be a frmBIHOrderInput here too.
                    objOrder[i].m_strCHARGEDOCTORGROUPID = ((frmBIHOrderInput)ParentForm).LoginInfo.m_strGroupID;

                    // The need-feel flag is stored as 1 or 0 from the checkbox.
                    objOrder[i].m_intISNEEDFEEL = this.m_chkISNEEDFEEL.Checked ? 1 : 0;
                }
                return objOrder;
            }
            else
            {
                return null;
            }
        }

        public void m_mthStartInput()
        {
            // Clears the input before moving focus to the execute-type combo, where entry starts.
            this.EmptyInput();
            this.m_cboExecuteType.Focus();
        }


        private void m_mthEndInput()
        {
            // Raises the end-of-input event with empty arguments only when a handler is attached.
            if (m_evtInputEnd != null)
                m_evtInputEnd(this, new EventArgs());
        }
        private void m_mthInputNO()
        {
            // Raises the "NO" input event with empty arguments only when a handler is attached.
            if (m_evtInputNO != null)
                m_evtInputNO(this, new EventArgs());
        }

        /// <summary>
        /// KeyPress filter: digits, Backspace, Enter and '.' pass, and every other key, including
        /// '-', is swallowed through Handled. Each key is checked on its own, so several dots can
        /// be typed.
        /// </summary>
        private void m_mthOnlyNumber(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;

            //确认为数字
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                return;
            }
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Enter)
                return;
            if (e.KeyChar == '.') return;
            //判断为其他字符，过滤掉
            e.Handled = true;
        }

        /// <summary>
        /// Only the calendar dates are compared, so any time on the null-date sentinel's day yields
        /// an empty string; other values are formatted as "yyyy-MM-dd HH:mm".
        /// </summary>
        private String DateTimeToString(DateTime dtValue)
        {
            DateTime dt = dtValue.Date;
            if (dt == clsBIHOrder.m_dtNullDate.Date)
                return "";
            else
                return dtValue.ToString("yyyy-MM-dd HH:mm");
        }
    }
}
