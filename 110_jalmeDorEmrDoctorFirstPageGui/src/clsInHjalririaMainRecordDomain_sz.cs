using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.IWcf
{
    /// <summary>
    /// 住院病案首页中间层(_sz 版独有部分; 中间层类尚无部件持有). Members: those clsInHjalririaMainRecordDomain_sz calls.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_sz")]
    public interface Inf_clsInHjalririaMainRecordServ_sz
    {
        /// <summary>
        /// 本次住院的护理级别天数(特级、一级、二级、三级护理, 重症监护), 填入首页内容的 m_strTOPLevel/m_strNurseLevelI/II/III/m_strICU
        /// </summary>
        long m_lngGetNurseInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objContent);
    }
}

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Emr.IWcf;

    /// <summary>
    /// 住院病案首页(_sz 版) Domain：没有文件持有它；_sz 窗体调用的其余成员与 _cydavan 版的 Domain 相同(同一中间层)，
    /// 故由它派生，另加 _sz 独有的取护理级别(m_lngGetNurseInfo)。
    /// </summary>
    public class clsInHjalririaMainRecordDomain_sz : clsInHjalririaMainRecordDomain_cydavan
    {
        /// <summary>
        /// 取本次住院的护理级别天数; 返回值 &gt; 0 成功
        /// </summary>
        public long m_lngGetNurseInfo(string p_strRegisterID, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            Inf_clsInHjalririaMainRecordServ_sz server = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_sz>();
            return server.m_lngGetNurseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_objContent);
        }
    }
}
