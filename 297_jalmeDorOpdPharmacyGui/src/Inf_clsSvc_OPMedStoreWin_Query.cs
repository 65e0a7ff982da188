using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWin_Query")]
    public interface Inf_clsSvc_OPMedStoreWin_Query
    {
        #region 医保查询类发票验证

        /// <summary>
        /// 医保查询类发票验证
        /// </summary>
        /// <param name="strOUTPATRECIPEID">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>是否有效</returns>
        bool m_blnInvoiceIsIsValid(string strOUTPATRECIPEID, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// 获取处方类型
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_gdicReciptType">处方类型</param>
        /// <returns>标识</returns>
        long m_lngGetRecipeType(IPrincipal p_objPrincipal, string p_strHjalririaID, out Dictionary<string, clsRecipeType_VO> p_gdicReciptType);
        /// <summary>
        /// 获取值班类型
        /// </summary>
        /// <param name="strStorageID">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dt">值班信息</param>
        /// <returns>操作码</returns>
        long m_longDutydt(string strStorageID, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// 扫描调出处方
        /// </summary>
        /// <param name="strlsvSId">调出编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="strOutpatrecipeId">处方ID</param>
        /// <returns>操作码</returns>
        long m_lngQueryPrescription(string strlsvSId, string p_strHjalririaID, out string strOutpatrecipeId);
        /// <summary>
        /// 判断处方是否锁定
        /// </summary>
        /// <param name="p_strRecipeId">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>true:锁定 |false:没锁定</returns>
        bool m_blnRecipeIsLocked(string p_strRecipeId, string p_strHjalririaID);

        /// <summary>
        /// 按处方流水号查询处方判断是否收费
        /// </summary>
        /// <param name="strOUTPATRECIPEID">处方流水号</param>
        /// <param name="RECORDDATE">处方时间</param>
        /// <param name="strPATIENTID">病人ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>处方状态</returns>
        string m_getOutpatientNO(string strOUTPATRECIPEID, string RECORDDATE, string strPATIENTID,
            string p_strHjalririaID);
        /// <summary>
        /// 获取处方药品的执行次数信息
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_strRowNo">处方行号</param>
        /// <param name="p_strItemID">发药药品ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_decInhosExecTime">住院模式允许执行次数</param>
        /// <param name="p_decLockedTimes">已锁定执行次数</param>
        /// <param name="p_decHadExecTimes">已用执行次数</param>
        /// <returns>操作码</returns>
        long m_lngGetExecTimes(string p_strRecipeID, string p_strRowNo, string p_strItemID,
            string p_strHjalririaID, out decimal p_decInhosExecTime, out decimal p_decLockedTimes, out decimal p_decHadExecTimes);

        /// <summary>
        /// 检查库存余量是否足够
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strDrugStoreID">药房ID</param>
        /// <param name="p_strItemID">药品ID</param>
        /// <param name="p_dblWant">需要的量</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnEnoughStorage">是否需要准备入库</param>
        /// <param name="p_strMedicineID">药品ID</param>
        /// <param name="p_dblStorageAmount">库存量</param>
        /// <returns>操作码</returns>
        long m_lngCheckStorage(IPrincipal p_objPrincipal, string p_strDrugStoreID, string p_strItemID, double p_dblWant, string p_strHjalririaID,
            out bool p_blnEnoughStorage, out string p_strMedicineID, out double p_dblStorageAmount);

        /// <summary>
        /// 检查配方是否还允许变换药品
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_blnStrict">是否严格数据查找 yes 和临时标记 都为'0' 否则只有 yes = '0'才是未发的</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnTemp">临时标记是否为未发的</param>
        /// <returns>操作码</returns>
        long m_lngCheckChangeStat(IPrincipal p_objPrincipal, string p_strRecipeID, bool p_blnStrict, string p_strHjalririaID, out bool p_blnTemp);
        /// <summary>
        /// 获取默认替换药
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strDefaultMedicineID">默认替换药ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objDefaultItem">默认药品</param>
        /// <returns>操作码</returns>
        long m_lngGetDefaultMedicine(IPrincipal p_objPrincipal, string p_strDefaultMedicineID, string p_strHjalririaID, out clsDefaultChangeItem_VO p_objDefaultItem);

        /// <summary>
        /// 按处方ID查询变药结果
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">查询返回的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetChangeRecipeResult(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// 获取发药流水号
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_intSid">发药流水号</param>
        /// <returns>操作码</returns>
        long m_lngGetSidByRecipeID(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strHjalririaID, out int p_intSid);
        /// <summary>
        /// 按工号查询变药结果
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strEmpNo">工号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">查询返回的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetChangeRecipeResultByEmpNo(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// 检查药品是否存在于库存明细中
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objStorageDetail">药品出库实体,药品入库方法中赋值</param>
        /// <param name="m_objOutStorageDetail">药品出库实体,方法中赋值</param>
        /// <param name="p_blnHasDetail">标识</param>
        /// <param name="p_lngSeriesID">SeriesID</param>
        /// <returns>操作码</returns>
        long m_lngCheckMedExistInStorageDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, clsDS_StorageDetail_VO m_objStorageDetail, ref clsDS_Outstorage_Detail m_objOutStorageDetail, out bool p_blnHasDetail, out Int64 p_lngSeriesID);
        /// <summary>
        /// 获取处方状态
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_lngSid">流水号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_strStatus">状态</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipeSendStatusBySid(IPrincipal p_objPrincipal, long m_lngSid, string p_strHjalririaID, out string m_strStatus);
        /// <summary>
        /// 获取窗口信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="strID">Id</param>
        /// <param name="dtstroageMessage">库房信息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtwindowsMessage">窗口信息</param>
        /// <param name="intStatus">状态</param>
        /// <returns>操作码</returns>
        long m_lngGetStorageMessage(IPrincipal p_objPrincipal, string strID, out DataTable dtstroageMessage, string p_strHjalririaID, out DataTable dtwindowsMessage, int intStatus);

        /// <summary>
        /// 获取处方类型值
        /// </summary>
        /// <param name="m_Principal">进程中的安全主体</param>
        /// <param name="m_strRecipeID">药方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objRTVO">VO</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipeTypeInfo(IPrincipal m_Principal, string m_strRecipeID, string p_strHjalririaID, out clsRecipeType_VO m_objRTVO);
        /// <summary>
        /// 根据药房id获取窗口信息（只获取发药窗口信息）
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strMedStoreID">药房Id</param>
        /// <param name="m_strWindowsID">窗口Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objTable">结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetMedStoreCallInfoByID(IPrincipal p_objPrincipal, string m_strMedStoreID, string m_strWindowsID, string p_strHjalririaID, out DataTable m_objTable);
        /// <summary>
        /// 获取挂号号牌打印数据
        /// </summary>
        /// <param name="m_strSid_int">处方编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objList1">输出结果</param>
        /// <param name="m_objList2">输出结果</param>
        /// <param name="m_objListGroupName">输出结果</param>
        /// <param name="obj_VO">处方信息VO对象</param>
        /// <param name="p_enmHjalriria">医院id枚举</param>
        /// <returns>操作码</returns>
        long m_lngGetGXTLInjectPrintData(string m_strSid_int, string p_strHjalririaID, out System.Collections.ArrayList m_objList1, out System.Collections.ArrayList m_objList2, out System.Collections.ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 获取挂号号牌打印数据
        /// </summary>
        /// <param name="m_strSid_int">处方编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objList1">输出结果</param>
        /// <param name="m_objList2">输出结果</param>
        /// <param name="m_objListGroupName">输出结果</param>
        /// <param name="obj_VO">处方信息VO对象</param>
        /// <param name="p_enmHjalriria">医院id枚举</param>
        /// <returns>操作码</returns>
        long m_lngGetInjectPrintData(string m_strSid_int, string p_strHjalririaID, out System.Collections.ArrayList m_objList1, out System.Collections.ArrayList m_objList2, out System.Collections.ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 获取挂号号牌打印数据
        /// </summary>
        /// <param name="m_strSid_int">处方编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objList1">输出结果</param>
        /// <param name="m_objList2">输出结果</param>
        /// <param name="m_objListGroupName">输出结果</param>
        /// <param name="obj_VO">处方信息VO对象</param>
        /// <param name="p_enmHjalriria">医院id枚举</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipePrintData(string m_strSid_int, string p_strHjalririaID, out System.Collections.ArrayList m_objList1, out System.Collections.ArrayList m_objList2, out System.Collections.ArrayList m_objListGroupName, out clsOutpatientPrintRecipe_VO obj_VO, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 获取票据号(对应多发票号获取)
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="strOutpatrecipeid">处方Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        string m_lngGetAllINVOICENO(IPrincipal p_objPrincipal, string strOutpatrecipeid, string p_strHjalririaID);
        /// <summary>
        /// 按药方查询处方明细
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_intsid">药方ID</param>
        /// <param name="m_strMedStoreid">药房Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtItemDe">结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipeDetailByid(IPrincipal p_objPrincipal, int m_intsid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe);
        /// <summary>
        /// 根据药方id获取信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_intSID">药方ID</param>
        /// <param name="p_strWinID">窗口Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtOutPatrecIp">处方VO</param>
        /// <param name="p_dtItemDe">结果集</param>
        /// <param name="flag">标识 1 包含原处方,退药处方 0则只包含原处方</param>
        /// <param name="m_strSecondLevelMode">二级药库发药模式开关参数</param>
        /// <returns>操作码</returns>
        long m_lngGetPrintItem(IPrincipal p_objPrincipal, int m_intSID, string p_strWinID, string p_strHjalririaID,
            out DataTable p_dtOutPatrecIp, out DataTable p_dtItemDe, int flag, string m_strSecondLevelMode);
        /// <summary>
        /// 根据药方id查询处方信息和处方项目信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_intsid">药方ID</param>
        /// <param name="p_strWinID">窗口ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtItemDe">查询返回的结果集</param>
        /// <param name="flag">标识 1 包含原处方,退药处方 0则只包含原处方</param>
        /// <returns>操作码</returns>
        long m_lngGetOPRecipeListByWinAndOpRecAndType(IPrincipal p_objPrincipal, int m_intsid, string p_strWinID, string p_strHjalririaID, out DataTable p_dtItemDe, int flag);
        /// <summary>
        /// 按Sid查询门诊处方信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strSid_int">药方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objResultArr">查询的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetRepiceListBySid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out clsOutpatientRecipe_VO[] p_objResultArr);
        /// <summary>
        /// 根据窗口类型查询窗口上的病人信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="windStatus">药房配置</param>
        /// <param name="strDate">日期</param>
        /// <param name="p_intPatientGreen">是否处方</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <param name="dtDuty">值班情况</param>
        /// <param name="strDiagDeptID">科室Id</param>
        /// <param name="p_blnOther">是否包含其他名称</param>
        /// <param name="p_strNoDiagDeptID">排除科室</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientListByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate,
                 int p_intPatientGreen, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID);
        /// <summary>
        /// 根据发药窗口01-03查询
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="windStatus">药房配置</param>
        /// <param name="strDate">日期</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <param name="dtDuty">值班情况</param>
        /// <param name="strDiagDeptID">科室Id</param>
        /// <param name="p_blnOther">是否包含其他名称</param>
        /// <param name="p_strNoDiagDeptID">排除科室</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientListNotByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate,
        out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID);
        /// <summary>
        /// 按状态查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_intStatus">状态值</param>
        /// <param name="p_strStorageID">药房ID</param>
        /// <param name="p_strWinID">窗口ID</param>
        /// <param name="p_strCardID">卡号</param>
        /// <param name="p_strPatient">病人姓名</param>
        /// <param name="p_strRegNo">门诊号码</param>
        /// <param name="p_strRegDate">日期</param>
        /// <param name="p_endDate">截止时间</param>
        /// <param name="isShowReturn">是否显示退药处方</param>
        /// <param name="p_intPatientGreen">患者的颜色标记</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <param name="strDiagDeptID">科室Id</param>
        /// <param name="p_blnOther">是否包含其他数字</param>
        /// <param name="p_strNoDiagDeptID">排除科室Id</param>
        /// <param name="strDoctor">处方医生</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientList(IPrincipal p_objPrincipal, int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID,
            string p_strPatient, string p_strRegNo, string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen,
            out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string strDoctor, string p_strHjalririaID);
        /// <summary>
        /// 查找药品的执行ID
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strOrderID">医师医嘱执行档ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_objTable">查询的结果</param>
        /// <returns>操作码</returns>
        long m_lngGetUsageIDByOrderID(IPrincipal p_objPrincipal, string m_strOrderID, string p_strHjalririaID, out DataTable m_objTable);

        /// <summary>
        /// 通过用法分类获取用法列表 就是同类ID的另一种用法
        /// </summary>
        /// <param name="typeid">类型ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtRecord">药品用法参数</param>
        /// <returns>操作码</returns>
        long m_lngGetUsagebyordertypeid(string typeid, string p_strHjalririaID, out DataTable dtRecord);
        /// <summary>
        /// 获取处方的科室类型的医嘱类型
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strSid_int">处方ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_objTable">返回值</param>
        /// <returns>操作码</returns>
        long m_lngGetTreatInfoByRecipeid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out DataTable m_objTable);
        /// <summary>
        /// 按Sid查询处方信息-相关开嘱医生
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strSid_int">药方ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_objTable">查询的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetTreatDoctorByRecipeid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out DataTable m_objTable);

        /// <summary>
        /// 根据药房、窗口查询有数据的窗口信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strMedstoreid">药房Id</param>
        /// <param name="m_strSendwindowid">窗口Id</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_dtReturnInfo">返回的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetChangeWindowsInfoByid(IPrincipal p_objPrincipal, string m_strMedstoreid, string m_strSendwindowid, string p_strHjalririaID, out DataTable m_dtReturnInfo);
        /// <summary>
        /// 检索药品信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="QueryColname">列用逗号分隔</param>
        /// <param name="ID">药品物理ID</param>
        /// <param name="strPatientTypeID">病人类型</param>
        /// <param name="dtRecord">药品VO信息</param>
        /// <param name="strEmployID">操作员ID</param>
        /// <param name="internalflag">1 内部数据字段 0则是三方字段</param>
        /// <param name="UseAliasTable">是否采用别名表用数据库的OraView1、OraView2</param>
        /// <param name="CheckDrugStore">是否检查药品类型</param>
        /// <param name="DrugStoreID">药房ID</param>
        /// <param name="blnShowLackMedicine">是否显示缺药 T 显示缺药 F 不显示</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord,
            string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string p_strHjalririaID);

        /// <summary>
        /// 检索药品信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="QueryColname">列用逗号分隔</param>
        /// <param name="ID">药品物理ID</param>
        /// <param name="strPatientTypeID">病人类型</param>
        /// <param name="dtRecord">药品VO信息</param>
        /// <param name="strEmployID">操作员ID</param>
        /// <param name="internalflag">1 内部数据字段 0则是三方字段</param>
        /// <param name="UseAliasTable">是否采用别名表用数据库的OraView1、OraView2</param>
        /// <param name="CheckDrugStore">是否检查药品类型</param>
        /// <param name="DrugStoreID">药房ID</param>
        /// <param name="blnShowLackMedicine">是否显示缺药 T 显示缺药 F 不显示</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_mthFindCMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, out DataTable dtRecord,
            string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string p_strHjalririaID);
        /// <summary>
        /// 根据人员类型，部门查询值班医生
        /// </summary>
        /// <param name="obj_Principal">进程中的安全主体</param>
        /// <param name="m_strDeptid">部门Id</param>
        /// <param name="P_strID">人员Id</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="p_strName">值班医生</param>
        /// <param name="p_strID">值班医生Id</param>
        long m_lngFindEmpName(IPrincipal obj_Principal, string m_strDeptid, string P_strID, string p_strHjalririaID, out string p_strName, out string p_strID);
        /// <summary>
        /// 根据工号查询医生
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strEmpNO">工号</param>
        /// <param name="p_strHjalririaID">医院的id</param>
        /// <param name="m_strEMPID">人员ID</param>
        /// <param name="m_strEMPName">医生的名称</param>
        /// <returns>操作码</returns>
        long m_lngJudgeEmpByEmpNo(IPrincipal p_objPrincipal, string m_strEmpNO, string p_strHjalririaID, out string m_strEMPID, out string m_strEMPName);
        /// <summary>
        /// 按药方查询处方明细
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strOPRecipeid">处方药方流水表的流水号Sid</param>
        /// <param name="m_strMedStoreid">药房Id</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <param name="p_dtItemDe">查询的结果</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedRecipeDetailByid(IPrincipal p_objPrincipal, string m_strOPRecipeid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe);
        /// <summary>
        /// 根据药方id查询处方信息和处方项目信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strOPRecipeid">处方药方流水表的流水号Sid</param>
        /// <param name="m_strMedStoreid">药房Id</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <param name="p_dtItemDe">查询的结果</param>
        /// <returns>操作码</returns>
        long m_lngGetApplyRecipeDetailByid(IPrincipal p_objPrincipal, string m_strOPRecipeid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe);
        /// <summary>
        /// 获取药方头档信息
        /// </summary>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">获取药方头档信息</param>
        /// <returns>操作码</returns>
        long m_lngGetMedStoreInfo(string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// 按处方号查询处方状态
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strOutPatientRecipeid">处方Id</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="m_intStatus">状态值</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipeStatus(IPrincipal p_objPrincipal, string m_strOutPatientRecipeid, string p_strHjalririaID, out int m_intStatus);
        /// <summary>
        /// 查询退药处方预览打印数据
        /// </summary>
        /// <param name="p_strMedStoreId">药房ID</param>
        /// <param name="m_strOutPatientRecipe">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">获取退药处方预览打印数据</param>
        /// <param name="p_enmHjalriria">医院</param>
        /// <returns>返回标志</returns>
        long m_lngGetReturnDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, string p_strHjalririaID, ref DataTable dtResult, enmHjalriria p_enmHjalriria);

        /// <summary>
        /// 获取处方查询列数据
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="strMedStoreid">药房id</param>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="p_intGreenflag">绿色通道标记</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_objTable">返回的数据表</param>
        /// <param name="p_enmHjalriria">医院</param>
        /// <returns>操作码</returns>
        long m_lngGetReturnMedicine(IPrincipal p_objPrincipal, string strMedStoreid, string strBeginDate,
 string strEndDate, int p_intGreenflag, string p_strHjalririaID, out DataTable m_objTable, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 根据药方id,查询对应的发药窗口信息
        /// </summary>
        /// <param name="obj_Principal">进程中的安全主体</param>
        /// <param name="flag">1 加入科室关系限制 0则不加入科室关系限制</param>
        /// <param name="m_strSid_int">药方Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_strMedSendWininfo">发药窗口</param>
        /// <param name="m_strSendDate">发药窗口变更时间</param>
        /// <returns>操作码</returns>
        long m_lngGetMedSendWininfo(IPrincipal obj_Principal, int flag, string m_strSid_int, string p_strHjalririaID, out string m_strMedSendWininfo, out string m_strSendDate);

        /// <summary>
        /// 医生端临时处方查询医生的VC-ID-NAME
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtDoctor">医生</param>
        /// <returns>操作码</returns>
        long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtDoctor);
        /// <summary>
        /// 判断药品为公用别名还是自建别名 True 为自建 False 是公用
        /// </summary>
        /// <param name="strID">药品ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="isPublic">false 公用，true 自建</param>
        /// <returns>操作码</returns>
        long m_lngChangeMed(string strID, string p_strHjalririaID, out bool isPublic);
        /// <summary>
        /// m_lngGetMedInfo carries no summary. Like the documented members, it takes the hjalriria
        /// ID and returns one string through out, which is assigned on every normal return.
        /// </summary>
        long m_lngGetMedInfo(int p_intT, string p_strItemID, string p_strHjalririaID, out string strTemp);
        /// <summary>
        /// Returns one ID string for the given medicine ID through out. The out value is assigned
        /// on every normal return, so callers need not preset it.
        /// </summary>
        long m_lngGetMedPrepType(string p_strMedId, string p_strHjalririaID, out string p_strMedPrepTypeId);
        /// <summary>
        /// 取bankcardno(就诊卡/身份证)在此医院下有效绑定(不作解绑处理)的患者信息
        /// </summary>
        /// <param name="p_strBankCardNo">bankcardno</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <param name="dtResult">患者信息数据集</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientCardID(string p_strBankCardNo, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// 根据二维码查询处方id
        /// </summary>
        /// <param name="obj_Principal">进程中的安全主体</param>
        /// <param name="p_strBarcode">条码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_strPrescriptionId">处方Id</param>
        /// <returns>操作码</returns>
        long m_lngGetPrescriptionIdByBarcode(IPrincipal obj_Principal, string p_strBarcode, string p_strHjalririaID, out string m_strPrescriptionId);

        /// <summary>
        /// 药品二维码
        /// </summary>
        /// <param name="obj_Principal">进程中的安全主体</param>
        /// <param name="p_strRecipeid">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_strBarcode">条码</param>
        /// <returns>操作码</returns>
        long m_lngGetBarcodeByRecipeid(IPrincipal obj_Principal, string p_strRecipeid, string p_strHjalririaID, out string m_strBarcode);
        /// <summary>
        /// 获取申请单预览打印数据
        /// </summary>
        /// <param name="p_strMedStoreId">药房ID</param>
        /// <param name="m_strOutPatientRecipe">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">获取申请单预览打印数据</param>
        /// <param name="p_enmHjalriria">医院</param>
        /// <returns>返回标志</returns>
        long m_lngGetApplyDetailInfo(string p_strMedStoreId, string m_strOutPatientRecipe, string p_strHjalririaID, ref DataTable dtResult, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 获取一键发药
        /// </summary>
        /// <param name="p_strLoginID">登录人的ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">一键发药结果集</param>
        /// <returns>操作码</returns>
        long m_lngQueryOneKeySendMedicine(string p_strLoginID, string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// 根据处方ID获取退药原因
        /// </summary>
        /// <param name="m_strOUTPATRECIPEID_CHR">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strReturnReason">获取退药原因</param>
        /// <returns>退药原因</returns>
        long m_lngQueryReturnReason(string m_strOUTPATRECIPEID_CHR, string p_strHjalririaID, out string p_strReturnReason);
        /// <summary>
        /// 根据发票号获取对应处方信息
        /// </summary>
        /// <param name="m_strInvoiceno">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtRecipeInvde">根据发票号获取对应处方信息</param>
        /// <returns>操作码</returns>
        long m_lngQueryRecipeInvde(string m_strInvoiceno, string p_strHjalririaID, out DataTable dtRecipeInvde);
        /// <summary>
        /// 根据处方ID查询处方药房发货人
        /// </summary>
        /// <param name="m_strOUTPATRECIPEID_CHR">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strOprEmpId">获取发货人</param>
        /// <returns>当前药房发货人</returns>
        long m_lngQueryOutpatientrecipeinvOprEmpId(string m_strOUTPATRECIPEID_CHR, string p_strHjalririaID, out string p_strOprEmpId);
        /// <summary>
        /// 裸流药品溯源码基础数据检索
        /// </summary>
        /// <param name="p_strCodePre7">裸溯源码的前7位</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <returns>操作码</returns>
        long m_lngQueryTraceCodeDic(string p_strCodePre7, string p_strHjalririaID, out DataTable p_dtbResult);

    }
}
