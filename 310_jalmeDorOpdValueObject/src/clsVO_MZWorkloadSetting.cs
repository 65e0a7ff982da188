using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊医生工作量设置VO(组别分值)
    /// </summary>
    [Serializable]
    public class clsVO_MZDoctorWorkloadSetting
    {
        public string m_strGroupID = "";        //组ID groupid_chr
        public string m_strGroupName = "";      //组名称 groupname_chr
        public decimal m_dcmScore;              //分值 score_chr
    }

    /// <summary>
    /// 门诊护士工作量设置VO
    /// </summary>
    [Serializable]
    public class clsVO_MZNurseWorkloadSetting
    {
        public string m_strSEQID = "";          //序号 seqid_chr
        public string m_strOrderdic = "";       //诊疗项目ID orderdicid_chr
        public string m_strOrderdicName = "";   //诊疗项目名称 name_chr
        public string m_strNurseUnit = "";      //护理单位 nurunit_vchr
        public string m_strNurseName = "";      //护理名称 nurname_vchr
        public decimal m_dclSorce;              //分值 nurscore_int
        public int m_intStatus;                 //状态 status_int
        public int m_intIsChargeItem;           //是否收费项目 ischargeitem_int
        public int m_intDisporder;              //显示顺序 disporder_int
    }
}
