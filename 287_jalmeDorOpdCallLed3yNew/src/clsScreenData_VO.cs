using System.Drawing;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    /// <summary>
    /// 诊室小屏显示数据:一位出诊医生及其就诊、候诊病人(clsCtr_Screen 填充,ucDoctorDiagnosis 显示)
    /// </summary>
    public class clsScreenData_VO
    {
        /// <summary>医生姓名</summary>
        public string strDoctorName = string.Empty;
        /// <summary>科室名称</summary>
        public string strDeptName = string.Empty;
        /// <summary>诊室名称</summary>
        public string strRoomname_vchr = string.Empty;
        /// <summary>医生职称</summary>
        public string strDoctorType = string.Empty;
        /// <summary>医生专长</summary>
        public string strDoctoradvantage = string.Empty;
        /// <summary>医生工号</summary>
        public string strEmpno_chr = string.Empty;
        /// <summary>医生照片</summary>
        public Image strFaceimage;
        /// <summary>就诊中病人</summary>
        public string strCurePersonNo = string.Empty;
        /// <summary>候诊病人</summary>
        public string[] strWaitQueueArr;
        /// <summary>候诊人数</summary>
        public int intWaitNum;
    }
}
