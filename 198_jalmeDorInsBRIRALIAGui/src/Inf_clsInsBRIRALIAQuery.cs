using System;
using System.Data;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    /// <summary>
    /// 医保(BRIRALIA)查询类: 本机药品上传(Ins.BRIRALIA.UploadMedStoreData)读药库与药品进销存
    /// </summary>
    [ComImportAttribute("Ins.BRIRALIA.Svc.dll", "jalmeDor.Ins.BRIRALIA.Svc.clsInsBRIRALIAQuery")]
    public interface Inf_clsInsBRIRALIAQuery
    {
        /// <summary>
        /// 获取药库列表(MedID, MedName)
        /// </summary>
        long m_lngGetMedStoreInfo(string p_strHjalririaID, ref DataTable p_dtbResult);

        /// <summary>
        /// 获取药品进销存情况
        /// </summary>
        long m_lngGetMedInfo(string p_strMedID, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, ref DataTable p_dtbResult);
    }
}
