using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 删除、修改
    /// </summary>
    [ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_RecipePrint_Update")]
    public interface Inf_clsSvc_RecipePrint_Update
    {
        /// <summary>
        /// 修改处方已打印标记
        /// </summary>
        long m_lngUpdateRecipePrnFlagByArr(string p_strHjalririaID, List<string> RecipeIDArr);
    }
}
