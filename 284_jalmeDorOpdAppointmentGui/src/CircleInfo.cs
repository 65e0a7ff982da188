/*
 * Plain data holders for an appointment view: CircleInfo pairs a patient id string with one
 * clsBasePeopleInfoDetail record, and that record keeps fourteen public string fields describing
 * one planned item. Nothing here checks or converts values. Times and status are held as text, so
 * any parsing, such as building the status codes that clsConvertZhuangTai returns, happens in the
 * code that fills or reads these objects.
 */
namespace jalmeDor.Opd.Appointment.Gui
{
    public class CircleInfo
    {
        public string m_strPatientId;
        /// <summary>
        /// No constructor is declared here, so this stays null until a caller assigns a detail
        /// record.
        /// </summary>
        public clsBasePeopleInfoDetail m_bseInfoDetail;
    }
    public class clsBasePeopleInfoDetail
    {
        public string strProjectName;//项目名称
        public string strProjectTime;//项目计划日期
        public string strJianYan;//检验项目
        public string strZhuangTai;//状态
        public string strKeShi;//科室名称
        public string strYiSheng;//医生
        public string strShiJiShiJian;//实际时间
        public string strYouXiaoQi;//有效期
        public string strZhengLiaoKa;//诊疗卡号
        public string strChuFanghao;//处方号
        public string strPhyDeviceID;//物理设备ID
        public string strPhyDeviceName;//物理设备名称
        public string strRecipeName;//药品处方名称
        public string strPlanName;//计划名称

        /// <summary>
        /// Leaves every field null, for callers that set the fields one at a time.
        /// </summary>
        public clsBasePeopleInfoDetail()
        { }

        /// <summary>
        /// Copies each argument into the field of the same meaning. All fourteen are strings, so
        /// callers must keep the argument order: swapping two arguments still compiles.
        /// </summary>
        public clsBasePeopleInfoDetail(string p_strProjectName, //项目名称
                                                string p_strProjectTime,//项目计划日期
                                                string p_strJianYan,    //检验项目
                                                string p_strZhuangTai,  //状态
                                                string p_strKeShi,      //科室名称
                                                string p_strYiSheng,    //医生
                                                string p_strShiJiShiJian,//实际时间
                                                string  p_strYouXiaoQi, //有效期 
                                                string p_strZhengLiaoKa,//诊疗卡号
                                                string p_strChuFangHao,//处方号
                                                string p_strPhyDeviceID,//物理设备ID
                                                string p_strPhyDeviceName,//物理设备名称
                                                string p_strRecipeName,//药品处方名称
                                                string p_strPlanName//计划名称
            )
        {
            this.strProjectName = p_strProjectName;
            this.strProjectTime = p_strProjectTime;
            this.strJianYan = p_strJianYan;
            this.strZhuangTai = p_strZhuangTai;
            this.strKeShi = p_strKeShi;
            this.strYiSheng = p_strYiSheng;
            this.strShiJiShiJian = p_strShiJiShiJian;
            this.strYouXiaoQi = p_strYouXiaoQi;
            this.strZhengLiaoKa = p_strZhengLiaoKa;
            this.strChuFanghao = p_strChuFangHao;
            this.strPhyDeviceID = p_strPhyDeviceID;
            this.strPhyDeviceName = p_strPhyDeviceName;
            this.strRecipeName = p_strRecipeName;
            this.strPlanName = p_strPlanName;
        }
    }
}
