using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病程/护理记录(单份记录)中间层: 记录按 医院 + 记录类型 + 住院流水号 + 记录时间(OpenDate) 存取.
    /// 中间层类 clsDiseaseTrackServ 尚无部件持有. Members: those clsDiseaseTrackDomain calls.
    /// </summary>
    [ComImport("Emr.Record.Svc.dll", "jalmeDor.Emr.Record.Svc.clsDiseaseTrackServ")]
    public interface Inf_clsDiseaseTrackServ
    {
        long m_lngGetRecordContent(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, string p_strOpenDate, out clsTrackRecordContent p_objContent);
        long m_lngAddNewRecord(string p_strHjalririaID, int p_intRecordType, clsTrackRecordContent p_objContent);
        long m_lngModifyRecord(string p_strHjalririaID, int p_intRecordType, clsTrackRecordContent p_objContent);
        long m_lngUpdateFirstPrintDate(string p_strHjalririaID, int p_intRecordType, string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate);
        long m_lngGetmessagebyid(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmDate, out string p_strBedName, out string p_strDeptName, out string p_strAreaName);
    }

    /// <summary>
    /// 病程/护理记录 Domain: 一种记录类型(enmDiseaseTrackType)的记录存取
    /// </summary>
    public class clsDiseaseTrackDomain
    {
        private enmDiseaseTrackType m_enmTrackType;

        public clsDiseaseTrackDomain(enmDiseaseTrackType p_enmTrackType)
        {
            m_enmTrackType = p_enmTrackType;
        }

        /// <summary>
        /// 记录类型
        /// </summary>
        public enmDiseaseTrackType m_EnmTrackType
        {
            get { return m_enmTrackType; }
        }

        private static string s_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// 取记录内容(p_strOpenDate 格式 yyyy-MM-dd HH:mm:ss). 返回值 &gt; 0 为找到
        /// </summary>
        public long m_lngGetRecordContent(string p_strRegisterID, string p_strOpenDate, ref clsTrackRecordContent p_objContent)
        {
            clsTrackRecordContent objContent = null;
            long lngRes = clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>().m_lngGetRecordContent(s_strHjalririaID, (int)m_enmTrackType, p_strRegisterID, p_strOpenDate, out objContent);
            if (lngRes > 0)
            {
                p_objContent = objContent;
            }
            return lngRes;
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        public long m_lngAddNewRecord(clsTrackRecordContent p_objContent)
        {
            return clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>().m_lngAddNewRecord(s_strHjalririaID, (int)m_enmTrackType, p_objContent);
        }

        /// <summary>
        /// 修改记录(以 RegisterID + OpenDate 找到原记录)
        /// </summary>
        public long m_lngModifyRecord(clsTrackRecordContent p_objContent)
        {
            return clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>().m_lngModifyRecord(s_strHjalririaID, (int)m_enmTrackType, p_objContent);
        }

        /// <summary>
        /// 记下首次打印时间(p_strOpenDate 格式 yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate)
        {
            return clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>().m_lngUpdateFirstPrintDate(s_strHjalririaID, (int)m_enmTrackType, p_strRegisterID, p_strOpenDate, p_dtmFirstPrintDate);
        }
    }
}

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病人在某时刻所在的床位、科室、病区(打印记录的表头用)
    /// </summary>
    public class clsMessageDomain
    {
        /// <summary>
        /// 取住院流水号为 p_strRegisterID 的病人在 p_dtmDate 时的床位、科室、病区名称. 返回值 &gt; 0 为取到
        /// </summary>
        public long m_lngGetmessagebyid(string p_strRegisterID, System.DateTime p_dtmDate, out string p_strBedName, out string p_strDeptName, out string p_strAreaName)
        {
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>().m_lngGetmessagebyid(strHjalririaID, p_strRegisterID, p_dtmDate, out p_strBedName, out p_strDeptName, out p_strAreaName);
        }
    }
}
