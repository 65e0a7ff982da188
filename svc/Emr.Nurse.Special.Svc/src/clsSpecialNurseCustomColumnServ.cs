using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.Special.Svc
{
    /// <summary>
    /// 专科护理记录单的自定义列列名: 各记录单一个类, 改写该类记录(enmRecordsType)中的列名字段
    /// </summary>
    public abstract class clsSpecialNurseCustomColumnServBase : clsMiddleTierBase
    {
        /// <summary>
        /// 本类记录的记录类型
        /// </summary>
        protected abstract enmRecordsType m_EnmRecordsType { get; }

        [AutoComplete]
        public long m_lngSetCustomColumnName(string p_strHjalririaID, string p_strRegisterID, string p_strColumnIndex, string p_strColumnName)
        {
            return clsSpecialNurseRecordStore.s_lngSetCustomColumnName(p_strHjalririaID, (int)m_EnmRecordsType, p_strRegisterID, p_strColumnIndex, p_strColumnName);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBreathNurseRecorc_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.BreathNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCHHZNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.CHHZNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCardiovascular_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.Cardiovascular; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDCJLNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.DCJLNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEndocrineDivision_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.EndocrineDivision; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsFacialSecco_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.FacialSecco; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGastroenterologyNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.GastroenterologyNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGeneralSurgeryNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.GeneralSurgeryNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGynecologyNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.GynecologyNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHandSurgery_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.HandSurgery; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHematologyDept_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.HematologyDept; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNeuroLogist_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.NeuroLogist; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNewBabyNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.NewBabyNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNewbornNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.NewbornNurseRecord_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNurseRecordYX_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.NurseRecord_YX; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOrthopedicsNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.OrthopedicsNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPaediatricsNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.PaediatricsNurseRecordRec_CP; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRenalMedicine_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.RenalMedicine; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsThoracicSurgeons_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.ThoracicSurgeons; }
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsUrologyNurseRecord_Service_Modify : clsSpecialNurseCustomColumnServBase
    {
        protected override enmRecordsType m_EnmRecordsType
        {
            get { return enmRecordsType.NurseRecord_Rec; }
        }
    }

}
