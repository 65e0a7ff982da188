/*
 * Declares the writes for bill charge items. It saves from a clsBaseBillChargeItem_VO and deletes
 * by item id string. Each call is scoped by hjalriria id and returns a long.
 */
namespace jalmeDor.Base.Dict.Gui
{
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeBillItem_Update")]
    public interface Inf_clsSvc_ChargeBillItem_Update
    {
         /// <summary>
        /// 保存记帐单计价项目数据
        /// </summary>
        long m_lngSaveChargeItem(clsBaseBillChargeItem_VO objItemID, string p_strHjalririaID);
       
         /// <summary>
        /// 删除记帐单数据
        /// </summary>
        long m_lngDeleteItem( string strItemID,string p_strHjalririaID);
    }
}
