/*
 * Plain request record for a specimen examination, with patient, department, clinical history and
 * submission details. Unlike most value objects here it has no base class and no initializers, so
 * strings start null, ints zero and both DateTime fields DateTime.MinValue; an unset date must be
 * tested against MinValue.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Each elapsed time is split into an hour and a minute int, so 1 h 30 min is stored as _Hour =
    /// 1 and _Minute = 30; nothing here limits minutes to 0–59 or carries over. The three history
    /// flags are plain ints with no range enforced.
    /// </summary>
    [Serializable]
    public class clsGTPacsApply_VO
    {

        #region 参数

        //申请Id
        public int intApplyid;
        //卡号
        public string strCardno;
        //门诊号
        public string strClinicno;
        //病历号
        public string strBihno;
        //姓名
        public string strName;
        //性别
        public string strSex;
        //年龄
        public string strAge;
        //籍贯
        public string strNativeplace;
        //职业
        public string strOccupation;
        //医院
        public string strHjalririaname;
        //科室ID
        public string strDeptid;
        //科室
        public string strDepartment;
        //区域ID
        public string strAreaid;
        //查区域
        public string strArea;
        //床号
        public string strBedno;
        //电话
        public string strHomephone;
        //检查物质
        public string strTestsubstance;
        //检查部位
        public string strBodyparts;
        //体外时间(小时)
        public int intInvitrotime_Hour;
        //体外时间(分钟)
        public int intInvitrotime_Minute;
        //固定时间(小时)
        public int intFixedtime_Hour;
        //固定时间(分钟)
        public int intFixedtime_Minute;
        //送检时间
        public int intDeliverytime_Hour;
        //送检时间
        public int intDeliverytime_Minute;
        //病情介绍
        public string strCasesummary;
        //以前诊断
        public string strOldnoanddiag;
        //生育史
        public string strChildbearinghistory;
        //月经史
        public string strMenstrualhistory;
        //药物史
        public string strMedicationhistory;
        //临床发现
        public string strClinicalfindings;
        //手术发现
        public string strSurgicalfindings;
        //临床诊断
        public string strClinicaldiagnosis;
        //目的及要求
        public string strPurposeandrequirements;
        //病史(乙肝)
        public int intHepatitis;
        //病史(结核)
        public int intTuberculosis;
        //病史(艾滋)
        public int intHiv;
        //医生姓名
        public string strDoctorname;
        //医生编号
        public string strDoctorno;
        //送检日期
        public DateTime datSubmissiondate;
        //接收日期
        public DateTime datReceiveddate;
        //送检科室
        public string strItemname;
        //启步时间
        public string strQcfs;
        //检查医师
        public string strJianshu;

        #endregion
    }
}
