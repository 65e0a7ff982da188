using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 术前访视(014 clsPreoperativeVisitsDomain): 病历类 clsPreoperativevisits_VO
    /// </summary>
    public class clsAnaPreoperativeVisitsSvc : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsPreoperativevisits_VO"; } }
    }

    public class clsAnaPreoperativeVisitsQuerySvc : clsAnaPreoperativeVisitsSvc
    {
        [AutoComplete]
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_VO p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId)
        {
            return m_lngGetByAnaID(p_intAnaID, out p_objResult, out p_objSignArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 术前访视(新, 014 clsPreoperativeVisitsDomainNew): 病历类 clsPreoperativevisits_VOther
    /// </summary>
    public class clsAnaPreoperativeVisitsNewSvc : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsPreoperativevisits_VOther"; } }
    }

    public class clsAnaPreoperativeVisitsQueryNewSvc : clsAnaPreoperativeVisitsNewSvc
    {
        /// <summary>
        /// 已排班的手术; 访视单无预设内容(p_objVOt 为空)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsPreoperativevisits_VOther p_objVOt, out DataTable p_dtResult, string p_strHjalririaId)
        {
            p_objVOt = null;
            return m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_VOther p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId)
        {
            return m_lngGetByAnaID(p_intAnaID, out p_objResult, out p_objSignArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 术前访视(014 clsDcl_PreoperativeVisit_obdatix): 病历类 clsPreoperativevisits_obdatix
    /// </summary>
    public class clsAnaPreoperativeVisitSvc_obdatix : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsPreoperativevisits_obdatix"; } }
    }

    public class clsAnaPreoperativeVisitsQuerySvc_obdatix : clsAnaPreoperativeVisitSvc_obdatix
    {
        [AutoComplete]
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsPreoperativevisits_obdatix p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId)
        {
            return m_lngGetByAnaID(p_intAnaID, out p_objResult, out p_objSignArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 麻醉计划(014 clsAnaesthesiaPlanDomain): 一个麻醉ID一份计划
    /// </summary>
    public class clsAnaesthesiaPlanSvc : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "AnaesthesiaPlan"; } }

        [AutoComplete]
        public long m_lngDeleteAnaPlan(int p_intAnaID, DateTime p_dtmOpenDate, string p_strHjalririaId)
        {
            return jalmeDor.Ana.Opr.Scheduling.Svc.clsAnaRecordStore.s_lngSetStatus(p_intAnaID, m_strRecordType, 2, p_strHjalririaId);
        }

        /// <summary>
        /// 签名表单与标记(p_strSignFormId, p_strSignTagId)不另取: 签名随计划内容存放
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId)
        {
            return m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngQueryPlanInfo(int p_intAnaID, out clsRecordContentBase p_objRecondContent, string p_strSignFormId, string p_strSignTagId, string p_strHjalririaId)
        {
            clsEmrSigns_VO[] objSignArr;
            return m_lngGetByAnaID(p_intAnaID, out p_objRecondContent, out objSignArr, p_strHjalririaId);
        }
    }

    public class clsAnaesthesiaPlanQuerySvc : clsAnaesthesiaPlanSvc
    {
    }

    /// <summary>
    /// 麻醉计划(014 clsAnaesthesiaPlan_obdatixDomain)
    /// </summary>
    public class clsAnaesthesiaPlan_obdatixSvc : clsAnaesthesiaPlanSvc
    {
        protected override string m_strRecordType { get { return "AnaesthesiaPlan_obdatix"; } }
    }

    public class clsAnaesthesiaPlan_obdatixQuerySvc : clsAnaesthesiaPlan_obdatixSvc
    {
        [AutoComplete]
        public long m_lngQueryApplicationInfo(clsQueryApplicationcqsz_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId)
        {
            clsQueryApplication_VO objQuery = new clsQueryApplication_VO();
            objQuery.m_dtFrom = p_objQueryVO.m_dtFrom;
            objQuery.m_dtTo = p_objQueryVO.m_dtTo;
            objQuery.m_strPatientCard = p_objQueryVO.m_strPatientCard;
            objQuery.m_strInHjalririaNO = p_objQueryVO.m_strInHjalririaNO;
            objQuery.m_strPatientName = p_objQueryVO.m_strPatientName;
            objQuery.m_strAnaEmpID = p_objQueryVO.m_strAnaEmpID;
            objQuery.m_strApplDoctor = p_objQueryVO.m_strApplDoctor;
            objQuery.m_strAudiDoctor = p_objQueryVO.m_strAudiDoctor;
            objQuery.m_strSurgeon = p_objQueryVO.m_strSurgeon;
            objQuery.m_strAppDeptID = p_objQueryVO.m_strAppDeptID;
            return m_lngQueryApplicationInfo(objQuery, out p_dtResult, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 麻醉知情同意书(014 clsAnaesthesiaICFDomain)
    /// </summary>
    public class clsICFModifySvc : clsAnaesthesiaPlanSvc
    {
        protected override string m_strRecordType { get { return "AnaesthesiaICF"; } }
    }

    public class clsICFQuerySvc : clsICFModifySvc
    {
    }

    /// <summary>
    /// 手术护理记录(014 clsNurseRecordDomain): 病历类 clsNurseRecord
    /// </summary>
    public class clsNurseRecordSvc : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsNurseRecord"; } }
    }

    public class clsNurseRecordQuerySvc : clsNurseRecordSvc
    {
        [AutoComplete]
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsNurseRecord p_objVOt, out DataTable p_dtResult, string p_strHjalririaId)
        {
            p_objVOt = null;
            return m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngQueryPreoperAnaInfo(int p_intAnaID, out clsNurseRecord p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId)
        {
            return m_lngGetByAnaID(p_intAnaID, out p_objResult, out p_objSignArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 手术护理记录(014 clsNurseRecordDomain_CS)
    /// </summary>
    public class clsNurseRecordSvc_CS : clsNurseRecordSvc
    {
        protected override string m_strRecordType { get { return "clsNurseRecord_CS"; } }
    }

    public class clsNurseRecordQuerySvc_CS : clsNurseRecordQuerySvc
    {
        protected override string m_strRecordType { get { return "clsNurseRecord_CS"; } }
    }

    /// <summary>
    /// 术后记录: 病历类 clsPostoperativerecord_VO
    /// </summary>
    public class clsPostoperativerecordSvc : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsPostoperativerecord_VO"; } }
    }

    public class clsPostoperativerecordQuerySvc : clsPostoperativerecordSvc
    {
        [AutoComplete]
        public long m_lngQueryPostopAnaInfo(int p_intAnaID, out clsPostoperativerecord_VO p_objResult, out clsEmrSigns_VO[] p_objSignArr, string p_strHjalririaId)
        {
            return m_lngGetByAnaID(p_intAnaID, out p_objResult, out p_objSignArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 术后镇痛登记(014 frmPCARegister)
    /// </summary>
    public class clsAnaPCARegisterService : clsAnaMedicalRecordServiceBase
    {
        protected override string m_strRecordType { get { return "AnaPCARegister"; } }
    }
}
