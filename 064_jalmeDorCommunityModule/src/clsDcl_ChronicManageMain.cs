/*
 * Forwards chronic-disease management requests to four service interfaces, each reached through a
 * proxy that clsServiceProxyFactory.Create builds inside every method. Nearly every method passes
 * the inherited objPrincipal as the first argument and its own inputs unchanged, then returns
 * whatever the service returns, with the service filling the out parameters. The class declares no
 * fields, so the only shared state is objPrincipal and the global hjalriria ID read by the
 * dictionary, medicine and employee lookups. Nothing here catches exceptions, so a failure while
 * building a proxy or during the remote call reaches the caller directly. m_lngDelEidtUsage is the
 * only method that chooses a call for itself, mapping an integer type code to one of five
 * visit-record drug deletions.
 */
using System;
using System.Data;
using jalmeDor;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// DomainController：Dcl_ChronicManageMain，功能：慢病管理
    /// </summary>
    class clsDcl_ChronicManageMain : jalmeDor.Base.Gui.clsDomainController_Base 
    {
        #region Service层调用
        /// <summary>
        /// 服务端调用慢病管理查询所有ICD码以及疾病名称
        /// </summary>
        /// <param name="p_dtResult">输出的慢病信息</param>
        /// <returns>long</returns>
        internal long m_lngGetICDandName(out DataTable p_dtResult)
        {
            // The proxy is a local variable and is not kept in a field. Each wrapper in this class
            // builds its own, so the methods share no client object and none of them depends on
            // another having run first.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The long status comes back from the service unchanged, and p_dtResult is whatever
            // table the service writes. No row count or null check happens here, so callers must
            // handle an empty or missing table themselves.
            return lobjClient.m_lngGetICDandName(objPrincipal, out p_dtResult);
        }


        /// <summary>
        /// 服务端调用慢病管理查询主诉 。
        /// </summary>
        /// <param name="p_dtMainProblem">输出主诉信息</param>
        /// <returns>long</returns>
        internal long m_lngGetMainProblem(out DataTable p_dtMainProblem)
        {
            // Uses the same public-record service interface as the ICD lookup above. The table is
            // fetched fresh on every call because nothing in this class caches results between
            // calls.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // objPrincipal is not declared in this class, so it comes from the base domain
            // controller. It is read at the moment of the call, so whatever principal the base
            // holds then is what the service receives.
            return lobjClient.m_lngGetMainProblem(objPrincipal, out  p_dtMainProblem);
        }

        /// <summary>
        /// 服务端调用慢病管理查询药品ID和药品名称
        /// </summary>
        /// <param name="p_dtResult">输出的药品信息</param>
        /// <returns>long</returns>
        internal long m_lngGetMedicineIdAndName(out DataTable p_dtResult)
        {
            // Like the other methods here, the wrapper has no try/catch. If the factory cannot
            // create the proxy, the exception propagates and p_dtResult is never assigned.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The hjalriria ID is the last argument, after the out table. In m_lngGetDictInfo the
            // same ID comes before the out table, so argument order differs between service
            // methods and must be matched to each signature.
            return lobjClient.m_lngGetMedicineIdAndName(objPrincipal, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 服务端调用慢病管理查询中医症候
        /// </summary>
        /// <param name="p_dtResult">输出的中医症候</param>
        /// <returns>long</returns>
        internal long m_lngGetDictInfo(out DataTable p_dtResult)
        {
            // Also uses the public-record service. The code array below is rebuilt on every call
            // and goes to the service as a single argument, with no client-side filtering of the
            // rows that come back.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // All twelve dictionary kinds are fetched in one round trip and filtered by the
            // current hjalriria ID. The label beside each code names its kind. To load another
            // kind, add its code to this array. Removing a code drops its rows from the single
            // result table that every caller of this method receives.
            return lobjClient.m_lngGetDictInfo(objPrincipal, new int[]{ 
                                                                          12, //症候类型
                                                                          14, //慢病主要病症
                                                                          15, //证候分型
                                                                          16, //慢病辅助病症
                                                                          17, //饮食状况
                                                                          18, //运动方式
                                                                          20, //体格检查
                                                                          23, //中医诊断
                                                                          113, //足背动脉博动-1
                                                                          114, //足背动脉博动-2
                                                                          115, //耳后动脉搏动-1
                                                                          116 //耳后动脉搏动-2
                                                                      },
                                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        out p_dtResult);
        }

        /// <summary>
        /// 获取本院所有员工
        /// </summary>
        /// <param name="p_dtbSource">输出的员工信息</param>
        /// <returns>long</returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // Starts at 0 but is overwritten by the service result on the next call, so the 0 is
            // never what the caller sees unless the assignment is removed.
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Unlike every other call in this class, this one passes no objPrincipal. The employee
            // list is chosen by the current hjalriria ID alone. That ID is read from the global
            // hjalriria object each time the method runs.
            lngRes = lobjClient.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            // Returns the employee service's status unchanged, so zero, negative or positive
            // values mean whatever m_lngGetAllEmp defines.
            return lngRes;
        }

        /// <summary>
        /// 服务端调用慢病管理按疾病名称查询ICD码
        /// </summary>
        /// <param name="p_strDiseaseName">疾病名称</param>
        /// <param name="m_dtResult">输出的慢病信息</param>
        /// <returns>long</returns>
        internal long m_lngGetICDByName(string p_strDiseaseName, out DataTable m_dtResult)
        {
            // The status is held in a local only to be returned. Storing it first leaves room to
            // check it before returning without changing the signature.
            long lngRes = 0;
            // The disease name is sent as given, including null or an empty string. Any matching
            // rule, such as exact or partial, belongs to the service's m_lngGetICDByName.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The out parameter here is named m_dtResult, not p_dtResult, but it is still an
            // ordinary out parameter of this method and not a field.
            lngRes = lobjClient.m_lngGetICDByName(objPrincipal, p_strDiseaseName, out m_dtResult);
            return lngRes;
        }
        /// <summary>
        /// 服务端调用慢病管理查询居民慢病基本信息
        /// </summary>
        /// <param name="p_strInhabitantId">输入居民ID</param>
        /// <param name="p_objRecord">输出的慢病信息</param>
        /// <returns>long</returns>
        internal long m_lngGetInhBaseInfo(string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsChrInBasInfo p_objRecord)
        {
            // From here on most calls go to the chronic-disease service interface rather than the
            // public-record one. Both are built the same way, through the generic Create method
            // with the interface as type argument.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            // Returns a single VO rather than a DataTable. If the service finds no record, the
            // value of p_objRecord is whatever the service assigns, and this wrapper does not test
            // it.
            return lobjClient.m_lngGetInhBaseInfo(objPrincipal, p_strInhabitantId, out p_objRecord);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 按居民ID查询慢病主档信息---慢病主档登记检索
        /// </summary>
        /// <param name="p_strInhabitant">居民ID</param>
        /// <param name="p_objRecordArr">慢病数据</param>
        /// <returns>long</returns>
        internal long m_lngGetChroniceMain(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsChroniceMain_VO[] p_objRecordArr)
        {
            // Returns an array of main-record VOs for one inhabitant. An inhabitant with several
            // chronic records yields several elements; their order is whatever the service
            // produces.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetChroniceMain(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 保存慢病主档
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <param name="p_lngSeqId">传输的数据</param>
        /// <returns>long</returns>
        internal long m_lngSaveChroniceMain(jalmeDor.CommunitySystemVO.clsChroniceMain_VO p_objRecord, out long p_lngSeqId)
        {
            // Insert wrapper: the service creates the main record and reports its new key through
            // p_lngSeqId. That long key has the same type that m_lngDelChroniceMain takes to
            // remove a record.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            // The VO is passed by reference to the proxy. Whatever the proxy does with it, this
            // method neither copies nor validates it first.
            return lobjClient.m_lngSaveChroniceMain(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 修改慢病主档 
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <returns></returns>
        internal long m_lngUpdateChroniceMain(jalmeDor.CommunitySystemVO.clsChroniceMain_VO p_objRecord)
        {
            // Update takes the whole VO and returns only a status. Which record is changed is
            // decided by the service from the VO's own contents, since no separate key parameter
            // is passed.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateChroniceMain(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 删除慢病管理主档
        /// </summary>
        /// <param name="p_lngSeqId">传输的数据</param>
        /// <returns>long</returns>
        internal long m_lngDelChroniceMain(long p_lngSeqId)
        {
            // Deletes by the long key alone. Passing a key that does not exist is not checked
            // here, and the outcome is whatever status the service returns.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelChroniceMain(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 服务端调用按居民ID检索中医症候信息
        /// </summary>
        /// <param name="p_strInhabitantId">传输的数据居民ID</param>
        /// <param name="p_dtResult"></param>
        /// <returns>DataTable</returns>
        internal long m_lngGetChroniceSyndrome(string p_strInhabitantId, out DataTable p_dtResult)
        {
            // Syndrome data for one inhabitant comes back as a DataTable, while saving and
            // updating below work on arrays of clsChroniceSyndromeVO, so callers convert between
            // rows and VOs themselves.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetChroniceSyndrome(objPrincipal, p_strInhabitantId, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 根据主键SEQ_ID保存中医症候信息
        /// </summary>
        /// <param name="p_objRecordArr">中医症候信息</param>
        /// <param name="p_lngSeqIDArr">传输的主键数据</param>
        /// <returns>long</returns>
        internal long m_lngSaveChroniceSyndrome(jalmeDor.CommunitySystemVO.clsChroniceSyndromeVO[] p_objRecordArr, out long[] p_lngSeqIDArr)
        {
            // The whole array goes to the service in one call, and the service returns an array of
            // new keys. Sending an empty or null array is not guarded against here.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngSaveChroniceSyndrome(objPrincipal, p_objRecordArr, out p_lngSeqIDArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 修改中医症候信息
        /// </summary>
        /// <param name="p_objRecordArr">中医症候信息</param>
        /// <returns>long</returns>
        internal long m_lngUpdateChroniceSyndrome(jalmeDor.CommunitySystemVO.clsChroniceSyndromeVO[] p_objRecordArr)
        {
            // Batch update in a single round trip. Unlike the save, it returns no keys, only the
            // service status for the whole batch.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateChroniceSyndrome(objPrincipal, p_objRecordArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 根据主键SEQ_ID删除中医症候信息
        /// </summary>
        /// <param name="p_lngSeqIDArr">传输的主键数据</param>
        /// <returns>long</returns>
        internal long m_lngDelChroniceSyndrome(long[] p_lngSeqIDArr)
        {
            // Batch delete by key array. The keys are of the same long type that the batch save
            // hands back in p_lngSeqIDArr.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelChroniceSyndrome(objPrincipal, p_lngSeqIDArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 根据主档编号获取该档案下的记录数据信息
        /// </summary>
        /// <param name="p_strPatientID">居民ID</param>
        /// <param name="p_lngChronicIdArr">慢病主档编号</param>
        /// <param name="p_strRecordDatArr"></param>
        /// <returns>long</returns>
        internal long m_lngGetChroniceReportDate(string p_strPatientID, long[] p_lngChronicIdArr, out string[] p_strRecordDatArr)
        {
            // Takes a patient ID plus an array of main-record numbers and receives one string
            // array of record dates. The dates stay strings here and are not parsed.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetChroniceReportDate(objPrincipal, p_strPatientID, p_lngChronicIdArr, out p_strRecordDatArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 检索速成电子病历---计划阶段
        /// </summary>
        /// <param name="p_strPatientID">居民ID</param>
        /// <param name="p_strRecordDat">发病日期</param>
        /// <param name="p_dtResult"></param>
        /// <returns>long</returns>
        internal long m_lngGetClinicalSoap(string p_strPatientID, string p_strRecordDat, out DataTable p_dtResult)
        {
            // The record date is passed as a string exactly as received, so its format must match
            // what the service's m_lngGetClinicalSoap expects.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetClinicalSoap(objPrincipal, p_strPatientID, p_strRecordDat, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 按主档编号检索慢病主档信息
        /// </summary>
        /// <param name="p_lngChroniceId">慢病档案编号</param>
        /// <param name="p_dtResult"></param>
        /// <returns>long</returns>
        internal long m_lngGetchnoricesoap(long p_lngChroniceId, out DataTable p_dtResult)
        {
            // Looks up by a long archive number. It differs from m_lngGetChnoriceSoap below only
            // in casing and key type, so callers must pick by the parameter they hold.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetchnoricesoap(objPrincipal, p_lngChroniceId, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 根据SQL输出电子病历列表
        /// </summary>
        /// <param name="p_strInhabitant">居民ID</param>
        /// <param name="p_dtResult"></param>
        /// <returns>long</returns>
        internal long m_lngGetChnoriceSoap(string p_strInhabitant, out DataTable p_dtResult)
        {
            // Looks up by inhabitant string ID, unlike the method above which takes a long archive
            // number. C# tells the two apart by name, not by overload.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetChnoriceSoap(objPrincipal, p_strInhabitant, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 保存高血压患者的历史档案
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <param name="p_lngSeqId"></param>
        /// <returns>long</returns>
        internal long m_lngSaveChnoricesoap(jalmeDor.CommunitySystemVO.clsChnoriceSOAP_VO p_objRecord, out long p_lngSeqId)
        {
            // Inserts one history record and gets its new key through p_lngSeqId, the same long
            // type the matching update and delete methods work with.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngSaveChnoricesoap(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 修改高血压病人历史档案
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <returns>long</returns>
        internal long m_lngUpdateChnoricesoap(jalmeDor.CommunitySystemVO.clsChnoriceSOAP_VO p_objRecord)
        {
            // Returns only a status; the VO carries everything the service needs to identify and
            // change the record.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateChnoricesoap(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 删除高血压病历档案
        /// </summary>
        /// <param name="p_lngSeqId">传输的数据</param>
        /// <returns>long</returns>
        internal long m_lngDelChnoricesoap(long p_lngSeqId)
        {
            // Removes one record by key through m_lngDelChnoricesoap, which differs from the next
            // method that calls the ByMain variant.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelChnoricesoap(objPrincipal, p_lngSeqId);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 根据填写速成病历编号，删除该速成病历及内部明细
        /// </summary>
        /// <param name="p_lngSeqId">传输的编号数据</param>
        /// <returns>long</returns>
        internal long m_lngDelChnoriceSoapByMain(long p_lngSeqId)
        {
            // Same parameter type as the delete above but forwards to m_lngDelChnoriceSoapByMain,
            // so swapping the two would send the key to a different service operation.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelChnoriceSoapByMain(objPrincipal, p_lngSeqId);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 按ID检索档案下的体检记录
        /// </summary>
        /// <param name="p_strInhabitantId">居民ID</param>
        /// <param name="p_dtResult"></param>
        /// <returns>long</returns>
        internal long m_lngGetInhabitantChecked(string p_strInhabitantId, out DataTable p_dtResult)
        {
            // This lookup and the next go to the check-scheme service interface, a third service
            // type in this class, built the same way through the factory.
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            return lobjClient.m_lngGetInhabitantChecked(objPrincipal, p_strInhabitantId, out p_dtResult);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 查询个人体检记录浏览以及体检结论
        /// </summary>
        /// <param name="p_strInhabitantId">居民ID</param>
        /// <param name="p_dtResult"></param>
        /// <returns>long</returns>
        internal long m_lngGetInhabitantCheckedResult(string p_strInhabitantId, out DataTable p_dtResult)
        {
            // Same service and arguments as m_lngGetInhabitantChecked, but calls the result
            // variant; both return a DataTable filled by the service.
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            return lobjClient.m_lngGetInhabitantCheckedResult(objPrincipal, p_strInhabitantId, out p_dtResult);
        }
        /// <summary>
        /// 服务端调用06 033
        /// 检索慢病小结内联动公共卫生服务记录
        /// </summary>
        /// <param name="p_lngSeqId">传输的数据</param>
        /// <param name="p_objRecordArr">输出的服务记录</param>
        /// <returns>long</returns>
        internal long m_lngGetCRBRSRecords(long p_lngSeqId, out jalmeDor.CommunitySystemVO.clsCRBRS_VO[] p_objRecordArr)
        {
            // Lookup by a long key; the records come back as an array of clsCRBRS_VO rather than a
            // table.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetCRBRSRecords(objPrincipal, p_lngSeqId, out p_objRecordArr);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 保存慢病小结内联动公共卫生服务记录
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <param name="p_lngSeqId"></param>
        /// <returns>long</returns>
        internal long m_lngInsertCRBRSRecord(jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord, out long p_lngSeqId)
        {
            // Insert of one CRBRS record, with the service reporting the new key through
            // p_lngSeqId.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertCRBRSRecord(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 修改慢病小结内联动公共卫生服务记录
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <returns>long</returns>
        internal long m_lngUpdateCRBRSRecord(jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord)
        {
            // Update by VO only; the returned long is the only sign of success or failure this
            // method gives.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateCRBRSRecord(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 删除慢病小结内联动公共卫生服务记录
        /// </summary>
        /// <param name="p_lngSeqId">传输的数据库</param>
        /// <returns>long</returns>
        internal long m_lngDelCRBRSRecord(long p_lngSeqId)
        {
            // Delete by the long key, of the same type the insert above returns.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelCRBRSRecord(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用6 033
        /// 按SQ_AS_CHRINBAS_MAIN.SEQ_ID检索医师评估
        /// </summary>
        /// <param name="p_lngMainSeqId">慢病主档编号</param>
        /// <param name="p_objRecordArr">输出的医师评估数据</param>
        /// <returns>long</returns>
        internal long m_lngGetAppraiseEffect(long p_lngMainSeqId, out jalmeDor.CommunitySystemVO.clsEffectAppraise_VO[] p_objRecordArr)
        {
            // This overload takes a long main-record key. C# picks it when the argument is a long,
            // and the string overload below when it is a string.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetAppraiseEffect(objPrincipal, p_lngMainSeqId, out p_objRecordArr);
        }

        /// <summary>
        /// 服务端调用6 033
        /// 按居民ID检索医师评估(慢病干预)
        /// </summary>
        /// <param name="p_strInhabitantId">输入居民ID</param>
        /// <param name="p_objRecordArr">输出数据</param>
        /// <returns>long</returns>
        internal long m_lngGetAppraiseEffect(string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsEffectAppraise_VO[] p_objRecordArr)
        {
            // String overload, keyed by inhabitant ID. A null literal argument resolves here,
            // because long cannot be null.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetAppraiseEffect(objPrincipal, p_strInhabitantId, out p_objRecordArr);
        }
        /// <summary>
        /// 服务端调用6 033
        /// 保存医师评估
        /// </summary>
        /// <param name="p_objRecord">需要保存的数据</param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveAppraiseEffect(jalmeDor.CommunitySystemVO.clsEffectAppraise_VO p_objRecord, out long p_lngSeqId)
        {
            // Save of one appraisal, with the new key written to p_lngSeqId by the service.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngSaveAppraiseEffect(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// 服务端调用6 033
        /// 修改医师评估
        /// </summary>
        /// <param name="p_objRecord">需要修改的数据</param>
        /// <returns>long</returns>
        internal long m_lngUpdateAppraiseEffect(jalmeDor.CommunitySystemVO.clsEffectAppraise_VO p_objRecord)
        {
            // Update takes the whole appraisal VO and returns only the service status.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateAppraiseEffect(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// 服务端调用各查询自动录入信息 06 033
        /// </summary>
        /// <param name="p_strInhabitantId">居民ID</param>
        /// <param name="p_strCheckItemId">查询结果的类型</param>
        /// <param name="p_strStartDat">开始时间</param>
        /// <param name="p_strEndDat">结束时间</param>
        /// <param name="p_dtResult">返回自动查询信息</param>
        /// <returns>long</returns>
        internal long m_lngGetSpecialResult(string p_strInhabitantId, string p_strCheckItemId, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult)
        {
            // Single-item overload. The item ID and both dates travel as strings, unchecked here,
            // so the service decides how to read them and what an empty string means.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetSpecialResult(objPrincipal, p_strInhabitantId, p_strCheckItemId, p_strStartDat, p_strEndDat, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用查询本次检测与上次检测的时间，对应的结果： 06 033
        /// </summary>
        /// <param name="p_strInhabitantId">居民ID</param>
        /// <param name="p_strCheckItemIdArr">查询结果的类型</param>
        /// <param name="p_strStartDat">开始时间</param>
        /// <param name="p_strEndDat">结束时间</param>
        /// <param name="p_dtResult">返回查询的结果</param>
        /// <returns>long</returns>
        internal long m_lngGetSpecialResult(string p_strInhabitantId, string[] p_strCheckItemIdArr, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult)
        {
            // Array overload of the method above. A call with a null literal for the item argument
            // does not compile, because both string and string[] accept null and neither is more
            // specific.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetSpecialResult(objPrincipal, p_strInhabitantId, p_strCheckItemIdArr, p_strStartDat, p_strEndDat, out p_dtResult);
        }

        /// <summary>
        /// 服务端调用06 033
        /// 删除医师评估
        /// </summary>
        /// <param name="p_lngSeqId">传输的数据</param>
        /// <returns>long</returns>
        internal long m_lngDelAppraiseEffect(long p_lngSeqId)
        {
            // Deletes one appraisal by its long key, the type returned by m_lngSaveAppraiseEffect.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDelAppraiseEffect(objPrincipal, p_lngSeqId);
        }
        #endregion

        #region 060080
  

        /// <summary>
        /// 06 080
        /// 保存慢病主档
        /// </summary>
        /// <param name="p_objRecord">慢血糖高血压检测数据数据</param>
        /// <returns>long</returns>
        public long m_lngInsertMemberDisease(jalmeDor.CommunitySystemVO.clsMemberMedical_VO p_objRecord, out long p_lngSeqId)
        {
            // Declared public, but the class itself has no access modifier and is therefore
            // internal, so these members are still reachable only inside this assembly.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngInsertMemberDisease(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// 06 080
        /// 修改慢病主档
        /// </summary>
        /// <param name="p_objRecord">慢病数据</param>
        /// <returns></returns>
        public long m_lngUpdateMemberDisease(jalmeDor.CommunitySystemVO.clsMemberMedical_VO p_objRecord)
        {
            // Uses the inhabitant-record service, a fourth service interface, unlike the
            // chronic-disease main-record update earlier in the class.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngUpdateMemberDisease(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// 06 080
        /// 删除慢病主档
        /// </summary>
        /// <param name="p_lngSeqId">传输数据</param>
        /// <returns></returns>
        public long m_lngDelMemberDisease(long p_lngSeqId)
        {
            // Deletes by the long key that m_lngInsertMemberDisease reports.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngDelMemberDisease(objPrincipal, p_lngSeqId);
        }

        // 高血压随访 06.033_C
        /// <summary>
        /// 服务端调用06 033
        /// 根据病人ID检索健康档案表高血压随访记录
        /// 检索健康档案表高血压随访记录
        /// </summary>
        /// <param name="p_strInhabitant">居民ID</param>
        /// <param name="p_objRecordArr">输出</param>
        /// <returns>long</returns>
        internal long m_lngGetGXYVisitRecord(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO[] p_objRecordArr)
        {
            // Returns an array of visit VOs for one inhabitant; the same pattern of get, insert,
            // update and delete repeats below for four more record types.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetGXYVisitRecord(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
        /// <summary>
        /// 06 033保存高血压随访记录
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        internal long m_lngInsertGXYVisitRecord(jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO p_objRecordArr, out long p_lngSeqid)
        {
            // The VO parameter is named like an array but is a single record; the new key comes
            // back through p_lngSeqid.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertGXYVisitRecord(objPrincipal, p_objRecordArr, out p_lngSeqid);
        }

        //随访表修改  06.033_C
        internal long m_lngUpateGXYVisitRecord(jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO p_objRecordArr)
        {
            // The wrapper name is spelled m_lngUpateGXYVisitRecord while the service method it
            // calls is m_lngUpdateGXYVisitRecord, so a search for one name does not find the
            // other.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateGXYVisitRecord(objPrincipal, p_objRecordArr);
        }
        //高血压随访表删除 06.033_C
        internal long m_lngDeleteGXYVisitRecord(long p_strSeqID)
        {
            // Although named p_strSeqID, the parameter is a long and is passed to the service as a
            // long key.
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDeleteGXYVisitRecord(objPrincipal, p_strSeqID);
        }

        /// <summary>
        /// Reads TNB visit records for one inhabitant as an array of clsTNBVisitRecordVO, mirroring
        /// the GXY lookup above.
        /// </summary>
        internal long m_lngGetTNBVisitRecord(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO[] p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetTNBVisitRecord(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
        /// <summary>
        /// Inserts one TNB visit record and receives its new key through p_lngSeqid.
        /// </summary>
        internal long m_lngInsertTNBVisitRecord(jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO p_objRecordArr, out long p_lngSeqid)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertTNBVisitRecord(objPrincipal, p_objRecordArr, out p_lngSeqid);
        }
        /// <summary>
        /// Updates one TNB visit record; the wrapper name uses Upate while the service call uses
        /// Update.
        /// </summary>
        internal long m_lngUpateTNBVisitRecord(jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateTNBVisitRecord(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// Deletes one TNB visit record by long key, despite the str prefix in the parameter name.
        /// </summary>
        internal long m_lngDeleteTNBVisitRecord(long p_strSeqID)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDeleteTNBVisitRecord(objPrincipal, p_strSeqID);
        }
        /// <summary>
        /// Reads GXB visit records for one inhabitant as an array of clsGXBVisitRecordVO.
        /// </summary>
        internal long m_lngGetGXBVisitRecord(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsGXBVisitRecordVO[] p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetGXBVisitRecord(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
        /// <summary>
        /// Inserts one GXB visit record and receives its new key through p_lngSeqid.
        /// </summary>
        internal long m_lngInsertGXBVisitRecord(jalmeDor.CommunitySystemVO.clsGXBVisitRecordVO p_objRecordArr, out long p_lngSeqid)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertGXBVisitRecord(objPrincipal, p_objRecordArr, out p_lngSeqid);
        }
        /// <summary>
        /// Updates one GXB visit record and returns only the service status.
        /// </summary>
        internal long m_lngUpateGXBVisitRecord(jalmeDor.CommunitySystemVO.clsGXBVisitRecordVO p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateGXBVisitRecord(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// Deletes one GXB visit record by its long key.
        /// </summary>
        internal long m_lngDeleteGXBVisitRecord(long p_strSeqID)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDeleteGXBVisitRecord(objPrincipal, p_strSeqID);
        }

        /// <summary>
        /// Reads ZL visit records for one inhabitant as an array of clsZLVisitRecordVO.
        /// </summary>
        internal long m_lngGetZLVisitRecord(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsZLVisitRecordVO[] p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetZLVisitRecord(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
        /// <summary>
        /// Inserts one ZL visit record and receives its new key through p_lngSeqid.
        /// </summary>
        internal long m_lngInsertZLVisitRecord(jalmeDor.CommunitySystemVO.clsZLVisitRecordVO p_objRecordArr, out long p_lngSeqid)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertZLVisitRecord(objPrincipal, p_objRecordArr, out p_lngSeqid);
        }
        /// <summary>
        /// Updates one ZL visit record and returns only the service status.
        /// </summary>
        internal long m_lngUpateZLVisitRecord(jalmeDor.CommunitySystemVO.clsZLVisitRecordVO p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateZLVisitRecord(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// Deletes one ZL visit record by its long key.
        /// </summary>
        internal long m_lngDeleteZLVisitRecord(long p_strSeqID)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDeleteZLVisitRecord(objPrincipal, p_strSeqID);
        }

        /// <summary>
        /// Reads NCZ visit records for one inhabitant as an array of clsNCZVisitRecordVO.
        /// </summary>
        internal long m_lngGetNCZVisitRecord(string p_strInhabitant, out jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO[] p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetNCZVisitRecord(objPrincipal, p_strInhabitant, out p_objRecordArr);
        }
        /// <summary>
        /// Inserts one NCZ visit record and receives its new key through p_lngSeqid.
        /// </summary>
        internal long m_lngInsertNCZVisitRecord(jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecordArr, out long p_lngSeqid)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngInsertNCZVisitRecord(objPrincipal, p_objRecordArr, out p_lngSeqid);
        }
        /// <summary>
        /// Updates one NCZ visit record and returns only the service status.
        /// </summary>
        internal long m_lngUpateNCZVisitRecord(jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecordArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngUpdateNCZVisitRecord(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// Deletes one NCZ visit record by its long key.
        /// </summary>
        internal long m_lngDeleteNCZVisitRecord(long p_strSeqID)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngDeleteNCZVisitRecord(objPrincipal, p_strSeqID);
        }

        /// <summary>
        /// Chooses one of five drug-deletion operations by intType and passes p_lngSeqID to it. The
        /// codes follow the order of the visit-record groups above: 1 GXY, 2 TNB, 3 GXB, 4 ZL, 5
        /// NCZ.
        /// </summary>
        internal long m_lngDelEidtUsage(int intType, long p_lngSeqID)
        {
            // Stays 0 when intType is not 1 to 5, so a call with 0 or 6 contacts no service
            // operation and returns 0.
            long lngRes = 0;
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            // The chain is tested in order and stops at the first match. For example, intType 3
            // fails the tests for 1 and 2 and then calls m_lngDelGXBVisitRecordEidtDrug with the
            // key.
            if (intType == 1)
            {

                lngRes = lobjClient.m_lngDelGXYVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 2)
            {
                lngRes = lobjClient.m_lngDelTNBVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 3)
            {
                lngRes = lobjClient.m_lngDelGXBVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 4)
            {
                lngRes = lobjClient.m_lngDelZLVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            else if (intType == 5)
            {
                lngRes = lobjClient.m_lngDelNCZVisitRecordEidtDrug(objPrincipal, p_lngSeqID);
            }
            // Returns the status of the single operation that ran, or the initial 0 if none
            // matched. Callers cannot tell that 0 apart from a service that itself returned 0.
            return lngRes;
        }
        //获取系统功能的设置
        internal long m_lngGetSystemFunctionSettingOutStatus(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            // The out status comes first in both this wrapper and the service call, ahead of the
            // set ID and module ID strings, which are passed through unchanged.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return lobjClient.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }
        //获取一个居民的信息
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            // Calls m_lngGetInhabitantRecord. m_lngGetInhabitantInfo2 below has the same signature
            // but calls m_lngGetInhabitantRecord2, so the two are not interchangeable.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        //获取一个居民的慢病信息
        internal long m_lngMemberMedical(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsMemberMedical_VO[] p_objDeseaseHistoryArr)
        {
            // The out array is set to null first and then assigned again by the service call
            // below.
            p_objDeseaseHistoryArr = null;
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngGetMemberDisease(objPrincipal, p_strInhabitantID, out p_objDeseaseHistoryArr);
        }


        //获取一个居民的信息
        internal long m_lngGetInhabitantInfo2(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            // Same inputs and VO type as m_lngGetInhabitantInfo, routed to the service's
            // m_lngGetInhabitantRecord2 operation instead.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return lobjClient.m_lngGetInhabitantRecord2(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        /// <summary>
        /// Start and end bounds are strings passed straight to the service, so their format and
        /// whether the range is inclusive are set by m_lngGetGXYDueSFRecord.
        /// </summary>
        internal long m_lngGetGXYDueSFRecord(string p_strStart, string p_strEnd, out DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetGXYDueSFRecord(objPrincipal, p_strStart, p_strEnd, out p_dtResult);
        }
        /// <summary>
        /// Same shape as the GXY due-record query, sent to the TNB operation; the table comes back
        /// as the service fills it.
        /// </summary>
        internal long m_lngGetTNBDueSFRecord(string p_strStart, string p_strEnd, out DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetTNBDueSFRecord(objPrincipal, p_strStart, p_strEnd, out p_dtResult);
        }
        /// <summary>
        /// 获取当前服务器时间 
        /// </summary>
        internal DateTime m_lngGetServerTime()
        {
            // Unlike the other methods, this one returns a DateTime rather than a long status and
            // passes no objPrincipal. The time comes from the service call, not from this
            // machine's clock.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return lobjClient.m_mthGetCurrentDateTime();
        }
        /// <summary>
        /// Takes the year as a string and returns a single checkup VO, assigned by the service.
        /// </summary>
        internal long m_lngGetCheckUprecord(string p_strInhabitantcode, string p_strYear, out jalmeDor.CommunitySystemVO.clsCheckUpRecord_VO p_objVO)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_lngGetCheckUprecord(objPrincipal, p_strInhabitantcode, p_strYear, out p_objVO);
        }
        /// <summary>
        /// Returns a bool from the service instead of a status code. strCondition is forwarded as
        /// given, so its meaning and format are set by the service.
        /// </summary>
        internal bool m_blnIsExistGXY_TNB(string p_strInhabitantcode, string strCondition)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ lobjClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChrInBasServ>();
            return lobjClient.m_blnIsExistGXY_TNB(objPrincipal, p_strInhabitantcode, strCondition);
        }
        #endregion

    }
}
