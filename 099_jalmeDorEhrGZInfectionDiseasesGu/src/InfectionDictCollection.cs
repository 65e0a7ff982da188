/*
 * Serves fixed code-and-name lookup tables for the infection-report forms through one shared
 * object. Callers read Instance, then index it either by a dictionary-type name to get the whole
 * list of InfectionDictInfo entries, or by a type name plus a code to get one entry. The one-key
 * indexer maps the name to a private builder method that creates a new list on every call. Nothing
 * is cached, so no state is shared between calls apart from the singleton reference itself. The
 * two-key indexer runs the one-key indexer and picks the first entry whose Code matches, falling
 * back to a fresh InfectionDictInfo.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 字典类
    /// </summary>
    public class InfectionDictCollection
    {
        /// <summary>
        /// Holds the single shared object; it stays null until Instance is first read and is never
        /// reset after that.
        /// </summary>
        private static InfectionDictCollection _instance;
        /// <summary>
        /// Creates the object on first access and returns the same reference afterwards. The object
        /// carries no data of its own, so every lookup below gives the same result whichever
        /// reference is used.
        /// </summary>
        public static InfectionDictCollection Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The default constructor loads nothing; all dictionary data is built on
                    // demand by the indexers.
                    _instance = new InfectionDictCollection();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns the full list for one dictionary type. The key must match a case label exactly,
        /// character for character, because a string switch compares ordinally: "HBsAg阳性时间" works,
        /// but "hbsag阳性时间" or a key with a trailing space falls to default. Each call builds a
        /// brand-new list, so a caller may add, remove or edit entries in what it gets without
        /// affecting any other caller or any later call.
        /// </summary>
        public List<InfectionDictInfo> this[string dictType]
        {
            get
            {
                // Each label routes to the private builder of the same name. Adding a dictionary
                // needs both a new builder and a new case here, or the indexer treats the name as
                // unknown.
                switch (dictType)
                {
                    case "感染途径":
                        return 感染途径();
                    case "接触方式":
                        return 接触方式();
                    case "实验室结果":
                        return 实验室结果();
                    case "生殖道沙眼衣原体感染":
                        return 生殖道沙眼衣原体感染();
                    case "HBsAg阳性时间":
                        return HBsAg阳性时间();
                    case "抗HBcIgM1结果":
                        return 抗HBcIgM1结果();
                    case "肝穿检测结果":
                        return 肝穿检测结果();
                    case "有无":
                        return 有无();
                    case "恢复期血清HBsAg阴转":
                        return 恢复期血清HBsAg阴转();
                    case "收治状态转诊状态":
                        return 收治状态转诊状态();
                    case "输入病例类型":
                        return 输入病例类型();
                    case "国籍":
                        return 国籍();
                    case "诊断状态":
                        return 诊断状态();
                    case "病例分类":
                        return 病例分类();
                    case "现住址类别":
                        return 现住址类别();
                    case "学历":
                        return 学历();
                    case "人群分类":
                        return 人群分类();
                    case "收治机构":
                        return 收治机构();
                    case "临床严重程度":
                        return 临床严重程度();
                    case "婚姻状况":
                        return 婚姻状况();
                    case "检测样本来源":
                        return 检测样本来源();
                    case "性病史":
                        return 性病史();
                    case "手足口病实验室结果":
                        return 手足口病实验室结果();
                    // Unknown types, and a null dictType, end here. The caller gets an empty list
                    // rather than null, so enumerating or binding it is harmless but yields no
                    // choices.
                    default:
                        return new List<InfectionDictInfo>();
                }
            }
        }


        /// <summary>
        /// Looks up one entry by dictionary type and code. For example, ["有无", "0"] gives the entry
        /// named 无, and ["国籍", "156"] gives 中国. When the type is unknown or no Code matches, a
        /// fresh InfectionDictInfo from its parameterless constructor is returned instead of null.
        /// Callers can read its properties without a null check but must not take it as a real
        /// match.
        /// </summary>
        public InfectionDictInfo this[string dictType, string code]
        {
            get
            {
                // Goes through Instance rather than this, which reaches the same builders. The
                // whole list is rebuilt and scanned on every call, and Code is compared with
                // string ==, an exact ordinal match: "4" does not find "004", and "1 " does not
                // find "1". A null code matches nothing, because no built entry has a null Code.
                var result = Instance[dictType].Where(p => p.Code == code).ToList();
                // Only the first match is taken; if a code ever appeared twice in one list, list
                // order would decide which entry wins.
                if (result.Count > 0) return result[0];
                // Reached for an unknown type or an unmatched code. An empty code usually does
                // match, because most lists start with a blank entry. For 收治机构, which has no blank
                // entry, "" ends here.
                return new InfectionDictInfo();
            }
        }

        #region 字典类型

        /// <summary>
        /// Each builder below returns a new list and is reached only through the one-key indexer.
        /// Most start with an entry whose Code and Name are both empty, so a lookup of "" returns
        /// that blank entry rather than the fallback object. Codes here run 1 to 8 and then jump to
        /// 99 for 不详, so codes are labels, not positions in the list.
        /// </summary>
        private List<InfectionDictInfo> 感染途径()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="注射毒品"},
                new InfectionDictInfo() {Code="2", Name="异性传播"},
                new InfectionDictInfo() {Code="3", Name="同性传播"},
                new InfectionDictInfo() {Code="4", Name="性接触+注射毒品"},
                new InfectionDictInfo() {Code="5", Name="采血(浆)"},
                new InfectionDictInfo() {Code="6", Name="输血/血制品"},
                new InfectionDictInfo() {Code="7", Name="母婴传播"},
                new InfectionDictInfo() {Code="8", Name="职业暴露"},
                new InfectionDictInfo() {Code="99", Name="不详"}
            };
        }
        /// <summary>
        /// Codes 1 to 13 run without gaps; 10 is 不详 and 11 is 其他, while 12 and 13 carry finer
        /// variants of the contact named by 2. Because Code is a string, "10" sorts before "2" if
        /// anything ever orders these entries as text.
        /// </summary>
        private List<InfectionDictInfo> 接触方式()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="注射毒品史"},
                new InfectionDictInfo() {Code="2", Name="非婚异性性接触史"},
                new InfectionDictInfo() {Code="3", Name="配偶/固定性伴阳性"},
                new InfectionDictInfo() {Code="4", Name="男男性行为史"},
                new InfectionDictInfo() {Code="5", Name="献血（浆）史"},
                new InfectionDictInfo() {Code="6", Name="输血/血制品史"},
                new InfectionDictInfo() {Code="7", Name="母亲阳性"},
                new InfectionDictInfo() {Code="8", Name="职业暴露史"},
                new InfectionDictInfo() {Code="9", Name="手术史"},
                new InfectionDictInfo() {Code="10", Name="不详"},
                new InfectionDictInfo() {Code="11", Name="其他"},
                new InfectionDictInfo() {Code="12", Name="非婚非商业异性性接触史"},
                new InfectionDictInfo() {Code="13", Name="非婚商业异性性接触史"}
            };
        }
        /// <summary>
        /// Three coded results follow the blank entry. Any other code passed to the two-key lookup
        /// gets the fallback object.
        /// </summary>
        private List<InfectionDictInfo> 实验室结果()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="确认检测阳性"},
                new InfectionDictInfo() {Code="2", Name="替代策略检测阳性"},
                new InfectionDictInfo() {Code="3", Name="核酸检测阳性"}
            };
        }
        /// <summary>
        /// Only "1" and "2" are real codes for this type; anything other than those or "" returns
        /// the fallback object from the two-key lookup.
        /// </summary>
        private List<InfectionDictInfo> 生殖道沙眼衣原体感染()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="确诊病例"},
                new InfectionDictInfo() {Code="2", Name="无症状感染"}
            };
        }
        /// <summary>
        /// Code 3 covers both never tested and unknown, so a caller cannot tell those two apart
        /// from the code alone.
        /// </summary>
        private List<InfectionDictInfo> HBsAg阳性时间()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="大于6个月"},
                new InfectionDictInfo() {Code="2", Name="6个月内由阴性转为阳性"},
                new InfectionDictInfo() {Code="3", Name="既往未检测或结果不详"}
            };
        }
        /// <summary>
        /// Results use 1 for positive and 2 for negative, not 1 and 0, with 3 for not tested.
        /// 肝穿检测结果 and 恢复期血清HBsAg阴转 share the same three-code shape with different meanings for 1
        /// and 2.
        /// </summary>
        private List<InfectionDictInfo> 抗HBcIgM1结果()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="阳性"},
                new InfectionDictInfo() {Code="2", Name="阴性"},
                new InfectionDictInfo() {Code="3", Name="未测"}
            };
        }
        /// <summary>
        /// Follows the same 1, 2, 3 pattern as 抗HBcIgM1结果, with 3 again meaning not tested.
        /// </summary>
        private List<InfectionDictInfo> 肝穿检测结果()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="急性病变"},
                new InfectionDictInfo() {Code="2", Name="慢性病变"},
                new InfectionDictInfo() {Code="3", Name="未测"}
            };
        }
        /// <summary>
        /// Here 1 means 有 and 0 means 无. Other lists give 无 a different code (2 in 恢复期血清HBsAg阴转),
        /// so a stored code only has meaning together with the dictionary type it came from.
        /// </summary>
        private List<InfectionDictInfo> 有无()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="有"},
                new InfectionDictInfo() {Code="0", Name="无"}
            };
        }
        /// <summary>
        /// Unlike 有无, 无 is code 2 here, and a third state, 未测, is code 3.
        /// </summary>
        private List<InfectionDictInfo> 恢复期血清HBsAg阴转()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="有"},
                new InfectionDictInfo() {Code="2", Name="无"},
                new InfectionDictInfo() {Code="3", Name="未测"}
            };
        }
        /// <summary>
        /// Codes start at 0 rather than 1, so "0" is a real status here, not the absence of one;
        /// only "" means nothing was chosen.
        /// </summary>
        private List<InfectionDictInfo> 收治状态转诊状态()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="0", Name="有未收治"},
                new InfectionDictInfo() {Code="1", Name="已收治"},
                new InfectionDictInfo() {Code="2", Name="已到位未收治"}
            };
        }
        /// <summary>
        /// 0 is 否 and 1 is 是. As in 有无, "0" is a meaningful answer and must not be treated as
        /// empty.
        /// </summary>
        private List<InfectionDictInfo> 输入病例类型()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="0", Name="否"},
                new InfectionDictInfo() {Code="1", Name="是"}
            };
        }

        /// <summary>
        /// Builds the nationality list with repeated Add calls instead of an initializer, which has
        /// the same effect. Codes are three-digit strings with leading zeros, so "004" must be
        /// passed exactly as written. Entries keep their insertion order, not code order, and that
        /// is the order of the returned list.
        /// </summary>
        private List<InfectionDictInfo> 国籍()
        {
            var result = new List<InfectionDictInfo>();
            // This is the same blank first entry as in the other lists, so "" resolves to an empty
            // name rather than the fallback object.
            result.Add(new InfectionDictInfo { Code = "", Name = "" });
            result.Add(new InfectionDictInfo { Code = "004", Name = "阿富汗" });
            result.Add(new InfectionDictInfo { Code = "008", Name = "阿尔巴尼亚" });
            result.Add(new InfectionDictInfo { Code = "012", Name = "阿尔及利亚" });
            result.Add(new InfectionDictInfo { Code = "016", Name = "美属萨摩亚" });
            result.Add(new InfectionDictInfo { Code = "020", Name = "安道尔" });
            result.Add(new InfectionDictInfo { Code = "024", Name = "安哥拉" });
            result.Add(new InfectionDictInfo { Code = "660", Name = "安圭拉" });
            result.Add(new InfectionDictInfo { Code = "010", Name = "南极洲" });
            result.Add(new InfectionDictInfo { Code = "028", Name = "安提瓜和巴布达" });
            result.Add(new InfectionDictInfo { Code = "032", Name = "阿根廷" });
            result.Add(new InfectionDictInfo { Code = "051", Name = "亚美尼亚" });
            result.Add(new InfectionDictInfo { Code = "533", Name = "阿鲁巴" });
            result.Add(new InfectionDictInfo { Code = "036", Name = "澳大利亚" });
            result.Add(new InfectionDictInfo { Code = "040", Name = "奥地利" });
            result.Add(new InfectionDictInfo { Code = "031", Name = "阿塞拜疆" });
            result.Add(new InfectionDictInfo { Code = "044", Name = "巴哈马" });
            result.Add(new InfectionDictInfo { Code = "048", Name = "巴林" });
            result.Add(new InfectionDictInfo { Code = "050", Name = "孟加拉国" });
            result.Add(new InfectionDictInfo { Code = "052", Name = "巴巴多斯" });
            result.Add(new InfectionDictInfo { Code = "112", Name = "白俄罗斯" });
            result.Add(new InfectionDictInfo { Code = "056", Name = "比利时" });
            result.Add(new InfectionDictInfo { Code = "084", Name = "伯利兹" });
            result.Add(new InfectionDictInfo { Code = "204", Name = "贝宁" });
            result.Add(new InfectionDictInfo { Code = "060", Name = "百慕大" });
            result.Add(new InfectionDictInfo { Code = "064", Name = "不丹" });
            result.Add(new InfectionDictInfo { Code = "068", Name = "玻利维亚" });
            result.Add(new InfectionDictInfo { Code = "070", Name = "波黑" });//波斯尼亚和黑塞哥维那
            result.Add(new InfectionDictInfo { Code = "072", Name = "博茨瓦纳" });
            result.Add(new InfectionDictInfo { Code = "074", Name = "布维岛" });
            result.Add(new InfectionDictInfo { Code = "076", Name = "巴西" });
            result.Add(new InfectionDictInfo { Code = "086", Name = "英属印度洋领地" });
            result.Add(new InfectionDictInfo { Code = "096", Name = "文莱" });
            result.Add(new InfectionDictInfo { Code = "100", Name = "保加利亚" });
            result.Add(new InfectionDictInfo { Code = "854", Name = "布基纳法索" });
            result.Add(new InfectionDictInfo { Code = "108", Name = "布隆迪" });
            result.Add(new InfectionDictInfo { Code = "116", Name = "柬埔寨" });
            result.Add(new InfectionDictInfo { Code = "120", Name = "喀麦隆" });
            result.Add(new InfectionDictInfo { Code = "124", Name = "加拿大" });
            result.Add(new InfectionDictInfo { Code = "132", Name = "佛得角" });
            result.Add(new InfectionDictInfo { Code = "136", Name = "开曼群岛" });
            result.Add(new InfectionDictInfo { Code = "140", Name = "中非" });
            result.Add(new InfectionDictInfo { Code = "148", Name = "乍得" });
            result.Add(new InfectionDictInfo { Code = "152", Name = "智利" });
            // 156 resolves to 中国. The three entries after it carry their own codes, so each of
            // those regions is looked up by its own code, not by 156.
            result.Add(new InfectionDictInfo { Code = "156", Name = "中国" });
            result.Add(new InfectionDictInfo { Code = "344", Name = "中国香港" });
            result.Add(new InfectionDictInfo { Code = "446", Name = "中国澳门" });
            result.Add(new InfectionDictInfo { Code = "158", Name = "中国台湾" });//台湾省
            result.Add(new InfectionDictInfo { Code = "162", Name = "圣诞岛" });
            // Several names, this one included, end with a trailing space. A caller matching on
            // Name rather than Code must trim, or the comparison fails.
            result.Add(new InfectionDictInfo { Code = "166", Name = "科科斯（基林）群岛 " });
            result.Add(new InfectionDictInfo { Code = "170", Name = "哥伦比亚" });
            result.Add(new InfectionDictInfo { Code = "174", Name = "科摩罗" });
            result.Add(new InfectionDictInfo { Code = "178", Name = "刚果（布）" });
            result.Add(new InfectionDictInfo { Code = "180", Name = "刚果（金）" });
            result.Add(new InfectionDictInfo { Code = "184", Name = "库克群岛" });
            result.Add(new InfectionDictInfo { Code = "188", Name = "哥斯达黎加" });
            result.Add(new InfectionDictInfo { Code = "384", Name = "科特迪瓦" });
            result.Add(new InfectionDictInfo { Code = "191", Name = "克罗地亚" });
            result.Add(new InfectionDictInfo { Code = "192", Name = "古巴" });
            result.Add(new InfectionDictInfo { Code = "196", Name = "塞浦路斯" });
            result.Add(new InfectionDictInfo { Code = "203", Name = "捷克" });
            result.Add(new InfectionDictInfo { Code = "208", Name = "丹麦" });
            result.Add(new InfectionDictInfo { Code = "262", Name = "吉布提" });
            result.Add(new InfectionDictInfo { Code = "212", Name = "多米尼克" });
            result.Add(new InfectionDictInfo { Code = "214", Name = "多米尼加" });
            result.Add(new InfectionDictInfo { Code = "626", Name = "东帝汶" });
            result.Add(new InfectionDictInfo { Code = "218", Name = "厄瓜多尔" });
            result.Add(new InfectionDictInfo { Code = "818", Name = "埃及" });
            result.Add(new InfectionDictInfo { Code = "222", Name = "萨尔瓦多" });
            result.Add(new InfectionDictInfo { Code = "226", Name = "赤道几内亚" });
            result.Add(new InfectionDictInfo { Code = "232", Name = "厄立特里亚" });
            result.Add(new InfectionDictInfo { Code = "233", Name = "爱沙尼亚" });
            result.Add(new InfectionDictInfo { Code = "231", Name = "埃塞俄比亚" });
            result.Add(new InfectionDictInfo { Code = "238", Name = "福克兰群岛（马尔维纳斯） " });
            result.Add(new InfectionDictInfo { Code = "234", Name = "法罗群岛" });
            result.Add(new InfectionDictInfo { Code = "242", Name = "斐济" });
            result.Add(new InfectionDictInfo { Code = "246", Name = "芬兰" });
            result.Add(new InfectionDictInfo { Code = "250", Name = "法国" });
            result.Add(new InfectionDictInfo { Code = "254", Name = "法属圭亚那" });
            result.Add(new InfectionDictInfo { Code = "258", Name = "法属波利尼西亚" });
            result.Add(new InfectionDictInfo { Code = "260", Name = "法属南部领地 " });
            result.Add(new InfectionDictInfo { Code = "266", Name = "加蓬" });
            result.Add(new InfectionDictInfo { Code = "270", Name = "冈比亚" });
            result.Add(new InfectionDictInfo { Code = "268", Name = "格鲁吉亚" });
            result.Add(new InfectionDictInfo { Code = "276", Name = "德国" });
            result.Add(new InfectionDictInfo { Code = "288", Name = "加纳" });
            result.Add(new InfectionDictInfo { Code = "292", Name = "直布罗陀" });
            result.Add(new InfectionDictInfo { Code = "300", Name = "希腊" });
            result.Add(new InfectionDictInfo { Code = "304", Name = "格陵兰" });
            result.Add(new InfectionDictInfo { Code = "308", Name = "格林纳达" });
            result.Add(new InfectionDictInfo { Code = "312", Name = "瓜德罗普" });
            result.Add(new InfectionDictInfo { Code = "316", Name = "关岛" });
            result.Add(new InfectionDictInfo { Code = "320", Name = "危地马拉" });
            result.Add(new InfectionDictInfo { Code = "324", Name = "几内亚" });
            result.Add(new InfectionDictInfo { Code = "624", Name = "几内亚比绍" });
            result.Add(new InfectionDictInfo { Code = "328", Name = "圭亚那" });
            result.Add(new InfectionDictInfo { Code = "332", Name = "海地" });
            result.Add(new InfectionDictInfo { Code = "334", Name = "赫德岛和麦克唐纳岛 " });
            result.Add(new InfectionDictInfo { Code = "340", Name = "洪都拉斯" });
            result.Add(new InfectionDictInfo { Code = "348", Name = "匈牙利" });
            result.Add(new InfectionDictInfo { Code = "352", Name = "冰岛" });
            result.Add(new InfectionDictInfo { Code = "356", Name = "印度" });
            result.Add(new InfectionDictInfo { Code = "360", Name = "印度尼西亚" });
            result.Add(new InfectionDictInfo { Code = "364", Name = "伊朗" });
            result.Add(new InfectionDictInfo { Code = "368", Name = "伊拉克" });
            result.Add(new InfectionDictInfo { Code = "372", Name = "爱尔兰" });
            result.Add(new InfectionDictInfo { Code = "376", Name = "以色列" });
            result.Add(new InfectionDictInfo { Code = "380", Name = "意大利" });
            result.Add(new InfectionDictInfo { Code = "388", Name = "牙买加" });
            result.Add(new InfectionDictInfo { Code = "392", Name = "日本" });
            result.Add(new InfectionDictInfo { Code = "400", Name = "约旦" });
            result.Add(new InfectionDictInfo { Code = "398", Name = "哈萨克斯坦" });
            result.Add(new InfectionDictInfo { Code = "404", Name = "肯尼亚" });
            result.Add(new InfectionDictInfo { Code = "296", Name = "基里巴斯" });
            result.Add(new InfectionDictInfo { Code = "408", Name = "朝鲜" });
            result.Add(new InfectionDictInfo { Code = "410", Name = "韩国" });
            result.Add(new InfectionDictInfo { Code = "414", Name = "科威特" });
            result.Add(new InfectionDictInfo { Code = "417", Name = "吉尔吉斯斯坦 " });
            result.Add(new InfectionDictInfo { Code = "418", Name = "老挝" });
            result.Add(new InfectionDictInfo { Code = "428", Name = "拉脱维亚" });
            result.Add(new InfectionDictInfo { Code = "422", Name = "黎巴嫩" });
            result.Add(new InfectionDictInfo { Code = "426", Name = "莱索托" });
            result.Add(new InfectionDictInfo { Code = "430", Name = "利比里亚" });
            result.Add(new InfectionDictInfo { Code = "434", Name = "利比亚" });
            result.Add(new InfectionDictInfo { Code = "438", Name = "列支敦士登" });
            result.Add(new InfectionDictInfo { Code = "440", Name = "立陶宛" });
            result.Add(new InfectionDictInfo { Code = "442", Name = "卢森堡" });
            result.Add(new InfectionDictInfo { Code = "807", Name = "前南巴其顿" });
            result.Add(new InfectionDictInfo { Code = "450", Name = "马达加斯加" });
            result.Add(new InfectionDictInfo { Code = "454", Name = "马拉维" });
            result.Add(new InfectionDictInfo { Code = "458", Name = "马来西亚" });
            result.Add(new InfectionDictInfo { Code = "462", Name = "马尔代夫" });
            result.Add(new InfectionDictInfo { Code = "466", Name = "马里" });
            result.Add(new InfectionDictInfo { Code = "470", Name = "马耳他" });
            result.Add(new InfectionDictInfo { Code = "584", Name = "马绍尔群岛" });
            result.Add(new InfectionDictInfo { Code = "474", Name = "马提尼克" });
            result.Add(new InfectionDictInfo { Code = "478", Name = "毛里塔尼亚" });
            result.Add(new InfectionDictInfo { Code = "480", Name = "毛里求斯" });
            result.Add(new InfectionDictInfo { Code = "175", Name = "马约特" });
            result.Add(new InfectionDictInfo { Code = "484", Name = "墨西哥" });
            result.Add(new InfectionDictInfo { Code = "583", Name = "密克罗尼西亚联邦 " });
            result.Add(new InfectionDictInfo { Code = "498", Name = "摩尔多瓦" });
            result.Add(new InfectionDictInfo { Code = "492", Name = "摩纳哥" });
            result.Add(new InfectionDictInfo { Code = "496", Name = "蒙古" });
            result.Add(new InfectionDictInfo { Code = "500", Name = "蒙特塞拉特" });
            result.Add(new InfectionDictInfo { Code = "504", Name = "摩洛哥" });
            result.Add(new InfectionDictInfo { Code = "508", Name = "莫桑比克" });
            result.Add(new InfectionDictInfo { Code = "104", Name = "缅甸" });
            result.Add(new InfectionDictInfo { Code = "516", Name = "纳米比亚" });
            result.Add(new InfectionDictInfo { Code = "520", Name = "瑙鲁" });
            result.Add(new InfectionDictInfo { Code = "524", Name = "尼泊尔" });
            result.Add(new InfectionDictInfo { Code = "528", Name = "荷兰" });
            result.Add(new InfectionDictInfo { Code = "530", Name = "荷属安的列斯 " });
            result.Add(new InfectionDictInfo { Code = "540", Name = "新喀里多尼亚 " });
            result.Add(new InfectionDictInfo { Code = "554", Name = "新西兰" });
            result.Add(new InfectionDictInfo { Code = "558", Name = "尼加拉瓜" });
            result.Add(new InfectionDictInfo { Code = "562", Name = "尼日尔" });
            result.Add(new InfectionDictInfo { Code = "566", Name = "尼日利亚" });
            result.Add(new InfectionDictInfo { Code = "570", Name = "纽埃" });
            result.Add(new InfectionDictInfo { Code = "574", Name = "诺福克岛" });
            result.Add(new InfectionDictInfo { Code = "580", Name = "北马里亚纳" });
            result.Add(new InfectionDictInfo { Code = "578", Name = "挪威" });
            result.Add(new InfectionDictInfo { Code = "512", Name = "阿曼" });
            result.Add(new InfectionDictInfo { Code = "586", Name = "巴基斯坦" });
            result.Add(new InfectionDictInfo { Code = "585", Name = "帕劳" });
            result.Add(new InfectionDictInfo { Code = "275", Name = "巴勒斯坦" });
            result.Add(new InfectionDictInfo { Code = "591", Name = "巴拿马" });
            result.Add(new InfectionDictInfo { Code = "598", Name = "巴布亚新几内亚" });
            result.Add(new InfectionDictInfo { Code = "600", Name = "巴拉圭" });
            result.Add(new InfectionDictInfo { Code = "604", Name = "秘鲁" });
            result.Add(new InfectionDictInfo { Code = "608", Name = "菲律宾" });
            result.Add(new InfectionDictInfo { Code = "612", Name = "皮特凯恩" });
            result.Add(new InfectionDictInfo { Code = "616", Name = "波兰" });
            result.Add(new InfectionDictInfo { Code = "620", Name = "葡萄牙" });
            result.Add(new InfectionDictInfo { Code = "630", Name = "波多黎各" });
            result.Add(new InfectionDictInfo { Code = "634", Name = "卡塔尔" });
            result.Add(new InfectionDictInfo { Code = "638", Name = "留尼汪" });
            result.Add(new InfectionDictInfo { Code = "642", Name = "罗马尼亚" });
            result.Add(new InfectionDictInfo { Code = "643", Name = "俄罗斯联邦" });
            result.Add(new InfectionDictInfo { Code = "646", Name = "卢旺达" });
            result.Add(new InfectionDictInfo { Code = "654", Name = "圣赫勒拿" });
            result.Add(new InfectionDictInfo { Code = "659", Name = "圣基茨和尼维斯" });
            result.Add(new InfectionDictInfo { Code = "662", Name = "圣卢西亚" });
            result.Add(new InfectionDictInfo { Code = "666", Name = "圣皮埃尔和密克隆 " });
            result.Add(new InfectionDictInfo { Code = "670", Name = "圣文森特和格林纳丁斯 " });
            result.Add(new InfectionDictInfo { Code = "882", Name = "萨摩亚" });
            result.Add(new InfectionDictInfo { Code = "674", Name = "圣马力诺" });
            result.Add(new InfectionDictInfo { Code = "678", Name = "圣多美和普林西比 " });
            result.Add(new InfectionDictInfo { Code = "682", Name = "沙特阿拉伯" });
            result.Add(new InfectionDictInfo { Code = "686", Name = "塞内加尔" });
            result.Add(new InfectionDictInfo { Code = "690", Name = "塞舌尔" });
            result.Add(new InfectionDictInfo { Code = "694", Name = "塞拉利昂" });
            result.Add(new InfectionDictInfo { Code = "702", Name = "新加坡" });
            result.Add(new InfectionDictInfo { Code = "703", Name = "斯洛伐克" });
            result.Add(new InfectionDictInfo { Code = "705", Name = "斯洛文尼亚" });
            // Codes with a leading zero, like this one, appear out of numeric order. Nothing
            // depends on the list being sorted, because the lookup scans every entry by value.
            result.Add(new InfectionDictInfo { Code = "090", Name = "所罗门群岛" });
            result.Add(new InfectionDictInfo { Code = "706", Name = "索马里" });
            result.Add(new InfectionDictInfo { Code = "710", Name = "南非" });
            result.Add(new InfectionDictInfo { Code = "239", Name = "南乔治亚岛和南桑德韦奇岛 " });
            result.Add(new InfectionDictInfo { Code = "724", Name = "西班牙" });
            result.Add(new InfectionDictInfo { Code = "144", Name = "斯里兰卡" });
            result.Add(new InfectionDictInfo { Code = "736", Name = "苏丹" });
            result.Add(new InfectionDictInfo { Code = "740", Name = "苏里南" });
            result.Add(new InfectionDictInfo { Code = "744", Name = "斯瓦尔巴岛和扬马延岛 " });
            result.Add(new InfectionDictInfo { Code = "748", Name = "斯威士兰" });
            result.Add(new InfectionDictInfo { Code = "752", Name = "瑞典" });
            result.Add(new InfectionDictInfo { Code = "756", Name = "瑞士" });
            result.Add(new InfectionDictInfo { Code = "760", Name = "叙利亚" });
            result.Add(new InfectionDictInfo { Code = "762", Name = "塔吉克斯坦" });
            result.Add(new InfectionDictInfo { Code = "834", Name = "坦桑尼亚" });
            result.Add(new InfectionDictInfo { Code = "764", Name = "泰国" });
            result.Add(new InfectionDictInfo { Code = "768", Name = "多哥" });
            result.Add(new InfectionDictInfo { Code = "772", Name = "托克劳" });
            result.Add(new InfectionDictInfo { Code = "776", Name = "汤加" });
            result.Add(new InfectionDictInfo { Code = "780", Name = "特立尼克和多巴哥 " });
            result.Add(new InfectionDictInfo { Code = "788", Name = "突尼斯" });
            result.Add(new InfectionDictInfo { Code = "792", Name = "土耳其" });
            result.Add(new InfectionDictInfo { Code = "795", Name = "土库曼斯坦" });
            result.Add(new InfectionDictInfo { Code = "796", Name = "特克斯和凯科斯群岛 " });
            result.Add(new InfectionDictInfo { Code = "798", Name = "图瓦卢" });
            result.Add(new InfectionDictInfo { Code = "800", Name = "乌干达" });
            result.Add(new InfectionDictInfo { Code = "804", Name = "乌克兰" });
            result.Add(new InfectionDictInfo { Code = "784", Name = "阿联酋" });
            result.Add(new InfectionDictInfo { Code = "826", Name = "英国" });
            result.Add(new InfectionDictInfo { Code = "840", Name = "美国" });
            result.Add(new InfectionDictInfo { Code = "581", Name = "美国本土外小岛屿 " });
            result.Add(new InfectionDictInfo { Code = "858", Name = "乌拉圭" });
            result.Add(new InfectionDictInfo { Code = "860", Name = "乌兹别克斯坦 " });
            result.Add(new InfectionDictInfo { Code = "548", Name = "瓦努阿图" });
            result.Add(new InfectionDictInfo { Code = "336", Name = "梵蒂冈" });
            result.Add(new InfectionDictInfo { Code = "862", Name = "委内瑞拉" });
            result.Add(new InfectionDictInfo { Code = "704", Name = "越南" });
            result.Add(new InfectionDictInfo { Code = "092", Name = "英属维尔京群岛" });
            result.Add(new InfectionDictInfo { Code = "850", Name = "美属维尔京群岛" });
            result.Add(new InfectionDictInfo { Code = "876", Name = "瓦利斯和富图纳" });
            result.Add(new InfectionDictInfo { Code = "732", Name = "西撒哈拉" });
            result.Add(new InfectionDictInfo { Code = "887", Name = "也门" });
            result.Add(new InfectionDictInfo { Code = "891", Name = "南斯拉夫" });
            result.Add(new InfectionDictInfo { Code = "894", Name = "赞比亚" });
            result.Add(new InfectionDictInfo { Code = "716", Name = "津巴布韦" });
            result.Add(new InfectionDictInfo { Code = "499", Name = "黑山共和国" });
            result.Add(new InfectionDictInfo { Code = "688", Name = "塞尔维亚" });
            result.Add(new InfectionDictInfo { Code = "728", Name = "南苏丹" });
            // A new list is returned on each call, as with the initializer-based builders, so
            // edits by one caller never reach another.
            return result;
        }

        /// <summary>
        /// Codes run 1 to 6 with no gaps. 2 is 确诊病例, the same name that code 1 carries in
        /// 生殖道沙眼衣原体感染, so equal names do not imply equal codes across dictionaries.
        /// </summary>
        private List<InfectionDictInfo> 诊断状态()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="临床诊断病例"},
                new InfectionDictInfo() {Code="2", Name="确诊病例"},
                new InfectionDictInfo() {Code="3", Name="疑似病例"},
                new InfectionDictInfo() {Code="4", Name="病原携带者"},
                new InfectionDictInfo() {Code="5", Name="阳性检测"},
                new InfectionDictInfo() {Code="6", Name="埃博拉留观病例"}
            };
        }
        /// <summary>
        /// Two ranges share this list: 1 to 3 for 急性, 慢性 and 未分型, and 11 to 19 for grades and
        /// forms, leaving 4 to 10 unused. A lookup for any code in that gap returns the fallback
        /// object.
        /// </summary>
        private List<InfectionDictInfo> 病例分类()
        {
            return new List<InfectionDictInfo>
            {
new InfectionDictInfo() {Code="", Name=""},
new InfectionDictInfo() {Code="1", Name="急性"},
new InfectionDictInfo() {Code="2", Name="慢性"},
new InfectionDictInfo() {Code="3", Name="未分型"},
new InfectionDictInfo() {Code="11", Name="I度"},
new InfectionDictInfo() {Code="12", Name="II度"},
new InfectionDictInfo() {Code="13", Name="III度"},
new InfectionDictInfo() {Code="14", Name="可疑"},
new InfectionDictInfo() {Code="15", Name="轻度"},
new InfectionDictInfo() {Code="16", Name="中度"},
new InfectionDictInfo() {Code="17", Name="重度"},
new InfectionDictInfo() {Code="18", Name="鲍文式病"},
new InfectionDictInfo() {Code="19", Name="皮肤癌"}
            };
        }
        /// <summary>
        /// Codes 1 to 6 move step by step from the local county outward to foreign; each is a plain
        /// string label.
        /// </summary>
        private List<InfectionDictInfo> 现住址类别()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="本县区"},
                new InfectionDictInfo() {Code="2", Name="本市其它县区"},
                new InfectionDictInfo() {Code="3", Name="本省其它地市"},
                new InfectionDictInfo() {Code="4", Name="其他省"},
                new InfectionDictInfo() {Code="5", Name="港澳台"},
                new InfectionDictInfo() {Code="6", Name="外籍"}
            };
        }
        /// <summary>
        /// Five levels, coded 1 to 5, follow the blank entry; any other non-empty code returns the
        /// fallback object.
        /// </summary>
        private List<InfectionDictInfo> 学历()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="文盲"},
                new InfectionDictInfo() {Code="2", Name="小学"},
                new InfectionDictInfo() {Code="3", Name="初中"},
                new InfectionDictInfo() {Code="4", Name="高中或中专"},
                new InfectionDictInfo() {Code="5", Name="大专及以上"}
            };
        }
        /// <summary>
        /// Codes run 1 to 18, then jump to 20 for 不详 and 99 for 其他. 19 has no entry, so it falls
        /// through to the fallback object.
        /// </summary>
        private List<InfectionDictInfo> 人群分类()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="幼托儿童"},
                new InfectionDictInfo() {Code="2", Name="散居儿童"},
                new InfectionDictInfo() {Code="3", Name="学生"},
                new InfectionDictInfo() {Code="4", Name="教师"},
                new InfectionDictInfo() {Code="5", Name="保育员及保姆"},
                new InfectionDictInfo() {Code="6", Name="餐饮食品业"},
                new InfectionDictInfo() {Code="7", Name="公共场所服务员"},
                new InfectionDictInfo() {Code="8", Name="商业服务"},
                new InfectionDictInfo() {Code="9", Name="医务人员"},
                new InfectionDictInfo() {Code="10", Name="工人"},
                new InfectionDictInfo() {Code="11", Name="民工"},
                new InfectionDictInfo() {Code="12", Name="农民"},
                new InfectionDictInfo() {Code="13", Name="牧民"},
                new InfectionDictInfo() {Code="14", Name="渔(船)民"},
                new InfectionDictInfo() {Code="15", Name="海员及长途驾驶员"},
                new InfectionDictInfo() {Code="16", Name="干部职员"},
                new InfectionDictInfo() {Code="17", Name="离退人员"},
                new InfectionDictInfo() {Code="18", Name="家务及待业"},
                new InfectionDictInfo() {Code="20", Name="不详"},
                new InfectionDictInfo() {Code="99", Name="其他"}
            };
        }
        /// <summary>
        /// This is the only list without a blank first entry; it holds a single entry. A lookup of
        /// "" therefore gets the fallback object, and a consumer of the list finds no empty choice.
        /// </summary>
        private List<InfectionDictInfo> 收治机构()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="0001117", Name="示例传染病诊疗中心"}
            };
        }
        /// <summary>
        /// Codes start at 2, so "1" returns the fallback object. 普通型 sits last with code 6.
        /// </summary>
        private List<InfectionDictInfo> 临床严重程度()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="2", Name="轻型"},
                new InfectionDictInfo() {Code="3", Name="重型"},
                new InfectionDictInfo() {Code="4", Name="危重型"},
                new InfectionDictInfo() {Code="5", Name="无症状感染者"},
                new InfectionDictInfo() {Code="6", Name="普通型"}
            };
        }
        /// <summary>
        /// Code 4 stands for 不详 here, while other lists use 99 or 20 for the same name.
        /// </summary>
        private List<InfectionDictInfo> 婚姻状况()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="未婚"},
                new InfectionDictInfo() {Code="2", Name="已婚或有配偶"},
                new InfectionDictInfo() {Code="3", Name="离异或丧偶"},
                new InfectionDictInfo() {Code="4", Name="不详"}
            };
        }
        /// <summary>
        /// Codes run 1 to 19 with no gaps. Matching is exact, so "01" does not find "1".
        /// </summary>
        private List<InfectionDictInfo> 检测样本来源()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="术前检测"},
                new InfectionDictInfo() {Code="2", Name="受血（制品）前检测"},
                new InfectionDictInfo() {Code="3", Name="性病门诊"},
                new InfectionDictInfo() {Code="4", Name="其他就诊者检测"},
                new InfectionDictInfo() {Code="5", Name="婚前检查（含涉外婚姻）"},
                new InfectionDictInfo() {Code="6", Name="孕产期检查"},
                new InfectionDictInfo() {Code="7", Name="检测咨询"},
                new InfectionDictInfo() {Code="8", Name="阳性者配偶或性伴检测"},
                new InfectionDictInfo() {Code="9", Name="女性阳性者子女检测"},
                new InfectionDictInfo() {Code="10", Name="职业暴露检测"},
                new InfectionDictInfo() {Code="11", Name="娱乐场所人员体检"},
                new InfectionDictInfo() {Code="12", Name="有偿供血（浆）人员检测"},
                new InfectionDictInfo() {Code="13", Name="无偿献血人员检测"},
                new InfectionDictInfo() {Code="14", Name="出入境人员体检"},
                new InfectionDictInfo() {Code="15", Name="新兵体检"},
                new InfectionDictInfo() {Code="16", Name="强制/劳教戒毒人员检测"},
                new InfectionDictInfo() {Code="17", Name="妇教所/女劳收教人员检测"},
                new InfectionDictInfo() {Code="18", Name="其他羁押人员体检"},
                new InfectionDictInfo() {Code="19", Name="专题调查"}
            };
        }
        /// <summary>
        /// Here 0 is 无, 1 is 有 and 2 is 不详, a numbering that differs from both 有无 and 恢复期血清HBsAg阴转.
        /// The trailing comma after the last entry is allowed in a C# collection initializer and
        /// adds nothing.
        /// </summary>
        private List<InfectionDictInfo> 性病史()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="0", Name="无"},
                new InfectionDictInfo() {Code="1", Name="有"},
                new InfectionDictInfo() {Code="2", Name="不详"},
            };
        }
        /// <summary>
        /// Codes 1 and 2 name specific results, 3 is not tested and 4 is other. The trailing comma,
        /// as in 性病史, has no effect.
        /// </summary>
        private List<InfectionDictInfo> 手足口病实验室结果()
        {
            return new List<InfectionDictInfo>
            {
                new InfectionDictInfo() {Code="", Name=""},
                new InfectionDictInfo() {Code="1", Name="Ev71"},
                new InfectionDictInfo() {Code="2", Name="CoxA16"},
                new InfectionDictInfo() {Code="3", Name="未检测"},
                new InfectionDictInfo() {Code="4", Name="其他"},
            };
        }
        #endregion
    }
}
