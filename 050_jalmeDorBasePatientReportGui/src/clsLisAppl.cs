/*
 * Lists the lab test application forms recorded under a patient's register ID as report nodes.
 * Each form's application ID, date, operator, status and check content are copied into _objDataArr
 * before the base class is called. Printing only keeps the selected node, and the page handler
 * draws nothing.
 */
using System;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.Base.PatientReport.Gui {
    public class clsLisAppl : clsDataBase {
        /// <summary>
        /// Holds the node handed to m_mthBeginPrint.
        /// </summary>
        private clsMainData_VO _objMD;
        private System.Drawing.Printing.PrintDocument _dcument;
        public clsLisAppl() {
            strBillName = "检验申请单";
            strClassName = "检验申请单";
            _ImageIndex = 0;
            // UseFlag 3 is the value m_mthGetMainData tests before loading nodes.
            UseFlag = 3;
            // Turns on the base class's print option for this report type.
            _IsShowPrint = true;
        }
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId) {
            clsDataServer svrData = new clsDataServer();
            DataTable dt = null;
            long lngRes = 0;
            if (UseFlag == 3) {
                // Queried by register ID with node type 9. The result code is not checked; a failed
                // lookup leaves dt null and lists nothing.
                lngRes = svrData.m_mthLoadNodes(objP.strRegisterID, p_strHjalririaId,  out dt, 9);//9检验申请单节点
                // The null check covers a failed lookup; a result with no rows also leaves
                // _objDataArr as it was.
                if (dt != null && dt.Rows.Count > 0) {
                    _objDataArr = new clsMainData_VO[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "检验申请单";
                        _objDataArr[i].strID = dt.Rows[i]["application_id_chr"].ToString().Trim();
                        _objDataArr[i].strCreatDate = dt.Rows[i]["modify_dat"].ToString().Trim();
                        _objDataArr[i].strOperator = dt.Rows[i]["operator_id_chr"].ToString().Trim();
                        // Status and check content are copied only by this report type among those
                        // shown.
                        _objDataArr[i].strStatus = dt.Rows[i]["pstatus_int"].ToString().Trim();
                        _objDataArr[i].strRemark = dt.Rows[i]["check_content_vchr"].ToString().Trim();
                    }
                }
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, System.Drawing.Printing.PrintDocument document) {
            _objMD = objMD;
        }

        public System.Drawing.Printing.PrintDocument Dcument {
            set { _dcument = value; }
        }
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e) {
        }
        public override void m_mthEndPrint() {
            base.m_mthEndPrint();
        }

    }
}
