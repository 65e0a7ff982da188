using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Contract for registration charge types, patient pay types and dosing frequencies, each
    /// scoped by hjalriria ID. Adds return the new record's ID through an out parameter. Only the
    /// pay-type add and update take a sync flag. The in-use calls take that flag as a string, not a
    /// bool, and the deletes take the ID as a string.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsRegChargeTypeSvc")]
    public interface Inf_clsRegChargeTypeSvc
    {
        /// <summary>
        /// 得到所有的收费类型
        /// </summary>
        long m_lngFindRegChargeTypeList(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegchargeType_VO[] p_objResultArr);

        /// <summary>
        /// 增加
        /// </summary>
        long m_lngAddNewRegChargeType(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegchargeType_VO objResult, out string p_strRecordID);

        /// <summary>
        /// 更新
        /// </summary>
        long m_lngDoUpdRegChargeTypeByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegchargeType_VO objResult);

        /// <summary>
        /// 正在使用精卡的收费类型
        /// </summary>
        long m_lngIsUseingRgechargeType(IPrincipal p_objPrincipal, string p_strID, string p_strIsUseing, string p_strHjalririaID);

        /// <summary>
        /// 删除
        /// </summary>
        long m_lngDeleteRegChargeTypeByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);

        /// <summary>
        /// 得到所有的病人的支付类型
        /// </summary>
        long m_lngFindPatientPayTypeList(IPrincipal p_objPrincipal, string p_strHjalririaID, out clstPatientPaytype_VO[] p_objResultArr);

        /// <summary>
        /// 增加
        /// </summary>
        long m_lngAddNewPatientPayType(IPrincipal p_objPrincipal, string p_strHjalririaID, clstPatientPaytype_VO objResult, bool p_blnIsSync, out string p_strRecordID);

        /// <summary>
        /// 修改
        /// </summary>
        long m_lngDoUpdPatientPayTypeByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clstPatientPaytype_VO objResult, bool p_blnIsSync);

        /// <summary>
        /// 正在使用精卡的支付类型
        /// </summary>
        long m_lngIsUseingPAYTYPE(IPrincipal p_objPrincipal, string p_strID, string p_strIsUseing, string p_strHjalririaID);

        /// <summary>
        /// 删除
        /// </summary>
        long m_lngDeletePatientPayTypeByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);

        /// <summary>
        /// 查询出所有项目
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngFindRecipeFrequencyTypeList(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRecipefreq_VO[] objResult);

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngAddNewRecipeFrequencyType(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRecipefreq_VO objResult, out string p_strRecordID);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngDoUpdRecipeFrequencyByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRecipefreq_VO objResult);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="strID">药品频率名称编号</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngDeleteRecipeFrequencyByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);

        /// <summary>
        /// Returns a bool rather than a status code and takes no principal, the same as the two use
        /// checks below.
        /// </summary>
        bool m_blnIsUseInRegDetail(string valueid, string p_strHjalririaID);

        /// <summary>
        /// 判断此挂号类型是否已被使用
        /// </summary>
        /// <param name="valueid">挂号类型ID</param>
        /// <returns>True 有" False 无</returns>
        bool m_blnRegisterTypeIsUse(string valueid, string p_strHjalririaID);

        /// <summary>
        /// 判断此支付类型是否已被使用
        /// </summary>
        /// <param name="valueid">支付类型ID</param>
        /// <returns>True 有" False 无</returns>
        bool m_blnPayTypeIsUse(string valueid, string p_strHjalririaID);

        /// <summary>
        /// Unlike the other deletes, this one takes a field selector, spelled feild as it stands,
        /// next to the value. So one call can delete by different fields, and the caller must pass
        /// a selector the service accepts.
        /// </summary>
        long m_lngDeleteRegDetail(IPrincipal p_objPrincipal, string feild, string valueid, string p_strHjalririaID);
    }
}
