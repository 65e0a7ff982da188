using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    #region 申请单

    /// <summary>
    /// 申请服务
    /// 给外部其他子系统提供接口
    /// </summary>
    [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsDispatch_Service")]
    public interface Inf_clsDispatch_Service
    {
        /// <summary>
        /// 发送申请
        /// </summary>
        /// <param name="p_lstApply">申请记录列表</param>
        /// <param name="p_strMessage">返回信息</param>
        long m_lngSend(ref ICollection<clsApplyRecord> p_lstApply, out string p_strMessage);

        /// <summary>
        /// 根据以前的申请项目id，把该次申请项目设为无效
        /// </summary>
        /// <param name="p_strSourceItemID">原始项目</param>
        long m_lngRefund(string p_strSourceItemID, int p_intSourceType);

        /// <summary>
        /// 获得状态
        /// </summary>
        long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus);


        /// <summary>
        /// 获得状态
        /// </summary>
        long m_lngGetBsStatus(string p_strApplyID, string p_strOrderDicID, out int p_intStatus);

        /// <summary>
        /// 获取医院名称
        /// </summary>
        string m_lngGetHjalriria();

        /// <summary>
        /// 取消接口
        /// </summary>
        long m_lngCancel(string p_strOldSourceItemID, string p_strNewSourceItemID, int p_intSourceType, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo);

        /// <summary>
        /// 更新病理申请(3代新加）
        /// </summary>
        long m_lngUpdateBSApply(string p_strSourceItemID);

        /// <summary>
        /// 更新病理申请(3代新加）
        /// </summary>
        long m_lngUpdateBSApply(string p_strSourceItemID, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo);

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="p_strFileName">文件名</param>
        /// <param name="p_strClass">类名</param>
        /// <returns>对象</returns>
        object m_objCreateInstance(string p_strFileName, string p_strClass);

        /// <summary>
        /// 得到handler处理类
        /// </summary>
        /// <param name="p_intTypeID">处理类型名</param>
        /// <returns>handler对象</returns>
        jalmeDor.Mt.Ris.Utility.infApplyHandler objGetHandler(string p_intTypeID);

        /// <summary>调用权限检查</summary>
        /// <param name="p_objPrincipal">用户权限类型</param>
        /// <param name="p_strClassName">类名</param>
        /// <param name="p_strMethodName">方法名</param>
        /// <returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
        long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
    #endregion
}
