/*
 * Lists one entry per health check-up date for a patient and prints the record for the chosen date
 * through one of four layout tools. m_mthGetMainData finds the inhabitant code, fetches the
 * check-up dates and labels each entry, adding the hjalriria part in brackets when m_blnQF is set.
 * m_mthBeginPrint reads the inhabitant record, strips that label to recover the date, and loads
 * the check-up record with its four history arrays. It then passes them to the tool and builds the
 * tool's content. A failed step shows a message box and clears blnPrint, which m_mthPrintPage
 * checks before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.Ehr.Allcase.Print
{
    public class clsEHR_InhabitantCheckUpRecord : clsDataBase
    {
        infPrintTool m_objPrintTool = null;
        /// <summary>
        /// Written by m_mthGetMainData and read by m_mthBeginPrint, so the main-data call must run
        /// first.
        /// </summary>
        string m_strInhabitantCode;
        clsInhabitantRecordServ objServ;
        bool m_blnQF;
        /// <summary>
        /// Set to true again at the start of each m_mthBeginPrint and cleared by any failure there.
        /// </summary>
        bool blnPrint = true;

        public clsEHR_InhabitantCheckUpRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "健康体检记录";
            this.strClassName = "健康体检记录";
            this._ImageIndex = 1;
            // Places these entries under the node named 居民档案, which is the bill name that
            // clsEHR_InhabitantBaseInfo uses.
            this.strParentNodeName = "居民档案";
            // Codes "0", "1" and "2" select the default, _GB and _CS tools, and "3" or "4" selects
            // the _PS tool.
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool();
            }
            else if (p_strPrintFormatType == "1")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_GB();
            }
            else if (p_strPrintFormatType == "2")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_CS();
            }
            else if (p_strPrintFormatType == "3" || p_strPrintFormatType == "4")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_PS();
            }
            objServ = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            m_blnQF = p_blnQF;
        }

        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string strHjalririaName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            this._objDataArr = null;
            // No entries are built when the lookup fails, when the code is empty, or when no dates
            // come back.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strDateArr = null;
                lngRes = objServ.m_lngGetCheckUpDateList(null, m_strInhabitantCode, out strDateArr);
                if (lngRes > 0 && strDateArr != null && strDateArr.Length > 0)
                {
                    // Builds one entry per returned date, in the order the service gives them.
                    // Example: dates D1 and D2 give two entries labelled D1 and D2, or D1(总院) and
                    // D2(总院) when m_blnQF is set and the name has no 分院.
                    this._objDataArr = new clsMainData_VO[strDateArr.Length];
                    // Computed once, since the hjalriria name is the same for every date.
                    int index = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strDateArr.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "居民健康体检";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // The label is the date followed by the hjalriria part in brackets,
                                // e.g. D(B分院) or D(总院). m_mthBeginPrint cuts at the first "(" to
                                // get D back, so a date string must not itself contain "(".
                                _objDataArr[i].strCreatDate = strDateArr[i] + "(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                _objDataArr[i].strCreatDate = strDateArr[i] + "(总院)";
                            }
                        }
                        else
                        {
                            _objDataArr[i].strCreatDate = strDateArr[i];
                        }
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // The base call runs whether or not any entries were built, and its result is
            // returned.
            return base.m_mthGetMainData(objP);
        }

        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            blnPrint = true;
            // The base begin-print runs before any record is fetched.
            base.m_mthBeginPrint(objMD, pdc);
            clsInhabitantRecord_VO objValue = null;
            // The inhabitant record is fetched first. A failed call or a null record stops the run
            // before the check-up query.
            long lngRes = objServ.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objValue);
            if (lngRes <= 0 || objValue == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            clsCheckUpRecord_VO objCheckValue = null;
            clsInhjalririaHistory_VO[] objInhosValue = null;
            clsFamilyBedHistory_VO[] objFamilyBedValue = null;
            clsMainUseMedicine_VO[] objMainUseMedValue = null;
            clsUnLayOutVaccinate_VO[] objUnLayOutValue = null;
            // Strips the hjalriria label added in m_mthGetMainData; an unlabelled entry is used as
            // it is.
            int index = objMD.strCreatDate.IndexOf("(");
            // Example: for D(B分院), the first "(" sits right after D, so Remove gives D. A bare D
            // has no "(" and is passed unchanged. This one query returns the record and all four
            // arrays.
            lngRes = objServ.m_lngGetCheckUpRecordByCheckUpDate(null, m_strInhabitantCode, index >= 0 ? objMD.strCreatDate.Remove(index) : objMD.strCreatDate, out objCheckValue, out objInhosValue, out objFamilyBedValue, out objMainUseMedValue, out objUnLayOutValue);
            if (lngRes > 0)
            {
                // Fresh lists are made on each successful run, so nothing from an earlier date
                // remains. A null or empty array leaves its list empty rather than null.
                this.m_ListInhjalririaHistory = new List<clsInhjalririaHistory_VO>();
                this.m_ListFamilyBedHistory = new List<clsFamilyBedHistory_VO>();
                this.m_ListMainUseMedicine = new List<clsMainUseMedicine_VO>();
                this.m_ListUnLayOutVaccinate = new List<clsUnLayOutVaccinate_VO>();
                if (objInhosValue != null && objInhosValue.Length > 0)
                {
                    this.m_ListInhjalririaHistory.AddRange(objInhosValue);
                }
                if (objFamilyBedValue != null && objFamilyBedValue.Length > 0)
                {
                    this.m_ListFamilyBedHistory.AddRange(objFamilyBedValue);
                }
                if (objMainUseMedValue != null && objMainUseMedValue.Length > 0)
                {
                    this.m_ListMainUseMedicine.AddRange(objMainUseMedValue);
                }
                if (objUnLayOutValue != null && objUnLayOutValue.Length > 0)
                {
                    this.m_ListUnLayOutVaccinate.AddRange(objUnLayOutValue);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("获取居民健康体检记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // The tool is reset, then given the data, and its content is built last.
            m_objPrintTool.m_mthInitPrintTool(null);
            // Each tool class has its own m_mthSetPrintInfo with the same arguments, so the call
            // is made on the concrete type. The last branch casts to _PS.
            if (m_objPrintTool is clsCheckUpRecordPrintTool)
            {
                (m_objPrintTool as clsCheckUpRecordPrintTool).m_mthSetPrintInfo(objValue, objCheckValue, m_ListInhjalririaHistory, m_ListFamilyBedHistory, m_ListMainUseMedicine, m_ListUnLayOutVaccinate);
            }
            else if (m_objPrintTool is clsCheckUpRecordPrintTool_GB)
            {
                (m_objPrintTool as clsCheckUpRecordPrintTool_GB).m_mthSetPrintInfo(objValue, objCheckValue, m_ListInhjalririaHistory, m_ListFamilyBedHistory, m_ListMainUseMedicine, m_ListUnLayOutVaccinate);
            }
            else if (m_objPrintTool is clsCheckUpRecordPrintTool_CS)
            {
                (m_objPrintTool as clsCheckUpRecordPrintTool_CS).m_mthSetPrintInfo(objValue, objCheckValue, m_ListInhjalririaHistory, m_ListFamilyBedHistory, m_ListMainUseMedicine, m_ListUnLayOutVaccinate);
            }
            else
            {
                (m_objPrintTool as clsCheckUpRecordPrintTool_PS).m_mthSetPrintInfo(objValue, objCheckValue, m_ListInhjalririaHistory, m_ListFamilyBedHistory, m_ListMainUseMedicine, m_ListUnLayOutVaccinate);
            }
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Nothing is drawn after a failed m_mthBeginPrint.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool stays assigned after its end call and is used again on the next run of this
            // instance.
            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }

        internal List<clsInhjalririaHistory_VO> m_ListInhjalririaHistory;

        internal List<clsFamilyBedHistory_VO> m_ListFamilyBedHistory;

        internal List<clsMainUseMedicine_VO> m_ListMainUseMedicine;

        internal List<clsUnLayOutVaccinate_VO> m_ListUnLayOutVaccinate;
    }
}
