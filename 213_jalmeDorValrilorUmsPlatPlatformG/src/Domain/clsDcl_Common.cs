/*
 * Wraps each server call the client needs for platform info, interface and dictionary mappings,
 * SQL queries, template records and medical records as a thin request method. Every method builds
 * a payload, always adds AppGlobalData.HjalririaId, serializes it to JSON and passes it with a
 * relative endpoint path to the shared AppGlobalData.httpClient.HttpRequest<T>. Most methods hand
 * the ResponseResult<T> back unchanged, so checking its code and data is left to the caller. The
 * two address methods and m_lngExecuteSql are the exceptions: they read the result and return a
 * plain value instead. No state is kept between calls apart from the global client and
 * HjalririaId.
 */
using System.Collections.Generic;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using System;
using System.Data;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver;
using Newtonsoft.Json;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo.Medical;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain{
    /// <summary>
    /// 公用数据请求
    /// </summary>
    internal class clsDcl_Common : clsDomainController_Base{

        #region 平台信息管理
        /// <summary>
        /// 获取平台信息列表
        /// </summary>
        public ResponseResult<List<InterfacePlatInfo_Vo>> m_lngGetPlatInfo(string platId) {
            // The anonymous object's property names become the JSON keys exactly as written, so
            // renaming platId or HjalririaId here changes what the endpoint receives.
            var msgData = new { platId = platId, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<List<InterfacePlatInfo_Vo>>("platinfo/lists", 
                                                                                    JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// Fetches the platform list from the same endpoint as m_lngGetPlatInfo. The only
        /// difference is that platId is sent as an empty string instead of a caller-supplied id.
        /// </summary>
        public ResponseResult<List<InterfacePlatInfo_Vo>> m_lngGetPlatList() {
            var msgData = new { platId = "", HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<List<InterfacePlatInfo_Vo>>("platinfo/lists",
                                                                                    JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// The table is returned through the out parameter rather than as a ResponseResult, so
        /// callers cannot see the failure code or message.
        /// </summary>
        internal void m_lngLoadAddressCodeData(string v, string provinceName, out DataTable dataSource) {
            // An out parameter must be assigned on every path. Setting it to null first means
            // callers get null whenever the response code is not Success.
            dataSource = null;
            // The parameter v is sent under the key code, and provinceName under the key address.
            var msgData = new { code = v, address = provinceName, HjalririaId = AppGlobalData.HjalririaId };
            ResponseResult<DataTable> rs= AppGlobalData.httpClient.HttpRequest<DataTable>("address/addresscode",
                                                                                    JsonConvert.SerializeObject(msgData));
            // Only a Success code copies rs.data out. For any other code the null assigned above
            // is kept.
            if (rs.code == ResultStatus.Success)
            {
                dataSource = rs.data;
            }

        }

        /// <summary>
        /// Unlike m_lngLoadAddressCodeData, this method never hands back the null it started with.
        /// On failure the caller gets a freshly constructed AddressCodeItem whose fields keep their
        /// default values.
        /// </summary>
        internal AddressCodeItem m_lngGetAddressItemXX(string address) {
            AddressCodeItem addressCodeItem = new AddressCodeItem();
            var msgData = new { address = address, HjalririaId = AppGlobalData.HjalririaId };
            ResponseResult<AddressCodeItem> rs = AppGlobalData.httpClient.HttpRequest<AddressCodeItem>("address/parse",
                                                                                    JsonConvert.SerializeObject(msgData));
            // On Success the default item is replaced by rs.data, which is whatever the client
            // deserialized from the response.
            if (rs.code == ResultStatus.Success) {
                addressCodeItem = rs.data;
            }
            return addressCodeItem;
        }

        public ResponseResult<List<PlatDBFieldTypes_Vo>> m_lngGetPlatDBFieldTypes(string platId) {
            var msgData = new { platId = platId, HjalririaId =  AppGlobalData.HjalririaId};
            return AppGlobalData.httpClient.HttpRequest<List<PlatDBFieldTypes_Vo>>("platinfo/dbfieldtypes",
                                                                                   JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// Sets HjalririaId directly on the caller's info object before serializing it. The passed
        /// instance therefore carries the global value after the call.
        /// </summary>
        public ResponseResult<InterfacePlatInfo_Vo> m_lngModifyPlatInfo(InterfacePlatInfo_Vo info) {
            info.HjalririaId = AppGlobalData.HjalririaId;
            // This group of object-based methods serializes with JsonHelper.SerializeObject, while
            // the anonymous-payload methods use JsonConvert. Keep the same serializer when editing
            // a method so its payload format is unchanged.
            return AppGlobalData.httpClient.HttpRequest<InterfacePlatInfo_Vo>("platinfo/save", 
                                                                            JsonHelper.SerializeObject(info));
        }

        #endregion

        #region 平台对接管理 

        /// <summary>
        /// 保存平台接口关系信息
        /// </summary>
        public ResponseResult<InterfaceInfoData_Vo> m_lngSaveInterfaceInfo(InterfaceInfoData_Vo info) {
            // Writes the global id into the caller's object, so the same instance can be reused
            // for later saves without setting it again.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceInfoData_Vo>("platinfo/interface/save", 
                                                                            JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 更新平台接口关系信息
        /// </summary>
        public ResponseResult<InterfaceInfoData_Vo> m_lngModifyInterfaceInfo(InterfaceInfoData_Vo info) {
            info.HjalririaId = AppGlobalData.HjalririaId;
            // Sends exactly the same endpoint and payload shape as m_lngSaveInterfaceInfo. The two
            // methods differ only in name.
            return AppGlobalData.httpClient.HttpRequest<InterfaceInfoData_Vo>("platinfo/interface/save",
                                                                            JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 删除平台接口关系信息
        /// </summary>
        public ResponseResult<bool> m_lngDeleteInterfaceInfo(string interfaceId) {
            // Only the interface id and HjalririaId are sent, not a whole value object.
            var msgData = new { interfaceId = interfaceId, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<bool>("platinfo/interface/delete",
                                                             JsonHelper.SerializeObject(msgData));
        }
             
        /// <summary>
        /// 添加字典项信息
        /// </summary>
        public ResponseResult<InterfaceDictInfo_Vo> m_lngSaveInterfaceDictInfo(InterfaceDictInfo_Vo info) {
            // Like the other save and modify pairs, this method and m_lngModifyInterfaceDictInfo
            // both post to platinfo/dict/save with the same payload shape.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceDictInfo_Vo>("platinfo/dict/save",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 修改字典项信息
        /// </summary>
        public ResponseResult<InterfaceDictInfo_Vo> m_lngModifyInterfaceDictInfo(InterfaceDictInfo_Vo info) {
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceDictInfo_Vo>("platinfo/dict/save",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 删除字典项映射关系列表数据
        /// </summary>
        public ResponseResult<bool> m_lngDeleteInterfaceDictInfo(InterfaceDictInfo_Vo info) {
            // The delete call sends the complete InterfaceDictInfo_Vo rather than just an id, so
            // every field the caller has filled in is serialized.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<bool>("platinfo/dict/delete",
                                                                             JsonHelper.SerializeObject(info));
        }
        
        /// <summary>
        /// 添加字典值信息
        /// </summary>
        public ResponseResult<InterfaceDictItem_Vo> m_lngSaveInterfaceDictItem(InterfaceDictItem_Vo info) {
            // The dictionary value methods mirror the dictionary item methods but use the
            // platinfo/dict/item path. Save and modify again share one endpoint.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceDictItem_Vo>("platinfo/dict/item/save",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 修改字典值信息
        /// </summary>
        public ResponseResult<InterfaceDictItem_Vo> m_lngModifyInterfaceDictItem(InterfaceDictItem_Vo info) {
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceDictItem_Vo>("platinfo/dict/item/save",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 删除字典值映射关系列表数据
        /// </summary>
        public ResponseResult<bool> m_lngDeleteInterfaceDictItem(InterfaceDictItem_Vo info) {
            // The whole value object is serialized for deletion. The response is read as a bool.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<bool>("platinfo/dict/item/delete",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 根据一张表的接口创建字段和查询SQL
        /// </summary>
        public ResponseResult<InterfaceInfo_Vo> m_lngSaveInterfaceColumnAndSql(InterfaceInfo_Vo info) {
            // The caller's InterfaceInfo_Vo is sent to the detail save endpoint. The response is
            // deserialized back into the same type, so the caller can read the server's version.
            info.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<InterfaceInfo_Vo>("platinfo/interface/detail/save",
                                                                             JsonHelper.SerializeObject(info));
        }

        /// <summary>
        /// 获取接口数据列表
        /// </summary>
        public ResponseResult<List<InterfaceInfoData_Vo>> m_lngGetInterfaceInfo(string platId) {
            // Every list query sends its filter values together with HjalririaId in a flat JSON
            // object.
            var msgData = new { platId = platId, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<List<InterfaceInfoData_Vo>>("platinfo/interface/lists",
                                                                             JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 获取接口明细数据
        /// </summary>
        public ResponseResult<InterfaceInfo_Vo> m_lngGetInterfaceInfoDetail(string interfaceId) {
            var msgData = new { interfaceId = interfaceId , HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<InterfaceInfo_Vo>("platinfo/interface/select",
                                                                         JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 获取字典列表数据
        /// </summary>
        public ResponseResult<List<InterfaceDictInfo_Vo>> m_lngGetInterfaceDictInfo(string platId, string condition) {
            // condition is passed through as given. Any filtering it implies happens on the server
            // side.
            var msgData = new { platId = platId, condition = condition, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<List<InterfaceDictInfo_Vo>>("platinfo/dict/lists",
                                                                         JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 获取明细列表数据
        /// </summary>
        public ResponseResult<List<InterfaceDictItem_Vo>> m_lngGetInterfaceDictInfoDetail(string dictId) {
            // dictId is the only filter. The response is the list of values belonging to that
            // dictionary.
            var msgData = new { dictId = dictId, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<List<InterfaceDictItem_Vo>>("platinfo/dict/select",
                                                                         JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 检查字典是否已被平台对接关系表使用
        /// </summary>
        /// <param name="dictId">字典编码</param>
        public ResponseResult<bool> m_lngExistInterfaceByDictId(string dictId) {

            // The result is a bool wrapped in ResponseResult. Callers should check code before
            // reading data as the answer.
            var msgData = new { dictId = dictId, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<bool>("platinfo/dict/hasused",
                                                              JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 通过sql语句查询数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="query">查询参数</param>
        public ResponseResult<System.Data.DataTable> m_lngGetDataBySql(string sql, QueryParameters query) {

            // query is serialized as a nested JSON object under the key query, alongside the raw
            // sql text.
            var msgData = new { sql = sql, HjalririaId = AppGlobalData.HjalririaId, query = query };
            return AppGlobalData.httpClient.HttpRequest<System.Data.DataTable>("platinfo/sql/query",
                                                              JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 直接执行sql语句检验结果
        /// </summary>
        public ResponseResult<System.Data.DataTable> m_lngVerifyResult(ReportSqlResult_Vo verifyReport) {

            // Here the caller's ReportSqlResult_Vo is serialized with JsonConvert, unlike the
            // other whole-object payloads in this class.
            verifyReport.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<System.Data.DataTable>("platinfo/sql/verifyresult",
                                                              JsonConvert.SerializeObject(verifyReport));
        }

        /// <summary>
        /// 执行中间件接口的更新操作
        /// </summary>
        public long m_lngExecuteSql(IDataService mysqlClient, string sql) {

            // Starts at 0, so 0 is returned both when no rows were affected and when ExecuteSQL
            // threw.
            long recordCount = 0;
            try {
                // ExecuteSQL takes ret by reference and starts with -1. Whatever it writes there
                // is not read after the call.
                long ret = -1;
                recordCount = mysqlClient.ExecuteSQL(sql, ref ret);
            }
            catch (Exception ex) {
                // Exceptions are not rethrown. The message and stack trace go to the file log as a
                // warning, and the method returns the initial 0.
                AppGlobalData.logger.Log2FileWarn("连接中间件IDataService.ExecuteSQL操作异常，" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return recordCount;
        }
        #endregion

        #region 模板配置
        /// <summary>
        /// 获取表单元素配置
        /// </summary>
        public ResponseResult<DataTable> m_lngGetTemplateElement(string recordid, string tempid) {
            // The record id and template id are sent together. The key for the template id is
            // tempId in camel case, which differs from the method's parameter name.
            var msgData = new { recordid = recordid, tempId = tempid, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<DataTable>("platinfo/template/element",
                                                                   JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// The template id is sent under the key interfaceId, not tempId as in
        /// m_lngGetTemplateElement.
        /// </summary>
        public ResponseResult<DataTable> m_lngGetTemplateElementDomainItem(string tempid) {
            var msgData = new { interfaceId = tempid, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<DataTable>("platinfo/template/domainitem",
                                                                   JsonConvert.SerializeObject(msgData));
        }
        /// <summary>
        /// 保存输入记录
        /// </summary>
        public ResponseResult<TemplateInputResponse> m_lngSaveTemplateRecord(string registerid, string tempid, List<ProDataGridCellAdvConfig> cellConfigs) {
            // The cell configuration list is serialized as a JSON array under cellCfgs, tied to a
            // register id.
            var msgData = new { registerid = registerid, tempId = tempid, cellCfgs = cellConfigs, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<TemplateInputResponse>("platinfo/template/record/save",
                                                                   JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// 修改输入记录
        /// </summary>
        public ResponseResult<TemplateInputResponse> m_lngModifyTemplateRecord(string recordid, List<ProDataGridCellAdvConfig> cellConfigs) {
            // Modify identifies an existing record by recordid instead of registerid and sends the
            // full cell list again.
            var msgData = new { recordid = recordid, cellCfgs = cellConfigs, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<TemplateInputResponse>("platinfo/template/record/modify",
                                                                   JsonConvert.SerializeObject(msgData));
        }

        /// <summary>
        /// Returns a DataTable of template records filtered by register id and platform id. The
        /// platform id is sent under the key platId.
        /// </summary>
        public ResponseResult<DataTable> m_lngGetTemplateRecord(string registerid, string platid) {
            var msgData = new { registerid = registerid, platId= platid, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<DataTable>("platinfo/template/records",
                                                                   JsonConvert.SerializeObject(msgData));
        }
        #endregion

        #region 电子病历
        /// <summary>
        /// 根据字典名称获取字典列表
        /// </summary>
        public ResponseResult<List<ListBoxItem>> GetMedicalDictByName(string typeName) {
            // typeName picks which dictionary is loaded. The items come back deserialized as
            // ListBoxItem entries.
            var msgData = new { typeName = typeName , HjalririaId = AppGlobalData.HjalririaId};
            return AppGlobalData.httpClient.HttpRequest<List<ListBoxItem>>("medical/dict",
                                                                   JsonConvert.SerializeObject(msgData));
        }

        public ResponseResult<bool> SaveMedicalRecord(MedicalRecordRequest req) {
            // Sets HjalririaId on the caller's request object in place before it is serialized.
            req.HjalririaId = AppGlobalData.HjalririaId;
            return AppGlobalData.httpClient.HttpRequest<bool>("medical/save",
                                                                   JsonConvert.SerializeObject(req));
        }

        /// <summary>
        /// Sends the time range and inpatNo as given, with no local checks, and returns the
        /// server's rows as a DataTable.
        /// </summary>
        public ResponseResult<DataTable> SaveMedicalPatientRecord(string beginTime, string endTime, string inpatNo) {
            var msgData = new { beginTime = beginTime, endTime = endTime, inpatNo = inpatNo, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<DataTable>("medical/emr/patientrecord",
                                                                  JsonConvert.SerializeObject(msgData));
        }

        public ResponseResult<MedicalRecordRequest> GetEmrMedicalData(string registerId, string uuid) {
            // Both registerId and uuid are sent. The response is deserialized into the same
            // MedicalRecordRequest type that SaveMedicalRecord posts.
            var msgData = new {registerId = registerId, uuid = uuid, HjalririaId = AppGlobalData.HjalririaId };
            return AppGlobalData.httpClient.HttpRequest<MedicalRecordRequest>("medical/select",
                                                                  JsonConvert.SerializeObject(msgData));
        }
        #endregion
    }
}
