/*
 * Forwards charge dictionary requests from the client to two remote services, reads through
 * Inf_clsSvc_ChargeDict_Query and writes through Inf_clsSvc_ChargeDict_Update. Every method has
 * the same shape: it presets its out value and a result of 0, gets a fresh proxy from
 * clsServiceProxyFactory, makes one service call and returns that call's long result. Any
 * exception is caught and logged through clsLogText, so callers get 0 back rather than an
 * exception. Most calls add the hjalriria ID held in the global session value, two take it from
 * the caller, and the two price-based money calculations send none. The class holds no fields of
 * its own and each call builds its own proxy, so the methods need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using SourceLibrary;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    /// <summary>
    /// Derives from clsController_Base, which supplies the objPrincipal that the usage group delete
    /// passes on.
    /// </summary>
    public class clsCtl_UsaFilter : clsController_Base
    {
/// <summary>
/// Nothing is set up here, because each method creates its proxy when it is called.
/// </summary>
public clsCtl_UsaFilter()
{
}

/// <summary>
/// Looks up a medicine by ID and hands back the matching rows in dt, which starts as null and stays
/// null if the proxy cannot be created.
/// </summary>
public long m_mthFindMedicineByID(string ID, out System.Data.DataTable dt)
{
    dt = null;
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        // A new proxy is made on every call, and none is kept between methods.
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // The hjalriria comes from the global session value, not from the caller.
        // m_lngFindItemByUsageID and m_lngGetUsage take it as a parameter instead.
        lngRes = proxy.m_mthFindMedicineByID(ID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR ,out dt);
    }
    catch (System.Exception e)
    {
        // The exception is not rethrown. Its message goes to the log after a fixed text naming the
        // query service, and the caller sees only the result of 0.
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Returns the charge items tied to one usage ID as an array of clsChargeItem_VO.
/// </summary>
public long m_lngFindItemByUsageID(string strUsageID, out clsChargeItem_VO[] p_objResultArr, string p_strHjalririaID)
{
    p_objResultArr = null;
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // Here the hjalriria ID is the caller's argument, so a different hjalriria than the
        // session's can be queried. It goes after the out array to match the service signature.
        lngRes = proxy.m_GetItemByUsageID(strUsageID, out p_objResultArr, p_strHjalririaID);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 求某个收费项目使用的收费频率
/// </summary>
/// <param name="p_strItemID">收费项目ID</param>
/// <param name="p_glstUsageID">频次列表</param>
/// <returns></returns>
public long m_lngGetUsageByItemID(string p_strItemID, out List<string> p_glstUsageID)
{
    // p_glstUsageID starts as null, not as an empty list, so callers must check for null before
    // iterating if the service did not fill it.
    long lngRes = 0;
    p_glstUsageID = null;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        lngRes = proxy.m_lngGetUsageByItemID(p_strItemID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_glstUsageID);
    }
    catch (Exception ex)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + ex.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Fetches the usage types for the hjalriria ID given by the caller. strEx is forwarded unchanged
/// and is not read here.
/// </summary>
public long m_lngGetUsage(out clsUsageType_VO[] objResult, string strEx, string p_strHjalririaID)
{
    long lngRes = 0;
    // Unlike the other methods, the out array starts empty instead of null. If proxy creation
    // throws, a caller can still loop over it and make zero passes.
    objResult = new clsUsageType_VO[0];
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        lngRes = proxy.m_lngFindAllUsage(out objResult, strEx, p_strHjalririaID);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Deletes one usage group. Despite the parameter name, a single clsChargeItemUsageGroup_VO is
/// sent, not an array.
/// </summary>
public long m_lngDelUsageGroupByID(clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        // This is the only update here that also passes the inherited objPrincipal. The CM delete
        // further down sends just the group and the hjalriria.
        lngRes = proxy.m_lngDelUsageGroupByID(objPrincipal,p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Adds a usage group. p_strRecordID starts as null and is filled by the service with the new
/// record's ID, so null after return means no ID came back.
/// </summary>
public long m_lngDoAddNewChargeItemUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    p_strRecordID = null;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        lngRes = proxy.m_lngDoAddNewChargeItemUsageGroup(out p_strRecordID, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 诊疗项目诊疗用法金额的获得
/// </summary>
/// <param name="p_dblPrice">项目价格</param>
/// <param name="p_intTIMES">频率次数</param>
/// <param name="p_dbleQTY">数量</param>
/// <param name="p_intType">频率类型</param>
/// <param name="p_dblUnitDosage">每次的数量</param>
/// <returns></returns>
public long m_lngGetChargeClinicUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney)
{
    long lngRes = 0;
    p_dblMoney = 0;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // The service computes the money from the five inputs, and nothing is calculated locally.
        // If Create throws, p_dblMoney stays 0 and 0 is returned, so the amount alone cannot show
        // whether the call happened.
        lngRes = proxy.m_lngGetChargeClinicUsage(p_dblPrice, p_intTIMES, p_dbleQTY, p_intType, p_dblUnitDosage, out p_dblMoney);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Updates an existing usage group under the session hjalriria ID and returns the service result,
/// or 0 after a logged exception.
/// </summary>
public long m_lngDoModifyChargeItemUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        lngRes = proxy.m_lngDoModifyChargeItemUsageGroup(p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Deletes a CM usage group through its own service method, separate from the one used by
/// m_lngDelUsageGroupByID.
/// </summary>
public long m_lngDelCMUsageGroupByID(clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        lngRes = proxy.m_lngDelCMUsageGroupByID(p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 住院项目用法金额的获得
/// </summary>
/// <param name="p_dblPrice">项目价格</param>
/// <param name="p_intTIMES">频率次数</param>
/// <param name="p_dbleQTY">数量</param>
/// <param name="p_intType">频率类型</param>
/// <param name="p_dblUnitDosage">每次的数量</param>
/// <returns></returns>
public long m_lngGetChargeBIHUsage(double p_dblPrice, int p_intTIMES, double p_dbleQTY, int p_intType, double p_dblUnitDosage,out double p_dblMoney)
{
    long lngRes = 0;
    p_dblMoney = 0;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // Takes the same inputs and gives the same output as m_lngGetChargeClinicUsage, but goes
        // to a separate service method. Like that method, it sends no hjalriria ID.
        lngRes = proxy.m_lngGetChargeBIHUsage(p_dblPrice, p_intTIMES, p_dbleQTY, p_intType, p_dblUnitDosage, out p_dblMoney);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// Totals the money for one item from its ID, intType, dblQTY and intNuit, all passed on as they
/// are. dblTotailMoney stays 0 when creating the proxy throws.
/// </summary>
public long m_lngGetChargeUsageTotailMoney(string strITEMID_CHR,int intType,double dblQTY,int intNuit,out double dblTotailMoney)
{
    long lngRes = 0;
    dblTotailMoney = 0;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // Only the item ID is sent here, not a price, together with the session hjalriria.
        lngRes = proxy.m_lngGetChargeUsageTotailMoney(strITEMID_CHR, intType, dblQTY, intNuit, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dblTotailMoney);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

public long m_lngDoModifyChargeItemCMUsageGroup(clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        // Modifies a CM usage group through the CM service method, mirroring
        // m_lngDoModifyChargeItemUsageGroup.
        lngRes = proxy.m_lngDoModifyChargeItemCMUsageGroup(p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;

}

/// <summary>
/// Adds a CM usage group. As in the non-CM add, p_strRecordID is preset to null and receives the
/// new record ID from the service.
/// </summary>
public long m_lngDoAddNewChargeItemCMUsageGroup(out string p_strRecordID, clsChargeItemUsageGroup_VO p_objResultArr)
{
    long lngRes = 0;
    p_strRecordID = null;
    Inf_clsSvc_ChargeDict_Update proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
        lngRes = proxy.m_lngDoAddNewChargeItemCMUsageGroup(out p_strRecordID, p_objResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
    }
    catch (Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 取得科室类型
/// </summary>
/// <param name="p_objResultArr"></param>
/// <returns></returns>
public long m_lngGetAllDepartment(out clsBSEUsageType[] p_objResultArr)
{
    long lngRes = 0;
    p_objResultArr = null;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // This overload and the DataTable one further down call a service method with the same
        // name. The compiler picks the service overload from the type of the out argument, which
        // is clsBSEUsageType[] here.
        lngRes = proxy.m_lngGetAllDepartment(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 根据科室输入码对科室进行查询
/// </summary>
/// <param name="strFindCode"></param>
/// <param name="dtResult"></param>
/// <returns></returns>
public long m_lngGetDepartment(string strFindCode, out DataTable dtResult)
{
    long lngRes = 0;
    dtResult = null;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // strFindCode is passed to the service as the search code, and the matching rows come back
        // in dtResult, which stays null if no table is returned.
        lngRes = proxy.m_lngGetDepartment(strFindCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}

/// <summary>
/// 取得所有的科室
/// </summary>
/// <param name="dtResult"></param>
/// <returns></returns>
public long m_lngGetAllDepartment(out DataTable dtResult)
{
    long lngRes = 0;
    dtResult = null;
    Inf_clsSvc_ChargeDict_Query proxy = null;
    try
    {
        proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
        // Makes the same call as the array overload above but receives a DataTable. Both send the
        // session hjalriria ID.
        lngRes = proxy.m_lngGetAllDepartment(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
    }
    catch (System.Exception e)
    {
        clsLogText myLog = new clsLogText();
        myLog.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + e.Message);
    }
    finally
    {
        if (proxy != null) proxy = null;
    }
    return lngRes;
}
} }
