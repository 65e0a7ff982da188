using System;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pub.Utility;



namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 申请单服务
    /// </summary>
    [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsRequisition_QuerySvc")]
    public interface Inf_clsRequisition_QuerySvc
    {
        /// <summary>
        /// 根据条件查询出列表
        /// </summary>
        long m_lngGetRequisitionList(DateTime p_dtmStart, DateTime p_dtmEnd, List<string> p_lstType,string p_strHjalririaID, out List<clsApplyRecord> p_lstRequisition);


        /// <summary>
        /// 根据条件查询出列表
        /// </summary>
        long m_lngGetRequisitionList(List<string> p_lstType, string p_strSqlCase, List<object> p_lstParam, out List<clsApplyRecord> p_lstRequisition);

        /// <summary>
        /// 根据申请单ID查询状态
        /// </summary>
        long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus);

        /// <summary>
        /// 根据申请单ID查询状态
        /// </summary>
        long m_lngGetStatus(string p_strApplyID, out List<clsAttachRelation> p_lstRelation);

        /// <summary>
        /// 根据申请单项目ID查询状态
        /// </summary>
        /// <param name="p_intType">同conSourceItemType</param>
        long m_lngGetStatus(string p_strSourceID, int p_intType, out int[] p_intStatus);

        /// <summary>
        /// 根据申请ID、检查生产项目代码、条码获得状态
        /// </summary>
        long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus);

        /// <summary>
        /// 获得状态根据条码
        /// </summary>
        long m_lngGetStatus(string p_strSerialID, out int p_intStatus);

        /// <summary>
        /// 根据项目ID，得到申请列表
        /// </summary>
        long m_lngGetApplyList(string p_strSourceItemID, out List<clsApplyRecord> p_lstApply);

        /// <summary>
        /// 得到相对应的类型
        /// </summary>
        long m_lngGetTypes(string p_strSourceItemID, int p_intSourceType, out List<int> p_lstType);

        /// <summary>
        /// 得到申请记录
        /// </summary>
        long m_lngGetApply(string p_strApplyID, out clsApplyRecord p_objApply);

        /// <summary>
        /// 得到申请金额
        /// </summary>
        long m_lngGetApplyMoney(string p_strApplyID, int p_intSourceType, out double p_mnyTotal);

        #region 病人信息查询
        /// <summary>
        /// 根据病人姓名查询病人信息
        /// </summary>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_objPatientInfoArr">病人信息数据</param>
        /// <returns>错误信息</returns>
        long m_lngQueryPatientInfo(string p_strPatientName, out clsPatientBaseInfo[] p_objPatientInfoArr);

        /// <summary>
        /// 根据门诊卡号查询病人信息
        /// </summary>
        /// <param name="p_strPatientCard">门诊卡号</param>
        /// <param name="p_objPatientInfo">病人信息</param>
        /// <returns>错误信息</returns>
        long m_lngQueryPatientInfoByCard(string p_strPatientCard, out clsPatientBaseInfo p_objPatientInfo);

        /// <summary>
        /// 根据info表的InPatientID得到病人信息
        /// </summary>
        long m_lngGetPatientInfoByInPatientID(string p_strInPatientID, out clsPatientBaseInfo p_objPatientInfo);
        #endregion

        ///<summary>调用权限检查</summary>
        ///<param name="p_objPrincipal">用户权限类型</param>
        ///<param name="p_strClassName">类名</param>
        ///<param name="p_strMethodName">方法名</param>
        ///<returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
        long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
