/*
 * Drives the order grid and charge grid of the material confirmation screen, and checks pending
 * charges against patient balances. When the current order row changes, OrderListSelect extends
 * the selection to every row with the same patient and recipe number, fills the charge grid
 * through filltheChargeList, writes two totals, and refreshes the buttons and the patient panel.
 * filltheChargeList reads prebuilt charge lines from m_gDicChargeList, keyed by order ID, and
 * category settings from m_htOrderCate. m_glstCheckOverDraftForOld deducts each patient's pending
 * charges from the stored balances and shows a dialog for patients who end below zero. It then
 * returns the orders, and trims the commit list, with those patients' orders removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Login;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Nurse.Gui
{
	/// <summary>
	/// 物资确认控制类
	/// </summary>
	public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
	{
		#region 私有

		/// <summary>
		/// 医嘱列表选择
		/// </summary>
		/// <param name="p_blnShowMessage"></param>
		internal void OrderListSelect(bool p_blnShowMessage)
		{
			// Counts nesting depth. The outermost call sees 1, and any call made while another is
			// still running sees more and runs with messages off. The decrement at the end
			// restores the count, so the two must stay paired.
			this._intOrderListSelectUseTime++;
			if (this._intOrderListSelectUseTime != 1)
			{
				p_blnShowMessage = false;
			}
			// Nothing is done while the form is still loading, and the totals keep whatever text
			// they held.
			if (!this.m_objViewer.blnFormLoad)
			{
				if (this.m_objViewer.m_dtvOrderList.CurrentCell != null && this.m_objViewer.m_dtvOrderList.RowCount > 0)
				{
					// Each order row carries its clsBIHCanExecOrder in Tag. The current cell's
					// row, not the selection, picks the order that drives the same-recipe lookup
					// and the patient panel.
					clsBIHCanExecOrder m_objOrder = (clsBIHCanExecOrder)this.m_objViewer.m_dtvOrderList.Rows[this.m_objViewer.m_dtvOrderList.CurrentCell.RowIndex].Tag;
					clsBIHCanExecOrder[] m_objOrderArr = null;
					clsBIHCanExecOrder[] m_objSameNoArr = null;
					if (m_objOrder != null)
					{
						#region 根据情况修改检查提示范围：勾选多条医嘱且多条医嘱中患者相同时，判断出勾选医嘱为中草药医嘱或一次执行时，扣费金额仅提示校验，不阻止操作
						// Only for the v陕人医 derive version. Among selected rows of the same
						// patient as the current order, text orders and orders flagged emergency
						// can lift the message and disable buttonXP1.
						if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.v陕人医))
						{
							//判断多条医嘱，患者是否为同一患者
							string tmpRegistrerID = m_objOrder.m_strRegisterID;
							bool tmpPatSame = false;//患者是否为同一个

							//判断数据，是否携带了中草药医嘱或诊间流程医嘱
							bool tmpDataTCMorEmg = true;
							//多条医嘱中是否有中草药医嘱或诊间流程医嘱

							bool tmpAllOther = true;
							// tmpAllOther turns false as soon as one same-patient row qualifies.
							// tmpDataTCMorEmg stays true only while every same-patient row
							// qualifies, because once false it is never set back. Rows of other
							// patients affect neither flag. Example: two same-patient rows, one
							// text order and one regular, disable buttonXP1 but still show the
							// message.
							foreach (DataGridViewRow r in this.m_objViewer.m_dtvOrderList.SelectedRows)
							{
								clsBIHCanExecOrder tmpOrderProxy = (clsBIHCanExecOrder)r.Tag;
								if (tmpOrderProxy != null)
								{
									if (tmpOrderProxy.m_strRegisterID == tmpRegistrerID)//患者标识是否相同
									{
										tmpPatSame = true;
										//是是否携带中药医嘱或诊间流程医嘱
										string ruleRate, 
											orderName;
										int emergency;
										// Looks up the order's name and emergency flag by order
										// ID; ruleRate is not used here.
										this.m_objManage.m_lngGetOrderRateByOrderId(tmpOrderProxy.m_strOrderID, out ruleRate, out orderName, out emergency);
										bool tmpYesTCMorEmg = false;
										if (orderName.Contains("文字医嘱") || emergency == 1)
										{
											tmpYesTCMorEmg = true;
											tmpAllOther = false;//有中草医嘱或诊间流程医嘱
										}
										if (tmpDataTCMorEmg)
										{
											tmpDataTCMorEmg = tmpYesTCMorEmg;//是否为中草药医嘱
										}
									}
								}
							}
							if (!tmpAllOther)
							{
								this.m_objViewer.buttonXP1.Enabled = false;
							}
							else
							{
								this.m_objViewer.buttonXP1.Enabled = true;
							}
							//都为同一患者且携带一个或多个中药/诊间流程医嘱
							if (tmpPatSame & tmpDataTCMorEmg)
							{
								p_blnShowMessage = false;
							}
						}
						#endregion

						// This call also marks every row with the same patient and recipe number
						// as selected, so SelectedRows below includes them. With more than one
						// such row, the charge grid shows charges for all selected rows, which may
						// include rows of other recipes selected earlier. With exactly one, it
						// shows only the current order.
						if (this.TheSameNoRowSelect(m_objOrder, out m_objSameNoArr) > 1)
						{
							m_objOrderArr = new clsBIHCanExecOrder[this.m_objViewer.m_dtvOrderList.SelectedRows.Count];
							for (int i = 0; i < this.m_objViewer.m_dtvOrderList.SelectedRows.Count; i++)
							{
								m_objOrderArr[i] = this.m_objViewer.m_dtvOrderList.SelectedRows[i].Tag as clsBIHCanExecOrder;
							}
							this.filltheChargeList(m_objOrderArr);
						}
						else
						{
							this.filltheChargeList(m_objOrder);
						}
						//费用总计，检查窗口上方的第一个总计
						m_objOrderArr = new clsBIHCanExecOrder[this.m_objViewer.m_dtvOrderList.SelectedRows.Count];
						for (int i = 0; i < this.m_objViewer.m_dtvOrderList.SelectedRows.Count; i++)
						{
							m_objOrderArr[i] = this.m_objViewer.m_dtvOrderList.SelectedRows[i].Tag as clsBIHCanExecOrder;
						}
						decimal m_decSum = m_dclGetOrderCharge(m_objOrderArr);
						this.m_objViewer.m_txtChargeSum.Text = "费用总计：" + m_decSum.ToString();
						//同方费用总计，检查窗口上方的第二个总计
						m_decSum = m_dclGetOrderCharge(m_objSameNoArr);

						this.m_objViewer.m_txtSameCharge.Text = "同方费用总计：" + m_decSum.ToString();
						// Buttons are refreshed before the patient panel is filled. By this point
						// p_blnShowMessage may have been turned off by nesting or by the v陕人医
						// rule.
						this.ControlTheButton();
						this.fillthePatient(m_objOrder, p_blnShowMessage);
					}
				}
				else
				{
					// With no current cell or no rows, the patient panel is bound to an empty
					// patient info object and both totals are shown without a number.
					clsBIHPatientInfo tmpNoOrderPat = new clsBIHPatientInfo();
					this.BindTheObjPatinet(tmpNoOrderPat);
					this.m_objViewer.m_txtChargeSum.Text = "费用总计：";
					this.m_objViewer.m_txtSameCharge.Text = "同方费用总计：";
				}
			}
			// Runs on every path after the increment, so the next outermost call again sees 1.
			this._intOrderListSelectUseTime--;
		}

		/// <summary>
		/// 查找同方医嘱
		/// </summary>
		/// <param name="order"></param>
		/// <returns></returns>
		private Int32 TheSameNoRowSelect(clsBIHCanExecOrder order)
		{
			// The match key joins register ID and recipe number; register ID R1 with recipe 3
			// gives "R1,3;". The current selection is added to, never cleared, and the count
			// includes the order's own row when it is in the grid.
			string tmpSameNo = order.m_strRegisterID + "," + order.m_intRecipenNo.ToString() + ";";
			string tmpCompareNo = "";

			int tmpSelectSameNoCount = 0;
			// Every grid row is cast from Tag, so each row is expected to carry an order.
			for (int i = 0; i < this.m_objViewer.m_dtvOrderList.Rows.Count; i++)
			{
				clsBIHCanExecOrder tmpOrder = (clsBIHCanExecOrder)this.m_objViewer.m_dtvOrderList.Rows[i].Tag;
				tmpCompareNo = tmpOrder.m_strRegisterID + "," + tmpOrder.m_intRecipenNo.ToString() + ";";
				if (tmpCompareNo.Equals(tmpSameNo))
				{
					this.m_objViewer.m_dtvOrderList.Rows[i].Selected = true;
					tmpSelectSameNoCount++;
				}
			}
			return tmpSelectSameNoCount;
		}

		/// <summary>
		/// 查找同方医嘱
		/// </summary>
		/// <param name="order"></param>
		/// <param name="orderSameNo"></param>
		/// <returns></returns>
		private Int32 TheSameNoRowSelect(clsBIHCanExecOrder order, out clsBIHCanExecOrder[] orderSameNo)
		{
			// Uses the same match as the single-argument overload and also returns the matched
			// orders in grid order. The array is empty, not null, when nothing matches.
			orderSameNo = null;
			List<clsBIHCanExecOrder> tmpOrderSameNoList = new List<clsBIHCanExecOrder>();
			string tmpSameNo = order.m_strRegisterID + "," + order.m_intRecipenNo.ToString() + ";";
			string tmpCompareNo = "";

			int tmpSelectSameNoCount = 0;
			for (int i = 0; i < this.m_objViewer.m_dtvOrderList.Rows.Count; i++)
			{
				clsBIHCanExecOrder tmpOrder = (clsBIHCanExecOrder)this.m_objViewer.m_dtvOrderList.Rows[i].Tag;
				tmpCompareNo = tmpOrder.m_strRegisterID + "," + tmpOrder.m_intRecipenNo.ToString() + ";";
				if (tmpCompareNo.Equals(tmpSameNo))
				{
					this.m_objViewer.m_dtvOrderList.Rows[i].Selected = true;
					tmpOrderSameNoList.Add(tmpOrder);
					tmpSelectSameNoCount++;
				}
			}
			orderSameNo = tmpOrderSameNoList.ToArray();
			return tmpSelectSameNoCount;
		}

		/// <summary>
		/// 费用列表
		/// </summary>
		/// <param name="orderArr"></param>
		private void filltheChargeList(clsBIHCanExecOrder[] orderArr)
		{
			// Charge lines of all given orders go into one grid with one running sequence number,
			// so two orders with 2 and 3 lines give rows 1 to 5. Orders missing from
			// m_gDicChargeList, or with an empty list, add no rows. Unlike the single-order
			// overload, first-use lines are not skipped here.
			this.m_objViewer.m_dtvChangeList.Rows.Clear();
			// The grid is cleared before this check, so an empty or missing charge dictionary
			// leaves it empty.
			if (this.m_gDicChargeList == null || this.m_gDicChargeList.Count <= 0)
			{
				return;
			}
			int tmpChargeSeq = 0;

			for (int i = 0; i < orderArr.Length; i++)
			{
				if (!this.m_gDicChargeList.ContainsKey(orderArr[i].m_strOrderID))
				{
					continue;
				}
				if (this.m_gDicChargeList[ orderArr[i].m_strOrderID] == null || this.m_gDicChargeList[ orderArr[i].m_strOrderID].Count < 1)
				{
					continue;
				}
				clsChargeForDisplay[] tmpDisplayArr = this.m_gDicChargeList[ orderArr[i].m_strOrderID].ToArray();
				for (int j = 0; j < tmpDisplayArr.Length; j++)
				{
					tmpChargeSeq++;
					this.m_objViewer.m_dtvChangeList.Rows.Add();
					DataGridViewRow tmpRow = this.m_objViewer.m_dtvChangeList.Rows[this.m_objViewer.m_dtvChangeList.RowCount - 1];
					tmpRow.Cells["seq"].Value = Convert.ToString(tmpChargeSeq);
					{
						tmpRow.Cells["chargeName"].Value = tmpDisplayArr[j].m_strName;
						tmpRow.Cells["ITEMSPEC_VCHR"].Value = tmpDisplayArr[j].m_strSPEC_VCHR;
					}
					tmpRow.Cells["ChargeClass"].Value = "";
					switch (tmpDisplayArr[j].m_intType)
					{
						case (int)enmOrderChargeType.MainCharge:
							tmpRow.Cells["ChargeClass"].Value = "主项目";
							break;
						case (int)enmOrderChargeType.AssistantCharge:
							tmpRow.Cells["ChargeClass"].Value = "辅助项目";
							break;
						case (int)enmOrderChargeType.UsageAssistant:
							tmpRow.Cells["ChargeClass"].Value = "用法带出";
							break;
						case (int)enmOrderChargeType.AddedCharge:
							tmpRow.Cells["ChargeClass"].Value = "补充录入";
							break;
						default:
							break;
					}
					tmpRow.Cells["ChargePrice"].Value = tmpDisplayArr[j].m_dblPrice.ToString();
					clsT_aid_bih_ordercate_VO vo = null;
					// Category settings are looked up by the order's dictionary category ID. A
					// missing entry leaves vo null, and then the plain draw amount is shown.
					if(this.m_htOrderCate.Contains(orderArr[i].m_strOrderDicCateID))
					{
						vo = this.m_htOrderCate[orderArr[i].m_strOrderDicCateID] as clsT_aid_bih_ordercate_VO;
					}
					// When all five conditions hold, the draw amount is rescaled: it is divided by
					// m_intTIMES_INT and multiplied by m_intATTACHTIMES_INT. For example, 6 with
					// times 3 and attach times 1 shows 2 followed by the unit. Otherwise the
					// stored draw amount is shown as it is.
					if ( m_intNewOrderOlnyRep1132 == 1
						&& vo != null
						&& vo.m_intExAppendFirstTime_int == 1
						&& orderArr[i].m_intExecuteType == (int)enmExecuteType.OnceTime
						&& orderArr[i].m_intStatus == (int)enmOrderStatus.shen_he_ti_jiao )
					{
						tmpRow.Cells["get_count"].Value = ((tmpDisplayArr[j].m_dblDrawAmount / orderArr[i].m_intTIMES_INT * orderArr[i].m_intATTACHTIMES_INT).ToString() + " " + tmpDisplayArr[j].m_strUNIT_VCHR);
					}
					else
					{
						tmpRow.Cells["get_count"].Value = (tmpDisplayArr[j].m_dblDrawAmount + " " + tmpDisplayArr[j].m_strUNIT_VCHR);
					}
					
					tmpRow.Cells["countSum"].Value = tmpDisplayArr[j].m_dblMoney.ToString();
					// Continue-use type 1 is shown as first use, 0 as continuous use, and any
					// other value as a dash.
					switch (tmpDisplayArr[j].m_intCONTINUEUSETYPE_INT)
					{
						case 1:
							tmpRow.Cells["xuClass"].Value = "首次用";
							break;
						case 0:
							tmpRow.Cells["xuClass"].Value = "连续用";
							break;
						default:
							tmpRow.Cells["xuClass"].Value = " -- ";
							break;
					}
					tmpRow.Cells["excuteDept"].Value = tmpDisplayArr[j].m_strClacareaName_chr;
					tmpRow.Cells["YBClass"].Value = tmpDisplayArr[j].m_strYBClass;
					// The shortage label and red text apply only to lines whose item source type
					// is 1 and whose no-stock flag is 1.
					tmpRow.Cells["IPNOQTYFLAG_INT"].Value = "";
					//增加缺药显示识别
					if (tmpDisplayArr[j].m_intITEMSRCTYPE_INT == 1)
					{
						if (tmpDisplayArr[j].m_intIPNOQTYFLAG_INT == 1)
						{
							tmpRow.Cells["IPNOQTYFLAG_INT"].Value = "缺药";
							tmpRow.DefaultCellStyle.ForeColor = Color.Red;
						}
					}
					//差价读取并显示
					if (m_blnIsDiffMed((tmpDisplayArr[j].m_objORDERCHARGEDEPT_VO).m_intMEDICNETYPE_INT.ToString()) && m_objViewer.m_intDiffCoston == (int)enmDiffPriceOrNot.可以差价)
						tmpRow.Cells["DiffCostMoney"].Value = tmpDisplayArr[j].m_dblTotalDiffMoney.ToString("0.0000");
					else tmpDisplayArr[j].m_dblTotalDiffMoney = 0;
					// The difference money column is filled only when the medicine type counts as
					// a difference-price medicine and the viewer allows difference pricing.
					// Otherwise this overload sets the line's m_dblTotalDiffMoney to 0. The row
					// Tag keeps the display line itself.
					tmpRow.Tag = tmpDisplayArr[j];
				}
			}
		}

		/// <summary>
		/// 费用列表
		/// </summary>
		/// <param name="order"></param>
		private void filltheChargeList(clsBIHCanExecOrder order)
		{
			// Shows the charge lines of one order, numbered from 1. An empty dictionary, an absent
			// order ID or an empty list each return with the grid already cleared.
			this.m_objViewer.m_dtvChangeList.Rows.Clear();
			if (this.m_gDicChargeList == null || this.m_gDicChargeList.Count <= 0)
			{
				return;
			}
			if (! (this.m_gDicChargeList != null && this.m_gDicChargeList.ContainsKey(order.m_strOrderID)))
			{
				return;
			}
			if (this.m_gDicChargeList[order.m_strOrderID] == null || this.m_gDicChargeList[order.m_strOrderID].Count < 1)
			{
				return;
			}
			clsChargeForDisplay[] tmpDisplayArr = this.m_gDicChargeList[order.m_strOrderID].ToArray();
			int tmpChargeSeq = 0;
			for (int i = 0; i < tmpDisplayArr.Length; i++)
			{
				// First-use charge lines are hidden for orders already in yi_fenvelio_xing status. The
				// sequence number only counts rows that are shown, so the numbering has no gaps.
				if (tmpDisplayArr[i].m_intCONTINUEUSETYPE_INT == 1 && order.m_intStatus == (int)enmOrderStatus.yi_fenvelio_xing)
				{
					continue;
				}
				tmpChargeSeq++;
				this.m_objViewer.m_dtvChangeList.Rows.Add();
				DataGridViewRow tmpRow = this.m_objViewer.m_dtvChangeList.Rows[this.m_objViewer.m_dtvChangeList.RowCount - 1];

				tmpRow.Cells["seq"].Value = Convert.ToString(tmpChargeSeq);
				{
					tmpRow.Cells["chargeName"].Value = tmpDisplayArr[i].m_strName;
					tmpRow.Cells["ITEMSPEC_VCHR"].Value = tmpDisplayArr[i].m_strSPEC_VCHR;
				}
				tmpRow.Cells["ChargeClass"].Value = "";
				switch (tmpDisplayArr[i].m_intType)
				{
					case (int)enmOrderChargeType.MainCharge:
						tmpRow.Cells["ChargeClass"].Value = "主项目";
						break;
					case (int)enmOrderChargeType.AssistantCharge:
						tmpRow.Cells["ChargeClass"].Value = "辅助项目";
						break;
					case (int)enmOrderChargeType.UsageAssistant:
						tmpRow.Cells["ChargeClass"].Value = "用法带出";
						break;
					case (int)enmOrderChargeType.AddedCharge:
						tmpRow.Cells["ChargeClass"].Value = "补充录入";
						break;
					default:
						break;
				}
				tmpRow.Cells["ChargePrice"].Value = tmpDisplayArr[i].m_dblPrice.ToString();
				clsT_aid_bih_ordercate_VO vo = null;
				// Uses the same category lookup and draw amount rescaling as the array overload,
				// with this order's times, attach times, execute type and status.
				if(this.m_htOrderCate.Contains(order.m_strOrderDicCateID))
				{
					vo = this.m_htOrderCate[order.m_strOrderDicCateID] as clsT_aid_bih_ordercate_VO;
				}
				if ( m_intNewOrderOlnyRep1132 == 1
					&& vo != null
					&& vo.m_intExAppendFirstTime_int == 1
					&& order.m_intExecuteType == (int)enmExecuteType.OnceTime
					&& order.m_intStatus == (int)enmOrderStatus.shen_he_ti_jiao )
				{
					tmpRow.Cells["get_count"].Value = ((tmpDisplayArr[i].m_dblDrawAmount / order.m_intTIMES_INT * order.m_intATTACHTIMES_INT).ToString() + " " + tmpDisplayArr[i].m_strUNIT_VCHR);
				}
				else
				{
					tmpRow.Cells["get_count"].Value = (tmpDisplayArr[i].m_dblDrawAmount + " " + tmpDisplayArr[i].m_strUNIT_VCHR);
				}
				
				tmpRow.Cells["countSum"].Value = tmpDisplayArr[i].m_dblMoney.ToString();
				switch (tmpDisplayArr[i].m_intCONTINUEUSETYPE_INT)
				{
					case 1:
						tmpRow.Cells["xuClass"].Value = "首次用";
						break;
					case 0:
						tmpRow.Cells["xuClass"].Value = "连续用";
						break;
					default:
						tmpRow.Cells["xuClass"].Value = " -- ";
						break;
				}
				tmpRow.Cells["excuteDept"].Value = tmpDisplayArr[i].m_strClacareaName_chr;
				tmpRow.Cells["YBClass"].Value = tmpDisplayArr[i].m_strYBClass;
				//增加缺药显示识别
				tmpRow.Cells["IPNOQTYFLAG_INT"].Value = "";
				if (tmpDisplayArr[i].m_intITEMSRCTYPE_INT == 1)
				{
					if (tmpDisplayArr[i].m_intIPNOQTYFLAG_INT == 1)
					{
						tmpRow.Cells["IPNOQTYFLAG_INT"].Value = "缺药";
						tmpRow.DefaultCellStyle.ForeColor = Color.Red;
					}
				}
				//差价读取并显示
				if (m_blnIsDiffMed((tmpDisplayArr[i].m_objORDERCHARGEDEPT_VO).m_intMEDICNETYPE_INT.ToString()) && m_objViewer.m_intDiffCoston == (int)enmDiffPriceOrNot.可以差价)
					tmpRow.Cells["DiffCostMoney"].Value = tmpDisplayArr[i].m_dblTotalDiffMoney.ToString("0.0000");
				// Unlike the array overload, a line that does not qualify for difference pricing
				// keeps its m_dblTotalDiffMoney, and only the column stays empty.
				tmpRow.Tag = tmpDisplayArr[i];
			}
		}
        
		/// <summary>
		/// 检查超备用金
		/// </summary>
		/// <param name="m_glstAllExecutablePhysicianOrderList"></param>
		/// <param name="m_glsCommitOrder"></param>
		/// <returns></returns>
        private List<clsExecOrderVO> m_glstCheckOverDraftForOld(List<clsExecOrderVO> m_glstAllExecutablePhysicianOrderList, ref List<clsCommitOrder> m_glsCommitOrder)
        {
            // Works in passes over the executable orders. First it collects distinct patients and,
            // for v陕人医, whether all of a patient's orders are text or emergency orders. Next it
            // deducts each patient's total from the stored balances. Then it flags patients who
            // end below zero and drops their orders from both lists.
            int tmpIndex, tmpCount, tmpCountForMoney;
            tmpCount = m_glstAllExecutablePhysicianOrderList.Count;
            List<string> tmpAllPatient = new List<string>(tmpCount);
            List<string> tmpStopPatient = new List<string>(tmpCount);
            //取得所有医嘱上的患者流水号
            List<clsExecOrderVO> tmplstOutOrder = new List<clsExecOrderVO>(tmpCount);
            //已检查医嘱列表

            Dictionary<string, bool> tmpAllOrderIsTcmOrTyp = new Dictionary<string, bool>();//判断一个患者的医嘱：All为中草药/文字医嘱时为真
            //待扣费列表中的医嘱
            for (int ite = 0; ite < tmpCount; ite++)
            {
                clsExecOrderVO tmpOrderVO = m_glstAllExecutablePhysicianOrderList[ite];
                string tmpPatientKey = tmpOrderVO.m_objPatient.m_strRegisterID;
                // tmpAllPatient keeps first-appearance order with no duplicates, so each patient's
                // total is deducted once in the next pass.
                if (!tmpAllPatient.Contains(tmpPatientKey))
                {
                    tmpAllPatient.Add(tmpPatientKey);
                }

                #region 增加根据情况对待扣费医嘱的检查提示范围：当待扣费列表中的医嘱均为中草药或文字医嘱时，不提示扣费金额，不校验余额
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.v陕人医))
                {
                    if (!tmpAllOrderIsTcmOrTyp.ContainsKey(tmpPatientKey))
                    {
                        // A patient's flag starts true and is cleared by the first order that is
                        // neither a text order nor emergency, and it never turns true again.
                        // Orders text, regular, text end false.
                        tmpAllOrderIsTcmOrTyp.Add(tmpPatientKey, true);
                    }
                    //是是否携带中药医嘱或诊间流程医嘱
                    string ruleRate,
                        orderName;
                    int emergency;
                    this.m_objManage.m_lngGetOrderRateByOrderId(tmpOrderVO.ORDERID_CHR, out ruleRate, out orderName, out emergency);
                    bool tmpYesTCMorEmg = false;
                    if (orderName.Contains("文字医嘱") || emergency == 1)
                    {
                        tmpYesTCMorEmg = true;

                    }
                    if (tmpAllOrderIsTcmOrTyp[tmpPatientKey])
                    {
                        tmpAllOrderIsTcmOrTyp[tmpPatientKey] = tmpYesTCMorEmg;//均为中草药且为同一患者时该属性才为真，否则为假
                    }
                }
                #endregion
            }

            tmpCountForMoney = tmpAllPatient.Count;

            //计算患者的账户信息
            List<clsBIHPatientInfo> mlstPatient = new List<clsBIHPatientInfo>();
            // For each patient, the pending charge is the sum of medicine and non-medicine money
            // over all their orders. tmpPatient is the patient object of the last matching order.
            for (tmpIndex = 0; tmpIndex < tmpCountForMoney; tmpIndex++)
            {
                //患者
                decimal tmpCharge = new decimal();
                clsBIHPatientInfo tmpPatient = null;

                string tmpPatKey = tmpAllPatient[tmpIndex];

                //计算患者待扣费用
                for (int inn = 0; inn < tmpCount; inn++)
                {
                    clsExecOrderVO tmpOrderVO = m_glstAllExecutablePhysicianOrderList[inn];
                    if (tmpPatKey.Equals(tmpOrderVO.m_objPatient.m_strRegisterID))
                    {
                        tmpPatient = tmpOrderVO.m_objPatient;
                        tmpCharge = tmpCharge + tmpOrderVO.m_decChargeMedItemMoney + tmpOrderVO.m_decChargeNoMedItemMoney;
                    }
                }

                //统计患者余额和透支余额
                if (tmpPatient != null)
                {
                    // The total is taken from the overdraft allowance first, and only the
                    // remainder from the usable money. With overdraft 100, money 300 and charge
                    // 150, overdraft becomes 0 and money 250. Balances are changed in place, so a
                    // second call on the same objects deducts again.
                    tmpPatient.m_dblMoneySum = tmpCharge;
                    if (tmpPatient.m_dcmOverDraftCanUse >= tmpCharge)
                    {
                        tmpPatient.m_dcmOverDraftCanUse -= tmpCharge;
                    }
                    else
                    {
                        tmpPatient.m_dcmMoneyCanUse = tmpPatient.m_dcmMoneyCanUse - (tmpCharge - tmpPatient.m_dcmOverDraftCanUse);
                        tmpPatient.m_dcmOverDraftCanUse = 0;
                    }
                    // When sharing is on, the resulting balances are copied to every linked
                    // register ID present in m_gDicPatient, so linked accounts carry the same
                    // remaining amounts.
                    if (m_blnShare && tmpPatient.m_lstRegisterIDForMoney != null && tmpPatient.m_lstRegisterIDForMoney.Count > 0)
                    {
                        foreach (string tmpRegisterID in tmpPatient.m_lstRegisterIDForMoney)
                        {
                            if (this.m_gDicPatient.ContainsKey(tmpRegisterID))
                            {
                                this.m_gDicPatient[tmpRegisterID].m_dcmMoneyCanUse = tmpPatient.m_dcmMoneyCanUse;
                                this.m_gDicPatient[tmpRegisterID].m_dcmOverDraftCanUse = tmpPatient.m_dcmOverDraftCanUse;
                            }
                        }
                    }
                }
            }

            // The below-zero check reads each patient's entry in m_gDicPatient by register ID.
            // Patients absent from it, or whose pay type is in m_lstNoCheckCharge, are never
            // stopped.
            if (this.m_gDicPatient != null)
            {
                string tmpSql = string.Empty;
                for (tmpIndex = 0; tmpIndex < tmpCountForMoney; tmpIndex++)
                {
                    string tmpPatKey = tmpAllPatient[tmpIndex];
                    if (this.m_gDicPatient.ContainsKey(tmpPatKey))
                    {
                        clsBIHPatientInfo tmpPat = this.m_gDicPatient[tmpPatKey];
                        if (m_lstNoCheckCharge != null)
                        {
                            if (this.m_lstNoCheckCharge.Contains(tmpPat.m_strPayTypeID))
                            {
                                continue;
                            }
                        }
                        #region 增加对待扣费医嘱的检查提示范围：当待扣费列表中的医嘱均为中草药或文字医嘱时，不提示扣费金额，不校验余额
                        // For v陕人医, a negative m_dblOverDraftMNY, or a patient whose pending
                        // orders are all text or emergency orders, skips the check. The flag
                        // lookup cannot miss here, since the first pass added every patient under
                        // the same version check.
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.v陕人医))
                        {
                            if (tmpPat.m_dblOverDraftMNY < 0.0)
                            {
                                continue;
                            }
                            //患者待计费的医嘱均为中草药/文字医嘱
                            if (tmpAllOrderIsTcmOrTyp[tmpPatKey])
                            {
                                continue;
                            }
                        }
                        #endregion
                        // A patient is stopped when usable money plus overdraft allowance is below
                        // zero, for example money -20 with overdraft 0. Each stopped patient is
                        // listed once and is also added to m_lstNameForCharge unless already
                        // there.
                        if (tmpPat.m_dcmMoneyCanUse + tmpPat.m_dcmOverDraftCanUse < decimal.Zero)
                        {
                            if (!tmpStopPatient.Contains(tmpPat.m_strRegisterID))
                            {
                                tmpStopPatient.Add(tmpPat.m_strRegisterID);
                                //超备用金的话，需要弹出补充备用金窗口
                                mlstPatient.Add(tmpPat);
                                if (!this.m_lstNameForCharge.Contains(tmpPat))
                                {
                                    this.m_lstNameForCharge.Add(tmpPat);
                                }
                            }
                        }
                    }
                }
            }

            if (mlstPatient.Count > 0)
            {
                // All stopped patients are shown in one modal dialog with the current overdraft
                // mode, and filtering waits until it closes.
                frmStopPatient tmpFrmStopPatient = new frmStopPatient(mlstPatient, this.m_intOverDraftMode);
                tmpFrmStopPatient.ShowDialog();
                tmpFrmStopPatient.Dispose();
                tmpFrmStopPatient = null;
                mlstPatient = null;
            }

            // Orders of patients who are not stopped are kept. For stopped patients with
            // m_intMedicineOnly set to 1, orders outside the two medicine category IDs of
            // m_objSpecateVo are still kept, so only medicine orders are held back. Otherwise all
            // their orders are dropped.
            Application.DoEvents();
            for (int ite = 0; ite < tmpCount; ite++)
            {
                clsExecOrderVO tmpExeCOrder = m_glstAllExecutablePhysicianOrderList[ite];
                if (!tmpStopPatient.Contains(tmpExeCOrder.m_objPatient.m_strRegisterID))
                {
                    tmplstOutOrder.Add(tmpExeCOrder);
                }
                else if (m_intMedicineOnly == 1)
                {
                    if (tmpExeCOrder.m_strOrderDicCateID != this.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR
                        && tmpExeCOrder.m_strOrderDicCateID != this.m_objSpecateVo.m_strMID_MEDICINE_CHR)
                    {
                        if (!tmplstOutOrder.Contains(tmpExeCOrder))
                        {
                            tmplstOutOrder.Add(tmpExeCOrder);
                        }
                    }
                }
            }
            // The commit list passed by ref is filtered by the same rule and replaced by a new
            // list; a null list is left null.
            if (m_glsCommitOrder != null)
            {
                List<clsCommitOrder> tmpCommitOrder
                     = new List<clsCommitOrder>(m_glsCommitOrder.Count);
                for (int ite = m_glsCommitOrder.Count, inn = 0; inn < ite; inn++)
                {
                    clsCommitOrder tmpOrder = m_glsCommitOrder[inn];
                    if (!tmpStopPatient.Contains(tmpOrder.m_strRegisterID))
                    {
                        tmpCommitOrder.Add(tmpOrder);
                    }
                    else if (m_intMedicineOnly == 1)
                    {
                        if (tmpOrder.m_strOrderDicCateID != this.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR
                            && tmpOrder.m_strOrderDicCateID != this.m_objSpecateVo.m_strMID_MEDICINE_CHR)
                        {
                            if (!tmpCommitOrder.Contains(tmpOrder))
                            {
                                tmpCommitOrder.Add(tmpOrder);
                            }
                        }
                    }
                }
                m_glsCommitOrder = null;
                m_glsCommitOrder = new List<clsCommitOrder>(tmpCommitOrder);
                tmpCommitOrder = null;
            }
            // The returned list keeps the input order of the orders that pass.
            return tmplstOutOrder;
        }
		#endregion
    }
}
