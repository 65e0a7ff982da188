/*
 * Gives the form layer one method per remote operation. The operations fall into four regions:
 * configuration (templates, fields, value domains), records, dictionary mappings and outpatient
 * visits. Each call asks clsServiceProxyFactory for a query or update proxy, forwards the caller's
 * arguments and returns the service's long result, with any DataTable or strings passed back
 * through out parameters. The class declares no fields and keeps no proxy between calls, so
 * methods can be called in any order and from separate forms without setup. Many record and
 * mapping calls add the fixed literal "0000963" as an argument that callers cannot supply or
 * change.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using jalmeDor;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;


namespace jalmeDor
{
    namespace Valrilor.HealthInfoPlat.SZ.Gui
    {
        /// <summary>
        /// Client-side wrapper over the two middleware contracts. Reads go through
        /// Inf_ValrilorHealthInfoPlat_QuerySvc and writes through Inf_ValrilorHealthInfoPlat_UpdateSvc. Every
        /// method follows the same pattern: create a proxy, forward the arguments in order, log any
        /// exception, then return. No exception ever reaches the caller. After a failure the method
        /// returns 0, the initial value of llngRes, and the out parameters keep the values set at
        /// the top of the method. So the return value alone cannot tell a logged failure apart from
        /// a service result of 0.
        /// </summary>
        public class clsDcl_Common : clsDomainController_Base
        {

            #region 配置管理方法

            /// <summary>
            /// 获取所有模板表
            /// </summary>
            /// <returns></returns>
            public long m_lngGetTemplate(string id, string temptype, out DataTable p_dtData)
            {
                // Set before the try so the out parameter is assigned on every path; if the proxy
                // cannot be created, the caller gets null here and must test for it before
                // touching Rows.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    // A proxy is requested from the factory on every call, and this class keeps no
                    // reference to it after the method returns.
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // id and temptype are forwarded exactly as given, with no trimming or null
                    // check, so an empty or null id reaches the service unchanged.
                    llngRes = att.m_lngGetTemplate(id, temptype, out p_dtData);
                }
                catch (Exception exp)
                {
                    // Only the exception message is logged; the arguments and stack trace are not,
                    // so the log alone does not show which id or template type was requested.
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    // The finally block only clears the local variable; no close or dispose call
                    // is made on the proxy in this class.
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 根据表ID获取表字段
            /// </summary>
            /// <param name="registerid">登记ID</param>
            /// <param name="tempid">表ID</param>
            /// <param name="p_dtData">结果集</param>
            /// <returns></returns>
            public long m_lngGetTemplateElement(string registerid, string tempid, out DataTable p_dtData)
            {
                // Same null default as m_lngGetTemplate, so a caller binding the result to a grid
                // should check both the return value and this table.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // registerid goes first and tempid second; both are strings, so a swapped call
                    // still compiles and the mistake only shows up in the data returned.
                    llngRes = att.m_lngGetTemplateElement(registerid, tempid, out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 根据表ID获取表字段及业务值域
            /// </summary>
            /// <param name="tempid">表ID</param>
            /// <param name="p_dtData">结果集</param>
            /// <returns></returns>
            public long m_lngGetTemplateElementDomainItem(string tempid, out DataTable p_dtData)
            {
                // Unlike m_lngGetTemplateElement, this query takes only the table ID and no
                // register ID, so the result cannot be narrowed to one registration.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // The result comes back in a single DataTable; this wrapper does not split
                    // fields from their domain items, so the caller must group the rows itself.
                    llngRes = att.m_lngGetTemplateElementDomainItem(tempid, out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 获取业务字段字典
            /// </summary>
            /// <param name="id">业务字段ID</param>
            /// <param name="p_strTypes">字段类型【1,2】</param>
            public long m_lngGetDataElement(string id, string p_strTypes, out DataTable p_dtData)
            {
                // On a proxy-creation failure the caller receives null rather than an empty table.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // p_strTypes is forwarded as one string, so when several field types are
                    // wanted the caller has to encode them all in that string; nothing here splits
                    // or checks it.
                    llngRes = att.m_lngGetDataElement(id, p_strTypes, out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }

            /// <summary>
            /// 获取业务值域
            /// </summary>
            /// <param name="id">id</param>
            /// <param name="p_strCode">业务值域编码</param>
            public long m_lngGetDomainData(string id, string p_strCode, out DataTable p_dtData)
            {
                // Same null-on-failure default as the other configuration queries above.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // id and p_strCode are both forwarded unchanged; this wrapper does not treat
                    // an empty one as "no filter", any such meaning is decided by the service.
                    llngRes = att.m_lngGetDomainData(id, p_strCode, out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }

            /// <summary>
            /// 获取业务值域明细
            /// </summary>
            /// <param name="id">业务值域ID</param>
            public long m_lngGetDomainItem(string id, out DataTable p_dtData)
            {
                // Takes a single id and returns its detail rows through p_dtData, which stays null
                // if the proxy cannot be created.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    llngRes = att.m_lngGetDomainItem(id, out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 添加业务值域信息
            /// </summary>
            /// <param name="code">值域编码</param>
            /// <param name="name">值域名称</param>
            public long m_lngAddDomain(string code, string name)
            {
                // Write calls have no out parameter, so the long returned here is the only result
                // the caller sees.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // code and name are forwarded unchanged; no duplicate check happens in this
                    // wrapper, so adding an existing code is left to the service to accept or
                    // reject.
                    llngRes = att.m_lngAddDomain(code, name);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 修改业务值域信息
            /// </summary>
            /// <param name="id">ID</param>
            /// <param name="code">值域编码</param>
            /// <param name="name">值域名称</param>
            public long m_lngModifyDomain(int id, string code, string name)
            {
                // The id is an int here, while the value-domain item and data-element methods take
                // string ids, so callers holding a string must parse it first.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Arguments go in the order id, code, name; code and name are both strings, so
                    // swapping them compiles without error.
                    llngRes = att.m_lngModifyDomain(id, code, name);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 删除业务值域信息
            /// </summary>
            /// <param name="id">ID</param>
            public long m_lngDeleteDomain(int id)
            {
                // Deletion is keyed on the int id alone; nothing here checks whether items still
                // belong to the domain.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // The service result is returned as is; this class gives the value no meaning
                    // of its own.
                    llngRes = att.m_lngDeleteDomain(id);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 添加业务值域明细信息
            /// </summary>
            /// <param name="id">值域ID</param>
            /// <param name="code">编码</param>
            /// <param name="name">值域</param>
            /// <param name="py">拼音</param>
            public long m_lngAddDomainItem(string id, string code, string name, string py)
            {
                // Adds one item to the domain named by id, so the domain must already exist for
                // the id to refer to anything.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Four strings go through positionally as id, code, name, py; a mix-up in
                    // order is not caught at compile time.
                    llngRes = att.m_lngAddDomainItem(id, code, name, py);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 修改业务值域明细信息
            /// </summary>
            /// <param name="id">值域ID</param>
            /// <param name="code">原编码</param>
            /// <param name="newcode">编码</param>
            /// <param name="newname">值域</param>
            /// <param name="newpy">拼音</param>
            public long m_lngModifyDomainItem(string id, string code, string newcode, string newname, string newpy)
            {
                // Per the parameter docs, code is the item's current code used to find it and
                // newcode is the value it is changed to, so both are needed even when the code
                // itself is not changing.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Five strings are forwarded in the order id, code, newcode, newname, newpy;
                    // passing the same value for code and newcode keeps the code while updating
                    // name and pinyin.
                    llngRes = att.m_lngModifyDomainItem(id, code, newcode, newname, newpy);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 删除业务值域明细信息
            /// </summary>
            /// <param name="id">ID</param>
            public long m_lngDeleteDomainItem(string id, string code)
            {
                // An item is identified by the pair of domain id and item code, both strings,
                // rather than by a single key.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Both values go to the service unchanged; an empty code is forwarded too.
                    llngRes = att.m_lngDeleteDomainItem(id, code);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 添加业务字段
            /// </summary>
            /// <param name="code">业务字段编码</param>
            /// <param name="name">业务字段名称</param>
            /// <param name="define">业务字段定义</param>
            /// <param name="detype">字段类型：character  numeric 数值  integer 整数</param>
            /// <param name="deformat">格式：checkbox 多选   file 文件  image 图片  radio 单选  password 密码  text  varchar ,textarea 长文本  date  日期 </param>
            /// <param name="columnName">列名</param>
            /// <param name="unit">单位</param>
            /// <param name="domainid">业务值域:如果字段类型是单选、多选需传值域对应的编码</param>
            /// <param name="deprotype">0无密级  1密级</param>
            public long m_lngAddDataElement(string code, string name, string define, string columnName, string detype, string deformat, string unit, string domainid, string deprotype, string defaultValue, bool required)
            {
                // The signature lists columnName before detype and deformat, which differs from
                // the order of the param docs above, so callers should follow the parameter list,
                // not the docs.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Eleven arguments are forwarded positionally; required is the only bool and
                    // defaultValue is the last string, so any reordering of the ten strings still
                    // compiles.
                    llngRes = att.m_lngAddDataElement(code, name, define, columnName, detype, deformat, unit, domainid, deprotype, defaultValue, required);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 修改业务字段
            /// </summary>
            /// <param name="deid">业务字段ID</param>
            /// <param name="code">业务字段编码</param>
            /// <param name="name">业务字段名称</param>
            /// <param name="define">业务字段定义</param>
            /// <param name="detype">字段类型：character  numeric 数值  integer 整数</param>
            /// <param name="deformat">格式：checkbox 多选   file 文件  image 图片  radio 单选  password 密码  text  varchar ,textarea 长文本  date  日期 </param>
            /// <param name="columnName">列名</param>
            /// <param name="unit">单位</param>
            /// <param name="domainid">业务值域:如果字段类型是单选、多选需传值域对应的编码</param>
            /// <param name="deprotype">0无密级  1密级</param>
            public long m_lngModifyDataElement(string deid, string code, string name, string define, string columnName, string detype, string deformat, string unit, string domainid, string deprotype, string defaultvalue, bool required)
            {
                // Takes the same eleven values as m_lngAddDataElement plus the field id deid in
                // front, giving twelve arguments.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // deid is forwarded first and the rest keep the add order, so an add call can
                    // be turned into a modify call by prefixing the id.
                    llngRes = att.m_lngModifyDataElement(deid, code, name, define, columnName, detype, deformat, unit, domainid, deprotype, defaultvalue, required);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 删除业务字段
            /// </summary>
            /// <param name="deid">业务ID</param>
            public long m_lngDeleteDataElement(string deid)
            {
                // Deletion uses only the string id; the wrapper does not look up templates that
                // reference the field.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // The id is forwarded without a null or empty check.
                    llngRes = att.m_lngDeleteDataElement(deid);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 新增模板
            /// </summary>
            /// <param name="name">模板名称:如体温单</param>
            /// <param name="temptype">模板类型：1常规【直接用于门诊，住院护理记录单】  2脚手架【其他模板由脚手架引用】</param>
            /// <param name="parentid">大模板ID：如果该模板参引了大模板（脚手架）需传入被引用的大模板ID，否则不传或者传null</param>
            /// <param name="tablename">模板存储的表名</param>
            public long m_lngAddTemplate(string name, string temptype, string parentid, string tablename)
            {
                // parentid may be null, as the param doc allows; this wrapper passes null through
                // rather than replacing it with an empty string.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Arguments go in the order name, temptype, parentid, tablename; temptype is a
                    // string, so its value is not range-checked here.
                    llngRes = att.m_lngAddTemplate(name, temptype, parentid, tablename);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 删除模板
            /// </summary>
            /// <param name="id">模板ID</param>
            public long m_lngDeleteTemplate(string id)
            {
                // The template is identified by its string id alone.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // This is one of the few configuration methods whose log text names the
                    // specific remote method, which helps when matching a log line to a call.
                    llngRes = att.m_lngDeleteTemplate(id);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngDeleteTemplate操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }


            /// <summary>
            /// 修改模板
            /// </summary>
            /// <param name="id">模板ID</param>
            /// <param name="name">模板名称:如体温单</param>
            /// <param name="tablename">模板存储的表名</param>
            public long m_lngModifyTemplate(string id, string name, string tablename)
            {
                // Modify takes only id, name and tablename; temptype and parentid set by
                // m_lngAddTemplate cannot be changed through this method.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // The three strings are forwarded unchanged in the order id, name, tablename.
                    llngRes = att.m_lngModifyTemplate(id, name, tablename);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 保存模板字段
            /// </summary>
            /// <param name="id">模板ID</param>
            /// <param name="dt">模板字段集</param>
            public long m_lngSaveTemplateElement(string id, DataTable dt)
            {
                // The whole field set for template id is sent in one DataTable, so the caller
                // builds every row before calling.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // dt is forwarded without any check on its columns or row count; an empty or
                    // null table reaches the service as given.
                    llngRes = att.m_lngSaveTemplateElement(id, dt);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }
            #endregion

            #region 电子病历操作方法

            /// <summary>
            /// 获取病区信息
            /// </summary>
            /// <param name="p_dtData"></param>
            /// <returns></returns>
            public long m_lngGetNurseDeptData(out DataTable p_dtData)
            {
                // Takes no input from the caller; the only argument sent is the fixed literal
                // "0000963".
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // The result table is returned through p_dtData and stays null if the proxy
                    // cannot be created.
                    llngRes = att.m_lngGetNurseDeptData("0000963", out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 获取在院病人列表
            /// </summary>
            /// <param name="param"></param>
            /// <param name="p_dtData"></param>
            /// <returns></returns>
            public long m_lngGetPatientListData(DataParameters param, out DataTable p_dtData)
            {
                // The caller's DataParameters object is forwarded first and the fixed literal
                // second.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // param is passed through without inspection, so any filtering it carries is
                    // applied by the service, not here.
                    llngRes = att.m_lngGetPatientListData(param, "0000963", out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 保存病历
            /// </summary>
            /// <param name="registerid"></param>
            /// <param name="tempid"></param>
            /// <param name="cellConfigs"></param>
            /// <param name="sqeNo"></param>
            /// <param name="recordDat"></param>
            /// <returns></returns>
            public long m_lngSaveTemplateRecord(string registerid, string tempid, List<ProDataGridCellAdvConfig> cellConfigs, out string sqeNo, out string recordDat)
            {
                // Both out strings start as empty strings, so after a logged failure the caller
                // sees "" rather than null; test the return value instead of string null checks.
                sqeNo = string.Empty;
                recordDat = string.Empty;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // All cell configurations for one record go in a single call, and the service
                    // hands back sqeNo and recordDat through the out parameters.
                    llngRes = att.m_lngSaveTemplateRecord(registerid, tempid, cellConfigs, out sqeNo, out recordDat);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngSaveTemplateRecord操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 获取病历
            /// </summary>
            /// <param name="registerid"></param>
            /// <param name="p_dtData"></param>
            /// <returns></returns>
            public long m_lngGetTemplateRecord(string registerid, out DataTable p_dtData)
            {
                // Null on failure, like the configuration queries, rather than the empty table
                // used by the mapping queries further down.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // The fixed literal is added after registerid, so callers supply only the
                    // register ID.
                    llngRes = att.m_lngGetTemplateRecord(registerid, "0000963", out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc.m_lngGetTemplateRecord操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }



            /// <summary>
            /// 获取病历
            /// </summary>
            /// <param name="tempid"></param>
            /// <param name="upload"></param>
            /// <param name="p_dtData"></param>
            /// <returns></returns>
            public long m_lngGetTemplateRecordByTempid(string tempid, string upload, out DataTable p_dtData)
            {
                // Null default again; a caller reading Rows must check for null.
                p_dtData = null;

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // Argument order is tempid, upload, then the fixed literal; upload is a string
                    // and is forwarded without being checked.
                    llngRes = att.m_lngGetTemplateRecordByTempid(tempid, upload, "0000963", out p_dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc.m_lngGetTemplateRecordByTempid操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }

            /// <summary>
            /// 修改病历
            /// </summary>
            /// <param name="recordid"></param>
            /// <param name="cellConfigs"></param>
            /// <returns></returns>
            public long m_lngModifyTemplateRecord(string recordid, List<ProDataGridCellAdvConfig> cellConfigs)
            {
                // Returns only the service result; unlike m_lngSaveTemplateRecord, no sequence
                // number or date comes back.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Here the fixed literal sits between recordid and cellConfigs instead of at
                    // the end, so the literal's position varies by service method and must be kept
                    // when editing these calls.
                    llngRes = att.m_lngModifyTemplateRecord(recordid, "0000963", cellConfigs);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngModifyTemplateRecord操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }




            /// <summary>
            /// 修改病历上传状态
            /// </summary>
            /// <param name="lstRecordIds">病历号</param>
            /// <param name="uploadStatus">上传状态 【0：否，1：是】</param>
            public long m_lngModifyUploadStatus(List<string> lstRecordIds, Int32 uploadStatus)
            {
                // The whole list of record IDs is updated in one call; an empty list is forwarded
                // as well.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // uploadStatus is documented as 0 or 1 but is not range-checked here, so any
                    // Int32 reaches the service; the literal goes last.
                    llngRes = att.m_lngModifyUploadStatus(lstRecordIds, uploadStatus, "0000963");
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngModifyUploadStatus操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }
        
            #endregion

            #region 调用信息平台服务增加字典映射关系

            /// <summary>
            /// 查询字典映射内容
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="talbeName"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            public long m_lngGetDictDataByTableName(string startDat, string endDat, string talbeName, out DataTable dtData)
            {
                // Initialised to an empty DataTable rather than null, so when the proxy cannot be
                // created the caller gets zero rows instead of a null reference.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // startDat and endDat are forwarded as strings with no parsing, so their
                    // format must already match what the service expects; talbeName picks the
                    // dictionary table.
                    llngRes = att.m_lngGetDictDataByTableName(startDat, endDat, talbeName, "0000963", out dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetDictDataByTableName操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 查询科室映射内容
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            public long m_lngGetDictDeptMapping(string startDat, string endDat, out DataTable dtData)
            {
                // Same empty-table default as m_lngGetDictDataByTableName.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // The date range goes first, then the fixed literal; this is the same remote
                    // call that m_lngGetMappingDataByTableName makes for the department table
                    // name.
                    llngRes = att.m_lngGetDictDeptMapping(startDat, endDat, "0000963", out dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetDictDeptMapping操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }


            /// <summary>
            /// 保存科室映射关系
            /// </summary>
            /// <param name="deptid">科室Id</param>
            /// <param name="WJWKSDM">卫健委科室代码</param>
            /// <param name="WJWKSMC">卫健委科室名称</param>
            /// <param name="YBJKSDM">医保局科室代码</param>
            /// <param name="YBJKSMC">医保局科室名称</param>
            /// <returns></returns>
            public long m_lngSaveDeptMappingData(string deptid, string WJWKSDM, string WJWKSMC, string YBJKSDM, string YBJKSMC)
            {

                // Saves one department's mapping per call; several departments need several calls.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Five caller strings are forwarded in order, then the fixed literal; the two
                    // code and name pairs are all strings, so a swapped pair still compiles.
                    llngRes = att.m_lngSaveDeptMappingData(deptid, WJWKSDM, WJWKSMC, YBJKSDM, YBJKSMC, "0000963");
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngSaveDeptMappingData操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }


            /// <summary>
            /// 获取科室映射
            /// </summary>
            /// <param name="typecode"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            public long m_lngGetSZDictDeptMapping(string typecode, out DataTable dtData)
            {
                // Empty-table default, so a failed proxy creation yields zero rows.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // Unlike the neighbouring mapping queries, no fixed literal is added here;
                    // only typecode is sent.
                    llngRes = att.m_lngGetSZDictDeptMapping(typecode, out dtData);  
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_QuerySvc.m_lngGetSZDictDeptMapping操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }


            /// <summary>
            /// 查询药品映射内容
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            internal long GetDictMediniceMapping(string startDat, string endDat, out DataTable dtData)
            {
                // Declared internal, so only code in this assembly can call it; it forwards to the
                // service's m_lngGetDictMediniceMapping despite its shorter name.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // Same call that m_lngGetMappingDataByTableName makes for the medicine table
                    // name, with the literal after the dates.
                    llngRes = att.m_lngGetDictMediniceMapping(startDat, endDat, "0000963", out dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetDictMediniceMapping操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 保存药品映射关系
            /// </summary>
            /// <param name="medid"></param>
            /// <param name="gJYCBM"></param>
            /// <param name="yBMLBM"></param>
            /// <param name="yBYPMC"></param>
            /// <param name="yPSPWYBSDM"></param>
            /// <param name="yPSPWYBSMC"></param>
            /// <returns></returns>
            internal long m_lngSaveMedicineMappingData(string medid, string gJYCBM, string yBMLBM, string yBYPMC, string yPSPWYBSDM, string yPSPWYBSMC)
            {
                // Internal like the other medicine and treatment-item mapping methods; one call
                // saves one medicine's mapping.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Six caller strings go in the declared order and the fixed literal is
                    // appended last.
                    llngRes = att.m_lngSaveMedicineMappingData(medid, gJYCBM, yBMLBM, yBYPMC, yPSPWYBSDM, yPSPWYBSMC, "0000963");
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngSaveMedicineMappingData操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }

            /// <summary>
            /// 查询诊疗映射
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            internal long m_lngGetDictCureItemMapping(string startDat, string endDat, out DataTable dtData)
            {
                // Empty-table default, matching the other mapping queries.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // Same remote call used by m_lngGetMappingDataByTableName for the
                    // treatment-item table name.
                    llngRes = att.m_lngGetDictCureItemMapping(startDat, endDat, "0000963", out dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetDictCureItemMapping操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            /// <summary>
            /// 保存诊疗映射关系
            /// </summary>
            /// <param name="itemid"></param>
            /// <param name="wJSFDM"></param>
            /// <param name="wJSFMC"></param>
            /// <param name="yBSFXMBM"></param>
            /// <param name="yBSFXMMC"></param>
            /// <returns></returns>
            internal long m_lngSaveCureItemMappingData(string itemid, string wJSFDM, string wJSFMC, string yBSFXMBM, string yBSFXMMC)
            {
                // One call saves the mapping for a single item id.
                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_UpdateSvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_UpdateSvc>();

                    // Five strings are forwarded, then the fixed literal, mirroring
                    // m_lngSaveDeptMappingData.
                    llngRes = att.m_lngSaveCureItemMappingData(itemid, wJSFDM, wJSFMC, yBSFXMBM, yBSFXMMC, "0000963");
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngSaveCureItemMappingData操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }

                return llngRes;
            }


            /// <summary>
            /// 按表名查询映射明细（科室、药品、诊疗）
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="talbeName"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            public long m_lngGetMappingDataByTableName(string startDat, string endDat, string talbeName, out DataTable dtData)
            {
                // Stays an empty table when no branch below matches, so an unknown table name
                // returns zero rows rather than null.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    // The proxy is created before the name is checked, so even an unmatched name
                    // requests a proxy.
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // Names are compared ignoring case, so "tb_dic_ypdzzd" selects the medicine
                    // branch. A name matching none of the three skips every call, leaving 0 and
                    // the empty table with nothing logged. A null talbeName throws on Equals,
                    // which the catch logs, so the result is 0 as well.
                    if (talbeName.Equals("TB_DIC_KSDZZD", StringComparison.OrdinalIgnoreCase))
                    {
                        //按照科室映射查询
                        llngRes = att.m_lngGetDictDeptMapping(startDat, endDat, "0000963", out dtData);
                    }
                    else if (talbeName.Equals("TB_DIC_YPDZZD", StringComparison.OrdinalIgnoreCase))
                    {
                        //药品映射查询
                        llngRes = att.m_lngGetDictMediniceMapping(startDat, endDat, "0000963", out dtData);
                    }
                    else if (talbeName.Equals("TB_DIC_ZLXMDZZD", StringComparison.OrdinalIgnoreCase))
                    {
                        //诊疗映射查询
                        llngRes = att.m_lngGetDictCureItemMapping(startDat, endDat, "0000963", out dtData);
                    }
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetDictDataByTableName操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }


            #endregion

            #region 调用信息平台服务增加门诊接口

            /// <summary>
            /// 查询门诊就诊记录
            /// </summary>
            /// <param name="startDat"></param>
            /// <param name="endDat"></param>
            /// <param name="talbeName"></param>
            /// <param name="dtData"></param>
            /// <returns></returns>
            public long m_lngGetMZVisitRecords(string startDat, string endDat, string talbeName, out DataTable dtData)
            {
                // Empty-table default, so a failed proxy creation gives zero rows.
                dtData = new DataTable();

                long llngRes = 0;

                Inf_ValrilorHealthInfoPlat_QuerySvc att = null;

                try
                {
                    att = clsServiceProxyFactory.Create<Inf_ValrilorHealthInfoPlat_QuerySvc>();

                    // talbeName is forwarded to the service with the dates and the fixed literal,
                    // instead of being matched locally as in m_lngGetMappingDataByTableName.
                    llngRes = att.m_lngGetMZVisitRecords(startDat, endDat, talbeName, "0000963", out dtData);
                }
                catch (Exception exp)
                {
                    Loger.LogError("连接中间件Inf_ValrilorHealthInfoPlat_UpdateSvc.m_lngGetMZVisitRecords操作异常，" + exp.Message);
                }
                finally
                {
                    if (att != null)
                    {
                        att = null;
                    }
                }
                return llngRes;
            }
             #endregion
        }
    }
}
