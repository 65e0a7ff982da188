using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Contract for registration types, cook methods, doctor links and pay card types. The
    /// cook-method calls put the hjalriria ID after the name or VO rather than second. The
    /// cook-method add takes name and mnemonic instead of a VO.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsRegTypeSvc")]
    public interface Inf_clsRegTypeSvc
    {
        /// <summary>
        /// 得到所有的挂号类别
        /// </summary>
        long m_lngFindRegTypeList(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRegType_VO[] p_objResultArr);

        /// <summary>
        /// 增加
        /// </summary>
        long m_lngDoAddNewRegType(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegType_VO objResult, out string p_strID);

        /// <summary>
        /// 修改
        /// </summary>
        long m_lngDoUpdRegTypeByID(IPrincipal p_objPrincipal, string p_strHjalririaID, clsRegType_VO objResult);

        /// <summary>
        /// 是否使用
        /// </summary>
        long m_lngIsUseing(IPrincipal p_objPrincipal, string p_strID, string p_strIsUseing, string p_strHjalririaID);

        /// <summary>
        /// 删除
        /// </summary>
        long m_lngDelRegTypeByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);

        /// <summary>
        /// 按药品取药方式编号升序查询取药方式表数据
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngFindCookMethodList(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsCookMethod_VO[] objResult);

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="p_strName">药品取药方式名称</param>
        /// <param name="p_strMNemonic">助记符</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngDoAddNewCookMethod(IPrincipal p_objPrincipal, string p_strName, string p_strMNemonic, string p_strHjalririaID, out string p_strID);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngDoUpdMethodByID(IPrincipal p_objPrincipal, clsCookMethod_VO objResult, string p_strHjalririaID);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="strID">药品取药方式编号</param>
        /// <returns>成功返回0;失败返回<0;</returns>
        long m_lngDelMethodByID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);

        /// <summary>
        /// Each linked doctor comes back as a string array, and the service decides the layout of
        /// that array.
        /// </summary>
        long m_lngGetRelationofRegTypeandDoc(IPrincipal p_objPrincipal, string strRegType, string p_strHjalririaID, out List<string[]> objDocList);

        /// <summary>
        /// 保存医生和号类关系
        /// </summary>
        long m_lngSaveRelaction(string strRegisterTypeID, string[] DoctorIDArr, string p_strHjalririaID);

        /// <summary>
        /// The new card type ID is returned through the out parameter, which comes second here,
        /// before the description.
        /// </summary>
        long m_lngAddNewT_bse_paycardtype(IPrincipal p_objPrincipal, out string p_strPAYCARDTYPE_INT, string p_strPAYCARDDESC_VCHR, string p_strHjalririaID);

        long m_lngDataTableT_bse_paycardtype(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dt);

        /// <summary>
        /// Same signature as the plain listing. The service decides which rows each one returns.
        /// </summary>
        long m_lngDataTableT_bse_paycardtypeForCardControl(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dt);

        /// <summary>
        /// Delete takes both the card type ID and its description.
        /// </summary>
        long m_lngDeleteT_bse_paycardtype(IPrincipal p_objPrincipal, string p_strPAYCARDTYPE_INT, string p_strPAYCARDDESC_VCHR, string p_strHjalririaID);

        /// <summary>
        /// Takes the ID, the current description and the new one. There is no new ID value, so this
        /// call cannot change the ID.
        /// </summary>
        long m_lngUPDATET_bse_paycardtype(IPrincipal p_objPrincipal, string p_strPAYCARDTYPE_INT, string p_strPAYCARDDESC_VCHR, string p_strNewPAYCARDDESC_VCHR, string p_strHjalririaID);
    }
}
