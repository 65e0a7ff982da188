using jalmeDor.Ana.Opr.Scheduling.Svc;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 术后复苏记录(013 frmPalinesthesia, 经 005 clsRecordDomain): 病历类 clsPACURecord
    /// </summary>
    public class clsPACURecordModifySvc : clsAnaRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsPACURecord"; } }
    }

    public class clsPACURecordQuerySvc : clsPACURecordModifySvc
    {
    }

    /// <summary>
    /// 术后镇痛登记(013 clsAnaPCARegisterDomain): 与 Ana.Opr.MedicalRecord.Svc 的镇痛登记同一病历类
    /// </summary>
    public class clsAnaPCARegisterService : clsAnaRecordServiceBase
    {
        protected override string m_strRecordType { get { return "AnaPCARegister"; } }
    }

    public class clsAnaPCARegisterQueryService : clsAnaPCARegisterService
    {
    }
}
