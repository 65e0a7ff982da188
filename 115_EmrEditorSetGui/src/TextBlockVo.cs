/*
 * Bindable model of a text block. Each property setter stores the value and calls
 * OnPropertyChanged, inherited from clsModuelBase, with the property's own name. Two enums are
 * exposed both typed and as integers; the integer side reads negatives as zero and ignores them on
 * write. m_strDisplayText is derived on every read from the extension type, the bounds and
 * m_strValue. The three fields at the top are plain public fields and raise no notification.
 */
namespace Emr.EditorSet.Gui
{
    public class TextBlockVo : clsModuelBase
    {
        /// <summary>
        ///     存储修改是通过该字段赋值，
        /// </summary>
        public string m_strSqlContext;

        /// <summary>
        ///     存储修改时Sql参数
        /// </summary>
        public string m_strSqlParams;

        /// <summary>
        ///     存储修改的语句块名称
        /// </summary>
        public string m_strModifyBlock;

        private string strDataElementCode;
        public string m_strDataElementCode
        {
            get
            {
                return strDataElementCode;
            }
            set
            {
                strDataElementCode = value;
                OnPropertyChanged("m_strDataElementCode");
            }
        }

        private string strTextBlockId;
        public string m_strTextBlockId
        {
            get
            {
                return strTextBlockId;
            }
            set
            {
                strTextBlockId = value;
                OnPropertyChanged("m_strTextBlockId");
            }
        }

        private string strTextBlockName = "";
        public string m_strTextBlockName
        {
            get
            {
                return strTextBlockName;
            }
            set
            {
                strTextBlockName = value;
                OnPropertyChanged("m_strTextBlockName");
            }
        }

        /// <summary>
        /// Lower bound, shown in m_strDisplayText for NumberText blocks. Nothing here keeps it at
        /// or below m_dblHigherValue.
        /// </summary>
        private double dblLowerValue = 0;
        public double m_dblLowerValue
        {
            get
            {
                return dblLowerValue;
            }
            set
            {
                dblLowerValue = value;
                OnPropertyChanged("m_dblLowerValue");
            }
        }

        private double dblHigherValue = 0;
        public double m_dblHigherValue
        {
            get
            {
                return dblHigherValue;
            }
            set
            {
                dblHigherValue = value;
                OnPropertyChanged("m_dblHigherValue");
            }
        }

        private string strValue = "";
        public string m_strValue
        {
            get
            {
                return strValue;
            }
            set
            {
                strValue = value;
                OnPropertyChanged("m_strValue");
            }
        }

        /// <summary>
        /// Defaults to NormalText, so m_strDisplayText returns m_strValue until the type changes.
        /// </summary>
        private TextBlockExtType tbeType = TextBlockExtType.NormalText;
        public TextBlockExtType m_tbeType
        {
            get
            {
                return tbeType;
            }
            set
            {
                tbeType = value;
                OnPropertyChanged("m_tbeType");
            }
        }

        private string strTypeName = string.Empty;
        public string m_strTypeName
        {
            get
            {
                return strTypeName;
            }
            set
            {
                strTypeName = value;
                OnPropertyChanged("m_strTypeName");
            }
        }
        private string strDisplayText = string.Empty;
        public string m_strDisplayText
        {
            // Recomputed on each read, so a value given to the setter is overwritten on the next
            // get. For NumberText with bounds 0 and 10 it returns "0≤X≤10"; for any other type it
            // returns m_strValue. Changing the bounds, the type or m_strValue raises no
            // notification under this name.
            get
            {
                if (m_tbeType == TextBlockExtType.NumberText)
                {
                    strDisplayText = string.Format("{0}≤X≤{1}", this.m_dblLowerValue, this.m_dblHigherValue);
                }
                else
                    strDisplayText = m_strValue;
                return strDisplayText;
            }
            set
            {
                strDisplayText = value;
                OnPropertyChanged("m_strDisplayText");
            }
        }
        /// <summary>
        /// Integer view of m_tbeType; a negative enum value reads as 0.
        /// </summary>
        public int m_intTextBlockExtType
        {
            get
            {
                int intResult = (int)tbeType;
                if (intResult < 0) intResult = 0;
                return intResult;
            }
            set
            {
                // Negative values are ignored. Other values are cast without a range check and
                // assigned through m_tbeType, so its notification fires. m_strTypeName is set from
                // the enum description only when one is found; otherwise the old name stays.
                if (value >= 0)
                {
                    m_tbeType = (TextBlockExtType)value;
                    string strTypeName = TextBlockExtTypeArr.m_strGetEnumDescpt<TextBlockExtType>(value);
                    if (!string.IsNullOrEmpty(strTypeName))
                        m_strTypeName = strTypeName;
                }
            }
        }

        /// <summary>
        /// Defaults to All.
        /// </summary>
        private EmrSignType signType = EmrSignType.All;
        public EmrSignType m_signType
        {
            get
            {
                return signType;
            }
            set
            {
                signType = value;
                OnPropertyChanged("m_signType");
            }
        }
        public int m_intEmrSignType
        {
            get
            {
                int intResult = (int)signType;
                if (intResult < 0) intResult = 0;
                return intResult;
            }
            // Writes the backing field directly, so no notification is raised for m_signType or
            // for this property. Negative values are ignored.
            set
            {
                if (value >= 0)
                {
                    signType = (EmrSignType)value;
                    string strTypeName = EmrSignTypeArr.m_strGetEnumDescpt<EmrSignType>(value);
                }
            }
        }

        private bool blnIsDeleteFlag;
        public bool m_blnIsDeleteFlag
        {
            get
            {
                return blnIsDeleteFlag;
            }
            set
            {
                blnIsDeleteFlag = value;
                OnPropertyChanged("m_blnIsDeleteFlag");
            }
        }
        private bool blnIsCheckNumRange;
        public bool m_blnIsCheckNumRange
        {
            get
            {
                return blnIsCheckNumRange;
            }
            set
            {
                blnIsCheckNumRange = value;
                OnPropertyChanged("m_blnIsCheckNumRange");
            }
        }

        /// <summary>
        /// //病历中对应VO的赋值属性的名称(如"Patient_VO.Symp_Change_Reason")
        /// </summary>
        private string strPatient_VO_Member;
        public string m_strPatient_VO_Member
        {
            get
            {
                return strPatient_VO_Member;
            }
            set
            {
                strPatient_VO_Member = value;
                OnPropertyChanged("m_strPatient_VO_Member");
            }
        }
        private int intCaseElementDspMode;
        public int m_intCaseElementDspMode
        {
            get
            {
                return intCaseElementDspMode;
            }
            set
            {
                intCaseElementDspMode = value;
                OnPropertyChanged("m_intCaseElementDspMode");
            }
        }

        private string IsSelectBlock;

        public string m_strIsSelectBlock
        {
            get { return IsSelectBlock; }
            set { IsSelectBlock = value; OnPropertyChanged("m_strIsSelectBlock"); }
        }

        private bool blnIsSelect;
        public bool m_blnIsSelect
        {
            get { return blnIsSelect; }
            set { blnIsSelect = value; OnPropertyChanged("m_blnIsSelect"); }
        }
    }
}
