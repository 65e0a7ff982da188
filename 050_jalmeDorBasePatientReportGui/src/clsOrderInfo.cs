/*
 * Lists a stay's order execution records as report nodes, looked up by the in-hjalriria number,
 * with each row's creation date and creator. Every node gets the register ID as its ID. Printing
 * prepares nothing here and leaves page output to the base class.
 */
using System;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.Base.PatientReport.Gui {
	public class clsOrderInfo : clsDataBase {
		public clsOrderInfo() { //医嘱执行单
			strBillName = "医嘱";
			strClassName = "医嘱";
			_ImageIndex = 1;
			// UseFlag 1 is the value m_mthGetMainData tests before loading orders.
			UseFlag = 1;
		}
		public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId) { //获取初始化节点信息
			clsDataServer svrData = new clsDataServer();
			if (UseFlag == 1) {
				DataTable dt;
				// Orders are looked up by in-hjalriria number, not by patient ID.
				long lngRes = svrData.m_mthGetOrderInfo(objP.strInHjalririaNO, p_strHjalririaId, out dt);
				if (lngRes > 0 && dt.Rows.Count > 0) {
					_objDataArr = new clsMainData_VO[dt.Rows.Count];
					for (int i = 0; i < dt.Rows.Count; i++) {
						_objDataArr[i] = new clsMainData_VO();
						_objDataArr[i].strName = "医嘱执行单";
						// Each node gets the same register ID, so the nodes differ only in date
						// and creator.
						_objDataArr[i].strID = objP.strRegisterID;
						_objDataArr[i].strCreatDate = dt.Rows[i]["CREATDATE"].ToString().Trim();
						_objDataArr[i].strOperator = dt.Rows[i]["CREATOR_CHR"].ToString().Trim();
					}
				}
			}
			return base.m_mthGetMainData(objP, p_strHjalririaId);
		}

		/// <summary>
		/// Nothing is prepared before printing.
		/// </summary>
		public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument document) {
		}

		public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e) {
			base.m_mthPrintPage(e);
		}
		public override void m_mthEndPrint() {
			base.m_mthEndPrint();
		}
	}
}
