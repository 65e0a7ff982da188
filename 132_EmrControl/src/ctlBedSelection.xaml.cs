/*
 * Turns rows of bed data into bed entries in the dgvBed grid and reports which bed the user
 * double-clicks. m_mthInitBed passes each DataRow to m_objGetEmrBed_VO, which builds a bed value
 * object and, when the row carries a patient id, the patient lying in that bed. Each grid item
 * keeps that bed object alongside the bed code, name and sex it displays. On a double-click,
 * dgvBed_MouseDoubleClick takes the stored bed object from the selected item and hands it to
 * evtBedChanged subscribers.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace EmrControl
{
    public partial class ctlBedSelection : UserControl
    {
        public ctlBedSelection()
        {
            InitializeComponent();

        }


        /// <summary>
        /// 显示床位列表
        /// </summary>
        /// <param name="dtb">床位信息</param>
        public void m_mthInitBed(DataTable dtb)
        {
            // A new collection replaces the grid's source on every call, so earlier beds are
            // dropped rather than merged; an empty table leaves the grid empty.
            ObservableCollection<clsBedItem> collection = new ObservableCollection<clsBedItem>();
            foreach (DataRow rowResult in dtb.Rows)
            {
                clsEmrBed_VO oblBed = this.m_objGetEmrBed_VO(rowResult);

                clsBedItem objBedItem = new clsBedItem();
                objBedItem.m_objEmrBed_VO = oblBed;
                objBedItem.m_strBedCode = oblBed.m_strCODE_CHR; //床号
                // Unoccupied beds come back from m_objGetEmrBed_VO with no patient object, so
                // their name and sex stay unset and only the bed code shows.
                if (oblBed.m_objInbedPatient != null)
                {
                    objBedItem.m_strName = oblBed.m_objInbedPatient.m_strLASTNAME_VCHR;//姓名  
                    objBedItem.m_strSex = oblBed.m_objInbedPatient.m_strSEX_CHR;//性别
                }
                
                collection.Add(objBedItem);
            }

            dgvBed.ItemsSource = collection;

        }

        /// <summary>
        /// 加载病人基本信息
        /// </summary>
        /// <param name="p_rowResult">datatable中的datarow</param>
        /// <returns></returns>
        public clsEmrBed_VO m_objGetEmrBed_VO(DataRow p_rowResult)
        {
            clsEmrBed_VO objItem = new clsEmrBed_VO();
            DataRow row = p_rowResult;
            // iTemp, dblTemp and dtmTemp are reused scratch outputs for the TryParse calls below;
            // each numeric or date field gets either the parsed value or a fixed default, so an
            // empty or unparsable cell does not throw here.
            int iTemp = 0;
            Double dblTemp = 0;
            // 1900-01-01 is the value kept for any date that cannot be parsed.
            DateTime dtmMINDATE = new DateTime(1900, 1, 1);
            DateTime dtmTemp = dtmMINDATE;
            // The patient object is created up front and thrown away below if the row has no
            // patient id.
            objItem.m_objInbedPatient = new clsEmrInBedPatient_VO();

            objItem.m_strBEDID_CHR = row["BEDID_CHR"].ToString();
            objItem.m_strAREAID_CHR = row["AREAID_CHR"].ToString();
            objItem.m_strCODE_CHR = row["CODE_CHR"].ToString();
            // Example: a DBNull BEDSTATUS_INT turns into an empty string, TryParse fails, and the
            // status falls back to eBedStatus.Empty; the two rate fields fall back to 1, not 0.
            if (int.TryParse(row["BEDSTATUS_INT"].ToString(), out iTemp)) objItem.m_intSTATUS_INT = iTemp; else objItem.m_intSTATUS_INT = (int)eBedStatus.Empty;
            if (Double.TryParse(row["RATE_MNY"].ToString(), out dblTemp)) objItem.m_dblRATE_MNY = dblTemp; else objItem.m_dblRATE_MNY = 1;
            iTemp = 0;
            if (int.TryParse(row["SEX_INT"].ToString(), out iTemp)) objItem.m_intSEX_INT = iTemp; else objItem.m_intSEX_INT = (int)eGender.Unknown;
            iTemp = 0;
            if (int.TryParse(row["CATEGORY_INT"].ToString(), out iTemp)) objItem.m_intCATEGORY_INT = iTemp; else objItem.m_intCATEGORY_INT = (int)eINBreadClass.Odinary;
            dblTemp = 0;
            if (Double.TryParse(row["AIRRATE_MNY"].ToString(), out dblTemp)) objItem.m_dblAIRRATE_MNY = dblTemp; else objItem.m_dblAIRRATE_MNY = 1;
            objItem.m_strCHARGEITEMID_CHR = row["CHARGEITEMID_CHR"].ToString();

            // Only a DBNull patient id marks the bed as unoccupied; an empty string would still
            // take the else branch and fill in a patient.
            if (row["PATIENTID_CHR"] is System.DBNull)
            {
                objItem.m_objInbedPatient = null;
            }
            else
            {
                objItem.m_objInbedPatient.m_strPATIENTID_CHR = row["PATIENTID_CHR"].ToString();
                // The EMR inpatient id and the HIS inpatient id are each copied into two fields,
                // and the EMR date is kept both as raw text here and as a parsed DateTime further
                // down.
                objItem.m_objInbedPatient.m_strINPATIENTID_CHR = row["EMRINPATIENTID"].ToString();
                objItem.m_objInbedPatient.m_strINPATIENT_DAT = row["EMRINPATIENTDATE"].ToString();
                iTemp = 0;
                if (int.TryParse(row["STATE_INT"].ToString(), out iTemp)) objItem.m_objInbedPatient.m_intSTATE_INT = iTemp; else objItem.m_objInbedPatient.m_intSTATE_INT = (int)ePatientState.INSECHUDA;
                iTemp = 0;
                // The nursing class becomes -1 when the cell is empty or not a whole number.
                if (int.TryParse(row["NURSING_CLASS"].ToString(), out iTemp)) objItem.m_objInbedPatient.m_intNurseClass = iTemp; else objItem.m_objInbedPatient.m_intNurseClass = -1;
                objItem.m_objInbedPatient.m_strLASTNAME_VCHR = row["LASTNAME_VCHR"].ToString();
                objItem.m_objInbedPatient.m_strSEX_CHR = row["SEX_CHR"].ToString();
                objItem.m_objInbedPatient.m_strBIRTH_DAT = row["BIRTH_DAT"].ToString();
                objItem.m_objInbedPatient.m_strREGISTERID_CHR = row["REGISTERID_CHR"].ToString();
                objItem.m_objInbedPatient.m_strDEPTID_CHR = row["DEPTID_CHR"].ToString();
                objItem.m_objInbedPatient.m_strAREAID_CHR = row["AREAID_CHR"].ToString();
                objItem.m_objInbedPatient.m_strCODE_CHR = row["CODE_CHR"].ToString();
                objItem.m_objInbedPatient.m_strBEDID_CHR = row["BEDID_CHR"].ToString();
                objItem.m_objInbedPatient.m_strEXTENDID_VCHR = row["HISINPATIENTID_CHR"].ToString();
                iTemp = 0;
                if (int.TryParse(row["INPATIENTCOUNT_INT"].ToString(), out iTemp)) objItem.m_objInbedPatient.m_intINPATIENTCOUNT_INT = iTemp; else objItem.m_objInbedPatient.m_intINPATIENTCOUNT_INT = 1;
                iTemp = 0;
                if (int.TryParse(row["PSTATUS_INT"].ToString(), out iTemp)) objItem.m_objInbedPatient.m_intPSTATUS_INT = iTemp; else objItem.m_objInbedPatient.m_intPSTATUS_INT = (int)eActivityPState.NORMAIL;

                objItem.m_objInbedPatient.m_strEMRInPatientID = row["EMRINPATIENTID"].ToString();
                objItem.m_objInbedPatient.m_strHISInPatientID = row["HISINPATIENTID_CHR"].ToString();
                if (DateTime.TryParse(row["emrinpatientdate"].ToString(), out dtmTemp)) objItem.m_objInbedPatient.m_dtmEMRInDate = dtmTemp; else objItem.m_objInbedPatient.m_dtmEMRInDate = dtmMINDATE;
                // TryParse overwrites dtmTemp anyway, setting DateTime.MinValue on failure, which
                // the else branch then replaces with 1900-01-01.
                dtmTemp = dtmMINDATE;
                if (DateTime.TryParse(row["hisinpatientdate"].ToString(), out dtmTemp)) objItem.m_objInbedPatient.m_dtmHISInDate = dtmTemp; else objItem.m_objInbedPatient.m_dtmHISInDate = dtmMINDATE;

                Int32 iAge = 0;
                // Age is computed from the birth date text against the HIS admission date, not the
                // EMR one, together with a global setting; the same text is stored as both short
                // and long age, and the numeric age comes back through iAge.
                string strAge = clsCalculateAge.s_strCalAge(objItem.m_objInbedPatient.m_strBIRTH_DAT, objItem.m_objInbedPatient.m_dtmHISInDate,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out iAge);

                objItem.m_objInbedPatient.m_strAGESHORT_CHR = strAge;
                objItem.m_objInbedPatient.m_strAGELONG_CHR = strAge;
                objItem.m_objInbedPatient.m_intAge = iAge;
                //床头卡增加主治医师、诊断、就诊卡号
                objItem.m_objInbedPatient.m_strCaseDoctorId = row["casedoctor_chr"].ToString();
                objItem.m_objInbedPatient.m_strCaseDoctorName = row["casedoctorname"].ToString();
                objItem.m_objInbedPatient.m_strDiagnos = row["diagnose_vchr"].ToString();
                objItem.m_objInbedPatient.m_strPatientCardID_VCHR = row["patientcardid_chr"].ToString();
            }
            return objItem;
        }

        
        /// <summary>
        /// 双击触发消息
        /// </summary>
        public event BedSelectedEventHandler evtBedChanged;
        public delegate void BedSelectedEventHandler(object sender, clsBedDataEventArg e);
        /// <summary>
        /// Raises evtBedChanged with the bed object stored on the selected row; nothing happens
        /// when no row is selected or no handler is attached.
        /// </summary>
        private void dgvBed_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (dgvBed.SelectedItem != null)
            {
                clsBedItem temp = dgvBed.SelectedItem as clsBedItem;
                clsBedDataEventArg oEvent = new clsBedDataEventArg(temp.m_objEmrBed_VO);
                if (evtBedChanged != null)
                    evtBedChanged(this, oEvent);
            }
        }

    }
}
