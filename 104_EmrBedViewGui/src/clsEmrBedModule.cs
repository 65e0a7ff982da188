/*
 * Wraps one bed record for data binding: each writable property reads and writes the matching
 * field of the held value object and then raises PropertyChanged under its own name. Read-only
 * properties derive display text from the in-bed patient, such as a condition label, a
 * nursing-class label and a name or empty-bed placeholder. The tooltip text is built lazily and
 * cached in a private field. Only the setters for the in-bed patient and the bed code clear that
 * cache.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor.Emr.ValueObject;
using System.ComponentModel;

namespace Emr.BedView.Gui
{
    public class clsEmrBedModule : INotifyPropertyChanged
    {
        /// <summary>
        /// Cached tooltip text; null means it must be rebuilt on the next read of m_strToolTip.
        /// </summary>
        private String strToolTip = null;
        /// <summary>
        /// Keeps the given object itself, so this wrapper and any other holder of it see the same
        /// field values.
        /// </summary>
        public clsEmrBedModule(clsEmrBed_VO p_objEmrBedVO) 
        {
            this.m_objEmrBedVO = p_objEmrBedVO;
        }

        public clsEmrBed_VO m_objEmrBedVO { get; set; }

        /// <summary>
        /// Every setter below writes through to m_objEmrBedVO before notifying, so a listener that
        /// re-reads the property in its handler already gets the new value.
        /// </summary>
        public double m_dblAIRRATE_MNY
        {
            get { return m_objEmrBedVO.m_dblAIRRATE_MNY; }
            set { m_objEmrBedVO.m_dblAIRRATE_MNY = value; OnPropertyChanged("m_dblAIRRATE_MNY"); }
        }
        public double m_dblRATE_MNY
        {
            get { return m_objEmrBedVO.m_dblRATE_MNY; }
            set { m_objEmrBedVO.m_dblRATE_MNY = value;  OnPropertyChanged("m_dblRATE_MNY"); }
        }
        public int m_intCATEGORY_INT
        {
            get { return m_objEmrBedVO.m_intCATEGORY_INT; }
            set { m_objEmrBedVO.m_intCATEGORY_INT = value; OnPropertyChanged("m_intCATEGORY_INT"); }
        }
        public int m_intSEX_INT
        {
            get { return m_objEmrBedVO.m_intSEX_INT; }
            set { m_objEmrBedVO.m_intSEX_INT = value; OnPropertyChanged("m_intSEX_INT"); }
        }
        public int m_intSTATUS_INT
        {
            get { return m_objEmrBedVO.m_intSTATUS_INT; }
            set { m_objEmrBedVO.m_intSTATUS_INT = value; OnPropertyChanged("m_intSTATUS_INT"); }
        }
        public clsEmrInBedPatient_VO m_objInbedPatient
        {
            get { return m_objEmrBedVO.m_objInbedPatient; }
            // Clears the cached tooltip, because the tooltip lists this patient's fields.
            set { m_objEmrBedVO.m_objInbedPatient = value; strToolTip = null; OnPropertyChanged("m_objInbedPatient"); }
        }
        public String m_strAREAID_CHR
        {
            get { return m_objEmrBedVO.m_strAREAID_CHR; }
            set { m_objEmrBedVO.m_strAREAID_CHR = value; OnPropertyChanged("m_strAREAID_CHR"); }
        }
        public String m_strBEDID_CHR
        {
            get { return m_objEmrBedVO.m_strBEDID_CHR; }
            set { m_objEmrBedVO.m_strBEDID_CHR = value; OnPropertyChanged("m_strBEDID_CHR"); }
        }
        public String m_strCHARGEITEMID_CHR
        {
            get { return m_objEmrBedVO.m_strCHARGEITEMID_CHR; }
            set { m_objEmrBedVO.m_strCHARGEITEMID_CHR = value; OnPropertyChanged("m_strCHARGEITEMID_CHR"); }
        }
        public String m_strCODE_CHR
        {
            // Reading appends a fixed suffix character to the stored code, while writing stores
            // the value as given. Writing back a value that was read therefore stores the suffix
            // twice.
            get { return m_objEmrBedVO.m_strCODE_CHR+"床"; }
            // Clears the cached tooltip, because its first line shows this code.
            set { m_objEmrBedVO.m_strCODE_CHR = value; strToolTip = null; OnPropertyChanged("m_strCODE_CHR"); }
        }
        public string m_strSTATE
        {
            // Reads through m_objInbedPatient, so this and the other patient-based getters that do
            // no null check expect a patient to be present.
            get { return m_strGetState(m_objInbedPatient.m_intSTATE_INT); }
        }
        public string m_strNurseClass
        {
            get { return m_strGetNurseClass(m_objInbedPatient.m_intNurseClass); }
        }
        public int m_intNurseClass
        {
            get { return m_objInbedPatient.m_intNurseClass; }
        }
        public String m_strCaseDoctorName
        { 
            get 
            {
                // Whitespace-only or null names count as absent and give the fixed placeholder
                // instead.
                if (!String.IsNullOrWhiteSpace(m_objInbedPatient.m_strCaseDoctorName)) 
                {
                    return m_objInbedPatient.m_strCaseDoctorName;
                }
                return "无";
            }
        }
        public String m_strLASTNAME_VCHR
        {
            get 
            {
                // Tests the value object's patient directly; a null patient returns the empty-bed
                // label instead of a name.
                if (m_objEmrBedVO.m_objInbedPatient == null) 
                {
                    return "空床";
                }
                else  
                {
                    return m_objInbedPatient.m_strLASTNAME_VCHR;
                }
            }
        }
        public String m_strAGESHORT_CHR
        {
            get { return this.m_objInbedPatient.m_strAGESHORT_CHR; }
        }
        public String m_strSEX_CHR
        {
            get { return this.m_objInbedPatient.m_strSEX_CHR; }
        }
        /// <summary>
        /// Built on the first read, then cached in strToolTip and returned as is on later reads
        /// until the in-bed patient or bed code is set. An occupied bed gets one line per patient field, and an empty bed gets a single
        /// status line.
        /// </summary>
        public String m_strToolTip
        {
            get
            {
                if (strToolTip == null)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.AppendLine(" 床　　号：" + m_strCODE_CHR);

                    if (m_objInbedPatient != null)
                    { 
                        // A PSTATUS_INT of 2 or 4 adds its own bracketed marker after the name;
                        // any other value adds nothing. For example, 4 gives the name followed by
                        // the leave marker.
                        strBuilder.Append(" 住 院 号："+ m_objInbedPatient.m_strHISInPatientID 
                            + "\r\n 病人姓名：" + m_objInbedPatient.m_strLASTNAME_VCHR+ ( m_objInbedPatient.m_intPSTATUS_INT == 2 ? "(预出院)" : m_objInbedPatient.m_intPSTATUS_INT == 4 ? "(请假)" : "")
                            + "\r\n 病人性别：" + m_objInbedPatient.m_strSEX_CHR 
                            + "\r\n 病人年龄：" + m_objInbedPatient.m_strAGESHORT_CHR 
                            + "\r\n 病情状态：" + m_strSTATE 
                            + "\r\n 护理级别：" + m_strNurseClass 
                            + "\r\n 入院时间：" + m_objInbedPatient.m_dtmHISInDate.ToString("yyyy年MM月dd日 HH时mm分") 
                            + "\r\n 主治医生：" + m_objInbedPatient.m_strCaseDoctorName 
                            + "\r\n 入院诊断：" + m_objInbedPatient.m_strDiagnos
                            + "\r\n"); 
                    }
                    else
                    {
                        strBuilder.Append(" 病床状态: 空床\r\n");
                    }

                    // Cached until one of the two invalidating setters runs. Changes made directly
                    // to the patient object's fields are not reflected until then.
                    strToolTip = strBuilder.ToString();
                }
                return strToolTip;
            }
        }
        /// <summary>
        /// Only 1 and 2 have their own labels. Every other value, including 0 and negatives, falls
        /// to the general label.
        /// </summary>
        private string m_strGetState(int p_intState)
        {
            if (p_intState == 1)
            {
                return "危";
            }
            else if (p_intState == 2)
            {
                return "急";
            }
            else
            {
                return "一般";
            }
        }
        /// <summary>
        /// Maps 0 through 3 to the four nursing-level labels. Any value outside that range gives an
        /// empty string, so the tooltip line shows no level.
        /// </summary>
        private string m_strGetNurseClass(int p_intNurseClass)
        {
            if (p_intNurseClass == 0)
            {
                return "特级护理";
            }
            else if (p_intNurseClass == 1)
            {
                return "一级护理";
            }
            else if (p_intNurseClass == 2)
            {
                return "二级护理";
            }
            else if (p_intNurseClass == 3)
            {
                return "三级护理";
            }
            return "";
        }
        public string m_strHISInDate
        {
            get { return this.m_objInbedPatient.m_dtmHISInDate.ToString(); }
        }
        public string m_strHISOutDate
        {
            get { return this.m_objInbedPatient.m_strHISOutDate.ToString(); }
        }
        public string m_strHISInPatientID
        {
            get { return this.m_objInbedPatient.m_strHISInPatientID; }
        }
        public String m_strDEPTNAME_CHR
        {
            get { return m_objInbedPatient.m_strDEPTNAME_CHR; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check lets setters run when nothing is subscribed. The name passed must match
        /// the property name exactly for bindings to refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
