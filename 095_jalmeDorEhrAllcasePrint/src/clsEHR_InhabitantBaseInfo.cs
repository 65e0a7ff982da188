/*
 * Builds one inhabitant-record entry for a patient and prints it through one of three layout
 * tools. m_mthGetMainData maps the patient ID to an inhabitant code and stores it in
 * m_strInhabitantCode, which m_mthBeginPrint reads later, so the main-data call must run first.
 * m_mthBeginPrint reads a system setting, runs a fixed chain of record queries, copies the rows
 * into the instance lists, hands them to the tool and builds its content. The first failed step
 * shows a message box and clears blnPrint. m_mthPrintPage draws only while blnPrint is set, and
 * m_mthEndPrint closes the tool.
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
    /// <summary>
    /// Fills the _objDataArr, strBillName and strClassName members inherited from clsDataBase. Each
    /// instance keeps one print tool and one set of history lists across all of its print runs.
    /// </summary>
    public class clsEHR_InhabitantBaseInfo : clsDataBase
    {
        /// <summary>
        /// Set once in the constructor and kept for every print run of the instance.
        /// </summary>
        infPrintTool m_objPrintTool = null;
        /// <summary>
        /// Written by m_mthGetMainData and used as the key for most queries in m_mthBeginPrint, so
        /// it only holds a usable value after the main-data call.
        /// </summary>
        string m_strInhabitantCode;
        /// <summary>
        /// Service used for the ID lookup and for every record query in this class.
        /// </summary>
        clsInhabitantRecordServ objServ;
        /// <summary>
        /// Second service, used only to read the system setting that picks the query branch in
        /// m_mthBeginPrint.
        /// </summary>
        clsPublicRecordServ objServ1;
        bool m_blnQF;
        /// <summary>
        /// Cleared by any failed step in m_mthBeginPrint and set to true again near its start, so
        /// one failed run does not block a later one.
        /// </summary>
        bool blnPrint = true;

        public clsEHR_InhabitantBaseInfo(string p_strPrintFormatType,bool p_blnQF)
        {
            this.strBillName = "居民档案";
            this.strClassName = "居民档案";
            this._ImageIndex = 1;
            // Format code "0" selects the default layout and "2" the _SB layout. Every other
            // value, including null, selects the _GB layout.
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsInhabitantBaseInfoPrintTool();
            }
            else if (p_strPrintFormatType == "2")
            {
                m_objPrintTool = new clsInhabitantBaseInfoPrintTool_SB();
            }
            else
            {
                m_objPrintTool = new clsInhabitantBaseInfoPrintTool_GB();
            }
            // Both services are created once per instance through clsObjectGenerator and are
            // reused by every later call.
            objServ = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ1 = (clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsPublicRecordServ));
            // When true, entry labels name the main or branch hjalriria.
            m_blnQF = p_blnQF;
        }

        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string strHjalririaName = string.Empty;
            // Throughout this class a service result above 0 counts as success, and 0 or below
            // counts as failure.
            long lngRes = 0;
            // Only the overload used when m_blnQF is set returns the hjalriria name; otherwise
            // strHjalririaName stays empty.
            if (m_blnQF)
            {
                lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // If the lookup fails or the code is empty, no entry is built here and _objDataArr
            // is null when the base call runs.
            this._objDataArr = null;
            // Builds exactly one entry. Its strID holds the patient ID, which m_mthBeginPrint
            // passes to the family and operation/blood queries.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                this._objDataArr = new clsMainData_VO[1];
                this._objDataArr[0] = new clsMainData_VO();
                _objDataArr[0].strName = "居民档案";
                _objDataArr[0].strID = objP.strPatientID;
                if (m_blnQF)
                {
                    if (strHjalririaName.Contains("分院"))
                    {
                        // IndexOf finds 医院, and the +2 skips its two characters. Example: for
                        // A医院B分院 the index is 1, so Substring(3) gives B分院 and the label is
                        // 居民基本信息(B分院). If 医院 is absent, the whole name is used.
                        int index = strHjalririaName.IndexOf("医院");
                        _objDataArr[0].strCreatDate = "居民基本信息(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                    }
                    else
                    {
                        // Any name without 分院 gets the fixed 总院 label.
                        _objDataArr[0].strCreatDate = "居民基本信息(总院)";
                    }
                }
                else
                {
                    _objDataArr[0].strCreatDate = "居民基本信息";
                }

                // The remaining display fields are left blank for this entry.
                _objDataArr[0].strInHjalririaDate = string.Empty;
                _objDataArr[0].strOperator = string.Empty;
            }
            // The base call runs in every case, with _objDataArr still null when no entry was
            // built, and its result is returned unchanged.
            return base.m_mthGetMainData(objP);
        }

        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Returns before blnPrint is reset or anything is queried, so blnPrint keeps its value
            // from the previous run.
            if (objMD == null)
            {
                return;
            }
            blnPrint = true;
            // The base begin-print runs before any query, so it has already run even when a query
            // below fails.
            base.m_mthBeginPrint(objMD, pdc);
            clsInhabitantRecord_VO objValue = null;
            clsHabitRecord_VO[] objHabitValue = null;
            clsAllergicRecord_VO[] objAllergicValue = null;
            clsMemberMedical_VO[] objDiseaseHistoryValue = null;
            clsOperationHistory_VO[] objOperationHistoryValue = null;
            clsWoundHistory_VO[] objWoundHistoryValue = null;
            clsBloodHistory_VO[] objBloodHistoryValue = null;
            clsFamilyMedical_VO[] objFamilyHistoryValue = null;
            string strHjalririaName = string.Empty;
            //得到系统参数
            long l = 1;
            // l starts at 1 and is overwritten by the setting read, whose keys are passed as
            // given. A result of 0 or less stops the run before any record is read.
            long lngRes = objServ1.m_lngGetSystemFunctionSettingOutStatus(null, out l, "1710", "0017");
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取系统参数失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }
            // The queries run in a fixed order and each one returns at its first failure, so no
            // later data is fetched after an error. A null record counts as a failure here, while
            // the array results below are checked only by their return code.
            lngRes = objServ.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objValue);
            if (lngRes <= 0 || objValue == null)
            {
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            lngRes = objServ.m_lngGetMenHabit(null, m_strInhabitantCode, out objHabitValue);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取居民生活习惯失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            lngRes = objServ.m_lngGetAllergic(null, m_strInhabitantCode, out objAllergicValue);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取居民过敏史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            lngRes = objServ.m_lngGetMemberDisease(null, m_strInhabitantCode, out objDiseaseHistoryValue);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取居民疾病史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            lngRes = objServ.m_lngGetWoundHistory(null, m_strInhabitantCode, out objWoundHistoryValue);
            if (lngRes <= 0)
            {
                System.Windows.Forms.MessageBox.Show("获取居民外伤史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            // When l is 1, family history and operation/blood history are queried by the patient
            // ID in objMD.strID. The family query writes into strHjalririaName, and only the
            // default layout receives that value. Any other value of l queries each history
            // separately by inhabitant code.
            if (l == 1)
            {
                if (objMD != null)
                {
                    // This overload writes a string into strHjalririaName and does not fill
                    // objFamilyHistoryValue, so m_ListFamilyHistory is not refreshed on this
                    // branch.
                    lngRes = objServ.m_lngGetFamilyHistory(null, objMD.strID, out strHjalririaName);
                    if (lngRes <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("获取居民家族史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        blnPrint = false;
                        return;
                    }

                    // One call fills both the operation array and the blood array for the patient
                    // ID.
                    lngRes = objServ.m_lngGetOperationOrBloodHistory(objMD.strID, out objOperationHistoryValue, out objBloodHistoryValue);
                    if (lngRes <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("获取居民手术史、输血史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        blnPrint = false;
                        return;
                    }
                }
            }
            else
            {
                lngRes = objServ.m_lngGetOperationHistory(null, m_strInhabitantCode, out objOperationHistoryValue);
                if (lngRes <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("获取居民手术史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }

                lngRes = objServ.m_lngGetBloodHistory(null, m_strInhabitantCode, out objBloodHistoryValue);
                if (lngRes <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("获取居民输血史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
                //家族病史
                lngRes = objServ.m_lngGetFamilyDiseases(null, m_strInhabitantCode, out objFamilyHistoryValue);
                if (lngRes <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("获取居民家族史失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
            }
        

            // Each list is created on the first run and reused by later runs on this instance. Its
            // contents are replaced only when the new array has at least one row; a null or empty
            // result leaves the earlier contents in place.
            if (m_ListAllergicRecird == null)
            {
                m_ListAllergicRecird = new List<clsAllergicRecord_VO>();
            }
            if (objAllergicValue != null && objAllergicValue.Length > 0)
            {
                m_ListAllergicRecird.Clear();
                m_ListAllergicRecird.AddRange(objAllergicValue);
            }
           
            if (m_ListDiseaseHistory == null)
            {
                m_ListDiseaseHistory = new List<clsMemberMedical_VO>();
            }
            if (objDiseaseHistoryValue != null && objDiseaseHistoryValue.Length > 0)
            {
                m_ListDiseaseHistory.Clear();
                m_ListDiseaseHistory.AddRange(objDiseaseHistoryValue);
            }
          
            if (m_ListOperationHistory == null)
            {
                m_ListOperationHistory = new List<clsOperationHistory_VO>();
            }
            if (objOperationHistoryValue != null && objOperationHistoryValue.Length > 0)
            {
                m_ListOperationHistory.Clear();
                m_ListOperationHistory.AddRange(objOperationHistoryValue);
            }
           
            if (m_ListWoundHistory == null)
            {
                m_ListWoundHistory = new List<clsWoundHistory_VO>();
            }
            if (objWoundHistoryValue != null && objWoundHistoryValue.Length > 0)
            {
                m_ListWoundHistory.Clear();
                m_ListWoundHistory.AddRange(objWoundHistoryValue);
            }
           
            if (m_ListBloodHistory == null)
            {
                m_ListBloodHistory = new List<clsBloodHistory_VO>();
            }
            if (objBloodHistoryValue != null && objBloodHistoryValue.Length > 0)
            {
                m_ListBloodHistory.Clear();
                m_ListBloodHistory.AddRange(objBloodHistoryValue);
            }

            if (m_ListFamilyHistory == null)
            {
                m_ListFamilyHistory = new List<clsFamilyMedical_VO>();
            }
            if (objFamilyHistoryValue != null && objFamilyHistoryValue.Length > 0)
            {
                m_ListFamilyHistory.Clear();
                m_ListFamilyHistory.AddRange(objFamilyHistoryValue);
            }
           

         

            if (m_ListHabitRecord == null)
            {
                m_ListHabitRecord = new List<clsHabitRecord_VO>();
            }
            if (objHabitValue != null && objHabitValue.Length > 0)
            {
                m_ListHabitRecord.Clear();
                m_ListHabitRecord.AddRange(objHabitValue);
            }
           
            // The tool is reset first and given the new data next. m_mthInitPrintContent runs
            // last, after the data is in place.
            m_objPrintTool.m_mthInitPrintTool(null);
            // Only the default layout takes the hjalriria name and the setting l. The _SB and _GB
            // layouts take only the record and lists.
            if (m_objPrintTool is clsInhabitantBaseInfoPrintTool)
            {
                (m_objPrintTool as clsInhabitantBaseInfoPrintTool).m_mthSetPrintInfo(objValue, m_ListAllergicRecird, m_ListDiseaseHistory, m_ListOperationHistory, m_ListWoundHistory, m_ListBloodHistory, m_ListFamilyHistory, strHjalririaName, (int)l);
            }
            else if (m_objPrintTool is clsInhabitantBaseInfoPrintTool_SB)
            {
                (m_objPrintTool as clsInhabitantBaseInfoPrintTool_SB).m_mthSetPrintInfo(objValue, m_ListAllergicRecird, m_ListDiseaseHistory, m_ListOperationHistory, m_ListWoundHistory, m_ListBloodHistory, m_ListFamilyHistory);
            }
            else
            {
                (m_objPrintTool as clsInhabitantBaseInfoPrintTool_GB).m_mthSetPrintInfo(objValue, m_ListAllergicRecird, m_ListDiseaseHistory, m_ListOperationHistory, m_ListWoundHistory, m_ListBloodHistory, m_ListFamilyHistory);
            }
            
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // After a failed m_mthBeginPrint, both the tool's page step and the base page step are
            // skipped, so nothing is drawn for that run.
            if (blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            // The tool is kept after its end call, so a later m_mthBeginPrint on this instance
            // uses it again.
            m_objPrintTool.m_mthEndPrint(null);
            // The tool's end call and the base end call run even when blnPrint is false.
            base.m_mthEndPrint();
        }

        /// <summary>
        /// These lists are internal, so other classes in the same assembly can read what the last
        /// m_mthBeginPrint loaded.
        /// </summary>
        internal List<clsHabitRecord_VO> m_ListHabitRecord;

        internal List<clsAllergicRecord_VO> m_ListAllergicRecird;

        internal List<clsMemberMedical_VO> m_ListDiseaseHistory;
               
        internal List<clsOperationHistory_VO> m_ListOperationHistory;
        
        internal List<clsWoundHistory_VO> m_ListWoundHistory;

        internal List<clsBloodHistory_VO> m_ListBloodHistory;

        internal List<clsFamilyMedical_VO> m_ListFamilyHistory;

        internal List<clsInMainHealthRecord_VO> m_ListMainHealthRecord;

    }
}
