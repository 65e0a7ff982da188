/*
 * Builds and prints outpatient pharmacy dispensing paperwork, and prepares the nurse-execution and
 * storage records used when drugs are dispensed. m_mthPrintAll loops over prescription ids and
 * loads each prescription's header and item tables from the domain. Depending on configuration and
 * viewer check boxes, it then prints receipts, treatment sheets, labels and tray slips. The
 * treatment-sheet path builds a header object, then turns item rows into line objects through
 * m_getPrintData, which classifies each drug with m_intGetMedType and totals the money. Shared
 * state includes the viewer's radio buttons and check boxes and the fields objItems, objItemsVO,
 * isAutoPrint and intClick.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Messaging; // 消息队列
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.OleDb;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Gui.Login;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Barcode;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Base.Global.Data.Public;
using jalmeDor.Print.Recipe;
using Opd.Print.Recipe;
namespace jalmeDor.Opd.Pharmacy.Gui
{
	public partial class clsCtl_OPMedStoreWin : clsController_Base
	{
		#region 通用处理代码
		/// <summary>
		/// 方法用于获取备药单的TIT表的数据
		/// </summary>
		/// <param name="selePrintRow"></param>
		/// <returns></returns>
		private clsReportSendWeldeLiot_VO m_GetTitMana(clsMedStorePatientListInfo selePrintRow)
		{
			// Every read of m_objRecipeList[0] below requires the patient row to carry at least
			// one prescription; an empty list throws here.
			clsReportSendWeldeLiot_VO objPrintSendWeldeLiot = new clsReportSendWeldeLiot_VO();
			// The radio button decides only the flag: 1 when rdbWest is checked and 2 otherwise.
			// The internal name is taken from the first prescription in both cases.
			if (m_objViewer.rdbWest.Checked)
			{
				objPrintSendWeldeLiot.m_intFlag = 1;
				objPrintSendWeldeLiot.m_strInternalEN = selePrintRow.m_objRecipeList[0].m_strINTERNALNAME;
			}
			else
			{
				objPrintSendWeldeLiot.m_intFlag = 2;
				objPrintSendWeldeLiot.m_strInternalEN = selePrintRow.m_objRecipeList[0].m_strINTERNALNAME;

			}
			objPrintSendWeldeLiot.m_strPhoto = selePrintRow.m_strHOMEPHONE_VCHR;
			objPrintSendWeldeLiot.m_strOUTPATRECIPEID_CHR = selePrintRow.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR;
			objPrintSendWeldeLiot.m_intIsShow = 0;

			objPrintSendWeldeLiot.m_strID = selePrintRow.m_strPATIENTID_CHR;
			objPrintSendWeldeLiot.m_strCheckOutdate = selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString();
			objPrintSendWeldeLiot.strCheckOutName = selePrintRow.m_objRecipeList[0].m_strOPREMP_CHR + " " + selePrintRow.m_objRecipeList[0].m_strCHECKNAME;
			objPrintSendWeldeLiot.m_strIDcardno = selePrintRow.m_strIDCARD_CHR;
			objPrintSendWeldeLiot.m_strRectype = selePrintRow.m_objRecipeList[0].m_strTYPENAME_VCHR;
			objPrintSendWeldeLiot.m_intRecipeCount = selePrintRow.m_objRecipeList.Count;
			objPrintSendWeldeLiot.strEMPName = selePrintRow.m_strLASTNAME_VCHR; //医生姓名
			objPrintSendWeldeLiot.strSendName = selePrintRow.m_strSENDNAME;
			objPrintSendWeldeLiot.strSPLIT = selePrintRow.m_objRecipeList[0].m_strSPLIT_INT;
			objPrintSendWeldeLiot.strInvoiceNO = selePrintRow.m_objRecipeList[0].m_strINVOICENO_VCHR;
			objPrintSendWeldeLiot.m_strSerNO = selePrintRow.m_strSERNO_CHR;
			objPrintSendWeldeLiot.m_strRegisterdate = selePrintRow.m_datREGISTERDATE_DAT.ToString();
			// Age is measured at the first prescription's record date. The current time is used
			// only when that date's string form is empty.
			DateTime temp = Convert.ToDateTime("1900-1-1");
			if (selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString() == "")
			{
				temp = System.DateTime.Now;
			}
			else
			{
				temp = Convert.ToDateTime(selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString());
			}
			// An empty birth string, or any exception from the age calculation, gives "不详".
			// m_dtmPatientBirthDay is set only when the age was computed.
			if (selePrintRow.m_datBIRTH_DAT.ToString() == "")
			{
				objPrintSendWeldeLiot.m_strAge = "不详";
			}
			else
			{
				//计算病人年龄
				try
				{
					string strBirth = selePrintRow.m_datBIRTH_DAT.ToString();
					objPrintSendWeldeLiot.m_strAge = clsCalculateAge.m_strCalAge(strBirth, temp, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
					objPrintSendWeldeLiot.m_dtmPatientBirthDay = selePrintRow.m_datBIRTH_DAT;
				}
				catch
				{
					objPrintSendWeldeLiot.m_strAge = "不详";
				}
			}
			objPrintSendWeldeLiot.m_strDoctorName = selePrintRow.m_strLASTNAME_VCHR;
			objPrintSendWeldeLiot.m_strname = selePrintRow.m_strNAME_VCHR;
			objPrintSendWeldeLiot.m_strPatCardID = selePrintRow.m_strPATIENTCARDID_CHR;
			objPrintSendWeldeLiot.m_strPintdate = clsOpdPublic.m_dtGetCurrentTime().ToString();
			objPrintSendWeldeLiot.m_strRegisterdate = selePrintRow.m_datREGISTERDATE_DAT.ToString();
			objPrintSendWeldeLiot.m_strsex = selePrintRow.m_strSEX_CHR;
			// The four amount text boxes are summed as doubles. For example, "12.5", "0", "3" and
			// "4.5" give m_strTotalMoney "20". Blank or non-numeric text throws FormatException,
			// which nothing here catches.
			double total = Convert.ToDouble(m_objViewer.WestMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.ChAndEN.Text.Trim()) + Convert.ToDouble(m_objViewer.ChinaMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.CheckMoney.Text.Trim());
			objPrintSendWeldeLiot.m_strTotalMoney = total.ToString().Trim();
			return objPrintSendWeldeLiot;
		}
		/// <summary>
		///  获取药品的类型,如果当前药品为中药，则返回1，西药则返回2，成药返回3，未知则返回-1
		/// </summary>
		/// <param name="p_strCatId"></param>
		/// <returns></returns>
		private int m_intGetMedType(string p_strCatId)
		{
			int medType = -1;
			// Trim runs before the try, so a null category id throws NullReferenceException to the
			// caller instead of returning -1.
			p_strCatId = p_strCatId.Trim();
			try
			{
				// System parameter "1103" is split on ';' into up to three segments, tested in
				// order for types 1, 2 and 3. IndexOf is a substring test: with
				// "0001;0002,0004;0003", id "0004" matches the second segment and gives 2. An
				// empty id matches the first segment, since IndexOf("") is 0.
				string strValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1103");
				string[] arrValue = strValue.Split(';');
				if (arrValue.Length > 0 && arrValue[0].IndexOf(p_strCatId) > -1)
				{
					medType = 1;//中药
				}
				else if (arrValue.Length > 1 && arrValue[1].IndexOf(p_strCatId) > -1)
				{
					medType = 2;//西药
				}
				else if (arrValue.Length > 2 && arrValue[2].IndexOf(p_strCatId) > -1)
				{
					medType = 3;//成药
				}
			}
			catch
			{
				// Any exception while reading or splitting the parameter falls through to the
				// fixed-code check below.
				medType = -1;
			}
			// The fixed codes are used only when the parameter gave no match. Any other id stays
			// -1.
			if (medType == -1)
			{
				if (p_strCatId == "0001")
				{
					medType = 1;//中药
				}
				else if (p_strCatId == "0002")
				{
					medType = 2;//西药
				}
				else if (p_strCatId == "0003")
				{
					medType = 3;//成药
				}
			}
			return medType;
		}
		/// <summary>
		/// 处理填充发药清单
		/// </summary>
		/// <param name="objItems">药品列表集</param>
		/// <param name="m_objMedDeductList">药品信息集</param>
		/// <param name="medMoney">出参药品的总费用</param>
		/// <param name="ReportSendWeldeLiot">出参发药单表头</param>
		/// <param name="RecipeTotalMoney">出参</param>
		/// <returns></returns>
		public clsReportSendMed_VO[] m_getPrintData(DataTable objItems, List<clsRecipeMedcineDetail> m_objMedDeductList, out double medMoney, ref clsReportSendWeldeLiot_VO ReportSendWeldeLiot, out double RecipeTotalMoney)
		{
			// Rack-order sorting applies only to this hjalriria, outside the FUYOU derived version,
			// and only for the western-drug window. ToTable builds a new table in the sorted
			// order, and the rows below are read in that order.
			if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SUDATONG
				&& !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.FUYOU))
			{
				if (m_objViewer.m_strDrudID == "0002")//如果是西药按照拆分
				{
					DataView myDataView = objItems.DefaultView;
					myDataView.Sort = "storagerackname_vchr,rowno_chr,itemname_vchr";
					objItems = myDataView.ToTable();
				}
			}



			// Both outs are zeroed first, so an empty table returns an empty array with both
			// totals 0.
			medMoney = 0;
			RecipeTotalMoney = 0;
			int cnt = objItems.Rows.Count;
			clsReportSendMed_VO[] Result = new clsReportSendMed_VO[cnt];
			DataRow objRow = null;
			for (int i = 0; i < cnt; i++)
			{
				objRow = objItems.Rows[i];
				Result[i] = new clsReportSendMed_VO();
				Result[i].m_strItemId = objRow["itemid_chr"].ToString().Trim();
				// A print flag of "1" puts the print name on the slip; any other value uses the
				// item name.
				if (objRow["printflag_int"].ToString().Trim() == "1")
				{
					Result[i].m_strMedName = objRow["printname_vchr"].ToString().Trim();
				}
				else
				{
					Result[i].m_strMedName = objRow["itemname_vchr"].ToString().Trim();
				}
				Result[i].m_strMedSpace = objRow["ITEMSPEC_VCHR"].ToString().Trim();
				// These header fields are overwritten by every row with a non-empty usage or a
				// times value other than "0", so the last such row wins.
				if (objRow["SUMUSAGE_VCHR"].ToString().Trim() != "") ReportSendWeldeLiot.m_strUseNameAll = objRow["SUMUSAGE_VCHR"].ToString().Trim();
				if (objRow["TIMES_INT"].ToString().Trim() != "0") ReportSendWeldeLiot.m_strSun = objRow["TIMES_INT"].ToString().Trim();
				Result[i].m_strMedUnit = objRow["UNITID_CHR"].ToString().Trim();
				Result[i].m_strdosageUnit = objRow["dosageunit_chr"].ToString().Trim();
				// This category-based type is only a starting value; the window branches below may
				// replace it.
				int medType = m_intGetMedType(objRow["ITEMOPINVTYPE_CHR"].ToString().Trim());
				Result[i].m_strMedType = medType.ToString();
				Result[i].m_strTotal = objRow["QTY_DEC"].ToString().Trim();
				Result[i].m_strBasicDosage = objRow["BasicDosage"].ToString().Trim();
				Result[i].m_strOPFreqDesc = objRow["FreqDesc"].ToString().Trim();
				Result[i].m_strOPUsageDesc = objRow["OPUSAGEDESC"].ToString().Trim();
				Result[i].m_strUsageID = objRow["usageid_chr"].ToString().Trim();
				Result[i].m_strDays = objRow["days_int"].ToString().Trim();
				// Only "0" sets m_intPuted; any other value leaves the object's default.
				if (objRow["PUTMED_INT"].ToString().Trim() == "0")//草表未审核 用于埒材打?
				{
					Result[i].m_intPuted = 0;
				}
				Result[i].m_strUnitprce = objRow["PRICE_MNY"].ToString().Trim();
				Result[i].m_strItemIPUnit_chr = objRow["ITEMIPUNIT_CHR"].ToString().Trim();
				Result[i].m_strTolPrce = objRow["TOLPRICE_MNY"].ToString().Trim();
				Result[i].m_strUseName = objRow["USAGENAME_VCHR"].ToString().Trim(); //用法名称
				Result[i].m_strFREQIDName = objRow["FREQNAME_CHR"].ToString().Trim(); //频率名称
				Result[i].m_strRowNo = objRow["ROWNO_CHR"].ToString().Trim();
				Result[i].m_strUseNameMakeup = objRow["DESC_VCHR"].ToString().Trim();
				Result[i].m_strMEDNORMALNAME = objRow["MEDNORMALNAME_VCHR"].ToString();
				Result[i].m_strFreqDays = objRow["DAYS_INT1"].ToString();//系统频率天数
				Result[i].m_strFreqTimes = objRow["TIMES_INT1"].ToString();//系统频率次数
				Result[i].m_intIsPatMed = objRow["ispatientmed_int"].ToString().Trim() == "1" ? 1 : 0; // 病人带药 打印时不计药品数量
				// RecipeTotalMoney adds every row's total price, whatever its type. A blank price
				// throws FormatException.
				RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(objRow["tolprice_mny"].ToString().Trim());
				// On the Chinese-medicine window, every row counts toward medMoney. The type
				// becomes "3" when the row's invoice category is in m_htInvoiceCateId, and "2"
				// otherwise.
				if (m_objViewer.rdbChina.Checked)
				{
					if (m_htInvoiceCateId.Contains(objRow["itemopinvtype_chr"].ToString()))
					{
						//设置为该科室开的则算为成药核算
						medMoney = medMoney + Convert.ToDouble(objRow["tolprice_mny"].ToString().Trim());
						Result[i].m_strMedType = "3";
					}
					else
					{
						//中药费用合计
						medMoney = medMoney + Convert.ToDouble(objRow["tolprice_mny"].ToString().Trim());
						Result[i].m_strMedType = "2";//按成药打印
					}
				}
				else
				{
					// Prefix tests on the type name: "中成…" gives "2", and "西药…" or "材料…" gives
					// "1". For rows 西药 10.5, 中成药 5 and 检查 3, medMoney is 15.5 and RecipeTotalMoney
					// is 18.5. The 检查 row keeps its m_intGetMedType value and adds nothing to
					// medMoney.
					if (objRow["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0)
					{
						//成药费用合计
						medMoney = medMoney + Convert.ToDouble(objRow["tolprice_mny"].ToString().Trim());
						Result[i].m_strMedType = "2";
					}
					if (objRow["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || objRow["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0)
					{
						//西药费用合计
						medMoney = medMoney + Convert.ToDouble(objRow["tolprice_mny"].ToString().Trim());
						Result[i].m_strMedType = "1";
					}
				}
				// Types "1" and "2" take the dose from dosageqty. Every other type uses the
				// minimum-quantity columns.
				if (Result[i].m_strMedType == "1" || Result[i].m_strMedType == "2")
				{
					Result[i].m_strdosage = objRow["dosageqty"].ToString().Trim();
				}
				else
				{
					//特殊处理解决其他版本没有异常
					if (objRow["MIN_QTY_DEC1"].ToString().Trim() != "")
					{
						// MIN_QTY_DEC1 is preferred when it is non-empty; otherwise MIN_QTY_DEC is
						// used.
						Result[i].m_strdosage = objRow["MIN_QTY_DEC1"].ToString().Trim();
					}
					else
					{
						Result[i].m_strdosage = objRow["MIN_QTY_DEC"].ToString().Trim();
					}
				}

				if (m_objMedDeductList != null && m_objMedDeductList.Count > 0)
				{
					// The deduction entry at position i is paired with row i. The list must
					// therefore hold at least as many entries as the table has rows, in the same
					// order.
					Result[i].m_objMedDetailList = m_objMedDeductList[i].m_objMedDetailList;
				}
				//加载详细用法
				Result[i].m_strItemUsageDetail = objRow["itemusagedetail_vchr"].ToString().Trim();
			}
			return Result;
		}
		/// <summary>
		/// 方法用于打印所有的处方的发药小票和治疗单
		/// </summary>
		/// <param name="ListPrint">发药小票的处方集合</param>
		/// <param name="InjectArrlist">治疗单的处方id集合</param>
		private void m_mthPrintAll(ArrayList ListPrint, ArrayList InjectArrlist)
		{
			try
			{
				// Auto-print mode is set and controls are disabled for the whole batch. The catch
				// restores both and shows the error, and one failing prescription skips the rest.
				isAutoPrint = true;
				 m_mthFalseOrTrue(false);
				List<clsRecipeMedcineDetail> m_objMedDeduct = new List<clsRecipeMedcineDetail>();
				//如果配置文件配置了打印发药小票为打全部医嘱
				if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "1")
				{
					if (ListPrint != null && ListPrint.Count > 0)
					{
						//修改处方的发药小票的打印标志位
						m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, ListPrint, 0);
						for (int i = 0; i < ListPrint.Count; i++)
						{
							DataTable dtItemDe = new DataTable();
							// Each id goes through int.Parse. A non-numeric id throws
							// FormatException into the outer catch.
							DataTable CurrPrintRow = new DataTable();
							//读取处方明细信息
							m_objDomain.m_lngGetPrintItem(int.Parse(ListPrint[i].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out CurrPrintRow, out dtItemDe, m_objViewer.statusWindows.statusTone,m_objViewer.m_strSecondLevelMode);
							//将实体转换为类型  每个药品多个批号
							m_mthDataTableToDataTable(ref dtItemDe, ref m_objMedDeduct);
							//打印发药小票
							m_mthAutoPrint(CurrPrintRow, dtItemDe, m_objMedDeduct);
						}
					}
				}
				else if (!m_blnPrintSendMedBill)//如果配置文件配置了发药是发药单，和治疗单一起打印的时候
				{
					//如果存在需要打印发药必要的处方信息情况下
					if (InjectArrlist != null && InjectArrlist.Count > 0)//如果是治疗单和发药单一起打印的时候
					{
						// Only InjectArrlist is used in this branch; ListPrint is not read.
						m_objDomain.m_lngUpdateRecipeSendTableByID(m_objViewer.statusWindows.strWindowID, InjectArrlist);
						for (int i = 0; i < InjectArrlist.Count; i++)
						{
							DataTable dtItemDe = new DataTable();
							DataTable CurrPrintRow = new DataTable();
							//读取处方明细信息
							m_objDomain.m_lngGetPrintItem(int.Parse(InjectArrlist[i].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out CurrPrintRow, out dtItemDe, m_objViewer.statusWindows.statusTone, m_objViewer.m_strSecondLevelMode);                            //将实体转换为类型
							// The tray slip reads CurrPrintRow.Rows[0], so it needs the domain to
							// have returned at least one header row for this id.
							m_mthDataTableToDataTable(ref dtItemDe, ref m_objMedDeduct);

							//打印请放笺
							if (m_objViewer.checkBox3.Checked)
							{
								//打印请放笺
								m_mthPrintQF(InjectArrlist[i].ToString(), 1);
							}
							//如果需要打印治疗盾
							if (m_objViewer.m_chkTreatTip.Checked)
							{
								//自动打印治疗单
								m_mthAutoPrintTreatTip(CurrPrintRow, dtItemDe, m_objMedDeduct);
							}
							//如果选择了自动打印铁盆
							if (m_objViewer.checkBox4.Checked)
							{
								//另外的方法说明类型 ,1,是自动调用打印
								m_mthGetTiepenData(CurrPrintRow.Rows[0], dtItemDe, 1);
							}

						}

					}


				}
				else if ((m_strPrintSendMedBill.Trim() == "0" && m_blnPrintSendMedBill))//如果配置不打印发药小票并且是药师发药 发药小票发药时不打印 因为调用了另外一个方法在 photo中
				{
					//如果存在需要打印发药必要的处方信息情况下
					if (ListPrint != null && ListPrint.Count > 0)
					{
						//修改处方的发药小票的打印标志位
						m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, ListPrint, 1);

						// This loop matches the previous branch, except the receipt prints only
						// when checkBox2 is checked.
						for (int i = 0; i < ListPrint.Count; i++)
						{
							//DESC:打印发药小票+治疗单+请贴条
							DataTable dtItemDe = new DataTable();
							// As above, the tray slip reads CurrPrintRow.Rows[0], so the header
							// table must not be empty when checkBox4 is checked.
							DataTable CurrPrintRow = new DataTable();
							//读取处方明细信息
							m_objDomain.m_lngGetPrintItem(int.Parse(ListPrint[i].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out CurrPrintRow, out dtItemDe, m_objViewer.statusWindows.statusTone,m_objViewer.m_strSecondLevelMode);
							//将实体转换为类型
							m_mthDataTableToDataTable(ref dtItemDe, ref m_objMedDeduct);
							//是否打印发药小票，当确认发药时不打印，当药师强制发药时打印
							if (m_objViewer.checkBox2.Checked)
							{
								//打印发药小票
								m_mthAutoPrint(CurrPrintRow, dtItemDe, m_objMedDeduct);
							}
							//打印请放笺
							if (m_objViewer.checkBox3.Checked)
							{
								//打印请放笺
								m_mthPrintQF(ListPrint[i].ToString(),1);
							}
							//如果需要打印治疗盾
							if (m_objViewer.m_chkTreatTip.Checked)
							{
								//自动打印治疗单
								m_mthAutoPrintTreatTip(CurrPrintRow, dtItemDe, m_objMedDeduct);
							}
							//如果选择了自动打印铁盆
							if (m_objViewer.checkBox4.Checked)
							{
								//另外的方法说明类型 ,1,是自动调用打印
								m_mthGetTiepenData(CurrPrintRow.Rows[0], dtItemDe, 1);
							}

						}

					}


				}
				// This is also reached when m_blnPrintSendMedBill is true and the string is
				// neither "1" nor "0". In that case nothing is printed, and only the mode and
				// controls are restored.
				isAutoPrint = false;
				 m_mthFalseOrTrue(true);
			}
			catch (Exception ex)
			{
				isAutoPrint = false;
				 m_mthFalseOrTrue(true);
				clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, ex.Message);
			}
		}
		/// <summary>
		/// 写入log
		/// </summary>
		/// <param name="strFileName"></param>
		/// <param name="ErrArr"></param>
		private void m_mthWriteLog(string strFileName, ArrayList ErrArr)
		{
			StreamWriter sw;
			// Both paths open the file for writing from the start. StreamWriter(path) truncates an
			// existing file, so each call replaces the previous log.
			if (!File.Exists(strFileName))
			{
				sw = File.CreateText(strFileName);
			}
			else
			{
				sw = new StreamWriter(strFileName);
			}
			// An empty list leaves the file empty.
			if (ErrArr.Count > 0)
			{
				sw.Write(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "出现以下的错误!");
				for (int i = 0; i < ErrArr.Count; i++)
				{
					// Entries are written back to back, with no separator after the timestamp or
					// between entries. Each element is cast to string, so a non-string element
					// throws InvalidCastException.
					sw.Write((string)ErrArr[i]);
				}
			}
			sw.Close();
		}
		/// <summary>
		/// 【通用方法】用于治疗单的打印
		/// </summary>
		/// <param name="CurrPrintRow">TIT表中的数据</param>
		/// <param name="dtItemDe">MED表中的数据</param>
		/// <param name="m_objMedDeductList">药品扣药描述</param>
		private void m_mthAutoPrintTreatTip(DataTable CurrPrintRow, DataTable dtItemDe, List<clsRecipeMedcineDetail> m_objMedDeductList)
		{
			// Style "0" prints through m_pdTreatTip. Any other style builds a DataWindow treatment
			// bill from the domain's treatment rows.
			if (m_objViewer.m_strXskStyle == "0")
			{
				clsReportSendWeldeLiot_VO objPrintSendWeldeLiot = this.m_GetTitMana(CurrPrintRow);

				// Fills the field objItemsVO for this prescription's sid_int. The next call reads
				// objItemsVO[0], so at least one entry is required.
				m_objDomain.m_lngGetRepiceListBySid(CurrPrintRow.Rows[0]["sid_int"].ToString(), out objItemsVO);

				double printTotalMoney = 0;
				double RecipeTotalMoney;

				// The money totals from m_getPrintData are passed on as strings, with the recipe
				// total formatted to two decimals.
				clsReportSendMed_VO[] datasource = m_getPrintData(dtItemDe, m_objMedDeductList, out printTotalMoney, ref objPrintSendWeldeLiot, out RecipeTotalMoney);
				clsOutpatientPrintRecipe_VO recipe = m_mthChangVo(objPrintSendWeldeLiot, datasource, objItemsVO[0], printTotalMoney.ToString(), RecipeTotalMoney.ToString("0.00"));
				m_objViewer.m_pdTreatTip.Print();
			}
			else
			{
				// An empty header table prints nothing on this path.
				if (CurrPrintRow.Rows.Count > 0)
				{
					long lng = -1;
					DataTable dtTreatbill = null;
					string strRecid = CurrPrintRow.Rows[0]["sid_int"].ToString();
					lng = m_objDomain.m_lngGetTreatInfoByRecipeid(strRecid, out dtTreatbill);
											
					// Printing needs both a positive domain result and at least one treatment row.
					if (lng > 0 && dtTreatbill.Rows.Count > 0)
					{
						int i = 0;
						string strMemo = "";
						DataStore m_dsPass = new DataStore();
						// The DataWindow object d_op_treatbill is loaded from PB_OP.pbl in the
						// application's startup folder.
						m_dsPass.LibraryList = Application.StartupPath + "\\PB_OP.pbl";
						m_dsPass.DataWindowObject = "d_op_treatbill";
						m_dsPass.Modify("t_hostitle.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
						m_dsPass.Modify("t_name.text='" + CurrPrintRow.Rows[0]["name_vchr"].ToString() + "'");
						// Age is calculated against the prescription's record date.
						m_dsPass.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(CurrPrintRow.Rows[0]["birth_dat"].ToString(), Convert.ToDateTime(CurrPrintRow.Rows[0]["recorddate_dat"]), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
						m_dsPass.Modify("t_cardno.text='" + CurrPrintRow.Rows[0]["patientcardid_chr"].ToString() + "'");
						m_dsPass.Modify("t_sex.text='" + CurrPrintRow.Rows[0]["sex_chr"].ToString() + "'");
						for (int z = 0; z < dtTreatbill.Rows.Count; z++)
						{
							// Rows whose medicine type is "5" are left off the bill.
							if (dtTreatbill.Rows[z]["MEDICINETYPEID_CHR"].ToString() != "5")
							{
								//注射执行单的时候 详细用法不为空的话 则在这里显示出来
								strMemo = dtTreatbill.Rows[z]["ITEMUSAGEDETAIL_VCHR"].ToString().Trim();
								// Any detailed usage is appended to the item name on its own line
								// after a label.
								if (strMemo != "") strMemo = "\n【详细用法】:" + strMemo;

								// InsertRow(0) appends the new row at the end, so bill rows keep
								// the treatment-table order.
								i = m_dsPass.InsertRow(0);
								m_dsPass.SetItemString(i, "xmmc", dtTreatbill.Rows[z]["itemname_vchr"].ToString() + strMemo);
								m_dsPass.SetItemString(i, "gg", dtTreatbill.Rows[z]["ITEMSPEC_VCHR"].ToString());
								// The quantity and unit are joined without a space, e.g. "2" and
								// "支" give "2支".
								m_dsPass.SetItemString(i, "sl", dtTreatbill.Rows[z]["QTY_DEC"].ToString() + dtTreatbill.Rows[z]["UNITID_CHR"].ToString());
							}
						}
						// When every row was type "5", no rows were added and nothing prints.
						if (m_dsPass.RowCount > 0)
						{
							m_dsPass.Print(true);
						}
					}
				}

			}
		}

		/// <summary>
		/// Creates one execution record per row of the field objItems.
		/// </summary>
		private clst_opr_nurseexecute[] m_mthGetVo(string strUser)
		{
			int cnt = objItems.Rows.Count;
			clst_opr_nurseexecute[] Result = new clst_opr_nurseexecute[cnt];
			DataRow objRow = null;
			for (int i = 0; i < cnt; i++)
			{
				objRow = objItems.Rows[i];
				Result[i] = new clst_opr_nurseexecute();
				// intClick selects the codes: 1 gives business 6 with operator type 1 (药师); any
				// other value gives business 7 with operator type 2 (护士).
				if (intClick == 1)
				{
					Result[i].m_intBUSINESS_INT = 6;
					Result[i].m_intOPERATORTYPE_INT = 1;//药师
				}
				else
				{
					Result[i].m_intBUSINESS_INT = 7;
					Result[i].m_intOPERATORTYPE_INT = 2;//护士
				}
				//STATUS为1
				Result[i].m_intEXECTIMES_INT = 1;
				Result[i].m_strFrom = m_objViewer.statusWindows.strStorageID;
				Result[i].m_intSTATUS_INT = 1;
				Result[i].m_strOPERATORID_CHR = strUser;
				Result[i].m_strTABLENAME_VCHR = objRow["FromTable"].ToString().Trim();
				Result[i].m_strITEMID_CHR = objRow["ITEMID_CHR"].ToString().Trim();
				Result[i].m_strOUTPATRECIPEID_CHR = objRow["OUTPATRECIPEID_CHR"].ToString().Trim();
				Result[i].m_strROWNO_CHR = objRow["ROWNO_CHR"].ToString().Trim();
				Result[i].m_strWindow = m_objViewer.statusWindows.strWindowID;
				// The recipe type comes from panel5.Tag, cast to string.
				Result[i].m_strOUTPATRECIPETYPE = (string)m_objViewer.panel5.Tag;
			}
			return Result;
		}
        /// <summary>
        /// 方法用于发药时医后台扣库
        /// </summary>
        /// <param name="m_strEmpID">操作人ID</param>
        /// <param name="objRecipe">处方实体</param>
        /// <param name="m_objStorageDetailVoArr">返回的药品库存余额实体数组集</param>
        /// <param name="m_objOutStorageDetailVoArr">返回的药品出库详细集</param>
        /// <returns>扣库成功标识</returns>
        public long m_mthSubtractStorage(string m_strEmpID, clsOutpatientRecipe_VO objRecipe, ref clsDS_StorageDetail_VO[] m_objStorageDetailVoArr, ref clsDS_Outstorage_Detail[] m_objOutStorageDetailVoArr)
        {
        	DataTable objedit = new DataTable();
            // The recipe id is read from sub-item 5 of the first selected patient row. The call
            // throws when no row is selected or that text is not an integer.
            long lngRes = m_objDomain.m_lngGetSendMedRecipeDetailByid(Convert.ToInt32(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text), m_objViewer.statusWindows.m_strDeptid, out objedit);
            clsDS_OutStorage_VO objOutstorageVo = m_mthGetOutstorageVo(m_strEmpID, objRecipe);
            // The outstorage-detail out parameter is always reset to null on this path.
            m_objOutStorageDetailVoArr = null;
			// One balance entry is built per detail row, whatever the domain call returned. Every
			// entry gets this window's department as drugstore and sub-storage type 2.
			m_objStorageDetailVoArr = new clsDS_StorageDetail_VO[objedit.Rows.Count];
			for (int k = 0; k < objedit.Rows.Count; k++)
			{
				m_objStorageDetailVoArr[k] = new clsDS_StorageDetail_VO();
				// The quantity columns are parsed with Convert, so a blank series id or amount
				// throws a FormatException.
				m_objStorageDetailVoArr[k].m_lngSERIESID_INT = Convert.ToInt64(objedit.Rows[k]["medseriesid_int"].ToString());
				m_objStorageDetailVoArr[k].m_strDRUGSTOREID_CHR = m_objViewer.statusWindows.m_strDeptid;
				m_objStorageDetailVoArr[k].m_strMEDICINEID_CHR = objedit.Rows[k]["medicineid_chr"].ToString();
				m_objStorageDetailVoArr[k].m_dblIPREALGROSS_INT = Convert.ToDouble(objedit.Rows[k]["ipamount_dec"].ToString());
				m_objStorageDetailVoArr[k].m_dblOPREALGROSS_INT = Convert.ToDouble(objedit.Rows[k]["opamount_dec"].ToString());
				m_objStorageDetailVoArr[k].m_strOperatorid = m_strEmpID;
				m_objStorageDetailVoArr[k].m_intSubStorageType = 2;
				m_objStorageDetailVoArr[k].m_strOutPatientRecipeid = objedit.Rows[k]["outpatrecipeid_chr"].ToString();
			}
			// Returns the domain call's result from the detail lookup.
			return lngRes;
		}
		#endregion
	}
}
