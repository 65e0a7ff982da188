///Ins.VELVOLIX.Gui.clsInsDGCSPublic
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using clsPatient_VO = jalmeDor.Base.ValueObject.clsPatient_VO;

namespace jalmeDor.Ins.VELVOLIX
{
	/// <summary>
	/// 一些需要调用的方法
	/// </summary>
	public class clsInsDGCSPublic
	{
		/// <summary>
		/// Bridges the charging screens and the medical insurance interface for outpatient and
		/// inpatient settlement, registration, cancellation and card lookup. Settlement methods
		/// copy the caller's patient, charge and item objects into the public fields, build a DBF
		/// file of merged charge lines, and then open a modal form that finishes the exchange and
		/// reports the amounts back. Connection values come from an XML file beside the executable
		/// and are reloaded before each outpatient and inpatient settlement. Registration and card
		/// methods log in with configured credentials before each remote call. Lines whose item ID
		/// equals m_strRoundingCode are left out of the outpatient DBF.
		/// </summary>
		private string m_strRoundingCode = "";
		private string strXMLPath = Application.StartupPath + @"\Ins.Config.xml";
		private clsDcl_InsOPCS objDomain;
		public jalmeDor.Ins.ValueObject.clsInsPatient_VO m_objInsPatientVO;
		public ArrayList m_ChargeItemArr;
		public jalmeDor.Ins.ValueObject.clsInsOutCharge_VO m_objInsOutChargeVO;
		private jalmeDor.Ins.ValueObject.clsYBConnectParm_VO YBConnParm_VO;

