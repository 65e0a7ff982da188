using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

// 入院记录界面部件(Emr.Doctor.Intohjalriria.Gui)的记录 Domain 不在树中; 打印工具只用到其记录存取,
// 即按记录类型存取的 clsDiseaseTrackDomain(Emr.Record.Svc). 只写打印工具用到的部分.
namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui
{
    /// <summary>
    /// 出院记录 Domain
    /// </summary>
    public partial class clsOutHjalririaDomain : clsDiseaseTrackDomain
    {
        public clsOutHjalririaDomain()
            : base(enmDiseaseTrackType.OutHjalriria)
        {
        }
    }

    /// <summary>
    /// 死亡记录 Domain
    /// </summary>
    public class clsDeathRecordDomain : clsDiseaseTrackDomain
    {
        public clsDeathRecordDomain()
            : base(enmDiseaseTrackType.Death)
        {
        }
    }

    /// <summary>
    /// 24小时内入院死亡记录 Domain
    /// </summary>
    public class clsDeathRecordIn24HoursDomain : clsDiseaseTrackDomain
    {
        public clsDeathRecordIn24HoursDomain()
            : base(enmDiseaseTrackType.DeathHjalririaIn24Hours)
        {
        }
    }

    /// <summary>
    /// 24小时内入出院记录 Domain
    /// </summary>
    public class clsOutHjalririaIn24HoursDomain : clsDiseaseTrackDomain
    {
        public clsOutHjalririaIn24HoursDomain()
            : base(enmDiseaseTrackType.OutHjalririaIn24Hours)
        {
        }
    }
}
