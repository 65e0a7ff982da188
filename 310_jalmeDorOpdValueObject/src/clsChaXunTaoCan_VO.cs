/*
 * Holds one query result row for a package or project item: planned and actual times, patient,
 * recipe, department, doctor and device data. Every field is a string with no initializer, so each
 * starts null rather than empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsChaXunTaoCan_VO: clsJALMEDOR_BaseVO
    {
        //项目执行计划时间
        public string strTime_FenvelioXingJiHua;
        //实际执行时间
        public string strTime_ShiJiFenvelioXing;

        //实施时间
        public string m_strCheckTime;
        //项目，项目检验
        public string m_strProjectName;
        //病人检验
        public string m_strJianYan;
        public string m_strName;
        //病人ID
        public string m_strPatientId;
        //病人性别
        public string m_strSex;
        //处方ID
        public string m_strRecipeId;
        //用卡状态
        public string m_strZhuangTai;
        //申请科室
        public string m_strDeptName;
        //申请医生
        public string m_strDoctorName;
        /// <summary>
        /// Holds the card number as text and, like its neighbours, stays null until set.
        /// </summary>
        public string m_strZhengLiaoKahao;

        //有效时间
        public string m_strYouXiaoTime;

        //设备ID
        public string m_strPyhDeviceID;
        //设备名称
        public string m_strPhyDeviceName;

        //体检套餐名
        public string m_strRecipeName;

        //机构项目
        public string m_strPlanName;
    }
}
