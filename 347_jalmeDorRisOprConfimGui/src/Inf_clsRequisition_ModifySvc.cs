using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;


namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 申请单服务
    /// </summary>
    [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsRequisition_ModifySvc")]
    public interface Inf_clsRequisition_ModifySvc
    {
        /// <summary>
        /// 更新申请状态
        /// </summary>
        long m_lngUpdateRequisitionStatus(string p_strApplyID, int p_intStatus);

        /// <summary>
        /// 更新申请状态
        /// </summary>
        long m_lngUpdateAttachStatus(clsAttachRelation p_lstAttachIDVO, string p_strEmpID, int p_intStatus);

        /// <summary>
        /// 更新申请状态
        /// </summary>
        long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus);

        /// <summary>
        /// 更新所有的申请状态
        /// </summary>
        long m_lngUpdateAllAttachStatus(string p_strApplyID, int p_intStatus);
        #region 登记信息

        /// <summary>
        /// 得到下一个申请ID
        /// </summary>
        /// <returns>新的ID</returns>
        string m_strGetApplyID();
        /// <summary>
        /// 插入申请信息
        /// </summary>
        long m_lngAddAttachRelation(clsAttachRelation objRelation);

        /// <summary>
        /// 根据原始项目ID，来登记
        /// </summary>
        long m_lngAddAttachRelation(List<clsAttachRelation> p_lstRelation);
        #endregion

        /// <summary>
        /// 申请
        /// </summary>
        long m_lngAdd(clsApplyRecord p_objApply);

        /// <summary>
        /// 更新一批附件为指定的状态
        /// </summary>
        long m_lngUpdateAllStatus(string p_strSourceItemID, int p_intSourceType, int p_intStatus);

        /// <summary>
        /// 取消申请
        /// </summary>
        long m_lngCancel(string p_strApplyID, string p_strSourceItemID, int p_intSourceType, ref List<clsAppUnitOrderdicID_VO> p_lstInfo);

        /// <summary>
        /// 取消申请
        /// </summary>
        long m_lngCancelPacs(string p_strApplyID,clsApplyRecord p_objNewApply, bool p_blnIsAll);

        ///<summary>调用权限检查</summary>
        ///<param name="p_objPrincipal">用户权限类型</param>
        ///<param name="p_strClassName">类名</param>
        ///<param name="p_strMethodName">方法名</param>
        ///<returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
        long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
