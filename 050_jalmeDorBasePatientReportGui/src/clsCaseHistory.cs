/*
 * Lists a patient's case-history records as report nodes and prints a selected one.
 * m_mthGetMainData loads node rows of type 8 by patient ID into _objDataArr and then defers to the
 * base class. m_mthBeginPrint reads the chosen record's row into an outpatient print value object
 * and fills its recipe item arrays through late binding. It then builds a printer object in
 * _objPrint, which m_mthPrintPage drives. m_mthBeginPrint must therefore run before
 * m_mthPrintPage; if no record was found, _objPrint stays null and a warning is shown instead.
 */
using System;
using System.Linq;
using jalmeDor.Base.ValueObject;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.ValueObject;
namespace jalmeDor.Base.PatientReport.Gui {
	public class clsCaseHistory : clsDataBase {
		/// <summary>
		/// Printer object created by m_mthBeginPrint from the loaded assembly and used by
		/// m_mthPrintPage; it is null when no record row was found.
		/// </summary>
		dynamic _objPrint;
		public clsCaseHistory() { //病历
			strBillName = "病历";
			strClassName = "病历";
			_ImageIndex = 1;
			// UseFlag 2 is the value m_mthGetMainData tests before loading nodes; any other value
			// skips straight to the base call.
			UseFlag = 2;	//新病历格式     
		}
		public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId) { //获取初始化节点信息
			clsDataServer svrData = new clsDataServer();
			if (UseFlag == 2) {
				DataTable dt;
				long lngRes = svrData.m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dt, 8);
				// _objDataArr is replaced only on a positive result with at least one row;
				// otherwise it keeps whatever it already held.
				if (lngRes > 0 && dt.Rows.Count > 0) {
					_objDataArr = new clsMainData_VO[dt.Rows.Count];
					for (int i = 0; i < dt.Rows.Count; i++) {
						_objDataArr[i] = new clsMainData_VO();
						_objDataArr[i].strName = "病历";
						// REPORTID becomes strID, which m_mthBeginPrint later receives as
						// objMD.strID to fetch the record and its recipe items.
						_objDataArr[i].strID = dt.Rows[i]["REPORTID"].ToString().Trim();
						_objDataArr[i].strCreatDate = dt.Rows[i]["MODIFY_DAT"].ToString().Trim();
						_objDataArr[i].strOperator = "";
					}
				}
			}
			return base.m_mthGetMainData(objP, p_strHjalririaId);
		}
		public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument document) {
            clsDcl_ShowReports svrData = new clsDcl_ShowReports();

			DataTable dt;
			// Cleared before the lookup so that a failed lookup cannot reuse the previous record's
			// printer in m_mthPrintPage.
			_objPrint = null;
			long lngRes = svrData.m_mthGetCaseHistoryInfo2(objMD.strID, p_strHjalririaId, out dt);
			if (lngRes > 0 && dt.Rows.Count > 0) {
				clsOutpatientPrintCaseHis_VO objOutP = new clsOutpatientPrintCaseHis_VO();
				// Only the first returned row is printed.
				DataRow dr = dt.Rows[0];
				// Convert.ToDateTime throws a FormatException on an empty or unparseable value, so
				// a row without valid dates aborts the print setup.
				DateTime dtmBirth = Convert.ToDateTime(dr["BIRTH_DAT"].ToString());
				DateTime dtmNow = Convert.ToDateTime(dr["RECORDDATE_DAT"].ToString().Trim());
				int ExpectSpan = 0;//预期跨越的类型
				// Age is worked out from the birth date relative to the record date, not today;
				// the ExpectSpan output is not used further.
				objOutP.m_strAge = clsCalculateAge.s_strCalAge(dr["BIRTH_DAT"].ToString(), dtmNow, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out ExpectSpan);
				objOutP.m_strCardID = dr["patientcardid_chr"].ToString().Trim();
				objOutP.m_strDiagDeptID = dr["DEPTNAME_VCHR"].ToString().Trim();
				objOutP.m_strDiagDrName = dr["LASTNAME_VCHR"].ToString().Trim();
				// A caller-supplied name takes precedence; a null or empty one falls back to the
				// global setting.
				if (!string.IsNullOrEmpty(p_strHjalririaName))
					objOutP.m_strHjalririaName = p_strHjalririaName;
				else
					objOutP.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
				objOutP.m_strPatientName = dr["PATIENTNAME"].ToString().Trim();
				objOutP.m_strRecipeID = dr["CASEHISID_CHR"].ToString().Trim();
				objOutP.m_strRecordEmpID = "0001";
				objOutP.m_strRegisterID = dr["REGISTERID_CHR"].ToString().Trim();
				objOutP.m_strPrintDate = dr["RECORDDATE_DAT"].ToString().Trim();
				objOutP.m_strSex = dr["SEX_CHR"].ToString().Trim();
				objOutP.m_strPhone = dr["homephone_vchr"].ToString().Trim();
				objOutP.m_strAddr = dr["homeaddress_vchr"].ToString().Trim();
				objOutP.strAidCheck = dr["AIDCHECK_VCHR"].ToString().Trim();
				objOutP.strAnaPhyLaXis = dr["ANAPHYLAXIS_VCHR"].ToString().Trim();
				objOutP.strDiag = dr["DIAG_VCHR"].ToString().Trim();
				objOutP.m_strDiag2 = dr["DIAG2_VCHR"].ToString().Trim();
				objOutP.strDiagCurr = dr["DIAGCURR_VCHR"].ToString().Trim();
				objOutP.strDiagHis = dr["DIAGHIS_VCHR"].ToString().Trim();
				objOutP.strDiagMain = dr["DIAGMAIN_VCHR"].ToString().Trim();
				objOutP.strExamineResult = dr["BODYCHECK_VCHR"].ToString().Trim();
				objOutP.strReMark = dr["REMARK_VCHR"].ToString().Trim();
				objOutP.strTreatMent = dr["TREATMENT_VCHR"].ToString().Trim();
				objOutP.m_strPRIHIS_VCHR = dr["PRIHIS_VCHR"].ToString().Trim();
				objOutP.strParentID = dr["PARCASEHISID_CHR"].ToString().Trim();
				objOutP.strChangeDeparement = dr["CALDEPT_VCHR"].ToString().Trim();
				objOutP.m_strBRMB = dr["BRMB_VCHR"].ToString().Trim();
				objOutP.m_strBRHX = dr["BRHX_VCHR"].ToString().Trim();
				objOutP.m_strBRTZ = dr["BRTZ_VCHR"].ToString().Trim();
				// Empty temperatures are skipped; a non-numeric value makes TryParse set
				// decTemperature to 0.
				if (dr["temperature_chr"].ToString().Trim() != "") {
					decimal.TryParse(dr["temperature_chr"].ToString().Trim(), out objOutP.decTemperature);
				}
				// These columns may be absent from the result, so each is read only when present;
				// unlike the other fields they are not trimmed.
				if (dr.Table.Columns.Contains("pressure_chr")) {
					objOutP.m_strPressure = dr["pressure_chr"].ToString();
				}
				if (dr.Table.Columns.Contains("suger_chr")) {
					objOutP.m_strSuger = dr["suger_chr"].ToString();
				}
				Assembly assembly;
				dynamic objFrom;
				//取开立信息
				assembly = Assembly.LoadFrom(Application.StartupPath + "\\Opd.Doctor.Assist.dll");//反射
				objFrom = assembly.CreateInstance("jalmeDor.Opd.Doctor.Assist.clsGetRecipeInfo");
				objFrom.m_mthGetRecipeInfoForReflection(objMD.strID, out objOutP.objItemArr, out objOutP.objItemArr2);
				objFrom = null;
				Assembly assemblyT;
				assemblyT = Assembly.LoadFrom(Application.StartupPath + "\\Opd.Doctor.Assist.dll");
				// The case-history value object is passed as the single constructor argument;
				// ignoreCase is true for the type name lookup.
				_objPrint = assemblyT.CreateInstance("jalmeDor.Opd.Doctor.Assist.clsPrintCaseHistory", true, BindingFlags.CreateInstance, null, new object[] { objOutP }, null, null);
			}
		}

		public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e) {
			if (_objPrint == null) {
				// Without a printer nothing is drawn and the base page handler is not called.
				MessageBox.Show("\r\n找不到此病历信息，请确认病历是否已删除", "康联平台", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else {
				// The loaded printer draws the page first, then the base handler runs.
				_objPrint.m_mthBegionPrint(e);
				base.m_mthPrintPage(e);
			}
		}
		public override void m_mthEndPrint() {
			base.m_mthEndPrint();
		}
	}

}
