using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.AssistantTool.Gui
{
    /// <summary>
    /// 特殊符号：按类型 (clsSpecialSymbolValue.m_intTSZF 体温单 / m_intCYC 病程) 取本院的全部符号。
    /// 返回中间层的结果码。
    /// </summary>
    public class clsSpecialSymbolDomain
    {
        public long m_lngGetAlSpecialSymbolValue(int p_intSpecialSymbolType, out clsSpecialSymbolValue[] p_objSpecialSymbolValueArr)
        {
            Inf_clsSpecialSymbolService objService = clsServiceProxyFactory.Create<Inf_clsSpecialSymbolService>();
            return objService.m_lngGetAlSpecialSymbolValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intSpecialSymbolType, out p_objSpecialSymbolValueArr);
        }
    }
}
