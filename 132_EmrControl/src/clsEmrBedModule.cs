/*
 * Wraps one bed's value object so a UI can bind to it. The setters write straight into the wrapped
 * object and then raise PropertyChanged with the property's name. The read-only properties turn
 * the in-bed patient's fields into display text: bed labels, patient names with status marks,
 * condition and nursing-level words, and a hover text. The hover text is built lazily and cached
 * in a private field, and only setting the in-bed patient or the bed code clears that cache. The
 * wrapped object must be set through the constructor before any property is read, because every
 * accessor goes through it.
 */
using jalmeDor.Emr.ValueObject;
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace EmrControl
{
    /// <summary>
    /// 单个病床模块
    /// </summary>
    public class clsEmrBedModule : INotifyPropertyChanged
    {
        #region   属性

        /// <summary>
        /// ToolTip属性设置
        /// </summary>
        private string strToolTip = null;
        /// <summary>
        /// Backing object for every wrapped property; assigning it directly raises no change
        /// notification and leaves any cached hover text as it was.
        /// </summary>
        public jalmeDor.Emr.ValueObject.clsEmrBed_VO m_objEmrBedVO { set; get; }
        public bool m_bnlIsCross = false; //床位使用时间跨年度标志 

        /// <summary>
        /// Keeps the given value object as the store behind all properties; nothing is checked
        /// here, so a null argument only shows up when a property reads through it.
        /// </summary>
        public clsEmrBedModule(clsEmrBed_VO p_objEmrBedVO)
        {
            this.m_objEmrBedVO = p_objEmrBedVO;
        }

        /// <summary>
        /// Each setter below writes into m_objEmrBedVO and then notifies with its own property name
        /// so bound controls refresh; the notification fires even when the new value equals the old
        /// one.
        /// </summary>
        public double m_dblAIRRATE_MNY
        {
            get { return m_objEmrBedVO.m_dblAIRRATE_MNY; }
            set
            {
                m_objEmrBedVO.m_dblAIRRATE_MNY = value;
                OnPropertyChanged("m_dblAIRRATE_MNY");
            }
        }
        public double m_dblRATE_MNY
        {
            get { return m_objEmrBedVO.m_dblRATE_MNY; }
            set
            {
                m_objEmrBedVO.m_dblRATE_MNY = value;
                OnPropertyChanged("m_dblRATE_MNY");
            }
        }
        public int m_intCATEGORY_INT
        {
            get { return m_objEmrBedVO.m_intCATEGORY_INT; }
            set
            {
                m_objEmrBedVO.m_intCATEGORY_INT = value;
                OnPropertyChanged("m_intCATEGORY_INT");
            }
        }
        public int m_intSEX_INT
        {
            get { return m_objEmrBedVO.m_intSEX_INT; }
            set
            {
                m_objEmrBedVO.m_intSEX_INT = value;
                OnPropertyChanged("m_intSEX_INT");
            }
        }
        public int m_intSTATUS_INT
        {
            get { return m_objEmrBedVO.m_intSTATUS_INT; }
            set
            {
                m_objEmrBedVO.m_intSTATUS_INT = value;
                OnPropertyChanged("m_intSTATUS_INT");
            }
        }
        public clsEmrInBedPatient_VO m_objInbedPatient
        {
            get { return m_objEmrBedVO.m_objInbedPatient; }
            set
            {
                m_objEmrBedVO.m_objInbedPatient = value;
                // A new patient changes almost every line of the hover text, so the cache is
                // dropped before the notification goes out.
                strToolTip = null;
                OnPropertyChanged("m_objInbedPatient");
            }
        }
        public string m_strAREAID_CHR
        {
            get { return m_objEmrBedVO.m_strAREAID_CHR; }
            set
            {
                m_objEmrBedVO.m_strAREAID_CHR = value;
                OnPropertyChanged("m_strAREAID_CHR");
            }
        }
        public string m_strBEDID_CHR
        {
            get { return m_objEmrBedVO.m_strBEDID_CHR; }
            set
            {
                m_objEmrBedVO.m_strBEDID_CHR = value;
                OnPropertyChanged("m_strBEDID_CHR");
            }
        }
        public string m_strCHARGEITEMID_CHR
        {
            get { return m_objEmrBedVO.m_strCHARGEITEMID_CHR; }
            set
            {
                m_objEmrBedVO.m_strCHARGEITEMID_CHR = value;
                OnPropertyChanged("m_strCHARGEITEMID_CHR");
            }
        }

        public string m_strCODE_CHR
        {
            // Reading appends 床 to the stored code, so a stored "12" reads as "12床", while the
            // setter stores its value as given; feeding a read value back into the setter stores
            // the suffix with it.
            get { return m_objEmrBedVO.m_strCODE_CHR+"床"; }
            set
            {
                m_objEmrBedVO.m_strCODE_CHR = value;
                // The bed code forms the first line of the hover text, so the cache is cleared.
                strToolTip = null;
                OnPropertyChanged("m_strCODE_CHR");
            }
        }
     

        /// <summary>
        /// 病情状态
        /// </summary>
        public string m_strSTATE
        {
            // This and the patient-derived properties below read m_objInbedPatient without a null
            // check, so they expect an occupied bed; only m_strLASTNAME_VCHR, m_strLastName and
            // the hover text handle an empty bed.
            get { return m_strGetState(m_objInbedPatient.m_intSTATE_INT); }
        }

        /// <summary>
        /// 护理级别
        /// </summary>
        public string m_strNurseClass
        {
            get { return m_strGetNurseClass(m_objInbedPatient.m_intNurseClass); }
        }

      public   int  m_intNurseClass
        {
            get { return m_objInbedPatient.m_intNurseClass; }
        }

      public   string m_strCaseDoctorName
        {
          // A null, empty or whitespace-only doctor name shows as 无.
          get { return string.IsNullOrWhiteSpace(m_objInbedPatient.m_strCaseDoctorName) ? "无" : m_objInbedPatient.m_strCaseDoctorName; }
        }

        public string m_strLASTNAME_VCHR
        {
            // An empty bed reads 空床 instead of a name.
            get { return m_objEmrBedVO.m_objInbedPatient == null ? "空床" : m_objInbedPatient.m_strLASTNAME_VCHR; }
        }

        public string m_strLastName
        {
            get
            {
                // An empty bed gives 空床; patient status 2 marks the name, so a name X becomes
                // X(预); any other status returns the plain name.
                if (m_objEmrBedVO.m_objInbedPatient == null)
                    return "空床";
                else if (m_objInbedPatient.m_intPSTATUS_INT == 2)
                    return m_objInbedPatient.m_strLASTNAME_VCHR + "(预)";
                else
                    return m_objInbedPatient.m_strLASTNAME_VCHR;
            }
        }

        public string m_strAGESHORT_CHR
        {
            get { return m_objInbedPatient.m_strAGESHORT_CHR; }
        }

        public string m_strSEX_CHR
        {
            get { return m_objInbedPatient.m_strSEX_CHR; }
        }

        public string m_strDiagnos
        {
            get { return m_objInbedPatient.m_strDiagnos; }
        }

        public int m_intPStatus
        {
            get { return m_objInbedPatient.m_intPSTATUS_INT; }
        }


        /// <summary>
        ///  鼠标提示文本
        /// </summary>
        public string m_strToolTip
        {
            get
            {
                // Built on the first read and then cached; setting the in-bed patient or the bed code
                // clears the cache, so the hover text is rebuilt on the next read.
                if (strToolTip == null)
                {
                    StringBuilder builder = new StringBuilder();
                    // Goes through m_strCODE_CHR, so this first line already carries the 床 suffix.
                    builder.AppendLine(" 床　　号：" + m_strCODE_CHR);
                    if (m_objInbedPatient != null)
                    {
                        // Status 2 appends (预出院) and status 4 appends (请假) to the name, and other
                        // statuses add nothing. The admission time uses a fixed year-month-day
                        // hour-minute pattern. The doctor line uses the raw name rather than
                        // m_strCaseDoctorName, so a blank name stays blank here instead of showing
                        // 无.
                        builder.Append(
                         " 住 院 号：" + m_objInbedPatient.m_strHISInPatientID + "\r\n"
                        + " 病人姓名：" + m_objInbedPatient.m_strLASTNAME_VCHR + (m_objInbedPatient.m_intPSTATUS_INT == 2 ? "(预出院)" : m_objInbedPatient.m_intPSTATUS_INT == 4 ? "(请假)" : "") + "\r\n"
                        + " 病人性别：" + m_objInbedPatient.m_strSEX_CHR + "\r\n"
                        + " 病人年龄：" + m_objInbedPatient.m_strAGESHORT_CHR + "\r\n"
                        + " 病情状态：" + m_strSTATE + "\r\n"
                        + " 护理级别：" + m_strNurseClass + "\r\n"
                        + " 入院时间：" + m_objInbedPatient.m_dtmHISInDate.ToString("yyyy年MM月dd日 HH时mm分") + "\r\n"
                        + " 主治医生：" + m_objInbedPatient.m_strCaseDoctorName + "\r\n"
                        + " 入院诊断：" + m_objInbedPatient.m_strDiagnos + "\r\n"
                        );
                    }
                    else
                    {
                        builder.Append(" 病床状态: 空床\r\n");
                    }
                    strToolTip = builder.ToString();
                }
                return strToolTip;
            }
        }

        /// <summary>
        /// 转换病人状态(枚举转换) 1危 2 急 其他一般
        /// </summary>
        private string m_strGetState(int p_intState)
        {
            // Any value other than 1 or 2, including 0 or a negative number, falls through to 一般.
            if (p_intState == 1)
            {
                return "危";
            }
            else if (p_intState == 2)
            {
                return "急";
            }
            else
                return "一般";
        }
        /// <summary>
        /// 住院病人护理级别
        /// </summary>
        private string m_strGetNurseClass(int p_intNurseClass)
        {
            // Only levels 0 to 3 are mapped; any other level yields an empty string, which leaves
            // the 护理级别 line of the hover text with no value.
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
            else return "";
        }

        #endregion

        #region 病人属性
        /// <summary>
        /// 住院日期
        /// </summary>
        public String m_strHISInDate
        {
            // Uses the default ToString format rather than the fixed pattern used in the hover
            // text, so the result follows the current formatting settings.
            get { return m_objInbedPatient.m_dtmHISInDate.ToString(); }
        }

        /// <summary>
        ///预出院日期
        /// </summary>
        public String m_strHISOutDate
        {
            get { return m_objInbedPatient.m_strHISOutDate.ToString(); }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        public String m_strHISInPatientID
        {
            get { return m_objInbedPatient.m_strHISInPatientID; }
        }
        /// <summary>
        /// 科室名字
        /// </summary>
        public String m_strDEPTNAME_CHR
        {
            get { return m_objInbedPatient.m_strDEPTNAME_CHR; }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; with none, a setter just updates the
        /// value object.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
