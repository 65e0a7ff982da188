/*
 * Request and response shapes keyed by info "3101", nested as patients, their encounters, and each
 * encounter's diagnoses, orders and operations. A request holds info "3101" and an eagerly created
 * data object that lists PatientDto entries plus ruleIds and trigScen. Encounter and order values,
 * money amounts included, are all strings, so their formatting is up to the caller. The response
 * returns a list of result entries, each tying a rule to a patient and encounter, with detail rows
 * that carry an rxId like the one on each order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    public class RequestApi3101_Vo : IYBApiDataRequest
    {
        public string info { get; set; } = "3101";
        /// <summary>
        /// Unlike the content properties of the 316x requests, data is a public field initialized
        /// here, so it is never null on a fresh request; Json.NET serializes public fields as well
        /// as properties.
        /// </summary>
        public RequestApi3101_Data_Vo data = new RequestApi3101_Data_Vo();
    }
    public class RequestApi3101_Data_Vo
    {
        /// <summary>
        /// Lists are not initialized; a caller must assign them before adding items, and an unset
        /// list serializes as null.
        /// </summary>
        public List<PatientDto> patientDtos { get; set; }
        public List<string> ruleIds { get; set; }
        public string trigScen { get; set; }
    }
    public class PatientDto
    {
        public string patnId { get; set; }
        public string patnName { get; set; }
        public string gend { get; set; }
        public string brdy { get; set; }
        public string poolarea { get; set; }
        /// <summary>
        /// currMdtrtId is a plain string; nothing here ties it to one of the encounterDtos' mdtrtId
        /// values, so keeping them consistent is up to the caller.
        /// </summary>
        public string currMdtrtId { get; set; }
        public List<EncounterDto> encounterDtos { get; set; }

    }
    public class EncounterDto
    {
        public string mdtrtId { get; set; }
        public string medinsId { get; set; }
        public string medinsName { get; set; }
        public string medinsAdmdvs { get; set; }
        public string medinsType { get; set; }
        public string medinsLv { get; set; }
        public string wardareaCodg { get; set; }

        public string wardno { get; set; }
        public string bedno { get; set; }
        public string admDate { get; set; }
        /// <summary>
        ///业务中非正常出院的情况，传多次出院的最后一次出院的出院医药服务机构的出院日期
        /// </summary>
        public string dscgDate { get; set; }
        /// <summary>
        /// 第一次本次医药服务机构主要出院诊断，超过10个时，不要传诊断信息
        /// </summary>
        public string dscgMainDiseCodg { get; set; }
        public string dscgMainDiseName { get; set; }
        /// <summary>
        /// Diagnoses sit in this list while dscgMainDiseCodg and dscgMainDiseName hold a main
        /// discharge diagnosis as flat strings; the two are filled independently.
        /// </summary>
        public List<DiagnoseDto> diagnoseDtos { get; set; }
        public string drCodg { get; set; }
        public string admDeptCodg { get; set; }
        public string admDeptName { get; set; }
        public string dscgDeptCodg { get; set; }
        public string dscgDeptName { get; set; }
        public string medMdtrtType { get; set; }
        public string medType { get; set; }
        /// <summary>
        /// 1. 每天的药品相关的医嘱，按医嘱开始时间和结束时间分拆
        /// 2. 每天的项目相关的医嘱，按医嘱明细进行去重合并日间手术医嘱应传各天所有相关信息
        /// </summary>
        public List<OrderDto> orderDtos { get; set; }
        public string matnStas { get; set; }
        /// <summary>
        /// Amounts are strings rather than decimals, so they serialize as JSON strings exactly as
        /// the caller formats them, for example "123.40" stays "123.40".
        /// </summary>
        public string medfeeSumamt { get; set; }
        public string ownpayAmt { get; set; }
        public string selfpayAmt { get; set; }
        public string acctPayamt { get; set; }
        public string maAmt { get; set; }
        public string hifpPayamt { get; set; }
        public string setlTotlnum { get; set; }
        public string insutype { get; set; }
        public string reimFlag { get; set; }
        public string outSetlFlag { get; set; }
        public List<OperationDto> operationDtos { get; set; }
        /// <summary>
        /// 规则管理中病种配置的病种ICD编码
        /// </summary>
        public string diseNo { get; set; }
        public string diseName { get; set; }
        public string sincHealLv { get; set; }
        public string hisMdCnt { get; set; }


    }
    public class DiagnoseDto
    {
        public string diseId { get; set; }
        public string inoutDiseType { get; set; }
        public string maindiseFlag { get; set; }
        public string diasSrtNo { get; set; }
        public string diseCodg { get; set; }
        public string diseName { get; set; }
        public string diseDate { get; set; }
    }
    public class OrderDto
    {
        /// <summary>
        /// rxId identifies the order; JudgeResultDetailDtos in the response has an rxId of the same
        /// name and type.
        /// </summary>
        public string rxId { get; set; }
        public string rxno { get; set; }
        public string grpno { get; set; }
        public string longDrordFlag { get; set; }
        public string hilistType { get; set; }
        public string chrgType { get; set; }
        public string drordBhvr { get; set; }
        public string hilistCode { get; set; }
        public string hilistName { get; set; }
        public string hilistDosform { get; set; }
        public string hilistLv { get; set; }
        public string hilistPric { get; set; }
        public string lv1HospItemPric { get; set; }
        public string lv2HospItemPric { get; set; }
        public string lv3HospItemPric { get; set; }
        public string hilistMemo { get; set; }
        public string hosplistCode { get; set; }
        public string hosplistName { get; set; }
        public string hosplistDosform { get; set; }
        /// <summary>
        /// cnt, pric and sumamt are independent strings; nothing recomputes sumamt from cnt times
        /// pric, so a caller sending cnt "2" and pric "3.5" must itself supply sumamt "7.0".
        /// </summary>
        public string cnt { get; set; }
        public string pric { get; set; }
        public string sumamt { get; set; }
        public string ownpayAmt { get; set; }
        public string selfpayAmt { get; set; }
        public string spec { get; set; }
        public string specUnt { get; set; }
        public string drordBegnDate { get; set; }
        public string drordStopDate { get; set; }
        public string drordDeptCodg { get; set; }
        public string drordDeptName { get; set; }
        public string drordDrCodg { get; set; }
        public string drordDrName { get; set; }
        public string drordDrProfttl { get; set; }
        public string currDrordFlag { get; set; }
        /// <summary>
        /// Despite the singular name, extendOrderMap is a list of ExtendOrderMap objects.
        /// </summary>
        public List<ExtendOrderMap> extendOrderMap { get; set; }
    }
    /// <summary>
    /// Extra per-order drug details; every member is a string whose JSON key keeps the o_ prefix
    /// and mixed casing exactly as declared.
    /// </summary>
    public class ExtendOrderMap
    {
        /// <summary>
        /// 医嘱的出药天数
        /// </summary>
        public string o_prdDays { get; set; }
        /// <summary>
        /// 药品包装规格数值
        /// </summary>
        public string o_minPacCnt { get; set; }
        /// <summary>
        /// 药品包装规格单位
        /// </summary>
        public string o_minPrepunt { get; set; }
        /// <summary>
        /// 药品最小包装单位
        /// </summary>
        public string o_minPacUnt { get; set; }
        /// <summary>
        /// 药品剂型
        /// </summary>
        public string o_drugSpec { get; set; }
        /// <summary>
        /// 是否首剂药
        /// </summary>
        public string o_firstItemFlag { get; set; }
        /// <summary>
        /// 开立药品的单次剂量
        /// </summary>
        public string o_sinDosDscr { get; set; }
        /// <summary>
        /// 服用次数
        /// </summary>
        public string o_used_frqu_dscr { get; set; }
    }
    /// <summary>
    /// Operation rows per encounter; mainOprnFlag marks a main entry, but the class does not
    /// enforce a single one.
    /// </summary>
    public class OperationDto
    {
        public string setlListOprnId { get; set; }
        public string oprnCode { get; set; }
        public string oprnName { get; set; }
        public string mainOprnFlag { get; set; }
        public string oprnDate { get; set; }
        public string anstWay { get; set; }
        public string operDrName { get; set; }
        public string operDrCode { get; set; }
        public string anstDrName { get; set; }
        public string anstDrCode { get; set; }
    }
    public class ResponseApi3101_Vo : IYBApiDataResponse
    {
        /// <summary>
        /// code is an int while every other response field is a string or list, so a non-numeric
        /// code in the reply makes Json.NET deserialization fail.
        /// </summary>
        public int code { get; set; }
        public string type { get; set; }
        public string message { get; set; }
        /// <summary>
        /// result stays null if the reply has no result key, so readers should check it before
        /// iterating.
        /// </summary>
        public List<ResponseApi3101_result_Vo> result { get; set; }
    }
    public class ResponseApi3101_result_Vo
    {
        public string jrId { get; set; }
        public string ruleId { get; set; }
        public string ruleName { get; set; }
        public string volaCont { get; set; }
        public string patnId { get; set; }
        public string mdtrtId { get; set; }
        /// <summary>
        /// Per-item breakdown of one rule hit; each detail row repeats patnId and mdtrtId.
        /// </summary>
        public List<JudgeResultDetailDtos> judgeResultDetailDtos { get; set; }
        /// <summary>
        /// volaAmt is a string here and in each detail row, so any summing across
        /// judgeResultDetailDtos needs parsing first.
        /// </summary>
        public string volaAmt { get; set; }
        public string volaAmtStas { get; set; }
        public string sevDeg { get; set; }
        public string volaEvid { get; set; }
        public string volaBhvrType { get; set; }
        public string taskId { get; set; }
    }
    public class JudgeResultDetailDtos
    {
        public string jrdId { get; set; }
        public string patnId { get; set; }
        public string mdtrtId { get; set; }
        public string rxId { get; set; }
        public string volaItemType { get; set; }
        public string volaAmt { get; set; }
    }

}
