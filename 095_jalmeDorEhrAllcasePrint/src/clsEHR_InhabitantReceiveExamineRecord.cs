/*
 * Lists one entry per date returned by the ReceiveExamine date query for a patient and prints the
 * record for the chosen date. m_mthGetMainData maps the patient ID to an inhabitant code through
 * one service and fetches the dates through a second service. The inhabitant code field links it
 * to m_mthBeginPrint, which must run after it. The single print tool is created in m_mthBeginPrint
 * and released in m_mthEndPrint, and blnPrint gates m_mthPrintPage after a failed fetch.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunitySystemService;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ehr.Allcase.Print
{
    public class clsEHR_InhabitantReceiveExamineRecord : clsDataBase
    {
        infPrintTool m_objPrintTool = null;
        string m_strInhabitantCode;
        /// <summary>
        /// Inhabitant service, used for the code lookup and the inhabitant record.
        /// </summary>
        clsInhabitantRecordServ objServ1;
        /// <summary>
        /// Service for the date list and for the record of one date.
        /// </summary>
        clsReceiveExamineRecordServ objServ2;
        bool m_blnQF;
        bool blnPrint = true;

        /// <summary>
        /// Takes no format argument, so only one layout tool is ever used.
        /// </summary>
        public clsEHR_InhabitantReceiveExamineRecord(bool p_blnQF)
        {
            this.strBillName = "接诊记录";
            this.strClassName = "接诊记录";
            this._ImageIndex = 1;
            this.strParentNodeName = "居民档案";
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsReceiveExamineRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsReceiveExamineRecordServ));
            m_blnQF = p_blnQF;
        }

        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string strHjalririaName = string.Empty;
            long lngRes = 0;
            if (m_blnQF)
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            this._objDataArr = null;
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                string[] strDateArr = null;
                lngRes = objServ2.m_lngGetReceiveExamineDateList(null, m_strInhabitantCode, out strDateArr);
                if (lngRes > 0 && strDateArr != null && strDateArr.Length > 0)
                {
                    // Builds one entry per date. With m_blnQF set, each label gets the hjalriria
                    // part in brackets, which m_mthBeginPrint strips off again.
                    this._objDataArr = new clsMainData_VO[strDateArr.Length];
                    // Computed once, since every date shares the same hjalriria name. If 医院 is
                    // missing, the whole name is kept.
                    int index = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strDateArr.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "接诊记录";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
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
            // The base call runs whether or not entries were built.
            return base.m_mthGetMainData(objP);
        }

        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            blnPrint = true;
            // The tool is null before the first run and after each m_mthEndPrint, so this test is
            // what brings it back.
            if (m_objPrintTool == null)
            {
                m_objPrintTool = new clsReceiveExamineRecordPrintTool();
            }
            base.m_mthBeginPrint(objMD, pdc);
            clsInhabitantRecord_VO objValue = null;
            // The inhabitant record is read before the dated record, and either failure clears
            // blnPrint and returns.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objValue);
            if (lngRes <= 0 || objValue == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return ;
            }
            clsReceiveExamineRecord objReceiveValue = null;
            // Removes the hjalriria label to get the date key used by the record query.
            int index = objMD.strCreatDate.IndexOf("(");
            lngRes = objServ2.m_lngGetReceiveExamineRecordByDate(null, m_strInhabitantCode, index >= 0 ? objMD.strCreatDate.Remove(index) : objMD.strCreatDate, out objReceiveValue);
            if (lngRes <= 0 || objReceiveValue == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民接诊记录失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // The tool is reset, given the two records, and then has its content built, in that
            // order.
            m_objPrintTool.m_mthInitPrintTool(null);
            (m_objPrintTool as clsReceiveExamineRecordPrintTool).m_mthSetPrintInfo(objValue, objReceiveValue);
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool's end call runs before the reference is released.
            m_objPrintTool.m_mthEndPrint(null);
            // The tool is dropped here and recreated by m_mthBeginPrint for the next print.
            m_objPrintTool = null;
            base.m_mthEndPrint();
        }
    }


}
