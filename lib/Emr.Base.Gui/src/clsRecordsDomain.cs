using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 多行记录(护理记录单等)中间层: 一个病人本次住院某类记录的全部记录(含各次修改的版本).
    /// 中间层类 clsRecordsServ 尚无部件持有. Members: those clsRecordsDomain calls.
    /// </summary>
    [ComImport("Emr.Record.Svc.dll", "jalmeDor.Emr.Record.Svc.clsRecordsServ")]
    public interface Inf_clsRecordsServ
    {
        long m_lngGetTransDataInfoArr(string p_strHjalririaID, int p_intRecordsType, string p_strRegisterID, out clsTransDataInfo[] p_objTransDataInfoArr);
    }

    /// <summary>
    /// 多行记录 Domain: 一种记录类型(enmRecordsType)的记录读取
    /// </summary>
    public partial class clsRecordsDomain
    {
        private enmRecordsType m_enmRecordsType;

        public clsRecordsDomain(enmRecordsType p_enmRecordsType)
        {
            m_enmRecordsType = p_enmRecordsType;
        }

        /// <summary>
        /// 记录类型
        /// </summary>
        public enmRecordsType m_EnmRecordsType
        {
            get { return m_enmRecordsType; }
        }

        /// <summary>
        /// 取病人(住院流水号)本类的全部记录. 返回值 &gt; 0 为成功
        /// </summary>
        public long m_lngGetTransDataInfoArr(string p_strRegisterID, out clsTransDataInfo[] p_objTransDataInfoArr)
        {
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            return clsServiceProxyFactory.Create<Inf_clsRecordsServ>().m_lngGetTransDataInfoArr(strHjalririaID, (int)m_enmRecordsType, p_strRegisterID, out p_objTransDataInfoArr);
        }
    }
}
