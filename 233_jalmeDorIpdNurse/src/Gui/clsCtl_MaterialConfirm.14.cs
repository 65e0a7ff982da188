/*
 * Screens nurse-confirmed orders before execution: it checks whether patients' balances cover the
 * charges and counts the patients and orders ticked in the order grid. Its main job is stock
 * checking for the medicine lines of execution orders. m_glstCheckMedicineGross groups orders by
 * pharmacy-and-medicine key and fetches stock per pharmacy through m_objManage. It then calls
 * m_mthDeductGross for each key, which uses m_dclGetGrossFromExecOrderVO and
 * m_gdicGetGrossFromDsStorage to take stock batch by batch. Orders that cannot be filled are
 * tracked by the string from m_strGetOrderKeyByDeductGross, shown in a dialog, and removed from
 * the returned list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login.ValueObject;
using jalmeDor.Ipd.Gui;
using jalmeDor.Ipd.ValueObject;
using Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mt.Interface.Client;
using AxWMPLib;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Gui.Pub;
using jalmeDor.Ipd.Gui.Dcl.业务执行;
using jalmeDor.Base.Gui.DataControl;
using jalmeDor.Ipd.Gui.业务执行.医嘱计费;
using jalmeDor.Emr.ValueObject;
using Pub.Barcode;
using jalmeDor.Ipd.Gui.业务执行;
using jalmeDor.Ipd.Gui.Ctl.病区医嘱;

namespace jalmeDor.Ipd.Nurse.Gui
{
	public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base, IDisposable
	{
		/// <summary>
		/// Returns the register IDs of patients whose money cannot cover their pending charge sum,
		/// each ID listed once. Patients missing from m_gDicPatient are not checked, nor are those
		/// with both flags set to 1 or whose pay type is in m_lstNoCheckCharge. In share mode it
		/// also lowers m_dcmMoneyCanUse on the cached patient object, so later checks in the same
		/// session see the reduced balance.
		/// </summary>
		private ArrayList GetTheOverChargeList(clsBIHCanExecOrder[] clsBIHCanExecOrder, Hashtable m_htChargeSum)
		{
			ArrayList objArrayList = new ArrayList();
			for (int i = 0; i < clsBIHCanExecOrder.Length; i++)
			{
				// An order whose patient is not in m_gDicPatient cannot be checked, so it is
				// passed over rather than reported.
				if (!m_gDicPatient.ContainsKey(clsBIHCanExecOrder[i].m_strRegisterID))
				{
					continue;
				}

				clsBIHPatientInfo objInfo = m_gDicPatient[clsBIHCanExecOrder[i].m_strRegisterID];
				if (objInfo.m_intREMARK_INT == 1 && objInfo.m_intCHARGECTL_INT == 1)
				{
					continue;
				}

				if (m_lstNoCheckCharge != null && m_lstNoCheckCharge.Contains(objInfo.m_strPayTypeID))
				{
					continue;
				}

				decimal decimalValue = 0;
				// A patient with no entry in m_htChargeSum is tested against a charge of zero.
				if (m_htChargeSum.ContainsKey(objInfo.m_strRegisterID))
				{
					decimalValue = (decimal)m_htChargeSum[objInfo.m_strRegisterID];
				}

				if (m_blnShare)
				{
					// Example: usable money 100, insured sum 50 and charges 200 give 100 + 50 -
					// 200 = -50, so the patient is listed and m_dcmMoneyCanUse drops to -100.
					if (objInfo.m_dcmMoneyCanUse + objInfo.m_decinsuredsum_mny - decimalValue < 0)
					{
						if (!objArrayList.Contains(clsBIHCanExecOrder[i].m_strRegisterID))
						{
							objArrayList.Add(clsBIHCanExecOrder[i].m_strRegisterID);
						}
						// The deduction happens whether or not the patient is short, so the cached
						// balance always reflects the charge just tested.
						objInfo.m_dcmMoneyCanUse = objInfo.m_dcmMoneyCanUse - decimalValue;
					}
					else
					{
						objInfo.m_dcmMoneyCanUse = objInfo.m_dcmMoneyCanUse - decimalValue;
					}
				}
				else
				{
					// Outside share mode the prepaid amount is compared instead, and the patient
					// object is left unchanged.
					if (objInfo.m_decPrePayMoney + objInfo.m_decinsuredsum_mny - decimalValue < 0)
					{
						if (!objArrayList.Contains(clsBIHCanExecOrder[i].m_strRegisterID))
						{
							objArrayList.Add(clsBIHCanExecOrder[i].m_strRegisterID);
						}
					}
				}
			}
			return objArrayList;
		}
		/// <summary>
		/// Collects the Tag order objects of every grid row whose selection cell holds "1", in grid
		/// order.
		/// </summary>
		private ArrayList GetTheSelectDrawArrItem()
		{
			ArrayList arrSelect = new ArrayList();
			for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
			{
				if (m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value.ToString().Equals("1")) //选取执行的记录
				{
					arrSelect.Add((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag);
				}
			}
			return arrSelect;
		}
		private bool CanExecDrawOrder(clsBIHCanExecOrder m_BIHCanExecOrder)
		{
			return true;
		}
		/// <summary>
		/// Counts distinct patients by register ID among the grid rows that CanExecOrder accepts.
		/// Example: three executable rows for two patients give 2.
		/// </summary>
		private int GetWaitCfPersonCout()
		{
			int m_intRtn = 0;
			ArrayList m_arlReg = new ArrayList();
			for (int i = 0; i < m_objViewer.m_dtvOrderList.Rows.Count; i++)
			{

				if (!CanExecOrder((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag)) //只要可以执行的人次就算
				{
					continue;
				}

				string m_strTemp = ((clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag).m_strRegisterID;
				if (!m_arlReg.Contains(m_strTemp))
				{
					m_arlReg.Add(m_strTemp);
				}
			}
			m_intRtn = m_arlReg.Count;
			return m_intRtn;
		}
		/// <summary>
		/// Splits a charge total into medicine and non-medicine money. Items with source type 1 are
		/// priced by dclGet and all others by dclAmount. Example: dclGet 2 with a price of 3.5 adds
		/// 7 to the medicine sum.
		/// </summary>
		private void SumTheCharge(clsBihPatientCharge_VO[] m_arrObjItem, decimal dclGet, decimal dclAmount
		   , out decimal ChargeMedItemMoney, out decimal ChargeNoMedItemMoney)
		{
			ChargeMedItemMoney = 0;
			ChargeNoMedItemMoney = 0;

			for (int i = 0; i < m_arrObjItem.Length; i++)
			{
				if (m_arrObjItem[i].m_intITEMSRCTYPE_INT == 1)
				{
					ChargeMedItemMoney += dclGet * m_arrObjItem[i].UnitPrice;
				}
				else
				{
					ChargeNoMedItemMoney += dclAmount * m_arrObjItem[i].UnitPrice;
				}
			}
		}
		/// <summary>?取合格的选定发药医嘱（自动调拨）
		///1：按照 病人-病区，?成多?信息
		///   1.2：非本科室,同科室（走碎片化?取方式）
		///2：分?匹配，根?已存? 医嘱数?合。
		///3：根?库存情? 重新整理医嘱
		/// </summary>
		/// <param name="p_lstExecOrderList">待?定的医嘱集合</param>
		/// <param name="p_glstNoneExecOrderList">不可以?定的，因?定需要但?不足等原因出?</param>
		/// <param name="p_dicDsStorage">需要写?的//</param>
		/// <returns>可以?定的集合</returns>
		private List<clsExecOrderVO> m_glstCheckMedicineGross(List<clsExecOrderVO> p_lstExecOrderList,
			out List<clsExecOrderVO> p_glstNoneExecOrderList, out Dictionary<string, clsDsStorageVO> p_dicDsStorage)
		{
			// The version flag decides whether repair orders request their own stock and get their
			// own deduction pass further down.
			bool blnNew = false;
			blnNew = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.CheckDamaku);

			m_lstNameForMed.Clear();
			m_dtMedCodeInfo = null;
			// intLen is fixed before any removal, and the final classification loop walks the list
			// by this count.
			int intLen = p_lstExecOrderList.Count;
			p_dicDsStorage = null; 			//需要写?的//
			List<clsExecOrderVO> m_glstCanCheckExecOrderList = new List<clsExecOrderVO>(intLen);
			p_glstNoneExecOrderList = null; 		//不可以?定的，因?定需要但?不足等原因出?
			clsT_Bih_Opr_Putmeddetail_VO[] arySubDrug = null; //??
															  /***
															   * ?新增加需求，?就是相同的药物，相同的批次，可以合并成一条医嘱!
															   * 所以,要在整理的过程中，?的盘?出??相同医嘱的医嘱，且?合并后的医嘱可以配出来，就?行合并
															   * 并执行??，此?的医嘱?稳肷宀缓笄?????合操作，防止有些?合并后拼不起来的所?
															   * ****/
			Dictionary<string, List<clsExecOrderVO>> m_gdicOrderKey_MedKey = new Dictionary<string, List<clsExecOrderVO>>();
			// Orders flagged as repair are grouped apart from ordinary ones, both by medicine key
			// here and by order key on the next line.
			Dictionary<string, List<clsExecOrderVO>> m_gdicOrderKey_MedKeyRepair = new Dictionary<string, List<clsExecOrderVO>>();
			Dictionary<string, List<clsExecOrderVO>> m_gdicOrderKey_MedKeyRecruit = new Dictionary<string, List<clsExecOrderVO>>();
			Dictionary<string, List<clsExecOrderVO>> m_gdicOrderKey_Repair = new Dictionary<string, List<clsExecOrderVO>>();
			//key使用一个医嘱号和一个药品ID做唯一?表示??
			Dictionary<string, List<string>> m_gdicDeptKey_lstMedID = new Dictionary<string, List<string>>();
			//key使用科室ID ，?display一?科室中的所有药品信息
			string strKey = string.Empty;
			string strMedID = string.Empty;
			string strMedDept = string.Empty;
			int intLenth = 0;
			// This dictionary is filled by m_mthBindingSameNoAndRecruit and is not read again in
			// this method.
			Dictionary<string, List<clsExecOrderVO>> dicRegisterIDAndRecipeNo = new Dictionary<string, List<clsExecOrderVO>>();

			//首先是要把可以?合的整理在一起
			m_mthBindingSameNoAndRecruit(p_lstExecOrderList, ref dicRegisterIDAndRecipeNo);

			// DoEvents lets the progress form repaint while this long check runs on the UI thread.
			Application.DoEvents();
			objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在整理医嘱信息。";
			objFrmExecuteOrdersProgress.Refresh();

			List<string> lstNeddChkMediID = null;
			string strOrder = "";
			foreach (clsExecOrderVO item in p_lstExecOrderList)
			{
				arySubDrug = item.m_arrPutmeddetail_VO;
				// Orders without any medicine detail are left out of every grouping, so they
				// always end up in the returned list.
				if (arySubDrug != null && arySubDrug.Length != 0)
				{
					/**********?次循?当前处方里的所有药品,查?库存************/
					strOrder = m_strGetOrderKeyByDeductGross(item);
					// The order key is patient*recipe*recruit*repair*serial; see
					// m_strGetOrderKeyByDeductGross.
					if (item.m_intRepair == 1)
					{
						if (m_gdicOrderKey_Repair.ContainsKey(strOrder))
						{
							m_gdicOrderKey_Repair[strOrder].Add(item);
						}
						else
						{
							List<clsExecOrderVO> lst_ExecOrderVO = new List<clsExecOrderVO>();
							lst_ExecOrderVO.Add(item);
							m_gdicOrderKey_Repair.Add(strOrder, lst_ExecOrderVO);
						}
					}
					else
					{
						if (m_gdicOrderKey_MedKeyRecruit.ContainsKey(strOrder))
						{
							m_gdicOrderKey_MedKeyRecruit[strOrder].Add(item);
						}
						else
						{
							List<clsExecOrderVO> lst_ExecOrderVO = new List<clsExecOrderVO>();
							lst_ExecOrderVO.Add(item);
							m_gdicOrderKey_MedKeyRecruit.Add(strOrder, lst_ExecOrderVO);
						}
					}
					// Each medicine line indexes its order under the line's key, so an order with
					// several medicines appears in several key lists.
					intLenth = arySubDrug.Length;
					for (int i = 0; i < intLenth; i++)
					{
						strMedID = arySubDrug[i].m_strMEDID_CHR;
						strMedDept = arySubDrug[i].m_strMEDSTOREID_CHR;
						// Example: pharmacy "S1" and medicine "M9" give the key "S1*M9". Including
						// the pharmacy keeps the same medicine in two pharmacies apart.
						strKey = strMedDept + "*" + strMedID;//避免重复药物ID 不同排斥
						if (item.m_intRepair == 1)
						{
							if (m_gdicOrderKey_MedKeyRepair.ContainsKey(strKey))
							{
								m_gdicOrderKey_MedKeyRepair[strKey].Add(item);
							}
							else
							{
								List<clsExecOrderVO> lst_ExecOrderVO = new List<clsExecOrderVO>();
								lst_ExecOrderVO.Add(item);
								m_gdicOrderKey_MedKeyRepair.Add(strKey, lst_ExecOrderVO);
							}

							// When the version flag is off, the medicines of repair orders are not
							// requested for stock. Those orders are then checked only when an
							// ordinary order shares their key.
							if (blnNew)
							{
								if (m_gdicDeptKey_lstMedID.ContainsKey(strMedDept))
								{
									lstNeddChkMediID = m_gdicDeptKey_lstMedID[strMedDept];
									if (!lstNeddChkMediID.Contains(strMedID))
									{
										lstNeddChkMediID.Add(strMedID);
									}
								}
								else
								{
									List<string> lstTempInput = new List<string>();
									lstTempInput.Add(strMedID);
									m_gdicDeptKey_lstMedID.Add(strMedDept, lstTempInput);
								}
							}
						}
						else
						{
							if (m_gdicOrderKey_MedKey.ContainsKey(strKey))
							{
								m_gdicOrderKey_MedKey[strKey].Add(item);
							}
							else
							{
								List<clsExecOrderVO> lst_ExecOrderVO = new List<clsExecOrderVO>();
								lst_ExecOrderVO.Add(item);
								m_gdicOrderKey_MedKey.Add(strKey, lst_ExecOrderVO);
							}
							// m_gdicDeptKey_lstMedID maps each pharmacy to its distinct medicine
							// IDs. It is the request sent to the stock query.
							if (m_gdicDeptKey_lstMedID.ContainsKey(strMedDept))
							{
								lstNeddChkMediID = m_gdicDeptKey_lstMedID[strMedDept];
								if (!lstNeddChkMediID.Contains(strMedID))
								{
									lstNeddChkMediID.Add(strMedID);
								}
							}
							else
							{
								List<string> lstTempInput = new List<string>();
								lstTempInput.Add(strMedID);
								m_gdicDeptKey_lstMedID.Add(strMedDept, lstTempInput);
							}
						}
					}
				}
			}

			// With no medicine to look up, the input list is returned unchanged and both out
			// parameters stay null, so callers must allow for nulls.
			if (m_gdicDeptKey_lstMedID.Count < 1)
			{
				return p_lstExecOrderList;
			}

			Dictionary<string, List<clsDsStorageVO>> m_gdicSeriesID_DsStorage = null;
			Dictionary<string, clsMedChange_VO> m_gdicNewMediniceInfo = null;
			p_glstNoneExecOrderList = new List<clsExecOrderVO>(intLen);
			Application.DoEvents();
			objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在获取药品医嘱的库存信息。";
			objFrmExecuteOrdersProgress.Refresh();
			// The stock query returns batches grouped by pharmacy*medicine key,
			// substitute-medicine data keyed by medicine ID, and a medicine code table kept in
			// m_dtMedCodeInfo.
			long lngRes = m_objManage.m_lngCheckMediniceGross(m_gdicDeptKey_lstMedID,
				m_intParam1131, out m_gdicSeriesID_DsStorage, out m_gdicNewMediniceInfo, out m_dtMedCodeInfo);

			// When no stock at all comes back, every order with a medicine line is pulled from the
			// input list and flagged false. The user sees them in the shortage dialog, and only
			// orders without medicine lines are returned.
			if (m_gdicSeriesID_DsStorage.Count < 1)
			{
				foreach (string keyTemp in m_gdicOrderKey_MedKey.Keys)
				{
					foreach (clsExecOrderVO objTempOrder in m_gdicOrderKey_MedKey[keyTemp])
					{
						p_lstExecOrderList.Remove(objTempOrder);
						objTempOrder.m_blnFlags = false;
					}
					p_glstNoneExecOrderList.AddRange(m_gdicOrderKey_MedKey[keyTemp]);
				}
				foreach (string keyTemp in m_gdicOrderKey_MedKeyRepair.Keys)
				{
					foreach (clsExecOrderVO objTempOrder in m_gdicOrderKey_MedKeyRepair[keyTemp])
					{
						p_lstExecOrderList.Remove(objTempOrder);
						objTempOrder.m_blnFlags = false;
					}
					p_glstNoneExecOrderList.AddRange(m_gdicOrderKey_MedKeyRepair[keyTemp]);
				}

				objFrmExecuteOrdersProgress.Visible = false;
				Application.DoEvents();
				frmOrderNotEnoughGross m_objViewerGross = new frmOrderNotEnoughGross(p_glstNoneExecOrderList, m_glsOrder);
				DialogResult d = m_objViewerGross.ShowDialog();

				// In this early return p_dicDsStorage stays null and no stock figures are written
				// back.
				p_lstExecOrderList.TrimExcess();
				p_glstNoneExecOrderList.TrimExcess();

				return p_lstExecOrderList;

			}

			Application.DoEvents();
			objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在计算药品库存信息。";
			objFrmExecuteOrdersProgress.progress.Visible = true;
			objFrmExecuteOrdersProgress.Refresh();
			List<clsDsStorageVO> m_glstDsStorageDetail = null;
			List<clsExecOrderVO> m_glstExecOrder = null;
			Dictionary<int, double> m_gdicRemainGross = new Dictionary<int, double>();
			List<string> m_glstNoneExecOrederID = new List<string>(intLen);
			int i1 = 0;
			// The progress bar counts ordinary medicine keys. Example: on the 3rd of 8 keys the
			// label shows 3 * 100 / 8 = 37%, using integer division.
			int i2 = m_gdicOrderKey_MedKey.Keys.Count;
			objFrmExecuteOrdersProgress.progress.Minimum = 0;
			objFrmExecuteOrdersProgress.progress.Maximum = i2;
			List<string> lstReplace = null;
			//变更?码，原先?是把给医嘱涉及的药品?取全部，?原逻辑不准?，?算出来
			//的结果会不准，目前是按照药?点逐??算
			foreach (string medKey in m_gdicOrderKey_MedKey.Keys)
			{
				i1++;
				objFrmExecuteOrdersProgress.progress.Value = i1;
				objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在计算药品库存信息 " + Convert.ToString(i1 * 100 / i2) + "% 。";
				objFrmExecuteOrdersProgress.progress.Refresh();
				objFrmExecuteOrdersProgress.lblExecuteOrderNote.Refresh();
				Application.DoEvents();
				m_glstExecOrder = m_gdicOrderKey_MedKey[medKey];//当前的医嘱清?
				// A key with no batch of its own can still be filled from a substitute pharmacy or
				// medicine found by m_glstGetNewMedKeys.
				if (!m_gdicSeriesID_DsStorage.ContainsKey(medKey))
				{
					//添加?服代替┏逭铩，若自身科室出?，代替科室也出?，?医嘱原封不?地??出到不能?定集合
					bool blnFalg = false;
					lstReplace = m_glstGetNewMedKeys(medKey);
					foreach (string key in lstReplace)
					{
						if (m_gdicSeriesID_DsStorage.ContainsKey(key))
						{
							blnFalg = true;
							break;
						}
					}

					// With no stock under the key or any substitute, every order on the key fails
					// outright. Its order key is recorded so later passes for its other medicines
					// skip it.
					if (!blnFalg)
					{
						foreach (clsExecOrderVO tempOrder in m_glstExecOrder)
						{
							m_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(tempOrder));
							tempOrder.m_blnFlags = false;
						}
						p_glstNoneExecOrderList.AddRange(m_glstExecOrder);
						if (m_gdicOrderKey_MedKeyRepair.ContainsKey(medKey))
						{
							foreach (clsExecOrderVO tempOrder in m_gdicOrderKey_MedKeyRepair[medKey])
							{
								m_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(tempOrder));
								tempOrder.m_blnFlags = false;
							}
							p_glstNoneExecOrderList.AddRange(m_gdicOrderKey_MedKeyRepair[medKey]);
						}
						continue;
					}
				}
				// A new list is built on each pass. The batch objects inside it are shared with
				// m_gdicSeriesID_DsStorage, so a deduction made for one key lowers the stock seen
				// by later keys using the same batch.
				m_glstDsStorageDetail = new List<clsDsStorageVO>();
				if (m_gdicSeriesID_DsStorage.ContainsKey(medKey))
				{
					m_glstDsStorageDetail.AddRange(m_gdicSeriesID_DsStorage[medKey]);//当前医嘱子项所涉及到的库存
				}

				//添加?服，?服中的病?必定?自 alone list中   key*医嘱?*立即?*??*序列??
				lstReplace = m_glstGetNewMedKeys(medKey);
				// Substitute batches are appended after the key's own batches. The allocator tries
				// them only when the own medicine cannot cover the whole need.
				if (lstReplace.Count > 0)
				{
					foreach (string key in lstReplace)
					{
						if (m_gdicSeriesID_DsStorage.ContainsKey(key) && medKey != key)
						{
							m_glstDsStorageDetail.AddRange(m_gdicSeriesID_DsStorage[key]);
						}
					}
				}

				// Deducts for the ordinary orders on this key. Shortfalls are added to
				// m_glstNoneExecOrederID and p_glstNoneExecOrderList, and per-batch takings build
				// up in m_gdicRemainGross.
				m_mthDeductGross(medKey, m_gdicNewMediniceInfo, ref m_glstNoneExecOrederID, ref m_glstExecOrder, ref m_gdicRemainGross,
					ref p_glstNoneExecOrderList, ref m_glstDsStorageDetail);//扣？

				// Without the version flag, repair orders sharing this key are deducted right
				// after the ordinary ones, from the key's own batches only and without
				// substitutes.
				if (!blnNew)
				{
					if (m_gdicOrderKey_MedKeyRepair != null && m_gdicOrderKey_MedKeyRepair.ContainsKey(medKey))
					{
						m_glstExecOrder = m_gdicOrderKey_MedKeyRepair[medKey];
						// The repair pass gets the stored list itself rather than a copy, but both
						// hold the same batch objects anyway.
						if (!m_gdicSeriesID_DsStorage.ContainsKey(medKey))
						{
							foreach (clsExecOrderVO tempOrder in m_glstExecOrder)
							{
								m_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(tempOrder));
								tempOrder.m_blnFlags = false;
							}
							p_glstNoneExecOrderList.AddRange(m_glstExecOrder);
							continue;
						}
						m_glstDsStorageDetail = m_gdicSeriesID_DsStorage[medKey];//当前医嘱子项所涉及到的库存

						m_mthDeductGross(medKey, m_gdicNewMediniceInfo, ref m_glstNoneExecOrederID, ref m_glstExecOrder, ref m_gdicRemainGross,
							ref p_glstNoneExecOrderList, ref m_glstDsStorageDetail);//扣？
					}
				}

			}
			// With the version flag, repair keys get a separate pass that uses the same substitute
			// logic as the ordinary pass.
			if (blnNew)
			{
				i1 = 0;
				i2 = m_gdicOrderKey_MedKeyRepair.Keys.Count;
				objFrmExecuteOrdersProgress.progress.Minimum = 0;
				objFrmExecuteOrdersProgress.progress.Maximum = i2;
				//变更?码，原先?是把给医嘱涉及的药品?取全部，?原逻辑不准?，?算出来
				//的结果会不准，目前是按照药?点逐??算
				foreach (string medKey in m_gdicOrderKey_MedKeyRepair.Keys)
				{
					i1++;
					objFrmExecuteOrdersProgress.progress.Value = i1;
					objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在计算药品库存信息 " + Convert.ToString(i1 * 100 / i2) + "% 。";
					objFrmExecuteOrdersProgress.progress.Refresh();
					objFrmExecuteOrdersProgress.lblExecuteOrderNote.Refresh();
					Application.DoEvents();
					m_glstExecOrder = m_gdicOrderKey_MedKeyRepair[medKey];//当前的医嘱清?
					// Repair keys reach this check because the flag made them request their own
					// stock when the pharmacy map was built.
					if (!m_gdicSeriesID_DsStorage.ContainsKey(medKey))
					{
						//添加?服代替┏逭铩，若自身科室出?，代替科室也出?，?医嘱原封不?地??出到不能?定集合
						bool blnFalg = false;
						lstReplace = m_glstGetNewMedKeys(medKey);
						foreach (string key in lstReplace)
						{
							if (m_gdicSeriesID_DsStorage.ContainsKey(key))
							{
								blnFalg = true;
								break;
							}
						}

						if (!blnFalg)
						{
							foreach (clsExecOrderVO tempOrder in m_glstExecOrder)
							{
								m_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(tempOrder));
								tempOrder.m_blnFlags = false;
							}
							p_glstNoneExecOrderList.AddRange(m_glstExecOrder);
							if (m_gdicOrderKey_MedKeyRepair.ContainsKey(medKey))
							{
								foreach (clsExecOrderVO tempOrder in m_gdicOrderKey_MedKeyRepair[medKey])
								{
									m_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(tempOrder));
									tempOrder.m_blnFlags = false;
								}
								p_glstNoneExecOrderList.AddRange(m_gdicOrderKey_MedKeyRepair[medKey]);
							}
							continue;
						}
					}
					m_glstDsStorageDetail = new List<clsDsStorageVO>();
					if (m_gdicSeriesID_DsStorage.ContainsKey(medKey))
					{
						m_glstDsStorageDetail.AddRange(m_gdicSeriesID_DsStorage[medKey]);//当前医嘱子项所涉及到的库存
					}

					//添加?服，?服中的病?必定?自 alone list中   key*医嘱?*立即?*??*序列??
					lstReplace = m_glstGetNewMedKeys(medKey);
					if (lstReplace.Count > 0)
					{
						foreach (string key in lstReplace)
						{
							if (m_gdicSeriesID_DsStorage.ContainsKey(key) && medKey != key)
							{
								m_glstDsStorageDetail.AddRange(m_gdicSeriesID_DsStorage[key]);
							}
						}
					}

					m_mthDeductGross(medKey, m_gdicNewMediniceInfo, ref m_glstNoneExecOrederID, ref m_glstExecOrder, ref m_gdicRemainGross,
						ref p_glstNoneExecOrderList, ref m_glstDsStorageDetail);//扣？
				}
			}

			/***
			 * 该处已经计算出了备药发药信息，接下来，将整理后的医嘱信息给DG准备回?的数据
			 * ***/
			clsExecOrderVO m_objTempExecOrderVO = null;
			// m_dicSeriesBack collects, per batch, the amounts that m_mthResumeGross gives back
			// for orders that failed after some of their medicines were already deducted.
			Dictionary<int, double> m_dicSeriesBack = new Dictionary<int, double>();
			p_dicDsStorage = new Dictionary<string, clsDsStorageVO>();
			string strRecipeInfo = string.Empty;
			// Orders are sorted into the returned list or the failed list by their order key. An
			// order that failed on any one medicine is dropped as a whole.
			for (int i = 0; i < intLen; i++)
			{
				m_objTempExecOrderVO = p_lstExecOrderList[i];
				strRecipeInfo = m_objTempExecOrderVO.m_objPatient.m_strRegisterID + "*" + m_objTempExecOrderVO.m_intRecipenNo;

				// This order's key failed, so it is listed now unless it is already in the
				// unfillable list. m_mthResumeGross records per-series amounts in m_dicSeriesBack,
				// which the refresh below adds back to stock.
				if (m_glstNoneExecOrederID.Contains(m_strGetOrderKeyByDeductGross(m_objTempExecOrderVO)))
				{
					m_mthResumeGross(m_objTempExecOrderVO, ref m_dicSeriesBack);
					if (!p_glstNoneExecOrderList.Contains(m_objTempExecOrderVO))
					{
						m_objTempExecOrderVO.m_blnHaveStockNoExe = true;
						p_glstNoneExecOrderList.Add(m_objTempExecOrderVO);
					}
				}
				else
				{
					m_glstCanCheckExecOrderList.Add(m_objTempExecOrderVO);
				}
			}

			// The refreshed stock is written to p_dicDsStorage keyed by batch ID text, for the
			// batch dispensing screen.
			double dblBackGrossSum = 0;
			foreach (string dicDsKey in m_gdicSeriesID_DsStorage.Keys)
			{
				/***
				 刷新库存信息，以便影响批量的发药界面
				 * **/
				m_glstDsStorageDetail = m_gdicSeriesID_DsStorage[dicDsKey];
				foreach (clsDsStorageVO objTempDs in m_glstDsStorageDetail)
				{
					dblBackGrossSum = 0;
					// Only batches that something was taken from are refreshed.
					if (m_gdicRemainGross.ContainsKey(objTempDs.m_intSeriesID))
					{
						if (m_dicSeriesBack.ContainsKey(objTempDs.m_intSeriesID))
						{
							dblBackGrossSum = m_dicSeriesBack[objTempDs.m_intSeriesID];
						}

						// Comparing the original stock with the current available amount detects
						// whether this run actually lowered the batch.
						if (objTempDs.m_dblOriginalStock != objTempDs.m_dblIpavailableGross)
						{
							if (dblBackGrossSum != m_gdicRemainGross[objTempDs.m_intSeriesID])
							{
								// Example: original 100, taken 30 and given back 10 give 100 - 30
								// + 10 = 80. When everything taken was given back, the batch is
								// not written.
								objTempDs.m_dblIpavailableGross = objTempDs.m_dblOriginalStock - m_gdicRemainGross[objTempDs.m_intSeriesID] + dblBackGrossSum;
								p_dicDsStorage.Add(objTempDs.m_intSeriesID.ToString(), objTempDs);
							}
						}
					}
				}
			}

			// The shortage dialog lists every failed order. Cancel aborts with null, and any other
			// result continues with the orders that can be filled.
			if (p_glstNoneExecOrderList != null && p_glstNoneExecOrderList.Count > 0)
			{
				objFrmExecuteOrdersProgress.Visible = false;
				Application.DoEvents();
				frmOrderNotEnoughGross m_objViewerGross = new frmOrderNotEnoughGross(p_glstNoneExecOrderList, m_glsOrder);
				DialogResult d = m_objViewerGross.ShowDialog();

				if (d == DialogResult.Cancel)
				{
					return null;
				}

				// m_lstNameForMed ends up holding each distinct patient who has a failed order.
				foreach (clsExecOrderVO tempVO in p_glstNoneExecOrderList)
				{
					if (!m_lstNameForMed.Contains(tempVO.m_objPatient))
					{
						m_lstNameForMed.Add(tempVO.m_objPatient);
					}
				}
			}

			objFrmExecuteOrdersProgress.Refresh();
			objFrmExecuteOrdersProgress.progress.Visible = false;
			Application.DoEvents();
			// The list was sized for all input orders, so spare capacity is released before it is
			// returned.
			m_glstCanCheckExecOrderList.TrimExcess();

			return m_glstCanCheckExecOrderList;
		}
		/// <summary>
		/// 扣？
		/// </summary>
		/// <param name="strKey">当前操作医嘱所组成的key</param>
		/// <param name="m_gdicNewMediniceInfo">替代药物??， 此次?用核料?</param>
		/// <param name="p_glstNoneExecOrederID">本方法内部累加的不合格医嘱ID</param>
		/// <param name="m_glstExecOrder">当前医嘱?合</param>
		/// <param name="m_gdicRemainGross">剩余的库存信息，退掉所需要的数据</param>
		/// <param name="p_glstNoneExecOrderList">不合格的医嘱条?</param>
		/// <param name="m_glstDsStorage">当前医嘱的药押?源</param>
		private void m_mthDeductGross(string strKey, Dictionary<string, clsMedChange_VO> m_gdicNewMediniceInfo, ref List<string> p_glstNoneExecOrederID,
			ref List<clsExecOrderVO> m_glstExecOrder, ref Dictionary<int, double> m_gdicRemainGross, ref List<clsExecOrderVO> p_glstNoneExecOrderList,
			ref List<clsDsStorageVO> m_glstDsStorage)
		{
			double dblGetDeductGross = -1;
			int intIPCharge = 1;
			Dictionary<int, double> dicTempDetail = null;
			bool blnChange = false;
			int intPutVOIndex = 0;
			int intChargeVOIndex = 0;
			StringBuilder m_strbldTemp = null;
			StringBuilder m_strbldGross = null;
			//清?存量?合
			//先扣领?
			for (int i = 0; i < m_glstExecOrder.Count; i++)
			{
				//无?的医嘱退置 不?行后面的操作
				if (p_glstNoneExecOrederID.Contains(m_strGetOrderKeyByDeductGross(m_glstExecOrder[i])))
				{
					// An order that already failed under another medicine key is listed again as
					// having stock but not being executable, and takes no stock here.
					m_glstExecOrder[i].m_blnHaveStockNoExe = true;
					p_glstNoneExecOrderList.Add(m_glstExecOrder[i]);//不可以?定的，因?定需要但?不足等原因出?
				}
				else
				{
					blnChange = false;
					// The needed amount comes from the order's medicine line that matches this
					// pharmacy*medicine key.
					dblGetDeductGross = m_dclGetGrossFromExecOrderVO(m_glstExecOrder[i], strKey, out intIPCharge
						, out intPutVOIndex, out intChargeVOIndex);

					double dblNeedGrossClone = 0;
					dicTempDetail = null;
					// An IP charge flag of 0 means the amount is counted in packs, so it is
					// converted to units with the pack size of the first batch. Example: 2 packs
					// with a pack size of 10 need 20 units.
					if (intIPCharge == 0)
					{
						dblGetDeductGross = dblGetDeductGross * m_glstDsStorage[0].m_dblPackqty;
					}
					dblNeedGrossClone = dblGetDeductGross;
					string strNewMedID = "";
					string strMedID = m_glstExecOrder[i].m_arrPutmeddetail_VO[intPutVOIndex].m_strMEDID_CHR;

					// dblNeedGrossClone comes back as the amount still missing, so 0 means the
					// need was fully covered.
					dicTempDetail = m_gdicGetGrossFromDsStorage(ref dblNeedGrossClone, m_glstDsStorage,
						strMedID, out blnChange, out strNewMedID);
					if (dblNeedGrossClone == 0)
					{
						m_strbldTemp = new StringBuilder(100);
						m_strbldGross = new StringBuilder(100);
						// Stock is subtracted only after a full allocation, so a partial match
						// never lowers any batch.
						for (int j = 0; j < m_glstDsStorage.Count && dicTempDetail != null && dicTempDetail.Count > 0; j++)
						{
							if (dicTempDetail.ContainsKey(m_glstDsStorage[j].m_intSeriesID))
							{
								m_glstDsStorage[j].m_dblIpavailableGross = m_glstDsStorage[j].m_dblIpavailableGross - dicTempDetail[m_glstDsStorage[j].m_intSeriesID];
							}

							// m_gdicRemainGross keeps the running total taken from each batch
							// across all orders and keys.
							if (!m_gdicRemainGross.ContainsKey(m_glstDsStorage[j].m_intSeriesID))
							{
								if (dicTempDetail.ContainsKey(m_glstDsStorage[j].m_intSeriesID))
								{
									m_gdicRemainGross.Add(m_glstDsStorage[j].m_intSeriesID, dicTempDetail[m_glstDsStorage[j].m_intSeriesID]);
								}
							}
							else
							{
								if (dicTempDetail.ContainsKey(m_glstDsStorage[j].m_intSeriesID))
								{
									m_gdicRemainGross[m_glstDsStorage[j].m_intSeriesID] = m_gdicRemainGross[m_glstDsStorage[j].m_intSeriesID] + dicTempDetail[m_glstDsStorage[j].m_intSeriesID];
								}
							}
						}

						// Example: taking 5 from batch 11 and 3 from batch 12 stores "11*12" and
						// "5*3" on the medicine line, with the trailing '*' trimmed.
						foreach (int intSeries in dicTempDetail.Keys)
						{
							m_strbldTemp.Append(intSeries.ToString() + "*");
							m_strbldGross.Append(dicTempDetail[intSeries].ToString() + "*");
						}

						m_glstExecOrder[i].m_arrPutmeddetail_VO[intPutVOIndex].m_strSeriesID = m_strbldTemp.ToString().Trim(new char[] { '*' });
						m_glstExecOrder[i].m_arrPutmeddetail_VO[intPutVOIndex].m_strIPAvailableGross = m_strbldGross.ToString().Trim(new char[] { '*' });
						// When the amount was covered by a substitute medicine, the medicine line
						// and its matching charge line are rewritten. They get the substitute's
						// ID, item and price, using the IP price or the other price by the charge
						// flag, and a total of price times amount.
						if (blnChange && m_gdicNewMediniceInfo.ContainsKey(strNewMedID))
						{
							clsMedChange_VO objTemp = m_gdicNewMediniceInfo[strNewMedID];
							clsT_Bih_Opr_Putmeddetail_VO putVOTemp = m_glstExecOrder[i].m_arrPutmeddetail_VO[intPutVOIndex];
							putVOTemp.m_strMEDID_CHR = objTemp.m_strMedID;

							putVOTemp.m_strCHARGEITEMID_CHR = objTemp.m_strChargeItemID;
							putVOTemp.m_strMEDNAME_VCHR = objTemp.m_strChargeItemName;
							if (intIPCharge == 0)
							{
								putVOTemp.m_dblUNITPRICE_MNY = (double)objTemp.m_dclUnitPrice;
							}
							else
							{
								putVOTemp.m_dblUNITPRICE_MNY = (double)objTemp.m_dclIPUnitPirce;
							}

							clsBihPatientCharge_VO chargeVOTemp = m_glstExecOrder[i].m_arrPatientChareVO[intChargeVOIndex];
							chargeVOTemp.ChargeItemID = objTemp.m_strChargeItemID;
							chargeVOTemp.ChargeItemName = objTemp.m_strChargeItemName;
							if (intIPCharge == 0)
							{
								chargeVOTemp.UnitPrice = objTemp.m_dclUnitPrice;
								chargeVOTemp.TotalMoney_dec = objTemp.m_dclUnitPrice * chargeVOTemp.Amount;
							}
							else
							{
								chargeVOTemp.UnitPrice = objTemp.m_dclIPUnitPirce;
								chargeVOTemp.TotalMoney_dec = objTemp.m_dclIPUnitPirce * chargeVOTemp.Amount;
							}
						}
					}
					else
					{
						// Recording the failed order key makes later keys skip this order and lets
						// the final pass drop it and give back what was already taken.
						p_glstNoneExecOrderList.Add(m_glstExecOrder[i]);//不可以?定的，因?定需要但?不足等原因出?
						p_glstNoneExecOrederID.Add(m_strGetOrderKeyByDeductGross(m_glstExecOrder[i]));
					}
				}
			}
		}
		/// <summary>
		/// Scans the order's medicine lines for the first whose pharmacy*medicine key equals
		/// p_strKey. Returns its amount, its IP charge flag and its index, plus the index of the
		/// charge line with the same charge item ID. With no medicine lines it returns 0, flag 0
		/// and both indices -1.
		/// </summary>
		private double m_dclGetGrossFromExecOrderVO(clsExecOrderVO p_glstExecOrder, string p_strKey, out int p_intIPCharge, out int p_intPutVOIndex,
			out int p_intChargeVOIndex)
		{
			double dblRes = 0;
			p_intIPCharge = 0;
			p_intPutVOIndex = -1;
			p_intChargeVOIndex = -1;
			if (p_glstExecOrder.m_arrPutmeddetail_VO == null || p_glstExecOrder.m_arrPutmeddetail_VO.Length < 1)
			{
				return dblRes;
			}
			clsT_Bih_Opr_Putmeddetail_VO[] putVOs = p_glstExecOrder.m_arrPutmeddetail_VO;
			string strTemKey = "";
			string strTemKey2 = "";
			for (int i = 0; i < putVOs.Length; i++)
			{
				strTemKey = putVOs[i].m_strMEDSTOREID_CHR + "*" + putVOs[i].m_strMEDID_CHR;
				if (strTemKey == p_strKey)
				{
					dblRes = putVOs[i].m_dblGET_DEC;
					p_intIPCharge = putVOs[i].m_intIPChargeFlag;
					p_intPutVOIndex = i;
					strTemKey2 = putVOs[i].m_strCHARGEITEMID_CHR;
					break;
				}
			}

			clsBihPatientCharge_VO[] chargeVOs = p_glstExecOrder.m_arrPatientChareVO;
			// The charge line is matched by the charge item ID taken from the matched medicine
			// line.
			for (int i = 0; i < chargeVOs.Length; i++)
			{
				if (strTemKey2 == chargeVOs[i].ChargeItemID)
				{
					p_intChargeVOIndex = i;
					break;
				}
			}
			return dblRes;
		}
		/// <summary>
		/// Allocates dblNeedGross across batches in list order, taking each batch fully until the
		/// need is met. It returns batch ID to amount, or null with dblNeedGross left at the
		/// shortfall. Batches themselves are not changed here.
		/// </summary>
		private Dictionary<int, double> m_gdicGetGrossFromDsStorage(ref double dblNeedGross,
			List<clsDsStorageVO> p_glstDsStorage, string m_strMedID,
			out bool blnChange, out string m_strMedID2)
		{
			Dictionary<int, double> dicRes = new Dictionary<int, double>();
			double dblNeedGrossTemp = dblNeedGross;
			blnChange = false;
			m_strMedID2 = "";
			int len = p_glstDsStorage.Count;
			for (int i = 0; i < len; i++)
			{
				// The out medicine ID ends as the medicine of the last batch examined. The caller
				// uses it to look up substitute data when blnChange is set.
				m_strMedID2 = p_glstDsStorage[i].m_strMedicineID;
				// When the batch medicine changes, the allocation restarts with the full need. One
				// order is therefore filled from a single medicine, and a partial take from an
				// earlier medicine is discarded.
				if (m_strMedID != m_strMedID2)
				{
					dblNeedGrossTemp = dblNeedGross;
					dicRes = new Dictionary<int, double>();
					blnChange = true;
					m_strMedID = m_strMedID2;
				}
				// Empty batches are skipped, so they never appear in the result.
				if (p_glstDsStorage[i].m_dblIpavailableGross == 0)
				{
					continue;
				}
				else if (dblNeedGrossTemp <= p_glstDsStorage[i].m_dblIpavailableGross)
				{
					// Example: a need of 8 over batches with 5 and 10 available, same medicine,
					// gives {first: 5, second: 3}.
					dicRes.Add(p_glstDsStorage[i].m_intSeriesID, dblNeedGrossTemp);
					dblNeedGrossTemp = 0;
					break;
				}
				else
				{
					// The whole batch is taken and the rest is carried to the next batch.
					dicRes.Add(p_glstDsStorage[i].m_intSeriesID, p_glstDsStorage[i].m_dblIpavailableGross);
					dblNeedGrossTemp = dblNeedGrossTemp - p_glstDsStorage[i].m_dblIpavailableGross;
					if (dblNeedGrossTemp == 0)
					{
						break;
					}
				}
			}
			dblNeedGross = dblNeedGrossTemp;
			// Any shortfall left after the last batch means failure, signalled by a null result.
			if (dblNeedGrossTemp > 0)
			{
				dicRes = null;
			}
			return dicRes;
		}
		/// <summary>
		/// Builds the order identity used to track failed orders: register ID, recipe number,
		/// recruit flag, repair flag and serial number joined by '*'. Example: "A*3*0*1*2".
		/// </summary>
		private string m_strGetOrderKeyByDeductGross(clsExecOrderVO obj)
		{
			string strRes = "";
			strRes = obj.m_objPatient.m_strRegisterID + "*" + obj.m_intRecipenNo.ToString() + "*" + obj.ISRECRUIT_INT.ToString()
				+ "*" + obj.m_intRepair.ToString() + "*" + obj.m_intSerialNo.ToString();
			return strRes;
		}
	}
}
