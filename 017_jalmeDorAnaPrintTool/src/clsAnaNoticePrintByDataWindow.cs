/*
 * Fills the single-row anaesthesia notice DataWindow from one operation record, then either sends
 * it straight to the printer or opens it in a maximized print preview dialog. Both public methods
 * load the same DataWindow object from the scheduling library and insert one blank row. They then
 * set each text label with a Modify expression of the form name.text='value'. Most free-text
 * values first pass through s_strEscapeText, so quotes and tildes inside names or diagnoses cannot
 * end the expression early. The two paths differ in which source fields and signer roles they
 * show, and in when the DataStore is disposed.
 */
using System;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ana.Print.Tool
{
    public class clsAnaNoticePrintByDataWindow
    {
        /// <summary>
        /// Builds the notice and prints it at once. Patient name, sex and age come from the
        /// requisition rather than the patient object, and the operation date label shows the date
        /// without the time.
        /// </summary>
        public void m_mthPrint(clsOperation p_objOperationVO)
        {
            DataStore dataStore = new DataStore();
            dataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ana.scheduling");
            dataStore.DataWindowObject = "anaesthesia_noticesingleapply";
            // One empty row is inserted so the DataWindow has a row to render. All values below
            // are set as label text, not as column data.
            dataStore.InsertRow(0);
            string text = null;
            // Operation slot text: a continued operation (flag 1) shows its own continuation text,
            // or the fixed 连台 label when none is stored. Otherwise it shows the hour and minute of
            // the operation date, e.g. 14:30.
            if (p_objOperationVO.m_objRequisition.m_intIsContinuedOperation == 1)
            {
                if (!string.IsNullOrEmpty(p_objOperationVO.m_objRequisition.m_strContinuedoperation_vchr))
                {
                    text = p_objOperationVO.m_objRequisition.m_strContinuedoperation_vchr;
                }
                else
                {
                    text = "连台";
                }
            }
            else
            {
                text = p_objOperationVO.m_objRequisition.m_dtmOperationDate.ToString("HH:mm");
            }
            dataStore.Modify("t_operationtime.text='" + p_objOperationVO.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd") + "'");
            dataStore.Modify("t_patientname.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strPatientname_vchr) + "'");
            dataStore.Modify("t_sex.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strSex_vchr) + "'");
            dataStore.Modify("t_age.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strAge_vchr) + "'");
            dataStore.Modify("t_depat.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strAppDeptName) + "'");
            dataStore.Modify("t_bedno.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strBedName) + "'");
            string text2 = p_objOperationVO.m_objRequisition.m_strDiagnose;
            // The diagnosis is cut to 70 characters and trimmed. A 75-character diagnosis prints
            // as its first 70 characters with trailing spaces removed, and one of exactly 70
            // characters is only trimmed.
            if (text2.Length >= 70)
            {
                text2 = text2.Substring(0, 70).Trim();
            }
            dataStore.Modify("t_diagnosis.text='" + s_strEscapeText(text2) + "'");
            dataStore.Modify("t_preparation.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strOperationName) + "'");
            dataStore.Modify("t_anamethod.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strAnaMode) + "'");
            dataStore.Modify("t_inpatientno.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strInPatientID) + "'");
            dataStore.Modify("t_operationdata.text='" + s_strEscapeText(text) + "'");
            dataStore.Modify("t_roomno.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strOperationRoomName) + "'");
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string text6 = "";
            string text7 = "";
            // When the requisition has no signer array, every signer name stays an empty string
            // and those labels print blank.
            if (p_objOperationVO.m_objRequisition.objSignerArr != null)
            {
                clsSignHelper clsSignHelper = new clsSignHelper(p_objOperationVO.m_objRequisition.objSignerArr);
                // The surgeon line starts with the 主刀医师 signer and appends each non-empty
                // assistant (一助, 二助, 三助) after a comma. For example, chief A with first assistant
                // B gives A,B.
                text3 = clsSignHelper.m_strGetSignName("主刀医师");
                if (!string.IsNullOrEmpty(clsSignHelper.m_strGetSignName("一助")))
                {
                    text3 = text3 + "," + clsSignHelper.m_strGetSignName("一助");
                }
                if (!string.IsNullOrEmpty(clsSignHelper.m_strGetSignName("二助")))
                {
                    text3 = text3 + "," + clsSignHelper.m_strGetSignName("二助");
                }
                if (!string.IsNullOrEmpty(clsSignHelper.m_strGetSignName("三助")))
                {
                    text3 = text3 + "," + clsSignHelper.m_strGetSignName("三助");
                }
                text4 = clsSignHelper.m_strGetSignName("审批医师");
                text5 = clsSignHelper.m_strGetSignName("麻醉医师");
                text6 = clsSignHelper.m_strGetSignName("巡回护士");
                text7 = clsSignHelper.m_strGetSignName("洗手护士");
                // The approver name from the helper is replaced by the employee last-name field of
                // any signer whose control name is 审批医师. With several such signers, the last one
                // in the array wins.
                foreach (Emr.ValueObject.clsEmrSigns_VO clsEmrSigns_VO in p_objOperationVO.m_objRequisition.objSignerArr)
                {
                    if (clsEmrSigns_VO.controlName == "审批医师")
                    {
                        text4 = clsEmrSigns_VO.objEmployee.m_strLASTNAME_VCHR;
                    }
                }
            }
            dataStore.Modify("t_operationdoctor.text='" + s_strEscapeText(text3) + "'");
            dataStore.Modify("t_anadocotr.text='" + s_strEscapeText(text5) + "'");
            dataStore.Modify("t_washnurse.text='" + s_strEscapeText(text7) + "'");
            dataStore.Modify("t_tournurse.text='" + s_strEscapeText(text6) + "'");
            dataStore.Modify("t_doctorremark.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strRemark) + "'");
            dataStore.Modify("t_noticeperson.text='" + s_strEscapeText(text4) + "'");
            // The notice time is the moment of printing, not a stored value.
            dataStore.Modify("t_noticedata.text='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            dataStore.Modify("m_txtapproval_date.text='" + p_objOperationVO.m_objRequisition.m_dtApproval_date + "'");
            // Dispose follows Print directly because nothing else holds a reference to this
            // DataStore.
            dataStore.Print();
            dataStore.Dispose();
        }

        /// <summary>
        /// Builds the same notice for on-screen preview. Here patient name, sex and age come from
        /// the patient object, and the operation time includes seconds. Only the surgeon and
        /// ordering-doctor roles are filled, so the anaesthetist and nurse labels are left as the
        /// DataWindow defines them.
        /// </summary>
        public void m_mthPrintView(clsOperation p_objOperationVO)
        {
            DataStore dataStore = new DataStore
            {
                LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ana.scheduling"),
                DataWindowObject = "anaesthesia_noticesingleapply"
            };
            dataStore.InsertRow(0);
            dataStore.Modify("t_operationtime.text='" + p_objOperationVO.m_objRequisition.m_dtmOperationDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            dataStore.Modify("t_patientname.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strName) + "'");
            dataStore.Modify("t_sex.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strSex) + "'");
            dataStore.Modify("t_age.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strAge) + "'");
            dataStore.Modify("t_depat.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strAppDeptName) + "'");
            dataStore.Modify("t_bedno.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strBedName) + "'");
            string text = p_objOperationVO.m_objRequisition.m_strDiagnose;
            // Same 70-character cut as the print path but without Trim, so spaces at the cut point
            // remain.
            if (text.Length >= 70)
            {
                text = text.Substring(0, 70);
            }
            dataStore.Modify("t_diagnosis.text='" + s_strEscapeText(text) + "'");
            dataStore.Modify("t_preparation.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strOperationName) + "'");
            dataStore.Modify("t_inpatientno.text='" + s_strEscapeText(p_objOperationVO.m_objPatient.m_strInPatientID) + "'");
            dataStore.Modify("t_anamethod.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strAnaMode) + "'");
            dataStore.Modify("t_roomno.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strOperationRoomName) + "'");
            string text2 = null;
            if (p_objOperationVO.m_objRequisition.m_intIsContinuedOperation == 1)
            {
                if (!string.IsNullOrEmpty(p_objOperationVO.m_objRequisition.m_strContinuedoperation_vchr))
                {
                    text2 = p_objOperationVO.m_objRequisition.m_strContinuedoperation_vchr;
                }
                else
                {
                    text2 = "连台";
                }
            }
            else
            {
                text2 = p_objOperationVO.m_objRequisition.m_dtmOperationDate.ToString("HH:mm");
            }
            dataStore.Modify("t_operationdata.text='" + s_strEscapeText(text2) + "'");
            string text3 = "";
            string text4 = "";
            if (p_objOperationVO.m_objRequisition.objSignerArr != null)
            {
                clsSignHelper clsSignHelper = new clsSignHelper(p_objOperationVO.m_objRequisition.objSignerArr);
                // Only the chief surgeon is shown here; assistants are not appended as they are
                // when printing.
                text3 = clsSignHelper.m_strGetSignName("主刀医师");
                // The notice person here is the 开单医师 signer, whereas the print path uses the 审批医师
                // approver.
                text4 = clsSignHelper.m_strGetSignName("开单医师");
            }
            dataStore.Modify("t_operationdoctor.text='" + s_strEscapeText(text3) + "'");
            dataStore.Modify("t_doctorremark.text='" + s_strEscapeText(p_objOperationVO.m_objRequisition.m_strRemark) + "'");
            dataStore.Modify("t_noticedata.text='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            dataStore.Modify("t_noticeperson.text='" + s_strEscapeText(text4) + "'");
            dataStore.Modify("m_txtapproval_date.text='" + p_objOperationVO.m_objRequisition.m_dtApproval_date + "'");
            frmPrintDialog frmDialog = new frmPrintDialog(dataStore)
            {
                WindowState = System.Windows.Forms.FormWindowState.Maximized
            };
            // Show is non-modal and returns at once, so the DataStore is disposed only when the
            // dialog closes. Disposing it right after Show would release the data the open preview
            // still displays.
            frmDialog.FormClosed += (sender, e) => dataStore.Dispose();
            frmDialog.Show();
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted DataWindow Modify string, where tilde is
        /// the escape character. Tildes are doubled first and quotes then become ~', so the tildes
        /// added for quotes are not doubled again: O'Neil~1 becomes O~'Neil~~1. Null or empty input
        /// is returned unchanged.
        /// </summary>
        private static string s_strEscapeText(string p_strValue)
        {
            if (string.IsNullOrEmpty(p_strValue))
            {
                return p_strValue;
            }
            return p_strValue.Replace("~", "~~").Replace("'", "~'");
        }
    }
}
