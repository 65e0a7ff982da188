/*
 * Handles the city medical-insurance outpatient settlement for the charge screen. getMX turns the
 * viewer's charge items into the settlement request XML. getRes reads the reply, stores the bill
 * number against the current recipes through saveJZDH and spreads one reimbursement ratio over
 * every grid row. cancelCostPay reverses a settlement through a web service and resets the
 * viewer's insurance totals. saveJZDH and cancelCostPay can call each other: a failed save
 * triggers a cancel, and a successful cancel saves an empty number. State is shared through
 * m_objViewer and the controller fields YBTolVal, YBVal, YBFlag, decAcctSum and decSbSum.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;

using jalmeDor;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using jalmeDor.Valrilor.ElectronicInvoice;
using jalmeDor.Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Pub.Utility.WaitForm.WaittingUI;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility.Encrypted;
using jalmeDor.Pub.Utility.Net;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Pub.Utility.Net.HttpResultVo;
using jalmeDor.Mt.Interface.Client;
using Pub.ThirdPartyPayment;


namespace jalmeDor.Opd.Charge.Gui
{
	/// <summary>
	/// 门诊结算界面控制类
	/// </summary>
	public partial class clsCtl_OPReckoningNew : clsController_Base
	{
		#region 市医保相关

        /// <summary>
        /// Returns the request XML as a string. fg chooses the dates: true stamps today's date with
        /// bdbz "0", false uses a fixed date literal with bdbz "1".
        /// </summary>
        public string getMX(UserLogin_VO user, string mzsfh, bool fg)
        {
			//获取挂号时间
			string ghsj = "";
			string ybxrq = "";
			string bdbz = "";
			if (fg)
			{
				ghsj = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd");
				ybxrq = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd");
				bdbz = "0";
			}
			else
			{
				ghsj = "2016-11-09";
				ybxrq = "2016-11-09";
				bdbz = "1";
			}

			// An empty mzsfh falls back to the patient's register number, so mzsfh and mzh then
			// carry the same value.
			if (string.IsNullOrEmpty(mzsfh))
			{
				mzsfh = m_objViewer.m_PatientBasicInfo.RegisterNo;
			}

			StringBuilder sb = new StringBuilder(256);
			sb.Append("<ele name=\"com.mzjs.model.yymzfyzt\" type=\"com.mzjs.model.Yymzfyzt\">");

			sb.Append("<att name=\"jsdh\"></att>");
			sb.Append("<att name=\"yljgbh\">" + YBConnParm_VO.HospCode + "</att>");
			sb.Append("<att name=\"mzsfh\">" + mzsfh + "</att>");
			sb.Append("<att name=\"mzh\">" + m_objViewer.m_PatientBasicInfo.RegisterNo + "</att>");
			sb.Append("<att name=\"ghsj\">" + ghsj + "</att>");
			sb.Append("<att name=\"bdbz\">" + bdbz + "</att>");
			sb.Append("<att name=\"ybxrq\">" + ybxrq + "</att>");
			sb.Append("<att name=\"tjjssj\">" + jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss") + "</att>");
			// The certificate type is always sent as 1, paired with the viewer's InsuranceID as
			// the certificate number.
			sb.Append("<att name=\"cbrzjlx\">" + 1 + "</att>");
			sb.Append("<att name=\"cbrzjhm\">" + m_objViewer.InsuranceID + "</att>");
			sb.Append("<att name=\"ysgh\">" + m_objViewer.m_PatientBasicInfo.DoctorNo + "</att>");
			sb.Append("<att name=\"sfyid\">" + user.userid_chr + "</att>");
			sb.Append("<att name=\"cfchxx\">" + user.empname_chr + "</att>");
			sb.Append("<att name=\"yymzcfzd\" type=\"java.util.List\"></att>");

			sb.Append("<att name=\"yymzfyztmx\" type=\"java.util.List\">");

			clsOutPatientChargeItem_VO objItem = null;
            for (int j = 0; j < m_objViewer.ChargeItemArr.Count; j++)
            {
				objItem = (clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[j];
                // The rounding adjustment item is left out of the detail list, so the detail
                // amounts can differ from the grid total by the rounding amount.
                if (objItem.ItemID == m_objViewer.RoundingCode)
				{ continue; }

				// Quantity, price and total are converted to decimal before being written, so the
				// XML gets plain decimal text rather than the raw object values.
				decimal intQty = m_mthConvertObjToDecimal(objItem.Qty);
				decimal decPrice = m_mthConvertObjToDecimal(objItem.Price);
				decimal decTotal = m_mthConvertObjToDecimal(objItem.Total);

				sb.Append("<ele name=\"com.mzjs.model.yymzfyztmx\" type=\"com.mzjs.model.Yymzfyztmx\">");

				sb.Append("<att name=\"lsh\"></att>");
				sb.Append("<att name=\"jsdh\"></att>");
				sb.Append("<att name=\"yljgxmdm\">" + objItem.ItemCode + "</att>");
				sb.Append("<att name=\"yyfzbzh\"></att>");
				sb.Append("<att name=\"xmmc\">" + objItem.ItemName + "</att>");
				sb.Append("<att name=\"dw\">" + objItem.Unit + "</att>");
				sb.Append("<att name=\"sl\">" + intQty + "</att>");
				sb.Append("<att name=\"dj\">" + decPrice + "</att>");
				sb.Append("<att name=\"je\">" + decTotal + "</att>");
				sb.Append("<att name=\"yyts\">" + objItem.PreDays + "</att>");
				sb.Append("<att name=\"yyl\">" + objItem.strDosage + "</att>");
				sb.Append("<att name=\"fypl\">" + objItem.m_strFreqName + "</att>");

				sb.Append("</ele>");
			}

			sb.Append("</att>");
			sb.Append("</ele>");

            return  sb .ToString();
        }
		/// <summary>
		/// 处理医保结算返回结果，保存就诊单号，并计算各明细的报销比例和金额
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="dg"></param>
		/// <param name="BillNO"></param>
		public void getRes(object obj, ctlDataGrid dg, ref string BillNO)
        {
			
			// lngResult starts at 0, so a null reply takes the early return below with BillNO left
			// empty and the grid unchanged.
			long lngResult = 0;
			string strErr = "";
			BillNO = "";
			decimal ylfyze = 0;
			decimal jzzfje = 0;
			if (obj != null)
			{
				string strResult = obj.ToString().Trim();

				try
				{
					// Any parse or conversion error is rethrown to the caller unchanged.
					lngResult = Convert.ToInt64(clsF2.ReadXml2("ele", "result", strResult).ToString().Trim());
					strErr = clsF2.ReadXml2("ele", "result", strResult).ToString().Trim();
				}
				catch (Exception)
				{
					throw;
				}
				if (lngResult != 1)
				{
					System.Windows.Forms.MessageBox.Show(strErr);
				}
				if (lngResult == 1)
				{
					// A successful reply stores the returned bill number against the recipes at
					// once, before any grid values are computed.
					BillNO = clsF2.ReadXml2("ele", "mzsfh", strResult).ToString().Trim();
					jzzfje = Convert.ToDecimal(clsF2.ReadXml2("ele", "jzzfje", strResult).ToString().Trim());
					ylfyze = Convert.ToDecimal(clsF2.ReadXml2("ele", "ylfyze", strResult).ToString().Trim());
					saveJZDH(BillNO);
				}
			}
			if (lngResult != 1)
			{
				return;
			}
			var acctsum = jzzfje;
			var tolval = ylfyze;
			var scale = Convert.ToDecimal(100);
			//计算报销比例
			if (tolval != decimal.Zero)
			{
				// The scale is 100 minus the floored self-pay percentage. Example: jzzfje 30 and
				// ylfyze 100 give floor(30) = 30, so scale is 70; jzzfje 33.33 gives floor(33.33)
				// = 33, so scale is 67. When the total is zero, the scale stays at 100.
				scale = Convert.ToDecimal(100) - Math.Floor(acctsum / tolval * Convert.ToDecimal(100));
			}
			// YBTolVal keeps adding up over repeated successful calls, while YBVal holds only this
			// settlement's reimbursed amount.
			YBTolVal += tolval;
			YBVal = tolval - acctsum;
			for (int i = 0; i < dg.RowCount; i++)
			{
				decimal total = clsOpdPublic.m_decConvertObjToDecimal(dg[i, ent_gridChargeDetails.Total]);
				// Each row uses the same scale. Example: a row total of 50 at scale 70 gives 35.00
				// reimbursed and 15.00 self-paid.
				decimal sbp = Math.Round(total * scale / 100, 2);//获取市保报销金额
				decimal selfp = total - sbp;//获取个人自付金额

				dg[i, ent_gridChargeDetails.ScaleVal] = scale + "%";
				dg[i, ent_gridChargeDetails.Scale] = scale;
				dg[i, ent_gridChargeDetails.SBTotal] = sbp.ToString("0.00");
				dg[i, ent_gridChargeDetails.SelfCharge] = selfp.ToString("0.00");
			}
			// YBFlag is set only on the success path, because every other path returns earlier.
			YBFlag = true;
		}
		/// <summary>
		/// 医保明细信息加载到结算界面上
		/// </summary>
		/// <param name="dg"></param>
		public void LoadMX(ctlDataGrid dg)
		{
			// Every charge item is copied, including the rounding item that getMX skips.
			for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
			{
				clsOutPatientChargeItem_VO MxItem = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;
				// The row count is read before the append, so it is the index of the new row.
				int rCount = dg.RowCount;
				dg.m_mthAppendRow();
				dg[rCount, ent_gridChargeDetails.YBItemCode] = MxItem.YBItemCode;
				dg[rCount, ent_gridChargeDetails.Qty] = MxItem.Qty;
				dg[rCount, ent_gridChargeDetails.ItemName] = MxItem.ItemName;
				dg[rCount, ent_gridChargeDetails.InvTypeName] = MxItem.InvTypeName;
				dg[rCount, ent_gridChargeDetails.Standard] = MxItem.Standard;
				dg[rCount, ent_gridChargeDetails.Unit] = MxItem.Unit;
				dg[rCount, ent_gridChargeDetails.Price] = MxItem.Price;
				dg[rCount, ent_gridChargeDetails.Total] = MxItem.Total;
				dg[rCount, ent_gridChargeDetails.ScaleVal] = MxItem.ScaleVal;
				dg[rCount, ent_gridChargeDetails.Scale] = MxItem.Scale;
				dg[rCount, ent_gridChargeDetails.SBTotal] = MxItem.SBTotal;				
			}
		}
        /// <summary>
        /// 保存就诊单号
        /// </summary>
        /// <param name="BillNO"></param>
        public long saveJZDH(string BillNO)
        {
            // Collects the ID of every main recipe, so the bill number is bound to all of them in
            // a single service call.
            ArrayList strNoArry = new ArrayList();
            for (int i = 0; i < m_objViewer.MainRecipeArr.Count; i++)
            {
                clsOutPatientRecipe_VO objRes=(clsOutPatientRecipe_VO)m_objViewer.MainRecipeArr[i];
                strNoArry.Add(objRes.m_strOutpatRecipeID);
            }
            long lngRes = 0;
			Inf_clsSvc_OPCharge_Update svc = null;
			try
			{
				svc = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Update>();
				lngRes = svc.m_lngSendybdata(strNoArry, BillNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
				// A service result of 0 triggers a settlement cancel, and the method then returns
				// the cancel's result instead.
				if (lngRes == 0)
				{
					lngRes = cancelCostPay(BillNO);
				}

			}
			catch (Exception e)
			{
				clsLogText objLogger = new clsLogText();
				objLogger.LogError("连接中间件clsSvc_OPCharge_Update)操作异常，" + e.Message);
				// After an exception, the cancel runs only when a bill number exists. An empty
				// number, as sent after a successful cancel, gives no second cancel.
				if (!string.IsNullOrEmpty(BillNO))
				{
					lngRes = cancelCostPay(BillNO);
				}
			}
			finally
			{
				if (svc != null)
				{
					svc = null;
				}
			}
			return lngRes;
        }

		/// <summary>
		/// 撤销医保结算
		/// </summary>
		/// <param name="BillNO"></param>
		public long cancelCostPay(string BillNO)
        {
			// A login result other than 1 returns 2 without calling the service.
			UserLogin_VO userlogin = clsDcl_OPCharge.m_objGetLoginAffirm(m_objViewer.LoginInfo.m_strEmpNo);
			long lngRes = loginAffirm(userlogin);
            if (lngRes != 1)
            {
				return 2;
            }
			string strServiceName = "http://203.0.113.10/outpatient/service?wsdl";

			// Checks the primary endpoint's HTTP status first, with 10000 as the timeout argument.
			// Any answer other than "200" switches to the backup endpoint.
			if (clsF2.GetWebStatusCode(strServiceName, 10000) != "200")
			{
				strServiceName = "http://203.0.113.53/outpatient/service?wsdl";
			}

			//调用4.2.3 普通医保  撤销本次就诊结算
			string WSMethodName = "YB";
			string ThirdPartyOpName = "cancelCostPay";
			long ChargeFlag = 0;
			object[] objArr = new object[5];
            // Arguments go in this order: hospital code, register number, bill number, user ID and
            // password.
            objArr[0] = YBConnParm_VO.HospCode;
			objArr[1] = m_objViewer.m_PatientBasicInfo.RegisterNo;
			objArr[2] = BillNO;
			objArr[3] = userlogin.userid_chr;
			objArr[4] = userlogin.password_chr;
			object objRet = clsF2.InvokeWebService(strServiceName, WSMethodName, ThirdPartyOpName, ref objArr);
			string strResult = objRet.ToString().Trim();
			try
			{
				ChargeFlag = Convert.ToInt64(clsF2.s_strReadXML(strResult, "ele", 0).ToString().Trim());
			}
			catch
			{
				// An unreadable status becomes -1, which takes the error message branch below.
				ChargeFlag = -1;
			}
			string strErr = clsF2.s_strReadXML(strResult, "ele", 1).ToString().Trim();
			if (ChargeFlag < 0)
			{
				MessageBox.Show(strErr, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// On success, the recipes are re-saved with an empty bill number. The insurance flag
			// and account sum are cleared, and the totals are recomputed with false.
			if (ChargeFlag == 1)
			{
					//撤销成功重新保存单号
					saveJZDH("");
				m_objViewer.objCalCharge.YBChargeFlag = false;
				m_objViewer.objCalCharge.YBAcctSum = decimal.Zero;
				m_mthComputeSum(false);

			}
			return ChargeFlag;
		}



		/// <summary>
		/// 读取register.xml并转换为字符串
		/// </summary>
		/// <param name="dg"></param>
		public void test(ctlDataGrid dg)
		{
			//生成xml文件实例
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

			//加载xml文件 
			xmldoc.Load(Application.StartupPath + @"\register.xml");//xml文件存在于Debug里

			//将xml文档对象信息转换为字符串  
			clsF2.ConvertXmlToString(xmldoc);

		}

		#endregion

		#region 公共方法
		/// <summary>
		/// 自费金额、市保报销金额赋值给发票类
		/// </summary>
		/// <param name="acctsum"></param>
		/// <param name="sbsum"></param>

		public void SetACCTSUM(decimal acctsum, decimal sbsum)
		{
			// The invoice field is set only when an invoice object exists. The two controller
			// fields are always set.
			if (Invoice_VO != null) Invoice_VO.m_decACCTSUM_MNY = acctsum;
			decAcctSum = acctsum;
			decSbSum = sbsum;
		}

		/// <summary>
		/// 获取费用单号
		/// </summary>
		public string GetNewChargeNo()
		{
			DateTime dtNow = clsOpdPublic.m_dtGetCurrentTime();
			string sNF = "11";
			// Builds a 20-character number: 14 timestamp digits, then 4 characters of the employee
			// ID starting at index 3, then "11". An employee ID shorter than 7 characters makes
			// Substring throw.
			return dtNow.ToString("yyMMddHHmmssff") + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Substring(3, 4) + sNF;
		}
		#endregion
	}
}