		/// <summary>
		/// Loads the connection values before creating the domain object, so the DBF helpers have
		/// YBConnParm_VO even if no settlement method has run yet.
		/// </summary>
		public clsInsDGCSPublic()
		{
			m_mthGetYBConnectPara();
			objDomain = new clsDcl_InsOPCS();
		}
		#region 医保所有接口的总方法 实现封装 取消和修改不需要的参数都传null
		/// <summary>
		/// 医保结算
		/// </summary>
		/// <param name="p_objInsPatientVO"></param>
		/// <param name="p_objInsOutChargeVO"></param>
		/// <param name="p_ChargeItemArr"></param>
		/// <param name="p_objInsChargeReturnVO"></param>
		/// <returns></returns>
		/// ----------------------
		public long m_lngVELVOLIXCharge(clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_ChargeItemArr, out clsInsChargeReturn_VO p_objInsChargeReturnVO)
		{
			//医保接口对应XML的值
			m_mthGetYBConnectPara();
			string rtnStr = "";
			this.m_objInsPatientVO = p_objInsPatientVO;
			this.m_ChargeItemArr = p_ChargeItemArr;
			this.m_objInsOutChargeVO = p_objInsOutChargeVO;
			p_objInsChargeReturnVO = new clsInsChargeReturn_VO();
			// The rounding item ID is read per hjalriria on every settlement, so parameter changes
			// take effect without a restart.
			this.m_strRoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
		    //医保的DBF文件是否生成
			if (!m_blnCreateDBFData(ref rtnStr))
			{
				return -1;
			}
			//门诊医保
			frmInsOPCS rInsVELVOLIXForm = new frmInsOPCS(rtnStr, m_objInsPatientVO.m_strPatientCardNO, m_objInsPatientVO.m_strName);
			rInsVELVOLIXForm.m_objInsPatientVO = p_objInsPatientVO;
			rInsVELVOLIXForm.m_objInsOutChargeVO = p_objInsOutChargeVO;
			rInsVELVOLIXForm.ChargeItemArr = p_ChargeItemArr;
			if (rInsVELVOLIXForm.ShowDialog() == DialogResult.OK)
			{
				p_objInsChargeReturnVO.m_decSubMny = rInsVELVOLIXForm.m_decSBSum;
				p_objInsChargeReturnVO.m_decTotalMny = rInsVELVOLIXForm.m_decSum;
			}
			return 1;
		}
		/// <summary>
		/// 医保医保门诊医保挂号结算（操平接口）
		/// </summary>
		/// <param name="lstDGMzxmcsVoList"></param>
		/// <param name="objDgmzVariableVo"></param>
		/// <param name="objDgybta"></param>
		/// <returns>-1 异常退出 >0 成功退出</returns>
		/// -----------
		public long m_lngDGCPYBCharge(List<clsDGMzxmcs_VO> lstDGMzxmcsVoList, clsDGMzVariable_VO objDgmzVariableVo, out clsDGYBThreeAmountVo objDgybta)
		{
			objDgybta = new clsDGYBThreeAmountVo();
			if (lstDGMzxmcsVoList == null && objDgmzVariableVo == null)
				return -1;
			frmYBChargeMZ frm = new frmYBChargeMZ();
			frm.strRecipeID = objDgmzVariableVo.strRecipeID;
			frm.strEmpNo = objDgmzVariableVo.strEmpNo;
			frm.strInvNO = objDgmzVariableVo.strInvoiceNO;
			frm.strPatientCardNo = objDgmzVariableVo.strPatientCardNo;
			frm.strPatientName = objDgmzVariableVo.strPatientName;
			frm.strIDCardNo = objDgmzVariableVo.strIDCardNo;
			frm.decTotal = objDgmzVariableVo.decTotal;
			frm.lstDGMzxmcsVo = lstDGMzxmcsVoList;
			frm.strOldInvNO = objDgmzVariableVo.strOldInvoiceNO;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				objDgybta.decTotal = frm.decYBTotal;
				objDgybta.decAcc = frm.decAcc;
				objDgybta.decSbMoney = frm.decYBTotal - frm.decAcc;
			}
			return 1;
			
		}
		/// <summary>
		/// 医保医保门诊医保取消结退方法（操平接口）
		/// </summary>
		/// <param name="p_strInvoice">发票号</param>
		/// <param name="p_strEmpNo">操作员编号</param>
		/// <returns>0 医保不可用 -1异常退出 >0 成功退出</returns>
		/// -----------
		public long m_lngDGCPYBCancelCharge_MZ(string p_strInvoice, string p_strEmpNo)
		{
			// Delegates the outpatient cancellation to the controller and passes its result code
			// through unchanged.
			clsCtl_YBChargeMZCancel objCancel = new clsCtl_YBChargeMZCancel();
			long lngRes = objCancel.m_lngCSYBChargeCancel(p_strInvoice, p_strEmpNo);
			objCancel = null;
            return lngRes;
		}
		/// <summary>
		/// 医保医保门诊医保修改结算信息（操平接口）
		/// </summary>
		/// <param name="p_strInvoice">发票号</param>
		/// <param name="p_strNewInvoice">新发票号</param>
		/// <param name="p_strEmpNo">操作员编号</param>
		/// <returns>0 医保不可用 -1异常退出 >0 成功退出</returns>
		/// -----------
		public long m_lngDGCPYBModifyCharge_MZ(string p_strInvoice, string p_strNewInvoice, string p_strEmpNo)
		{
			// Rewrites the invoice number on an outpatient settlement through the same
			// cancellation controller and returns its code.
			clsCtl_YBChargeMZCancel objCancel = new clsCtl_YBChargeMZCancel();
			long rlngRes = objCancel.m_lngCSYBChargeInfoModify(p_strInvoice, p_strNewInvoice, p_strEmpNo);
			objCancel = null;
			return rlngRes;
		}
		/// <summary>
		/// 医保医保住院医保取消结退（操平接口）
		/// </summary>
		/// <param name="p_strInvoice">发票号</param>
		/// <param name="p_strEmpNo">操作员编号</param>
		/// <returns>0 医保不可用 -1异常退出 >0 成功退出</returns>
		/// -----------
		public long m_lngDGCPYBCancelCharge_ZY(string p_strInvoice, string p_strEmpNo)
		{
			// Same delegation as the outpatient cancel, using the inpatient controller.
			clsCtl_YBChargeZYCancel objCancel = new clsCtl_YBChargeZYCancel();
			long rlngRes = objCancel.m_lngCSYBChargeCancel(p_strInvoice, p_strEmpNo);
			objCancel = null;
			return rlngRes;
		}
		/// <summary>
		/// 医保住院登记
		/// </summary>
		/// <param name="m_strRegisterID">住院登记号</param>
		/// <returns>1</returns>
		/// -----------
		public long m_lngRegister_ZY(string m_strRegisterID)
		{
		    // The dialog result is ignored, so callers always receive 1.
		    frmYBRegisterZY frmRegister = new frmYBRegisterZY();
			frmRegister.strRegisterId = m_strRegisterID;
			frmRegister.ShowDialog();
		    return 1;
		}
		/// <summary>
		/// 东莞操平医保住院医保扣款方法（操平接口）
		/// </summary>
		/// <param name="objDgmzVariableVo">结算参数</param>
		/// -----------
		public long m_lngDGCPYBCharge_ZY(clsDGMzVariable_VO objDgmzVariableVo, out clsDGYBThreeAmountVo objDgybta)
		{
			objDgybta = new clsDGYBThreeAmountVo();
			if (objDgmzVariableVo == null)
				return -1;
			frmYBChargeZY frm = new frmYBChargeZY();
			frm.decTotal = objDgmzVariableVo.decTotal;
			frm.strJslx = objDgmzVariableVo.SettlementType;
			frm.strInvNo = objDgmzVariableVo.strInvoiceNO;
			frm.strEmpNo = objDgmzVariableVo.strEmpNo;
			frm.strRegisterId = objDgmzVariableVo.strRegisterId;
			frm.strJSQSRQ = objDgmzVariableVo.SettlementStartDate;
			frm.strJSZZRQ = objDgmzVariableVo.SettlementEndDate;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				objDgybta.decTotal = frm.decTotal;
				objDgybta.decSbMoney = frm.decYBSub;
				objDgybta.decAcc = frm.decTotal - frm.decYBSub;
				objDgybta.strLblSdywh = frm.strlblSdywh;
		    }
			return 1;
		}
		/// <summary>
		/// 医保医保住院医保修改结算信息（操平接口）
		/// </summary>
		/// <param name="p_strInvoice">发票号</param>
		/// <param name="p_strNewInvoice">新发票号</param>
		/// <param name="p_strEmpNo">操作员编号</param>
		/// <returns>1</returns>
		/// -----------
		public long m_lngDGCPYBModifyCharge_ZY(string p_strInvoice, string p_strNewInvoice, string p_strEmpNo)
		{
			// Returns 1 without making any call on the controller.
			clsCtl_YBChargeZYCancel objCancel = new clsCtl_YBChargeZYCancel();
			return 1;
		}
		/// <summary>
		/// 获取用户信息
		/// </summary>
		/// <param name="p_strIdcard">身份证号</param>
		/// <param name="clsPatient">获取用户信息结果集</param>
		/// <returns></returns>
		/// ----------------------------
		public long m_lngMzdyxs(string p_strIdcard, out clsPatient_VO clsPatient)
		{
			// The placeholder object is replaced by the controller's out argument, and the
			// controller's code is returned.
			clsPatient = new clsPatient_VO();
			clsCtl_YBChargeMZ objCharge = new clsCtl_YBChargeMZ();
			return objCharge.m_lngPulicMzdyxs(p_strIdcard, out clsPatient);
		}
		#endregion
		#region 医保接口调用方法
        /// <summary>
        /// Rebuilds the connection object from the XML settings on every call. SQLParm is DSN
        /// followed directly by DBQ, and DBQ also serves as the directory prefix for the outpatient
        /// DBF path.
        /// </summary>
        public void m_mthGetYBConnectPara()
        {
            YBConnParm_VO = new clsYBConnectParm_VO();
            YBConnParm_VO.HospCode = clsInsPublic.s_strReadXML(strXMLPath, "DONGGUAN.CHANGPING", "HjalririaNO", "AnyOne", "value");
            YBConnParm_VO.DSN = clsInsPublic.s_strReadXML(strXMLPath, "DONGGUAN.CHANGPING", "DSN", "AnyOne", "value");
            YBConnParm_VO.DBQ = clsInsPublic.s_strReadXML(strXMLPath, "DONGGUAN.CHANGPING", "DBQ", "AnyOne", "value");
            YBConnParm_VO.SQLParm = YBConnParm_VO.DSN + YBConnParm_VO.DBQ;
        }

		/// <summary>
		/// Builds one DBF record per insurance item code and writes the file. The patient and
		/// charge fields must already be set, and the recipe ID must be at least 14 characters,
		/// since characters 9 to 14 form part of the record's ZYH. On success the full file path is
		/// returned through p_strDBFile.
		/// </summary>
		public bool m_blnCreateDBFData(ref string p_strDBFile)
		{
            if (YBConnParm_VO == null)
            {
                m_mthGetYBConnectPara();
            }
			// An empty ID card number stops settlement with a prompt, because GMSFHM in every
			// record needs it.
			if (m_objInsPatientVO.m_strIDCardNO == "")
			{
				MessageBox.Show("该病人没有身份证号，请在收费主界面或病人资料登记处补录。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (m_objInsOutChargeVO.m_strRecipeID == null || m_objInsOutChargeVO.m_strRecipeID.Trim() == string.Empty)
			{
				MessageBox.Show("医保病人结算前先保存处方。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			// Builds a quoted, comma-separated list of item IDs for one invoice category lookup;
			// the trailing comma is cut off afterwards.
			string rstrItemIDs = string.Empty;
			foreach (clsOutPatientChargeItem_VO recipe in m_ChargeItemArr)
			{
				rstrItemIDs += ("'" + recipe.ItemID + "',");
			}
			rstrItemIDs = rstrItemIDs.Substring(0, rstrItemIDs.Length - 1);
			Hashtable rhtbl = new Hashtable();
			objDomain.m_lngGetIPInvoCat(rstrItemIDs, out rhtbl);//获取项目的所属发票分类

			string recID = m_objInsOutChargeVO.m_strRecipeID.Substring(8, 6);
			int intCnt = 0;
			// Keys are the indexes of lines already merged into an earlier line, so each line is
			// written at most once.
			Dictionary<int, int> rdicExist = new Dictionary<int, int>();
			ArrayList rarrInsRptInfo = new ArrayList();
			clsInsVELVOLIX_VO dbfinfovo = null;
			clsOutPatientChargeItem_VO chargevo = null;
			for (int i = 0; i < m_ChargeItemArr.Count; i++)
			{
				if (rdicExist.ContainsKey(i))
				{
					continue;
				}
				dbfinfovo = new clsInsVELVOLIX_VO();
				chargevo = (clsOutPatientChargeItem_VO)m_ChargeItemArr[i];
				rstrItemIDs = chargevo.ItemID;
				// The rounding line is skipped entirely, so it never reaches the insurance file.
				if (rstrItemIDs == m_strRoundingCode)
				{
					continue;
				}
				string rstrCode = chargevo.YBItemCode;
				decimal rdecQty = chargevo.Qty;
				decimal rdecTotal = chargevo.Total;
				int intOri = m_ChargeItemArr.Count;
				// Later lines with the same insurance code and positive quantity are added into
				// this record. Example: A (code X, qty 2, total 10), B (code Y), C (code X, qty 1,
				// total 5) produce record 1 for X with qty 3 and total 15, and record 2 for Y; C
				// is skipped later. Price, name and spec come from the first line.
				for (int j = i + 1; j < intOri; j++)
				{
					if (((clsOutPatientChargeItem_VO)m_ChargeItemArr[j]).YBItemCode == rstrCode
						&& ((clsOutPatientChargeItem_VO)m_ChargeItemArr[j]).Qty > 0)
					{
						rdecQty += ((clsOutPatientChargeItem_VO)m_ChargeItemArr[j]).Qty;
						rdecTotal += ((clsOutPatientChargeItem_VO)m_ChargeItemArr[j]).Total;
						rdicExist.Add(j, i);
						continue;
					}
				}
				// XMXH counts written records, not input lines, so merged and skipped lines leave
				// no gaps in the numbering.
				intCnt += 1;

				dbfinfovo.YYBH = YBConnParm_VO.HospCode;
				// ZYH joins the logged-in operator number and the six recipe characters, and it
				// also becomes part of the file name.
				dbfinfovo.ZYH = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo + recID;
				dbfinfovo.GMSFHM = m_objInsPatientVO.m_strIDCardNO;
				dbfinfovo.FYRQ = DateTime.Now.ToString("yyyyMMdd");
				dbfinfovo.XMXH = intCnt;
				dbfinfovo.XMBH = rstrCode;
				dbfinfovo.XMMC = chargevo.ItemName;
				// The invoice category is looked up by the first line's item ID from the table
				// filled above.
				dbfinfovo.FLDM = rhtbl[rstrItemIDs].ToString();
				dbfinfovo.YPGG = chargevo.Standard;
				dbfinfovo.YPJX = "";
				dbfinfovo.JG = chargevo.Price;
				dbfinfovo.MCYL = rdecQty;
				dbfinfovo.JE = rdecTotal;

				rarrInsRptInfo.Add(dbfinfovo);

			}
			// If every line was the rounding item, no file is written and settlement stops without
			// a message.
			if (rarrInsRptInfo.Count == 0)
			{
				return false;
			}
			// Path is DBQ, then "A", the yyyyMMdd date, ZYH, the patient name and ".dbf". Any old
			// file with that name is deleted first so the new records are not mixed with an
			// earlier run.
			p_strDBFile = YBConnParm_VO.DBQ + "A" + ((clsInsVELVOLIX_VO)rarrInsRptInfo[0]).FYRQ + ((clsInsVELVOLIX_VO)rarrInsRptInfo[0]).ZYH + m_objInsPatientVO.m_strName + ".dbf";
			//先删除已存在的dbf文件
			if (File.Exists(p_strDBFile))
			{
				File.Delete(p_strDBFile);
			}
			long rlngRes = 0;
			try
			{
				rlngRes = objDomain.m_lngCreateDbf_OutPatient(YBConnParm_VO.SQLParm, p_strDBFile, rarrInsRptInfo);
			}
			catch (System.Data.Odbc.OdbcException odbcEx)
			{
                // When the driver rejects characters in the path, the write is retried once with
                // the patient name left out. Other ODBC errors leave rlngRes at 0 and end in the
                // failure message below.
                if(odbcEx.Message.Contains("包含无效的字符或标点"))
                {
                    p_strDBFile = YBConnParm_VO.DBQ + "A" + ((clsInsVELVOLIX_VO)rarrInsRptInfo[0]).FYRQ + ((clsInsVELVOLIX_VO)rarrInsRptInfo[0]).ZYH + ".dbf";
			        //先删除已存在的dbf文件
                    if (File.Exists(p_strDBFile))
			        {
				        File.Delete(p_strDBFile);
			        }
					rlngRes = objDomain.m_lngCreateDbf_OutPatient(YBConnParm_VO.SQLParm, p_strDBFile, rarrInsRptInfo);
                }
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message);
				rlngRes = 0;
			}
			if (rlngRes <= 0)
			{
				MessageBox.Show("生成医保DBF文件失败。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			dbfinfovo = null;
			rarrInsRptInfo = null;
			return true;
 
		}//---------------------------------
		/// <summary>
		/// Reads the result file written back by the insurance side. Returns true only when the
		/// domain call succeeds and at least one row comes back.
		/// </summary>
		public bool m_blnReadDBFData(string p_strDBFile, out DataTable p_dtInsReturn)
		{
			bool rblnRes = false;

			p_dtInsReturn = new DataTable();
			long rlngRes = objDomain.m_lngGetResult_OutPatient(YBConnParm_VO.SQLParm, p_strDBFile, out p_dtInsReturn);
			if (rlngRes > 0 && p_dtInsReturn.Rows.Count > 0)
			{
				rblnRes = true;
			}
			return rblnRes ;
		}//---------------------------
        #endregion
        #region 东莞国产医保操平住院接口

		/// <summary>
		/// 东莞国产操平住院医保结算（操平接口）
		/// </summary>
		/// <param name="DV">Dataview 数据</param>
		/// <param name="p_objInsChargeReturnVO">结算结果返回</param>
		/// <returns></returns>
		/// ---------------------------
		public long m_lngVELVOLIXCharge_ZY(clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, DataView DV, out clsInsChargeReturn_VO p_objInsChargeReturnVO)//DataView
		{
			p_objInsChargeReturnVO = new clsInsChargeReturn_VO();
			this.m_strRoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			m_mthGetYBConnectPara();
			if (m_blnCreateDBF(p_objInsPatientVO.m_strIDCardNO, p_objInsOutChargeVO.m_strZyh, DV, false))
			{
				frmInsVELVOLIX_ZY Frm = new frmInsVELVOLIX_ZY();
				Frm.lblZyh.Text = p_objInsOutChargeVO.m_strZyh;
				Frm.lblZycs.Text = p_objInsOutChargeVO.InsuredZycs.ToString();
				Frm.lblName.Text = p_objInsOutChargeVO.m_strPatientName;
				Frm.lblDbf.Text = "Y" + p_objInsOutChargeVO.m_strZyh + ".dbf";
				Frm.lblStatus.Text = "生成DBF文件成功";
				Frm.lblTotalMoney.Text = p_objInsOutChargeVO.m_decTotalMny.ToString();
				if (Frm.ShowDialog() == DialogResult.OK)
				{
					p_objInsChargeReturnVO.m_strYBBillNO = Frm.m_strYBBillNO;
					p_objInsChargeReturnVO.m_decSubMny = Frm.SbMny;
				}
			}
			return 1;
		}//
		#region 依据指针创建DBF文件

		/// <summary>
		/// Builds inpatient DBF records from the view. Rows with the same item ID and the same unit
		/// price text are merged. Returns false, after a message, when a row has no invoice
		/// category or the write fails. Nothing is written to disk before the write step.
		/// </summary>
		public bool m_blnCreateDBF(string Ybzh, string Zyh, DataView DV, bool ShowMsg)
		{
			if (YBConnParm_VO == null)
			{
				m_mthGetYBConnectPara();
			}
			int Num = 1;
			ArrayList arr = new ArrayList();
			ArrayList arrCd = new ArrayList();
			for (int i = 0; i < DV.Count; i++)
			{
				// arrCd holds the indexes of rows already merged into an earlier row; IndexOf
				// compares the boxed ints by value.
				if (arrCd.IndexOf(i) >= 0)
				{ continue; }
				DataRow dr = DV[i].Row;
				string itemid = dr["chargeitemid_chr"].ToString();
				string unitprice = dr["unitprice_dec"].ToString();
				string itemchargetype = dr["itemchargetype_vchr"].ToString();
				decimal Qty = clsInsPublic.m_decConvertObjToDecimal(dr["amount_dec"]);
				// Each row's subtotal is rounded to 2 places before any summing. The self-pay
				// amount is that subtotal times precent_dec/100, also rounded per row. Example:
				// price 2.50, qty 4 and 20% give 10.00 and 2.00; a second row with qty 2 gives
				// 5.00 and 1.00; the merged record has qty 6, JE 15.00 and ZFJE 3.00.
				decimal srcTotal = clsInsPublic.Round(clsInsPublic.m_decConvertObjToDecimal(dr["unitprice_dec"]) * clsInsPublic.m_decConvertObjToDecimal(dr["amount_dec"]), 2);
				decimal Total = srcTotal;
				decimal Total_zf = clsInsPublic.Round(srcTotal * clsInsPublic.m_decConvertObjToDecimal(dr["precent_dec"]) / 100, 2);
				for (int j = i + 1; j < DV.Count; j++)
				{
					if (DV[j].Row["chargeitemid_chr"].ToString() == itemid && DV[j].Row["unitprice_dec"].ToString() == unitprice)
					{
						Qty += clsInsPublic.m_decConvertObjToDecimal(DV[j].Row["amount_dec"]);
	
						srcTotal = clsInsPublic.Round(clsInsPublic.m_decConvertObjToDecimal(DV[j].Row["unitprice_dec"]) * clsInsPublic.m_decConvertObjToDecimal(DV[j].Row["amount_dec"]), 2);
						Total += srcTotal;
						Total_zf += clsInsPublic.Round(srcTotal * clsInsPublic.m_decConvertObjToDecimal(DV[j].Row["precent_dec"]) / 100, 2);
						arrCd.Add(j);
					}
				}
				clsInsVELVOLIX_VO info = new clsInsVELVOLIX_VO();
				info.GRSHBZH = Ybzh;
				info.ZYH = Zyh;
				info.XMXH = Num;
				// The insurance code is cut to 15 characters, the name to 40 and the spec to 15,
				// presumably the field widths of the DBF. ASCII hyphens are replaced with
				// full-width ones before the length check.
				if (dr["ybcode"].ToString().Length <= 15)
				{
					info.XMBH = dr["ybcode"].ToString();
				}
				else
				{
					info.XMBH = dr["ybcode"].ToString().Substring(0, 15);
				}
				string rstrName = dr["chargeitemname_chr"].ToString().Trim().Replace("-", "－");
				if (rstrName.Length <= 40)
				{
					info.XMMC = rstrName;
				}
				else
				{
					info.XMMC = rstrName.Substring(0, 40);
				}
				if (dr["invcateid_chr"].ToString().Trim() != "")
				{
					// FLDM takes the third and fourth characters of the invoice category ID, so a
					// non-empty ID needs at least four characters.
					info.FLDM = dr["invcateid_chr"].ToString().Substring(2, 2);
				}
				else
				{
					MessageBox.Show("项目：" + info.XMMC + "的发票分类不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
				string standard = dr["spec_vchr"].ToString().Trim().Replace("-", "－");
				if (standard.Length <= 15)
				{
					info.YPGG = standard;
				}
				else
				{
					info.YPGG = standard.Substring(0, 15);
				}
				info.YPJX = "";
				info.JG = clsInsPublic.m_decConvertObjToDecimal(dr["unitprice_dec"]);
				info.MCYL = Qty;
				info.JE = Total;
				// ZFBL comes from the first row only, as a fraction, so 20 becomes 0.2, while ZFJE
				// sums the per-row amounts.
				info.ZFBL = clsInsPublic.m_decConvertObjToDecimal(dr["precent_dec"]) / 100;
				info.ZFJE = Total_zf;
				if (dr["itemchargetype_vchr"] == null || dr["itemchargetype_vchr"].ToString() == "")
				{
					// An empty charge type is written as "2".
					info.CZFBZ = "2";
				}
				else
				{
					info.CZFBZ = dr["itemchargetype_vchr"].ToString();
				}
				info.BZ1 = dr["itemopcode_chr"].ToString().Trim();
				info.BZ2 = "";
				info.BZ3 = "";
				arr.Add(info);
				Num++;
			}
			//先删除已存在的dbf文件
			if (File.Exists(YBConnParm_VO.DBQ + "Y" + Zyh + ".dbf"))
			{
				File.Delete(YBConnParm_VO.DBQ + "Y" + Zyh + ".dbf");
			}
			long rlngRes = objDomain.m_lngCreateDbf(YBConnParm_VO.SQLParm, "Y" + Zyh, arr);
			if (rlngRes > 0)
			{
				if (ShowMsg)
				{
					MessageBox.Show("生成医保DBF文件成功！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show("生成医保DBF文件失败。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}//------------------
		/// <summary>
		/// Inpatient counterpart of m_blnReadDBFData, with the same rule: true only for a positive
		/// code and at least one row.
		/// </summary>
		public bool m_blnGetResult(string p_strDBFile, out DataTable dtRecord)
		{
			bool rblnRes = false;

			dtRecord = new DataTable();
			long rlngRes = objDomain.m_lngGetResult(YBConnParm_VO.SQLParm, p_strDBFile, out dtRecord);
			if (rlngRes > 0 && dtRecord.Rows.Count > 0)
			{
				rblnRes = true;
			}
			return rblnRes;
		}//------------------
		#endregion

		#endregion
		#region 东莞国产操平接口 医保住院登记
		/// <summary>
		/// 东莞国产操平医保住院登记（操平接口）
		/// </summary>
		/// <param name="strRegisterId">住院号</param>
		/// <param name="objWHYBinfo">读卡返回参数</param>
		/// <returns>险种信息</returns>
		/// ---------------------
		public clsCBRInfo_VO m_lngWHYBRegister_ZY(string strRegisterId, clsDGZydj_VO objWHYBinfo, bool blRegister)
		{
			clsCBRInfo_VO objReturn = null;
			try
			{
				clsDGExtra_VO objDgextra = new clsDGExtra_VO();
				objDgextra.JBR = "101";
				objDgextra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
				string userName = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-USERNAMEZY");
				string pwd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
				objWHYBinfo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
				long lngRes = clsYBPublic_cs.m_lngUserLoin(userName, pwd, false);
				if (lngRes < 0)
				{ return null; }
				string strDwmc = string.Empty;
				string strxtjgdm = string.Empty;
				objReturn = new clsCBRInfo_VO();
				// This local domain object shadows the field of the same name and provides the
				// local save and update calls.
				clsDcl_YB objDomain = new clsDcl_YB();
				if (blRegister)
				{
					lngRes = clsYBPublic_cs.m_lngFun182001(objWHYBinfo, objDgextra, ref strDwmc, ref strxtjgdm);
					if (lngRes > 0)
					{
						objReturn.SystemInstitutionCode = strxtjgdm;
						objReturn.EmployerName = strDwmc;
						// The institution code returned by the registration call is stored both as
						// CBDTCQBM and XTJGDM before the local save.
						objWHYBinfo.CBDTCQBM = strxtjgdm;
						objWHYBinfo.XTJGDM = strxtjgdm;
						lngRes = objDomain.m_lngSaveYBZYRegInfo(strRegisterId, strDwmc, objWHYBinfo);
					}
				}
				else //医保修改登记
				{
					// For a modification, the visit record number is taken from the YYCYKS field
					// of the registration object.
					objDgextra.JZJLH = objWHYBinfo.YYCYKS;
					lngRes = clsYBPublic_cs.m_lngFun182002(objWHYBinfo, objDgextra);
					if (lngRes > 0)
					{
						lngRes = objDomain.m_lngUpdateYBZYRegInfo(strRegisterId, objWHYBinfo, objDgextra);
					}
				}
			}
			catch (Exception Ex)
			{
				new clsLogText().LogError(Ex);
			}
			return objReturn;
		}
		#endregion

		#region 东莞国产操平接口 通过医保卡获取医保信息
		/// <summary>
		/// 东莞国产操平接口 通过医保卡获取医保信息
		/// </summary>
		/// <param name="strTCDQBM">统筹地区编码</param>
		/// <returns>险种信息</returns>
		/// ---------------------
		public jalmeDor.Ins.ValueObject.clsCBRInfo_VO m_lngGetYBInfoByYBCard(string strTCDQBM)
		{
			jalmeDor.Ins.ValueObject.clsCBRInfo_VO objRetrunVo = null;
			clsDGExtra_VO objDgextra = new clsDGExtra_VO();
			objDgextra.JBR = "101";
			objDgextra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
			string userName = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-USERNAMEZY");
			string pwd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
			long lngRes = clsYBPublic_cs.m_lngUserLoin(userName, pwd, false);
			if (lngRes < 0) { return null; }

			string strKh = string.Empty;
			string strJkkh = string.Empty;
			string strSfzh = string.Empty;
			string m_ReadCardInfo = string.Empty;

			lngRes = clsYBPublic_cs.m_lngFunReadCard(out strKh, out strJkkh, out strSfzh, out m_ReadCardInfo);
			if (lngRes > 0)
			{
				List<clsCBRInfo_VO> objRetrunVoList = new List<clsCBRInfo_VO>(); ;
				lngRes = clsYBPublic_cs.m_lngFun181002(m_ReadCardInfo, strJkkh, strSfzh, strKh, "", "101", out objRetrunVoList);
				if (objRetrunVoList != null && objRetrunVoList.Count > 0)
				{
					objRetrunVo = objRetrunVoList[0];
				}
			}
			return objRetrunVo;
		}//-----------------
		#endregion

		#region 东莞国产操平接口 医保作废登记
		/// <summary>
		/// 东莞国产操平医保住院登记作废接口（操平接口）
		/// </summary>
		/// <param name="objDgzydjVo">作废需要参数</param>
		/// <returns>返回医保状态值</returns>
		/// ---------------------
		public long m_lngInsCancleRegister(clsDGZydj_VO objDgzydjVo)
		{
			long lngRes = -1;
		    clsDGExtra_VO objDgextra = new clsDGExtra_VO();
			objDgextra.JBR = "101";
			objDgextra.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
			string userName = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-USERNAMEZY");
			string pwd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
			objDgzydjVo.YYBH = objDgextra.YYBH;
			objDgextra.JZJLH = objDgzydjVo.BZ;
			lngRes = clsYBPublic_cs.m_lngUserLoin(userName, pwd, false);
			if (lngRes < 0) { return lngRes; }
			lngRes = clsYBPublic_cs.m_lngFun182003(objDgzydjVo, objDgextra);
			if (lngRes > 0)
			{
				MessageBox.Show("医保撤销成功       ", "系统提示");
			}
			else
			{
				MessageBox.Show("医保住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
			return lngRes;
		}//-----------------
		#endregion

		#region 东莞国产操平住院冲销登记
		/// <summary>
		/// 东莞国产操平住院冲销登记（操平接口）
		/// </summary>
		/// <param name="strRegisterID">住院号</param>
		/// <param name="objDgextraVo">作废需要参数</param>
		/// <returns>返回医保状态值</returns>
		/// ---------------------
		public long m_lngInsCancleOutPatient(string strRegisterID, clsDGExtra_VO objDgextraVo)
		{
			// Reverses a discharge registration remotely. After success it sets the local
			// registration status to "1" with the visit record number. The value returned then is
			// the local update's code, not the remote call's; a failed login or remote call
			// returns that call's code.
			long lngRes = -1;
			objDgextraVo.JBR = "101";
			objDgextraVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
			string userName = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-USERNAMEZY");
			string pwd = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
			lngRes = clsYBPublic_cs.m_lngUserLoin(userName, pwd, false);
			if (lngRes < 0) { return lngRes; }
			lngRes = clsYBPublic_cs.m_lngFun182011(objDgextraVo);
			if (lngRes > 0)
			{
				clsDcl_YB objDomain = new clsDcl_YB();
				lngRes = objDomain.m_lngUpdateYBRegisterStatusZY(strRegisterID, "1", "", objDgextraVo.JZJLH);
				MessageBox.Show("撤销出院登记成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
			else
			{
				MessageBox.Show("医保住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
			}
			return lngRes;
		}
		#endregion
	}
}
