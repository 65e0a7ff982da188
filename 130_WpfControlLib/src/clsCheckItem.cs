namespace WpfControlLib
{
    /// <summary>
    /// 项目信息
    /// </summary>
    public class clsCheckItem
    {
        /// <summary>
        /// Plain holder for one exam report. Every string property starts as null, and no setter
        /// checks or trims its value, so readers must handle null as well as empty text. The two
        /// int members at the end are public fields, not properties, so WPF binding paths cannot
        /// read them. An item never assigned keeps m_intDataSource at 0 and m_intDataType at -1.
        /// </summary>
        public clsCheckItem()
        { }

        /// <summary>
        /// 患者姓名
        /// </summary>
        private string _strPatientName;

        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName
        {
            get { return _strPatientName; }
            set { _strPatientName = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        private string _strSex;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex
        {
            get { return _strSex; }
            set { _strSex = value; }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        private string _strAge;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge
        {
            // Age is stored exactly as supplied; nothing here parses it into a number.
            get { return _strAge; }
            set { _strAge = value; }
        }

        /// <summary>
        /// 申请单号
        /// </summary>
        private string _strOrderNo;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strOrderNo
        {
            get { return _strOrderNo; }
            set { _strOrderNo = value; }
        }

        /// <summary>
        /// 床号
        /// </summary>
        private string _strBedNo;

        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo
        {
            get { return _strBedNo; }
            set { _strBedNo = value; }
        }

        /// <summary>
        /// 科室名称
        /// </summary>
        private string _strDeptName;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName
        {
            get { return _strDeptName; }
            set { _strDeptName = value; }
        }

        /// <summary>
        /// 报告项目
        /// </summary>
        private string _strExamineName;

        /// <summary>
        /// 报告项目
        /// </summary>
        public string m_strExamineName
        {
            get { return _strExamineName; }
            set { _strExamineName = value; }
        }

        /// <summary>
        /// 检查所见
        /// </summary>
        private string _strExaminedesc;

        /// <summary>
        /// 检查所见
        /// </summary>
        public string m_strExaminedesc
        {
            get { return _strExaminedesc; }
            set { _strExaminedesc = value; }
        }

        /// <summary>
        /// 报告结果
        /// </summary>
        private string _strExamineprompt;

        /// <summary>
        /// 报告结果
        /// </summary>
        public string m_strExamineprompt
        {
            get { return _strExamineprompt; }
            set { _strExamineprompt = value; }
        }

        /// <summary>
        /// 报告日期
        /// </summary>
        private string _strExaminedate;

        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strExaminedate
        {
            // The report date is kept as text rather than a DateTime. Sorting or comparing on it
            // works character by character, and nothing checks its format.
            get { return _strExaminedate; }
            set { _strExaminedate = value; }
        }

        /// <summary>
        /// 报告医生
        /// </summary>
        private string _strReportdoctorName;

        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strReportdoctorName
        {
            get { return _strReportdoctorName; }
            set { _strReportdoctorName = value; }
        }

        /// <summary>
        /// 审核医生
        /// </summary>
        private string _strAduitdoctorName;

        /// <summary>
        /// 审核医生
        /// </summary>
        public string m_strAduitdoctorName
        {
            get { return _strAduitdoctorName; }
            set { _strAduitdoctorName = value; }
        }

        /// <summary>
        /// 检查医生
        /// </summary>
        private string _strOprdoctorName;

        /// <summary>
        /// 检查医生
        /// </summary>
        public string m_strOprdoctorName
        {
            get { return _strOprdoctorName; }
            set { _strOprdoctorName = value; }
        }

        /// <summary>
        /// 影像类别
        /// </summary>
        private string _strCategoryName;

        /// <summary>
        /// 影像类别
        /// </summary>
        public string m_strCategoryName
        {
            get { return _strCategoryName; }
            set { _strCategoryName = value; }
        }

        /// <summary>
        /// 影像号
        /// </summary>
        private string _strHisinpatientid;

        /// <summary>
        /// 影像号
        /// </summary>
        public string m_strHisinpatientid
        {
            get { return _strHisinpatientid; }
            set { _strHisinpatientid = value; }
        }

        /// <summary>
        /// 影像报告ID
        /// </summary>
        private string _strReportid;

        /// <summary>
        /// 影像报告ID
        /// </summary>
        public string m_strReportid
        {
            // The report ID is a string, so IDs that look numeric compare as text. For example,
            // "10" sorts before "9".
            get { return _strReportid; }
            set { _strReportid = value; }
        }

        /// <summary>
        /// 检查流水号
        /// </summary>
        private string _strCheckNo;

        /// <summary>
        /// 检查流水号
        /// </summary>
        public string m_strCheckNo
        {
            get { return _strCheckNo; }
            set { _strCheckNo = value; }
        }

        /// <summary>
        /// 数据来源
        /// </summary>
        public int m_intDataSource = 0;

        /// <summary>
        /// 数据类型
        /// </summary>
        public int m_intDataType = -1;
    }
}
