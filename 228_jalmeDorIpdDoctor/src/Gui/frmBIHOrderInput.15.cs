/*
 * Handles the discharge-related menu actions of the inpatient order entry form: a discharge order
 * with a date from frmOutDate, a discharge with a custom date, a death order, and editing
 * discharge diagnoses. Each discharge path first checks that a patient is loaded and may call
 * m_mthOutYBRemind. It then asks for a date and builds a clsBIHOrder through SetTheCurrentOrder.
 * Diagnoses come from frmDiagnoses_gy for JalsaTec or from frmDiagnoses otherwise. The user may
 * choose to stop long-term orders, and the order is saved through
 * m_objDomain.m_lngMethod4Complete. After a save that returns a positive result,
 * m_mthConfimYBLimitChargeItem scans the grid and m_mthLoadOrderList refreshes it. The private
 * helpers read clsBIHOrder objects from the Tag of each m_dtvOrder row.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using System.Collections;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Base.ValueObject;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ums.Interface;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 出院次日
        /// </summary>
        private void m_MenuOutTomorrow_Click(object sender, System.EventArgs e)
        {
            // Returns silently when no patient is loaded, because every later step reads
            // m_ctlPatient.m_objPatient.
            if (m_ctlPatient.m_objPatient == null) return;
            // A discharge order is refused while the clinical pathway feature is in use and this
            // patient is on a pathway; the message asks the user to complete or leave the pathway
            // first.
            if (m_blnUseLCLJ && m_blnInLCLJ)
            {
                MessageBox.Show("该病人是【临床路径】病人，请先完成 或 跳出！！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Setting "1000" for the current hjalriria id is compared with one fixed code. Only on
            // a match does m_mthOutYBRemind run, and it runs before any date is chosen.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "020")
                m_mthOutYBRemind();
            DialogResult dialogResult = DialogResult.None;
            frmOutDate f = null;
            // With m_intOutPOTimeLimit at 0 the date dialog gets only its mode. Otherwise it also
            // gets the latest execute date from m_dtmGetLastExeDate, which is DateTime.MinValue
            // when no grid row qualifies. This path uses mode 1, the custom path uses mode 2 and
            // the death path uses -1.
            if (m_intOutPOTimeLimit == 0)
            {
                f = new frmOutDate(1);//患者出院
                dialogResult = f.ShowDialog(this);
            }
            else
            {
                f = new frmOutDate(1, this.m_dtmGetLastExeDate());//患者出院
                dialogResult = f.ShowDialog(this);
            }
            if (dialogResult == DialogResult.OK)
            {
                // The dialog object is still usable after ShowDialog returns, so the chosen date
                // is read from its m_DtmOutDate property.
                DateTime dtDate = f.m_DtmOutDate;

                clsBIHOrder objOrder = new clsBIHOrder();

                // The new order is filled by SetTheCurrentOrder before its execute type, name,
                // type and discharge date are assigned. Those assignments come later, so they
                // replace any value the call gave the same fields.
                SetTheCurrentOrder(objOrder);

                // Every order built in this file gets execute type 1.
                objOrder.m_intExecuteType = 1;
                // JaldeRa orders carry only the date in their name. Everywhere else the name also
                // has the hour and minute.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JaldeRa)
                {
                    // The name is the date in year/month/day form with Chinese unit characters,
                    // then the weekday text from the date dialog, then "出院".
                    objOrder.m_strName = dtDate.ToString("yyyy年MM月dd日 ") + f.m_StrWeek + " 出院";
                }
                else
                {
                    objOrder.m_strName = dtDate.ToString("yyyy年MM月dd日 HH时mm分 ") + f.m_StrWeek + " 出院";
                }
                // This menu always uses OUTHJALRIRIA, while the custom-date path may switch to
                // OUTHJALRIRIADEFINE.
                objOrder.m_intTYPE_INT = (int)ENM_BIHTYPE.OUTHJALRIRIA; //出院
                objOrder.m_dtmOutHjalririaDate = dtDate;

                string strDiagnoses = string.Empty;
                bool blnIsSpecial = false;
                jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objOutHosCertificateVO = null;
                DialogResult dr;
                List<KeyValuePair<string, string>> Diagnoses = new List<KeyValuePair<string, string>>();
                // JalsaTec fills strDiagnoses and uses its own dialog. Only the other dialog fills
                // the Diagnoses list that is saved.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.JalsaTec)
                {
                    // The JalsaTec dialog gets an empty first argument, the order's register id
                    // and the OutOther operation type, and opens with m_intOperType 0.
                    frmDiagnoses_gy f_gy = new frmDiagnoses_gy("", objOrder.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    f_gy.m_intOperType = 0;
                    dr = f_gy.ShowDialog();
                    strDiagnoses = f_gy.m_StrDiagnoses;
                    blnIsSpecial = f_gy.m_BlnIsSpecial;
                    objOutHosCertificateVO = f_gy.m_objOutHosCertificateVO;
                }
                else
                {
                    frmDiagnoses f1 = new frmDiagnoses(objOrder.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    dr = f1.ShowDialog();
                    Diagnoses = f1.m_lstDiagnoses;
                    blnIsSpecial = f1.m_BlnIsSpecial;
                    objOutHosCertificateVO = f1.m_objOutHosCertificateVO;
                }
                // If the diagnoses dialog is cancelled nothing is saved, even though a discharge
                // date was already chosen.
                if (dr == DialogResult.OK)
                {
                    bool blnIsSpecial2 = blnIsSpecial;
                    bool blnAutoStopOrder = false;
                    jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objClsOutHosCertificateVO = objOutHosCertificateVO;
                    // This dictionary stays null and is passed as null, as on every save path in
                    // this file.
                    Dictionary<int, decimal> dictPromoterPerformanceTypeVol = null;
                    //插入出院医嘱时，要示否自动停长期医嘱
                    if (m_intAutoStopOrder == 1)
                    {
                        if (System.Windows.Forms.MessageBox.Show("插入出院医嘱时,要自动停止该病人所有的已执行过的长期医嘱吗?",
                            "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            blnAutoStopOrder = true;
                        }
                    }
                    // A result greater than zero counts as success. Zero or a negative value skips
                    // both the limited-item check and the reload, so the grid keeps its previous
                    // rows.
                    if (m_objDomain.m_lngMethod4Complete(Diagnoses
                        , blnIsSpecial2, objOrder, base.LoginInfo.m_strEmpID
                        , base.LoginInfo.m_strEmpName, blnAutoStopOrder
                        , dictPromoterPerformanceTypeVol, objClsOutHosCertificateVO) > 0)
                    {
                        // The limited-item check reads the grid's rows before m_mthLoadOrderList
                        // refreshes them.
                        this.m_mthConfimYBLimitChargeItem();
                        m_objDomain.m_mthLoadOrderList(); //加载医嘱列表
                    }
                }
            }
        }

        /// <summary>
        /// 确认医保限制性项目
        /// </summary>
        private void m_mthConfimYBLimitChargeItem()
        {
            // Setting "1000" is compared with fixed codes below. Settings "0008" and "3079" are
            // lists separated by ';' that are split into pay type ids.
            string strYB = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000"
                , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//医保
            string strISCHECK = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ArrayList alToken = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";"); //755医保类型
            ArrayList alPay = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";"); //自费类型
            // && binds tighter than ||. The check therefore runs when setting "1000" is one of the
            // four codes and the patient's pay type is in the "0008" list, or when the pay type is
            // in the "3079" list whatever setting "1000" holds.
            if ((strYB == "007" || strYB == "005" || strYB == "027" || strYB=="022") && alToken.Contains(this.m_ctlPatient.m_objPatient.m_strPayTypeID)
                || alPay.Contains(this.m_ctlPatient.m_objPatient.m_strPayTypeID))
            {
                List<clsBIHOrder> lstContainphrticitem = new List<clsBIHOrder>();
                foreach (DataGridViewRow objRow in this.m_dtvOrder.Rows)
                {
                    clsBIHOrder objOrder = objRow.Tag as clsBIHOrder;
                    // Skips rows whose Tag is not a clsBIHOrder, orders without an order id, and
                    // orders with status -1.
                    if (!(objOrder != null && !string.IsNullOrEmpty(objOrder.m_strOrderID) && objOrder.m_intStatus != -1)) continue;
                    if (objOrder.intContainYBLimitItem != 1) continue;
                    lstContainphrticitem.Add(objOrder);
                }
                // With no order flagged as containing a limited item, no dialog is shown.
                if (lstContainphrticitem.Count == 0) return;
                frmConfimYBLimitChargeItem frmConfimYBLimit = new frmConfimYBLimitChargeItem();
                List<clsChargeForDisplay> lstChargeForDisplayArr = new List<clsChargeForDisplay>();
                List<string> chargeid = new List<string>();
                // Walks the flagged orders from last to first, so the dialog lists them in reverse
                // grid order. Every charge of each order goes into lstChargeForDisplayArr, but
                // only charges with intYBLimit 1 become rows.
                for (int count = lstContainphrticitem.Count - 1; count >= 0; count--)
                {
                    clsBIHOrder objOrder = lstContainphrticitem[count];

                    List<clsChargeForDisplay> objcharge = m_objDomain.m_lstGetChargeForDisplay(objOrder);
                    lstChargeForDisplayArr.AddRange(objcharge);

                    // The query selects every charge unchanged, so the loop below walks objcharge
                    // as it is.
                    var objSelChargeDt = from objChargeDetail in objcharge
                                         select objChargeDetail;

                    foreach (clsChargeForDisplay objChargeDetail in objSelChargeDt)
                    {
                        if (objChargeDetail.intYBLimit == 1)
                        {
                            //记账项目根据收费ID、医嘱项目ID、医嘱ID、单个医嘱项目里的收费项目数量确认唯一，单个医嘱项目里的收费项目可能会重复
                            if (chargeid.Contains(objChargeDetail.m_strChargeID) == false)
                            {
                                // Each row holds order name, order id, dictionary id, charge name,
                                // charge id, limit description, "符合" when strYBLimitResult is "1"
                                // and "不符合" for any other value, price to two decimals, drawn
                                // amount, unit, money to two decimals, and the limit number.
                                frmConfimYBLimit.dgvDetail.Rows.Add(new object[]{
                                objOrder.m_strName
                                , objOrder.m_strOrderID
                                , objOrder.m_strOrderDicID
                                , objChargeDetail.m_strName
                                , objChargeDetail.m_strChargeID
                                , objChargeDetail.strYBLimitDesc
                                , objChargeDetail.strYBLimitResult=="1"?"符合":"不符合"
                                , objChargeDetail.m_dblPrice.ToString("0.00")
                                , objChargeDetail.m_dblDrawAmount.ToString()
                                , objChargeDetail.m_strUNIT_VCHR
                                , objChargeDetail.m_dblMoney.ToString("0.00")
                                ,objChargeDetail.strYBLimitNum.ToString()
                                });
                                // The id is recorded across all orders, so a charge id is listed
                                // only once. If orders A and B both carry charge X and B is lower
                                // in the grid, B is handled first and its name is the one shown.
                                chargeid.Add(objChargeDetail.m_strChargeID);
                            }
                        }
                    }
                }
                // The dialog receives the full charge list, including charges that were not shown
                // as rows. It opens modally, so the caller waits until it closes.
                frmConfimYBLimit.lstChargeForDisplayArr = lstChargeForDisplayArr;
                frmConfimYBLimit.ShowDialog();
            }
        }
        /// <summary>
        /// 自定义出院日期
        /// </summary>
        private void m_MenuOutDifine_Click(object sender, System.EventArgs e)
        {
            // Returns silently when no patient is loaded.
            if (m_ctlPatient.m_objPatient == null)
            {
                return;
            }
            // Same clinical pathway block as the discharge-order menu.
            if (m_blnUseLCLJ && m_blnInLCLJ)
            {
                MessageBox.Show("该病人是【临床路径】病人，请先完成 或 跳出！！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000"
                , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "020")
                m_mthOutYBRemind();
            DialogResult dr = DialogResult.None;
            frmOutDate d = null;
            if (m_intOutPOTimeLimit == 0)
            {
                // Mode 2 opens the date dialog for a custom discharge date. As in the other path,
                // the last execute date is passed only when m_intOutPOTimeLimit is not 0.
                d = new frmOutDate(2);
                dr = d.ShowDialog(this);
            }
            else
            {
                d = new frmOutDate(2, m_dtmGetLastExeDate());
                dr = d.ShowDialog(this);
            }
            if (dr == DialogResult.OK)
            {
                DateTime m_dtDate = d.m_DtmOutDate;
                // Both values are read from the clock at almost the same instant.
                DateTime m_dtBegin = System.DateTime.Now;
                DateTime m_dtTime = System.DateTime.Now;
                // m_dtTomorrow is midnight at the start of tomorrow, and m_dtTomorrowEnd is one
                // second before it, which is 23:59:59 today.
                DateTime m_dtTomorrow = m_dtTime.Date.AddDays(1);
                DateTime m_dtTomorrowEnd = m_dtTomorrow.AddSeconds(-1);
                bool m_blnOutTomorrow = false;
                jalmeDor.Ipd.ValueObject.clsBIHOrder m_objOut = new clsBIHOrder();
                // The first range runs from now through 23:59:59 today, and the second covers all
                // of tomorrow, both ends inclusive. If it is 10:00 now, a chosen time of 16:00
                // today or 09:00 tomorrow takes these branches. A time earlier today, or any time
                // from the day after tomorrow on, falls to OUTHJALRIRIADEFINE.
                if (this.m_blnBetween(m_dtBegin, m_dtDate, m_dtTomorrowEnd))//「现在」到「今天24点」之前。
                {
                    m_blnOutTomorrow = true;
                    m_objOut.m_intTYPE_INT = (int)ENM_BIHTYPE.OUTHJALRIRIA; //出院
                    m_objOut.m_dtmOutHjalririaDate = m_dtDate;
                }
                else if (m_blnBetween(m_dtTomorrowEnd.AddSeconds(1), m_dtDate, m_dtTomorrowEnd.AddDays(1)))//"明天出院，次日开立"
                {
                    m_blnOutTomorrow = true;
                    m_objOut.m_intTYPE_INT = (int)ENM_BIHTYPE.OUTHJALRIRIA; //出院
                    m_objOut.m_dtmOutHjalririaDate = m_dtDate;
                }
                else //自定义出院日期
                {
                    m_objOut.m_intTYPE_INT = (int)ENM_BIHTYPE.OUTHJALRIRIADEFINE; //出院
                    m_objOut.m_dtmOutHjalririaDate = m_dtDate;
                }
                // Here SetTheCurrentOrder runs after the type and discharge date are set, so any
                // value it gives those fields replaces them. The execute type and name are
                // assigned after it.
                SetTheCurrentOrder(m_objOut);

                m_objOut.m_intExecuteType = 1;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JaldeRa)
                {
                    m_objOut.m_strName = m_dtDate.ToString("yyyy年MM月dd日 ") + d.m_StrWeek + " 出院";
                }
                else
                {
                    m_objOut.m_strName = m_dtDate.ToString("yyyy年MM月dd日 HH时mm分 ") + d.m_StrWeek + " 出院";
                }
                // For a discharge today or tomorrow, the finish date is one second before the
                // midnight that starts the discharge day and the stop date is the discharge time.
                // A discharge tomorrow at 09:30 gives a finish time of 23:59:59 today and a stop
                // time of 09:30 tomorrow.
                if (m_blnOutTomorrow)
                {
                    m_objOut.m_dtFinishDate = m_dtDate.Date.AddSeconds(-1);
                    m_objOut.m_dtStopdate = m_dtDate;
                }
                // Passed as null to the save, as in the other paths.
                Dictionary<int, decimal> dictPromoterPerformanceTypeVol = null;
               
                string strDiagnoses = string.Empty;
                bool blnIsSpecial = false;
                jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objOutHosCertificateVO = null;
                DialogResult dr2;
                List<KeyValuePair<string, string>> Diagnoses = new List<KeyValuePair<string, string>>();
                // The dialog is chosen the same way as in the discharge-order menu. It reads
                // m_objOut.m_strRegisterID, which has already passed through SetTheCurrentOrder.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.JalsaTec)
                {
                    frmDiagnoses_gy f_gy = new frmDiagnoses_gy("", m_objOut.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    f_gy.m_intOperType = 0;
                    dr2 = f_gy.ShowDialog();
                    strDiagnoses = f_gy.m_StrDiagnoses;
                    blnIsSpecial = f_gy.m_BlnIsSpecial;
                    objOutHosCertificateVO = f_gy.m_objOutHosCertificateVO;
                }
                else
                {
                    frmDiagnoses f1 = new frmDiagnoses(m_objOut.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    dr2 = f1.ShowDialog();
                    Diagnoses = f1.m_lstDiagnoses;
                    blnIsSpecial = f1.m_BlnIsSpecial;
                    objOutHosCertificateVO = f1.m_objOutHosCertificateVO;
                }
                // Cancelling the diagnoses dialog discards the order.
                if (dr2 == DialogResult.OK)
                {
                    string strDiagnoses2 = strDiagnoses;
                    bool blnIsSpecial2 = blnIsSpecial;
                    jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objClsOutHosCertificateVO = objOutHosCertificateVO;
                    bool blnAutoStopOrder = false;

                    if (m_intAutoStopOrder == 1)
                    {
                        // This prompt adds a warning that long-term orders stopped here keep their
                        // stopped state even if the discharge order is later deleted or voided.
                        if (System.Windows.Forms.MessageBox.Show("插入出院医嘱时,要自动停止该病人所有的已执行过的长期医嘱吗?\r\n"
                            + "注意：在出院医嘱被删除或作废时这些长嘱的状态将不能恢复！",
                          "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            blnAutoStopOrder = true;
                        }
                    }
                    // The save and its follow-up steps match the discharge-order menu.
                    if (m_objDomain.m_lngMethod4Complete(Diagnoses
                        , blnIsSpecial2, m_objOut, base.LoginInfo.m_strEmpID
                        , base.LoginInfo.m_strEmpName, blnAutoStopOrder
                        , dictPromoterPerformanceTypeVol, objClsOutHosCertificateVO) > 0)
                    {
                        this.m_mthConfimYBLimitChargeItem();
                        m_objDomain.m_mthLoadOrderList(); //加载医嘱列表
                    }
                }
            }
        }

        /// <summary>
        /// 死亡
        /// </summary>
        private void m_m_MenuOutDeath_Click(object sender, System.EventArgs e)
        {
            // Unlike the two discharge menus, this path has no early clinical pathway block. The
            // JalsaTec pathway case is handled further down instead.
            if (m_ctlPatient.m_objPatient == null) return;
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000"
                , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "020")
                m_mthOutYBRemind();
            // Mode -1 always opens without a last execute date, whatever m_intOutPOTimeLimit
            // holds.
            frmOutDate f = new frmOutDate(-1);
            DialogResult dialogResult = f.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                DateTime dtDate = f.m_DtmOutDate;
                // The death-time check is skipped only for Eng when setting 1033 is not "1". Every
                // other hjalriria always runs it.
                if (!(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Eng
                    && jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1033"
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1"))
                {
                    // Fails when any order that is neither stopped nor cancelled has a start time
                    // at or after the death time. The user is told to change those start times,
                    // and no order is created.
                    if (!m_blnCheckCreateDate(dtDate))
                    {
                        MessageBox.Show("存在下嘱时间大于死亡时间的医嘱，请修改下嘱时间再开死亡医嘱！", "系统提示"
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                jalmeDor.Ipd.ValueObject.clsBIHOrder objOrder = new clsBIHOrder();

                SetTheCurrentOrder(objOrder);

                objOrder.m_intExecuteType = 1;
                // The death order name always includes hour and minute, whatever the hjalriria.
                objOrder.m_strName = "病人死亡于 " + dtDate.ToString("yyyy年MM月dd日 HH时mm分");
                // The order gets the death order type and the Death discharge kind, and the chosen
                // time becomes its discharge date.
                objOrder.m_intTYPE_INT = (int)ENM_BIHTYPE.OUTHJALRIRIADEATH; //出院类型
                objOrder.m_intOutHjalririaType = (int)EnmOutHjalririaType.Death; //死亡
                objOrder.m_dtmOutHjalririaDate = dtDate;

                string strDiagnoses = string.Empty;
                bool blnIsSpecial = false;
                jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objOutHosCertificateVO = null;
                DialogResult dr;
                List<KeyValuePair<string, string>> Diagnoses = new List<KeyValuePair<string, string>>();
                // The diagnoses dialog is chosen exactly as in the discharge paths, with the
                // OutOther operation type.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.JalsaTec)
                {
                    frmDiagnoses_gy f_gy = new frmDiagnoses_gy("", objOrder.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    f_gy.m_intOperType = 0;
                    dr = f_gy.ShowDialog();
                    strDiagnoses = f_gy.m_StrDiagnoses;
                    blnIsSpecial = f_gy.m_BlnIsSpecial;
                    objOutHosCertificateVO = f_gy.m_objOutHosCertificateVO;
                }
                else
                {
                    frmDiagnoses f1 = new frmDiagnoses(objOrder.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.OutOther);
                    dr = f1.ShowDialog();
                    Diagnoses = f1.m_lstDiagnoses;
                    blnIsSpecial = f1.m_BlnIsSpecial;
                    objOutHosCertificateVO = f1.m_objOutHosCertificateVO;
                }
                // Cancelling the diagnoses dialog saves nothing.
                if (dr == DialogResult.OK)
                {
                    bool blnIsSpecialDisease = blnIsSpecial;
                    bool blnAutoStopOrder = false;
                    jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objClsOutHosCertificateVO = objOutHosCertificateVO;
                    Dictionary<int, decimal> dictPromoterPerformanceTypeVol = null;
                    //插入出院医嘱时，要示否自动停长期医嘱
                    if (m_intAutoStopOrder == 1)
                    {
                        if (System.Windows.Forms.MessageBox.Show("插入死亡医嘱时,要自动停止该病人所有的已执行过的长期医嘱吗?"
                            , "提示框!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            blnAutoStopOrder = true;
                        }
                    }

                    // The value stays -1 until a save runs, and only a positive value later counts
                    // as success.
                    long lngSuccess = -1;

                    #region 医院事项
                    // This path is only for JalsaTec with clinical pathway in use and a patient
                    // whose pathway status is "1". The pathway orders are stopped before the death
                    // order is written. If that stop fails, lngSuccess stays -1 and nothing is
                    // saved.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalsaTec
                        && m_blnUseLCLJ &&  m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                    {
                        bool blnCanStopCLPath = true;
                        //停止临床路径长期医嘱
                        if (blnAutoStopOrder)
                        {
                            string[] strOrderID = null;
                            string[] strCLINORDERID = null;
                            clsClinicalPath objPP;
                            // This repeats the enclosing condition, so it holds whenever this
                            // point is reached.
                            if (m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.JalsaTec
                                && m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                            {
                                ArrayList arrOrderID = new ArrayList();
                                ArrayList arrClOrderID = new ArrayList();
                                // Collects the ids of long-term orders that are currently
                                // executing, together with their pathway order ids. Both lists
                                // grow in step, so their entries pair up by index.
                                for (int i = 0; i < this.m_dtvOrder.Rows.Count; i++)
                                {
                                    clsBIHOrder objRowOrder = (clsBIHOrder)this.m_dtvOrder.Rows[i].Tag;
                                    if (objRowOrder.m_intExecuteType == (int)EnmOrderExecuteType.长期
                                        && objRowOrder.m_intStatus == (int)EnmMedicineStatus.执行中)
                                    {
                                        arrOrderID.Add(objRowOrder.m_strOrderID);
                                        arrClOrderID.Add(objRowOrder.m_strCLINORDERID);
                                    }
                                }
                                // When no order qualifies, both arrays stay null. The pathway stop
                                // call is then skipped and blnCanStopCLPath stays true.
                                if (arrOrderID.Count > 0) strOrderID = (string[])arrOrderID.ToArray(typeof(string));
                                if (arrClOrderID.Count > 0) strCLINORDERID = (string[])arrClOrderID.ToArray(typeof(string));
                            }
                             objPP = new clsClinicalPath();
                            
                            if (strCLINORDERID != null && strCLINORDERID.Length > 0)
                            {
                               
                                // Passes the employee id, register id, admission count as text,
                                // the delete info built from both id arrays, and "false". Only the
                                // exact reply "true" counts as success.
                                string strRes = objPP.m_LoaderStopOrderFrm(base.LoginInfo.m_strEmpID
                                , this.m_ctlPatient.m_objPatient.m_strRegisterID
                                , this.m_ctlPatient.m_objPatient.m_intInTimes.ToString()
                                , objPP.GetDelOrderInfo(strOrderID, strCLINORDERID)
                                , "false");
                                if (strRes != "true")
                                {
                                    MessageBox.Show("临床路径停嘱失败！");
                                    blnCanStopCLPath = false;
                                }
                            }
                        }

                        // A failed pathway stop leaves lngSuccess at -1, so no death order is
                        // written and the later steps are skipped.
                        if (blnCanStopCLPath)
                            lngSuccess = m_objDomain.m_lngMethod4Complete(Diagnoses
                        , blnIsSpecialDisease, objOrder, base.LoginInfo.m_strEmpID,
                        base.LoginInfo.m_strEmpName, blnAutoStopOrder
                        , dictPromoterPerformanceTypeVol, objClsOutHosCertificateVO);
                        else
                            lngSuccess = -1;
                    }
                    #endregion
                    else
                    {
                      // All other hjalriria values, and JalsaTec patients not on a pathway, save
                      // directly.
                      lngSuccess =   m_objDomain.m_lngMethod4Complete(Diagnoses
                        , blnIsSpecialDisease, objOrder, base.LoginInfo.m_strEmpID,
                        base.LoginInfo.m_strEmpName, blnAutoStopOrder
                        , dictPromoterPerformanceTypeVol, objClsOutHosCertificateVO);
                    }
                    // On success, orders taken from the discharge order dictionary
                    // m_strOutOrderDic are also added when that field is set.
                    if (lngSuccess > 0)
                    {
                        //插入出院医嘱、结算医嘱及相应医保提示
                        if (m_strOutOrderDic != null)
                        {
                            clsBIHOrderInputDomain objDomain = new clsBIHOrderInputDomain(this);
                            long lngRes;
                            // m_objOutOrder is fetched only when the field is null. Later death
                            // orders on this form reuse the same array and overwrite its entries'
                            // fields.
                            if (m_objOutOrder == null)
                            {
                                lngRes = objDomain.m_lngGetOutOrder(m_strOutOrderDic, out m_objOutOrder);
                            }                   

                            for (int i = 0; i < m_objOutOrder.Length; i++)
                            {
                                // Entries with an empty dictionary id are skipped.
                                if (m_objOutOrder[i].m_strOrderDicID == "") continue;
                                // The creator is m_strEmpName and m_strEmpID when
                                // m_blnChangeCreator is set and m_strEmpID is not empty. Otherwise
                                // the logged-in user is the creator.
                                if (this.m_blnChangeCreator && !string.IsNullOrEmpty(this.m_strEmpID))
                                {
                                    m_objOutOrder[i].m_strCreator = this.m_strEmpName;
                                    m_objOutOrder[i].m_strCreatorID = this.m_strEmpID;
                                }
                                else
                                {
                                    m_objOutOrder[i].m_strCreator = base.LoginInfo.m_strEmpName;
                                    m_objOutOrder[i].m_strCreatorID = base.LoginInfo.m_strEmpID;
                                }
                                // Patient, bed, area and department fields come from the loaded
                                // patient. The creating area comes from the Tag and trimmed text
                                // of m_txtCREATEAREA, and the group and doctor fields come from
                                // the login.
                                m_objOutOrder[i].m_strRegisterID = m_ctlPatient.m_objPatient.m_strRegisterID; //设置病人登记号
                                m_objOutOrder[i].m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID; //设置病人ID
                                m_objOutOrder[i].m_strCHARGEDOCTORGROUPID = base.LoginInfo.m_strGroupID; //计费医疗小组
                                m_objOutOrder[i].m_strDOCTORGROUPID_CHR = m_strDOCTORGROUPID_CHR;
                                m_objOutOrder[i].m_strDOCTOR_VCHR = base.LoginInfo.m_strEmpName; //经管医生姓名

                                m_objOutOrder[i].m_strDOCTORID_CHR = base.LoginInfo.m_strEmpID;
                                m_objOutOrder[i].m_strCURNURSEUNIT_VCHR = m_ctlPatient.m_objPatient.m_strAreaID;//护理单元ID
                                m_objOutOrder[i].m_strCURAREAID_CHR = m_ctlPatient.m_objPatient.m_strDeptID;//经管科室ID
                                m_objOutOrder[i].m_strCURAREAName = m_ctlPatient.m_objPatient.m_strAreaName; //护理单元名称 冗余
                                m_objOutOrder[i].m_strCREATEAREA_ID = Convert.ToString(m_txtCREATEAREA.Tag); //开嘱科室ID
                                m_objOutOrder[i].m_strCREATEAREA_Name = Convert.ToString(m_txtCREATEAREA.Text.Trim()); //开嘱科室名
                                m_objOutOrder[i].m_strCURBEDID_CHR = m_ctlPatient.m_objPatient.m_strBedID; //病床ID
                                m_objOutOrder[i].m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID; //病人ID
                                // Each entry's start time is taken from the clock when it is
                                // added.
                                m_objOutOrder[i].m_dtStartDate = DateTime.Now;
                                // Entries are added through a separate clsBIHOrderInputDomain
                                // built for this form, not through m_objDomain.
                                objDomain.m_blnAddNew(m_objOutOrder[i]);
                            }
                            
                            objDomain = null;
                        }
                        // The limited-item check and the reload run after both the death order and
                        // the extra orders are saved.
                        this.m_mthConfimYBLimitChargeItem();
                        m_objDomain.m_mthLoadOrderList(); //加载医嘱列表
                    }
                }
            }
        }

        /// <summary>
        /// 修改出院诊断
        /// </summary>
        private void m_MenuModifyOutDiag_Click(object sender, System.EventArgs e)
        {
            // Returns silently when no patient is loaded.
            if (m_ctlPatient.m_objPatient == null) return;

            string strDiagnoses = string.Empty;
            bool blnIsSpecial = false;
            jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objOutHosCertificateVO = null;
            DialogResult dr;
            List<KeyValuePair<string, string>> Diagnoses = new List<KeyValuePair<string, string>>();
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.JalsaTec)
            {
                // m_intOperType 1 opens the JalsaTec dialog in modify mode, where the discharge
                // paths use 0.
                frmDiagnoses_gy f_gy = new frmDiagnoses_gy("", m_ctlPatient.m_objPatient.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.ModifyDiagnoses);
                f_gy.m_intOperType = 1;
                dr = f_gy.ShowDialog();
                strDiagnoses = f_gy.m_StrDiagnoses;
                blnIsSpecial = f_gy.m_BlnIsSpecial;
                objOutHosCertificateVO = f_gy.m_objOutHosCertificateVO;
            }
            else
            {
                // The register id comes straight from the loaded patient, and the ModifyDiagnoses
                // operation type is used instead of OutOther.
                frmDiagnoses f1 = new frmDiagnoses(m_ctlPatient.m_objPatient.m_strRegisterID, (int)EnmOutHjalririaCertificateOperType.ModifyDiagnoses);
                dr = f1.ShowDialog();
                Diagnoses = f1.m_lstDiagnoses;
                blnIsSpecial = f1.m_BlnIsSpecial;
                objOutHosCertificateVO = f1.m_objOutHosCertificateVO;
            }
            if (dr == DialogResult.OK)
            {
                string strDiagnoses2 = strDiagnoses;
                bool blnIsSpecial2 = blnIsSpecial;
                jalmeDor.Ipd.ValueObject.clsOutHosCertificateVO objClsOutHosCertificateVO = objOutHosCertificateVO;
                // Only the discharge certificate is updated, with the diagnoses list, special
                // flag, employee id and certificate object; no order is built. In the JalsaTec
                // branch the Diagnoses list is still the empty one created above.
                m_objDomain.m_lngUpdateOutHosCertificate(m_ctlPatient.m_objPatient.m_strRegisterID, Diagnoses, blnIsSpecial2
                    , base.LoginInfo.m_strEmpID
                    , objClsOutHosCertificateVO);
            }
        }

        /// <summary>
        /// 检查下嘱时间要小于死亡时间
        /// </summary>
        /// <param name="p_dtmDeathTime"></param>
        /// <returns></returns>
        private bool m_blnCheckCreateDate(DateTime p_dtmDeathTime)
        {
            // Returns true for an empty grid or when every order passes.
            clsBIHOrder objBIHOrder = null;
            foreach (DataGridViewRow objRow in m_dtvOrder.Rows)
            {
                objBIHOrder = objRow.Tag as clsBIHOrder;
                if ((objBIHOrder == null)) continue;
                // Stopped and cancelled orders are left out of the check.
                if (objBIHOrder.m_intStatus == (int)EnmOrderStatus.停止执行
                    || objBIHOrder.m_intStatus == (int)EnmOrderStatus.取消执行)
                {
                    continue;
                }
                // The comparison is >=, so a start time equal to the death time also fails. With a
                // death time of 14:00, an order started at 14:00 returns false.
                if (objBIHOrder.m_dtStartDate >= p_dtmDeathTime)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取最晚执行时间
        /// </summary>
        /// <returns></returns>
        private DateTime m_dtmGetLastExeDate()
        {
            // DateTime.MinValue is returned when no row qualifies, and the discharge date dialogs
            // receive it as it is.
            DateTime dtmLast = DateTime.MinValue;
            clsBIHOrder objBIHOrder = null;
            foreach (DataGridViewRow objRow in m_dtvOrder.Rows)
            {
                objBIHOrder = objRow.Tag as clsBIHOrder;
                if ((objBIHOrder == null)) continue;
                // Stopped and cancelled orders are ignored, as in m_blnCheckCreateDate.
                if (objBIHOrder.m_intStatus == (int)EnmOrderStatus.停止执行
                    || objBIHOrder.m_intStatus == (int)EnmOrderStatus.取消执行)
                {
                    continue;
                }
                // The comparison is strict, so equal execute dates keep the one found first.
                if (objBIHOrder.m_dtExecutedate > dtmLast)
                {
                    dtmLast = objBIHOrder.m_dtExecutedate;
                }
            }
            return dtmLast;
        }
        /// <summary>
        /// 报告时间是不是在两个时间之间
        /// //包含相等
        /// True代表在两者之间
        /// </summary>
        /// <param name="p_dtmBegin"></param>
        /// <param name="p_dtmSpecify"></param>
        /// <param name="p_dtmEnd"></param>
        /// <returns></returns>
        private bool m_blnBetween(DateTime p_dtmBegin, DateTime p_dtmSpecify, DateTime p_dtmEnd)
        {
            // Both ends are inclusive. With a start of 10:00 and an end of 23:59:59, a specified
            // 23:59:59 returns true and 00:00:00 the next day returns false. If the start is after
            // the end, no value can pass both checks and the result is false.
            Boolean m_blnBetween = true;

            if (p_dtmSpecify.CompareTo(p_dtmBegin) < 0)
            {
                m_blnBetween = false;
            }
            if (p_dtmSpecify.CompareTo(p_dtmEnd) > 0)
            {
                m_blnBetween = false;
            }
            return m_blnBetween;
        }
    }
}
