/*
 * Declares the calls a GUI makes on a file and image service whose implementing assembly and class
 * are named in the ComImport attribute. It covers report images, print records, PACS counts, AI
 * lesion data, dynamic-image intervals and device detection regions. Each call returns a long
 * status code, and results come back through out parameters. The one documented code has positive
 * for success and negative for failure. Most calls are scoped by a hjalriria ID string, but its
 * position in the argument list varies.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.ValueObject;
using System.Data;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// Function Description: Image Service Interface
    /// 功能说明:图像服务接口
    /// </summary>

    // 加载dll并生成class type(注释不能删除)
    [ComImport("Ris.Base.Utility.Svc.dll", "jalmeDor.Ris.Base.Utility.Svc.clsFileService")]
    public interface Inf_clsFileService
    {
        #region 常规存取接口
        /// <summary>
        /// Hjalriria ID comes last here, after the out list. Argument positions shift between
        /// methods in this interface, so positional calls must follow each signature as written.
        /// </summary>
        long m_lngGetReportImage(string p_strReportID, string p_strModality
            , out List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaID);
        /// <summary>
        /// This, the ToDB variant below and the WithMac variant all share one signature, so the
        /// compiler cannot catch a call to the wrong one.
        /// </summary>
        long m_lngSaveReportImage(clsRISImageInfo p_objImageInfo, string p_strHjalririaID);
        long m_lngSaveReportImageToDB(clsRISImageInfo p_objImageInfo, string p_strHjalririaID);
        /// <summary>
        /// List form of the single-image save; it takes one hjalriria ID for the whole list.
        /// </summary>
        long m_lngSaveReportImageList(List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaID);
        long m_lngSaveReportImageWithMacToDB(clsRISImageInfo p_objImageInfo, string p_strHjalririaID);
        /// <summary>
        /// 文件服务结果集返回
        /// </summary>
        /// <param name="p_objImageInfo">图像文件对象</param>
        /// <param name="p_strHjalririaID">数据所属医院ID</param>
        /// <returns>执行结果</returns>
        /// <list type="bullet">
        /// <item>
        /// <description>正数:成功</description>
        /// </item>
        /// <item>
        ///   <description>负数:失败</description>
        /// </item>
        /// </list>
        long m_lngSaveReportImageWithMacToDBEX(clsRISImageInfo p_objImageInfo, string p_strHjalririaID);
        /// <summary>
        /// Deletes one image by its UID; whole groups go through m_lngDeleteImageByImageGroupId.
        /// </summary>
        long m_lngDeleteImage(string p_strImageUID, string p_strHjalririaID);
        #endregion

        #region PACS相关存取接口
        /// <summary>
        /// Neither PACS call takes a hjalriria ID; both filter only by the start and end times.
        /// </summary>
        long m_lngGetImageCount(DateTime p_dtmStart, DateTime p_dtmEnd, out int p_intCount);
        long m_lngGetPACSImageList(DateTime p_dtmStart, DateTime p_dtmEnd
            , out List<string> p_lstData);
        #endregion

        #region 图像操作(点赞相关)
        /// <summary>
        /// The positive flag is a plain int, not a bool; it is set and read per image UID and
        /// hjalriria ID.
        /// </summary>
        long m_lngUpdatePositive(string p_strImageUID, string p_strHjalririaID, int p_intPositive);
        /// <summary>
        /// Reading counterpart of m_lngUpdatePositive, with the flag returned through the trailing
        /// out.
        /// </summary>
        long m_lngGetPositiveStatus(string p_strImageUID, string p_strHjalririaID,out int p_intPositive);
        #endregion

        #region 动态图设置信息
        /// <summary>
        /// 更新播发速度和采样间隔
        /// </summary>
        /// <param name="p_strCreatorId">登陆人的员工Id</param>
        /// <param name="p_intPlayInterval">播放速度</param>
        /// <param name="p_intAnalysisInterval">采样间隔</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <returns>执行结果</returns>
        long m_lngUpdateIntervalInfo(string p_strCreatorId, int p_intPlayInterval, int p_intAnalysisInterval, string p_strHjalririaID);

        /// <summary>
        /// 根据创建者的Id给界面查询动态图速度和间隔相关的信息
        /// </summary>
        /// <param name="p_strCreatorId">登录员工Id</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbResult">相关的数据</param>
        /// <returns>执行结果</returns>
        long m_lngGetIntervalInfoByEmpId(string p_strCreatorId, string p_strHjalririaID,  out DataTable p_dtbResult);
        /// <summary>
        /// 获取给界面下拉框显示动态图设置的信息
        /// </summary>
        long m_lngGetIntervalComboBoxInfo(string p_strHjalririaID, out DataTable p_dtbResult);
        #endregion

        #region 删除图像
        /// <summary>
        /// 根据Image Group Id 删除图像
        /// </summary>
        /// <param name="p_strImageGroupID">图像组Id</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        /// <returns>执行结果</returns>
        long m_lngDeleteImageByImageGroupId(string p_strImageGroupID, string p_strHjalririaID);

        #endregion

        #region 打印图像
        /// <summary>
        /// Same argument order as m_lngGetReportImage, with the hjalriria ID after the out list.
        /// </summary>
        long m_lngGetPrintReportImage(string p_strReportID, string p_strModality, out List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaID);
        /// <summary>
        /// Adds one print record with a count and returns its sequence ID; the batch form further
        /// down returns no IDs.
        /// </summary>
        long m_lngAddPrintImageRecord(clsRISImageInfo p_objInfo, int p_intNum, out string p_strSeqID, string p_strHjalririaID);

        /// <summary>
        /// Takes no count, unlike the add call, so only the image info object carries the changes.
        /// </summary>
        long m_lngEditPrintImageRecord(clsRISImageInfo p_objInfo, string p_strHjalririaID);

        #endregion

        #region 获取报告图像和组别
        /// <summary>
        /// Third report-image getter with the same shape; only the name sets it apart from
        /// m_lngGetReportImage.
        /// </summary>
        long m_lngGetReportImageGroup(string p_strReportID, string p_strModality, out List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaID);
        #endregion

        #region AI病灶信息存取接口
        /// <summary>
        /// Saves the values the lesion getters below return: rect count, valid rect and lesion rect
        /// strings, keyed by report ID and file name.
        /// </summary>
        long m_lngSaveLesionInfoToDB(int p_intRectCount, string p_strReportID, string p_strFileName,
            string p_strValidRect, string p_strLesionsRect, string p_strHjalririaID);
        /// <summary>
        /// This overload and the next share a name. They differ only in where the hjalriria ID sits
        /// and in the extra file ID out, so moving arguments can select the other one.
        /// </summary>
        long m_lngGetLesionsInfoFromDB(string p_strReportID, string p_strFileName,
            out int p_intRectCount, out string p_strValidRect, out string p_strLesionsRect, string p_strHjalririaID);
        /// <summary>
        /// Its Int64 file ID output is the input m_lngGetLesionIDWithLesionInfo expects.
        /// </summary>
        long m_lngGetLesionsInfoFromDB(string p_strReportID, string p_strFileName, string p_strHjalririaID,
            out int p_intRectCount, out string p_strValidRect, out string p_strLesionsRect, out Int64 p_lngFileID);
        /// <summary>
        /// Hjalriria ID comes first here, before the out list.
        /// </summary>
        long m_lngGetLesionCategoryFromDB(string p_strHjalririaID, out List<string> p_lstData);

        #endregion

        #region AI病灶信息 存取接口v2.0

        /// <summary>
        /// 更新病灶信息
        /// </summary>
        long m_lngUpdateLesionInfo(string p_strLesionsRect, string p_strFileName,
           string p_strReportID, string p_strHjalririaID);

        /// <summary>
        /// 更新病灶信息v2.0 新增
        /// </summary>
        long m_lngUpdateLesionInfo(string p_strEmpID, string p_strLesionsRect_New, clsImageLesionInfo p_clsLesionInfo_Bak, List<clsLesionDetail> p_lstLesionDetail_New, List<clsLesionDetail> p_lstLesionDetail_Bak);

        #endregion

        #region AI执行信息获取，开关等;ExplorerForm 检测开关、检测框内区域 v1.1
        /// <summary>
        /// The AI enable switch is returned as an int, together with the valid detection rect
        /// string.
        /// </summary>
        long m_lngGetAIParamFromDB(string p_strHjalririaID, out int p_intEnable, out string p_strValidRect);
        /// <summary>
        /// Saving takes the two strings first and the hjalriria ID last; reading reverses that
        /// order.
        /// </summary>
        long m_lngSaveCheckboxStatusToDB(string p_strCOI, string p_strFilter, string p_strHjalririaID);
        long m_lngGetCheckboxStatusFromDB(string p_strHjalririaID, out string p_strCOI, out string p_strFilter);
        #endregion
        #region 隐藏AI，保存病灶信息 v1.2
        /// <summary>
        /// Stores an AI info string per file name and report, with the hjalriria ID last.
        /// </summary>
        long m_lngSaveAIInfoToDB(string p_strAIInfo, string p_strFileName, string p_strReportID,string p_strHjalririaID);
        /// <summary>
        /// The trailing int named type is passed as it is, with no enum to limit its values.
        /// </summary>
        long m_lngSaveAnalysisStatusIntoDB(string p_strReportID, string p_strHjalririaID,string p_strRemark,int type);
        #endregion
        #region ExplorerForm 查询报告里图像病灶信息 v1.3
        /// <summary>
        /// A third overload of m_lngGetLesionsInfoFromDB: it reads every file of a report,
        /// returning file names and lesion rects as two separate lists.
        /// </summary>
        long m_lngGetLesionsInfoFromDB(string p_strReportID, string p_strHjalririaID, out List<string> p_lstFileName, out List<string> p_lstLesionsRect);
        #endregion

        #region 双屏查询UserDevice 检测框内有效区域列表
        /// <summary>
        /// 获取所有分辨率对应的检测区域;界面本地缓存
        /// </summary>
        long m_lngGetBUImageValidRegion(string p_strHjalririaID, out List<int> p_lstDeviceID, out List<int> p_lstImageLevel,
            out List<string> p_lstValidRect,out List<string>p_lstDeviceName);

        /// <summary>
        /// Get and update work on a single selected device ID per hjalriria ID.
        /// </summary>
        long m_lngGetSelectedFlags(string p_strHjalririaID, out int p_intDeviceID);
        /// <summary>
        /// Writes the one selected device ID that m_lngGetSelectedFlags reads back for the
        /// hjalriria ID.
        /// </summary>
        long m_lngUpdateSelectedFlags(string p_strHjalririaID, int p_intDeviceID);
        #endregion

        #region 超声报告页当量、预打印张数添加
        /// <summary>
        /// The equivalent value comes back as a float, unlike the int and string outputs elsewhere.
        /// </summary>
        long m_lngGetEquivalentFromDB(string p_strHjalririaID, out float p_flEquivalent);//当量
        /// <summary>
        /// Batch form of m_lngAddPrintImageRecord; it takes the image infos and their counts as two
        /// separate lists.
        /// </summary>
        long m_lngAddPrintImageRecordBatch(List<clsRISImageInfo> p_lstObjInfo, List<int> p_lstIntNum, string p_strHjalririaID);
        #endregion


        #region 获取报告表对应的所有的ReportID

        /// <summary>
        /// 获取报告表对应的所有的ReportID
        /// </summary>
        /// <param name="dtValue">传出的参数</param>
        /// <returns>执行结果</returns>
        long m_lngGetReportID(out System.Data.DataTable dtValue);

        /// <summary>
        /// The cutoff date is passed as a string, not a DateTime, and the out table comes first.
        /// </summary>
        long m_lngGetReportIDAfter2020_01_01(out System.Data.DataTable dtValue, string dateTime);
        /// <summary>
        /// The result is a dictionary, so each Int64 file ID maps to exactly one lesion rect
        /// string.
        /// </summary>
        long m_lngGetFileIDsNotExistsDetail(string p_strHjalririaID, string p_strReportID, out Dictionary<Int64, string> p_dicFileID_LesionRect);
        /// <summary>
        /// Takes no hjalriria ID; the employee ID and the new lesion info object are the only
        /// inputs.
        /// </summary>
        long m_lngUpdateImageLesionAndInstertHistory(string p_strEmpID, clsImageLesionInfo p_newInfo);
        /// <summary>
        /// Looks up a lesion ID from a file ID and an x, y point; no hjalriria ID is passed.
        /// </summary>
        long m_lngGetLesionIDWithLesionInfo(Int64 p_lngFileID, int x, int y, out Int64 p_lesionID);

        /// <summary>
        /// Applies a list of new lesion details under one employee ID.
        /// </summary>
        long m_lngUpdateLesionDetailAndInsertHistory(string p_strEmpID, List<clsLesionDetail> p_lstNewDetail);

        /// <summary>
        /// Despite the m_mth prefix it returns a long status code like the other calls.
        /// </summary>
        long m_mthUpdateBiradsAndInsertHistory(string p_strEmpID, clsBIRADSInfo p_newBirads);

        /// <summary>
        /// Returns lesion info objects for one report; the hjalriria ID comes first.
        /// </summary>
        long m_lngGetImageLesionInfo(string p_strHjalririaID, string p_strReportID, out List<clsImageLesionInfo> p_lstImageLesionInfo);
        #endregion
    }
}
