using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using clsReutrnMed = jalmeDor.Opd.ValueObject.clsReutrnMed;
using clsReutrnMedEntry = jalmeDor.Opd.ValueObject.clsReutrnMedEntry;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWin_Update")]
    public interface Inf_clsSvc_OPMedStoreWin_Update
    {
        /// <summary>
        /// 取消发药叫号
        /// </summary>
        /// <param name="m_intSid">药方Id</param>
        /// <param name="p_enmHjalriria">医院号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngCancelRecipeSendCalledFlag(long m_intSid, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_objRecord">审核 VO</param>
        /// <param name="intStatus">标识</param>
        /// <param name="strCONFIRMDESC">说明</param>
        /// <param name="strEMPID">EMPID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngAuditing(IPrincipal p_objPrincipal, clsOutpatientRecipe_VO[] p_objRecord, int intStatus, string strCONFIRMDESC, string strEMPID, string p_strHjalririaID);
        /// <summary>
        /// 处方审核
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="p_objRecord">处方审核VO</param>
        /// <returns>操作数码</returns>
        long m_lngAddNewData(IPrincipal p_objPrincipal, string p_strHjalririaID, clsOPRCONFIRMVO p_objRecord);
        /// <summary>
        /// 中断
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_objRecord">转休VO</param>
        /// <param name="m_intSID">stream Id</param>
        /// <param name="m_strReturnMark">发药窗口信息取值：WinIDWaitting 暂存中（0 注入中，1 发药中） WinID01发药窗口一 WinID02发药窗口二</param>
        /// <param name="strHosID">医院ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngBreak(IPrincipal p_objPrincipal, clst_opr_nurseexecute[] p_objRecord, int m_intSID, string m_strReturnMark, string strHosID, string p_strHjalririaID);

        /// <summary>
        /// 中断的时候新增数据
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_objRecord">中断的VO</param>
        /// <param name="strHosID">医院Id</param>
        /// <returns>操作码</returns>
        long m_lngAddNewNurseexecute(IPrincipal p_objPrincipal, clst_opr_nurseexecute p_objRecord, string strHosID);
        /// <summary>
        /// 单条处方头档单药品信息一次性发药   返回国药价
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="winID">窗口Id</param>
        /// <param name="p_objItem">发药病人的基本信息</param>
        /// <param name="dtbStorageDe">库房医嘱发药明细信息</param>
        /// <param name="stroageID">药库ID</param>
        /// <param name="strTOLMNY">总价格</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="nurseexecuteArr">药品医嘱执行档VO</param>
        /// <param name="p_objDetail">出库信息表</param>
        /// <param name="m_objOutStorageDetail">记录入库明细表VO</param>
        /// <param name="m_strSubtractMode">扣库存模式 0：正常实库扣库存 1：临时实库扣库存 2：不扣库存  3：先发药扣库存  4：先结算扣库存</param>
        /// <param name="p_lstEncryptionVO">加密信息</param>
        /// <returns>操作码</returns>
        long m_lngUpdateMedRecipeListByID(IPrincipal p_objPrincipal, string winID, clsMedRecipeSend_VO p_objItem, DataTable dtbStorageDe, string stroageID, string strTOLMNY, string p_strHjalririaID, clst_opr_nurseexecute[] nurseexecuteArr, clsDS_StorageDetail_VO[] p_objDetail, ref clsDS_Outstorage_Detail[] m_objOutStorageDetail, string m_strSubtractMode, List<clsDSEncryption_VO> p_lstEncryptionVO);
        /// <summary>
        /// 发药处理,由于采用整批发能省不少数据处理和库存控制时间,需要大批量操作时非常有用,但缺点是不够实时,万一数据库崩溃
        /// 会出现丢失处方和病人退款,另外会导致库存控制错误,慎用
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="winID">窗口Id</param>
        /// <param name="arrList">窗口有多少条数据就创多少VO</param>
        /// <param name="m_intFlag">开关参数：值为0，则不是药品扫描调出发药  1*是药品扫描调出发药</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngUpdateMedRecipeListByID(IPrincipal p_objPrincipal, string winID, ArrayList arrList, int m_intFlag, string p_strHjalririaID);
        /// <summary>
        /// 按药房ID和窗口ID删除发药叫号表
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strMedStoreID">药房ID</param>
        /// <param name="m_strWindowsID">窗口ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngDelMedStoreCallInfoByID(IPrincipal p_objPrincipal, string m_strMedStoreID, string m_strWindowsID, string p_strHjalririaID);
        /// <summary>
        /// 发退药审核通过处理,由于采用整批发能省不少数据处理和库存控制时间,需要大批量操作时非常有用,但缺点是不够实时,万一数据库崩溃
        /// 会出现丢失处方和病人退款,另外会导致库存控制错误,慎用
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_objRecord">医嘱执行档VO</param>
        /// <param name="m_strWindowid">操作窗口</param>
        /// <param name="m_strSendWindowid">发药窗口</param>
        /// <param name="m_intSID">发药流水号ID</param>
        /// <param name="p_objDetail">出库信息表</param>
        /// <param name="m_objOutStorageDetail">记录入库明细表VO</param>
        /// <param name="m_strSubtractMode">扣库存模式 0：正常实库扣库存 1：临时实库扣库存 2：不扣库存  3：先发药扣库存  4：先结算扣库存</param>
        /// <param name="strHosID">医院ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lstEncryptionVO">获取追溯码信息</param>
        /// <param name="p_strMsg">出错提示</param>
        /// <returns>操作码</returns>
        long m_lngDosage(IPrincipal p_objPrincipal, clst_opr_nurseexecute[] p_objRecord, string m_strWindowid, string m_strSendWindowid, int m_intSID, clsDS_StorageDetail_VO[] p_objDetail, ref clsDS_Outstorage_Detail[] m_objOutStorageDetail, string m_strSubtractMode, string strHosID, string p_strHjalririaID, List<clsDSEncryption_VO> p_lstEncryptionVO, out string p_strMsg);
        /// <summary>
        /// 修改锁定次数
        /// </summary>
        /// <param name="p_strRecipeId">处方Id</param>
        /// <param name="p_lstRowNo2">处方项目号</param>
        /// <param name="p_decLockedTimes">发药次数</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngLockedInjectTimes(string p_strRecipeId, System.Collections.Generic.List<string> p_lstRowNo2, decimal p_decLockedTimes, string p_strHjalririaID);
        /// <summary>
        /// 更新状态-供发药叫号页面切换发药窗口使用
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strSendWindowid">窗口Id</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_objListSid">Stream Id</param>
        /// <returns>操作码</returns>
        long m_lngUpdateSendwindowidBySid(IPrincipal p_objPrincipal, string m_strSendWindowid, string p_strHjalririaID, List<long> m_objListSid);

        /// <summary>
        /// 批量修改状态
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="winID">窗口ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="arrList">窗口上有多少数据创建多少VO</param>
        /// <returns>发药状态改变</returns>
        long m_lngUpdateRecipeSendTableByID(IPrincipal p_objPrincipal, string winID, string p_strHjalririaID, ArrayList arrList);
        /// <summary>
        /// 修改叫号状态
        /// </summary>
        /// <param name="m_intSid">处方ID</param>
        /// <param name="m_strSendWindowid">窗口Id</param>
        /// <param name="m_intReCall">发药次数</param>
        /// <param name="m_blnModfilySendWid">是否修改发药窗口</param>
        /// <param name="strDate">日期</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_enmHjalriria">医院编号</param>
        /// <returns>处方发药状态+orderno</returns>
        long m_lngUpdateRecipeSendCurrentCallFlag(long m_intSid, string m_strSendWindowid, int m_intReCall, bool m_blnModfilySendWid, string strDate, string p_strHjalririaID, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 修改处方发药叫号状态
        /// </summary>
        /// <param name="m_intSid">sid</param>
        /// <param name="m_intIsReCall">处方重新叫号状态 0：没有正叫号  1：重复叫号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngUpdateRecipeSendCalledFlag(long m_intSid, int m_intIsReCall, string p_strHjalririaID);
        /// <summary>
        /// 修改排号次序
        /// </summary>
        /// <param name="m_intSid">处方ID</param>
        /// <param name="m_strCreateDate">处方created</param>
        /// <param name="m_strSendWindow">发药窗口</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngUpdateRecipeSendOrderNo(long m_intSid, string m_strCreateDate, string m_strSendWindow, string p_strHjalririaID);
        /// <summary>
        /// 修改处方打印标记
        /// </summary>
        /// <param name="strOutPatrecipeId">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngUpdateOutpatientPrintFlag(string strOutPatrecipeId, string p_strHjalririaID);
        /// <summary>
        /// 锁定处方
        /// </summary>
        /// <param name="strAllowprtflag">允许打印</param>
        /// <param name="strOutPatrecipeId">处方Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lnglockPrescription(string strAllowprtflag, string strOutPatrecipeId, string p_strHjalririaID);
        /// <summary>
        /// 系统主区药房发药窗口更新暂停标记
        /// </summary>
        /// <param name="m_intFlag">标记</param>
        /// <param name="m_strWindowid">窗口ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngUpdateMedStoreWindowPauseFlag(int m_intFlag, string m_strWindowid, string p_strHjalririaID);
        /// <summary>
        /// 置无效处方
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="strID">处方Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngSetNullityData(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID);
        /// <summary>
        /// 退费处方
        /// </summary>
        /// <param name="m_intSid">Stream Id</param>
        /// <param name="m_strCreateDate">创建时间</param>
        /// <param name="m_strSendWindow">发药窗口</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngSetRecipeQuit(long m_intSid, string m_strCreateDate, string m_strSendWindow, string p_strHjalririaID);
        /// <summary>
        /// 删除处方
        /// </summary>
        /// <param name="winID">窗口Id</param>
        /// <param name="m_intSID">ID</param>
        /// <param name="m_intFlag">标识（1叫号成功 0打印成功）</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngPrintSucc(string winID, int m_intSID, int m_intFlag, string p_strHjalririaID);
        /// <summary>
        /// 处方挂起
        /// </summary>
        /// <param name="p_intHangupType">标记处方挂起类别 （0,是否已挂起，1,长处方不等，2,特殊药品库存不足，3,特殊处方，有长处方明细，也有特殊药品）</param>
        /// <param name="p_intSID">stream Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngHangupRecipe(int p_intHangupType, int p_intSID, string p_strHjalririaID);
        /// <summary>
        /// 增加退药信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strMedStoreId">药房ID</param>
        /// <param name="m_objMainVo">头档信息</param>
        /// <param name="m_objDetailList">原处方项目退药返回的DatTable</param>
        /// <param name="p_strSubtractMode">扣库存模式 0：正常实库扣库存 1：临时实库扣库存 2：不扣库存  3：先发药扣库存  4：先结算扣库存</param>
        /// <param name="p_enmHjalriria">医院编号枚举</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>返回标志</returns>
        long m_lngAddReturnMedInfo(IPrincipal p_objPrincipal, string p_strMedStoreId, clsReutrnMed m_objMainVo, List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// 处方退回
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strMedStoreId">药房ID</param>
        /// <param name="m_strOperatorid">操作员</param>
        /// <param name="m_objDetailList">退药信息</param>
        /// <param name="p_strSubtractMode">退药模式</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strExcp">异常情况</param>
        /// <param name="p_enmHjalriria">医院编号枚举</param>
        /// <returns>操作码</returns>
        long m_lngRollBackReturnMedInfo(IPrincipal p_objPrincipal, string p_strMedStoreId, string m_strOperatorid, 
            List<clsReutrnMedEntry> m_objDetailList, string p_strSubtractMode, string p_strHjalririaID, out string p_strExcp, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 处方审核未通过最后保存
        /// </summary>
        /// <param name="p_strLoginID">药师工号</param>
        /// <param name="p_strSendID">发药窗口编号</param>
        /// <param name="p_strSendNo">序号</param>
        /// <param name="p_strSendName">名称</param>
        /// <param name="p_strSendKey">发药键</param>
        /// <param name="p_intSeqNO">药袋顺序</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngSaveOneKeySendMedicine(string p_strLoginID, string p_strSendID, string p_strSendNo, string p_strSendName, string p_strSendKey, int p_intSeqNO, string p_strHjalririaID);
        /// <summary>
        /// 取消一键发药设置
        /// </summary>
        /// <param name="p_strLoginID">药师ID</param>
        /// <param name="p_strSendID">发药Id</param>
        /// <param name="p_intSeqNO">评价顺序 药袋</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngCancelOneKeyDefaultSetting(string p_strLoginID, string p_strSendID, int p_intSeqNO, string p_strHjalririaID);
        /// <summary>
        /// 保存药品到销售表
        /// </summary>
        /// <param name="p_datSource">药品集合源</param>
        /// <param name="p_isRefund">是否退款</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <returns>操作码</returns>
        long m_lngAddZSMSale2(DataTable p_datSource, bool p_isRefund, string p_strHjalririaID);
    }
}
