using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Item.Svc
{
    /// <summary>
    /// 体检项目与检验参数对照的增、删(324 frmDefLisItem): t_pe_deflisitem
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsDefLisItem_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddDefLisItem(clsPEDeflisitem_VO p_objDefLisItem, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_deflisitem (peitemid_chr, lisitemid_vchr, hjalririaid_chr) values (?, ?, ?)",
                p_objDefLisItem.peitemid_chr, p_objDefLisItem.lisitemid_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelDefLisItem(clsPEDeflisitem_VO p_objDefLisItem, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_deflisitem where peitemid_chr = ? and lisitemid_vchr = ? and hjalririaid_chr = ?",
                p_objDefLisItem.peitemid_chr, p_objDefLisItem.lisitemid_vchr, p_strHjalririaID);
        }
    }
}
