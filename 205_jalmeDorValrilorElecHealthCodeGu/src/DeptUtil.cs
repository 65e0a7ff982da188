/*
 * Builds an in-memory department dictionary and reports a hardware address for the local machine.
 * GetDeptSta creates a fresh DataTable on every call. It loads fixed code/name pairs and then
 * derives a pinyin code for each name, so callers can change or filter their copy without
 * affecting any other caller. GetMacByNetworkInterface lists the network interfaces through
 * System.Net.NetworkInformation and formats the address of the first one, falling back to a fixed
 * zeroed string. The two static methods share no state and can be called in any order.
 */
using System;
using System.Net.NetworkInformation;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// 科室编码
    /// </summary>
    public class DeptUtil
    {
        /// <summary>
        /// 科室字典
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataTable GetDeptSta()
        {
            // The converter is created once per call and reused for every row in the loop at the
            // end of the method; only the pycode column needs it.
            jalmeDor.Pub.Utility.clsCreateChinaCode oclsCide = new jalmeDor.Pub.Utility.clsCreateChinaCode();

            // Nothing is cached, so each request for the dictionary repeats the row building and
            // the pinyin conversion.
            System.Data.DataTable ldt = new System.Data.DataTable();
            // Columns added by name alone are typed as string, so codes keep their leading zeros:
            // "0100" stays "0100" rather than becoming 100.
            ldt.Columns.Add("code");
            ldt.Columns.Add("name");
            // Each Rows.Add below supplies only code and name, so pycode stays empty until the
            // loop after the list fills it in.
            ldt.Columns.Add("pycode");
            // Four-digit codes group by their first two digits. A code ending in 00 heads a group,
            // and any rows listed right after it share its prefix, as 0300 is followed by 0301 to
            // 0311.
            ldt.Rows.Add(new object[] { "0100", "预防保健科" });
            ldt.Rows.Add(new object[] { "0200", "全科医疗科" });
            ldt.Rows.Add(new object[] { "0300", "内科" });
            ldt.Rows.Add(new object[] { "0301", "呼吸内科专业" });
            ldt.Rows.Add(new object[] { "0302", "消化内科专业" });
            ldt.Rows.Add(new object[] { "0303", "神经内科专业" });
            ldt.Rows.Add(new object[] { "0304", "心血管内科专业" });
            ldt.Rows.Add(new object[] { "0305", "血液内科专业" });
            ldt.Rows.Add(new object[] { "0306", "肾病学专业" });
            ldt.Rows.Add(new object[] { "0307", "内分泌专业" });
            ldt.Rows.Add(new object[] { "0308", "免疫学专业" });
            ldt.Rows.Add(new object[] { "0309", "变态反应专业" });
            ldt.Rows.Add(new object[] { "0310", "老年病专业" });
            ldt.Rows.Add(new object[] { "0311", "其他内科" });
            ldt.Rows.Add(new object[] { "0400", "外科" });
            ldt.Rows.Add(new object[] { "0401", "普通外科专业" });
            ldt.Rows.Add(new object[] { "0402", "神经外科专业" });
            ldt.Rows.Add(new object[] { "0403", "骨科专业" });
            ldt.Rows.Add(new object[] { "0404", "泌尿外科专业" });
            ldt.Rows.Add(new object[] { "0405", "胸外科专业" });
            ldt.Rows.Add(new object[] { "0406", "心脏大血管外科专业" });
            ldt.Rows.Add(new object[] { "0407", "烧伤科专业" });
            ldt.Rows.Add(new object[] { "0408", "整形外科专业" });
            ldt.Rows.Add(new object[] { "0409", "其他外科" });
            ldt.Rows.Add(new object[] { "0500", "妇产科" });
            ldt.Rows.Add(new object[] { "0501", "妇科专业" });
            ldt.Rows.Add(new object[] { "0502", "产科专业" });
            ldt.Rows.Add(new object[] { "0503", "计划生育专业" });
            ldt.Rows.Add(new object[] { "0504", "优生学专业" });
            ldt.Rows.Add(new object[] { "0505", "生殖健康与不孕症专业" });
            ldt.Rows.Add(new object[] { "0506", "其他妇产科" });
            ldt.Rows.Add(new object[] { "0600", "妇女保健科" });
            ldt.Rows.Add(new object[] { "0601", "青春期保健专业" });
            ldt.Rows.Add(new object[] { "0602", "围产期保健专业" });
            ldt.Rows.Add(new object[] { "0603", "更年期保健专业" });
            ldt.Rows.Add(new object[] { "0604", "妇女心理卫生专业" });
            ldt.Rows.Add(new object[] { "0605", "妇女营养专业" });
            ldt.Rows.Add(new object[] { "0606", "其他妇女保健科" });
            ldt.Rows.Add(new object[] { "0700", "儿科" });
            ldt.Rows.Add(new object[] { "0701", "新生儿专业" });
            ldt.Rows.Add(new object[] { "0702", "小儿传染病专业" });
            ldt.Rows.Add(new object[] { "0703", "小儿消化专业" });
            ldt.Rows.Add(new object[] { "0704", "小儿呼吸专业" });
            ldt.Rows.Add(new object[] { "0705", "小儿心脏病专业" });
            ldt.Rows.Add(new object[] { "0706", "小儿肾病专业" });
            ldt.Rows.Add(new object[] { "0707", "小儿血液病专业" });
            ldt.Rows.Add(new object[] { "0708", "小儿神经病学专业" });
            ldt.Rows.Add(new object[] { "0709", "小儿内分泌专业" });
            ldt.Rows.Add(new object[] { "0710", "小儿遗传病专业" });
            ldt.Rows.Add(new object[] { "0711", "小儿免疫专业" });
            ldt.Rows.Add(new object[] { "0712", "其他儿科" });
            ldt.Rows.Add(new object[] { "0800", "小儿外科" });
            ldt.Rows.Add(new object[] { "0801", "小儿普通外科专业" });
            ldt.Rows.Add(new object[] { "0802", "小儿骨科专业" });
            ldt.Rows.Add(new object[] { "0803", "小儿泌尿外科专业" });
            ldt.Rows.Add(new object[] { "0804", "小儿胸心外科专业" });
            ldt.Rows.Add(new object[] { "0805", "小儿神经外科专业" });
            ldt.Rows.Add(new object[] { "0806", "其他小儿外科" });
            ldt.Rows.Add(new object[] { "0900", "儿童保健科" });
            ldt.Rows.Add(new object[] { "0901", "儿童生长发育专业" });
            ldt.Rows.Add(new object[] { "0902", "儿童营养专业" });
            ldt.Rows.Add(new object[] { "0903", "儿童心理卫生专业" });
            ldt.Rows.Add(new object[] { "0904", "儿童五官保健专业" });
            ldt.Rows.Add(new object[] { "0905", "儿童康复专业" });
            ldt.Rows.Add(new object[] { "0906", "其他儿童保健科" });
            ldt.Rows.Add(new object[] { "1000", "眼科" });
            ldt.Rows.Add(new object[] { "1100", "耳鼻咽喉科" });
            ldt.Rows.Add(new object[] { "1101", "耳科专业" });
            ldt.Rows.Add(new object[] { "1102", "鼻科专业" });
            ldt.Rows.Add(new object[] { "1103", "咽喉科专业" });
            ldt.Rows.Add(new object[] { "1104", "其他耳鼻咽喉科" });
            ldt.Rows.Add(new object[] { "1200", "口腔科" });
            ldt.Rows.Add(new object[] { "1201", "口腔科专业" });
            ldt.Rows.Add(new object[] { "1202", "口腔颌面外科专业" });
            ldt.Rows.Add(new object[] { "1203", "正畸专业" });
            ldt.Rows.Add(new object[] { "1204", "口腔修复专业" });
            ldt.Rows.Add(new object[] { "1205", "口腔预防保健专业" });
            ldt.Rows.Add(new object[] { "1206", "其他口腔科" });
            ldt.Rows.Add(new object[] { "1300", "皮肤科" });
            ldt.Rows.Add(new object[] { "1301", "皮肤专业" });
            ldt.Rows.Add(new object[] { "1302", "性传播疾病专业" });
            ldt.Rows.Add(new object[] { "1303", "其他皮肤科" });
            ldt.Rows.Add(new object[] { "1400", "医疗美容科" });
            ldt.Rows.Add(new object[] { "1500", "精神科" });
            ldt.Rows.Add(new object[] { "1501", "精神病专业" });
            ldt.Rows.Add(new object[] { "1502", "精神卫生专业" });
            ldt.Rows.Add(new object[] { "1503", "药物依赖专业" });
            ldt.Rows.Add(new object[] { "1504", "精神康复专业" });
            ldt.Rows.Add(new object[] { "1505", "社区防治专业" });
            ldt.Rows.Add(new object[] { "1506", "临床心理专业" });
            ldt.Rows.Add(new object[] { "1507", "司法精神专业" });
            ldt.Rows.Add(new object[] { "1508", "其他精神科" });
            ldt.Rows.Add(new object[] { "1600", "传染科" });
            ldt.Rows.Add(new object[] { "1601", "肠道传染病专业" });
            ldt.Rows.Add(new object[] { "1602", "呼吸道传染病专业" });
            ldt.Rows.Add(new object[] { "1603", "肝炎专业" });
            ldt.Rows.Add(new object[] { "1604", "虫媒传染病专业" });
            ldt.Rows.Add(new object[] { "1605", "动物源性传染病专业" });
            ldt.Rows.Add(new object[] { "1606", "蠕虫病专业" });
            ldt.Rows.Add(new object[] { "1607", "其他传染专业" });
            ldt.Rows.Add(new object[] { "1700", "结核病专业" });
            ldt.Rows.Add(new object[] { "1800", "地方病专业" });
            ldt.Rows.Add(new object[] { "1900", "肿瘤科" });
            ldt.Rows.Add(new object[] { "2000", "急诊医学科" });
            ldt.Rows.Add(new object[] { "2100", "康复医学科" });
            ldt.Rows.Add(new object[] { "2200", "运动医学科" });
            ldt.Rows.Add(new object[] { "2300", "职业病科" });
            ldt.Rows.Add(new object[] { "2301", "职业中毒专业" });
            ldt.Rows.Add(new object[] { "2302", "尘肺专业" });
            ldt.Rows.Add(new object[] { "2303", "放射病专业" });
            ldt.Rows.Add(new object[] { "2304", "物理因素损伤专业" });
            ldt.Rows.Add(new object[] { "2305", "职业健康监护专业" });
            ldt.Rows.Add(new object[] { "2306", "其他职业病科" });
            ldt.Rows.Add(new object[] { "2400", "临终关怀科" });
            ldt.Rows.Add(new object[] { "2500", "特种医学与军事医学科" });
            ldt.Rows.Add(new object[] { "2600", "麻醉科" });
            ldt.Rows.Add(new object[] { "3000", "医学检验科" });
            ldt.Rows.Add(new object[] { "3001", "临床体液、血液专业" });
            ldt.Rows.Add(new object[] { "3002", "临床微生物学专业" });
            ldt.Rows.Add(new object[] { "3003", "临床生化检验专业" });
            ldt.Rows.Add(new object[] { "3004", "临床免疫、血清学专业" });
            ldt.Rows.Add(new object[] { "3005", "其他医学检验科" });
            ldt.Rows.Add(new object[] { "3100", "病理科" });
            ldt.Rows.Add(new object[] { "3200", "医学影像科" });
            ldt.Rows.Add(new object[] { "3201", "Ｘ线诊断专业" });
            ldt.Rows.Add(new object[] { "3202", "ＣＴ诊断专业" });
            ldt.Rows.Add(new object[] { "3203", "磁共振成像诊断专业" });
            ldt.Rows.Add(new object[] { "3204", "核医学专业" });
            ldt.Rows.Add(new object[] { "3205", "超声诊断专业" });
            ldt.Rows.Add(new object[] { "3206", "心电诊断专业" });
            ldt.Rows.Add(new object[] { "3207", "脑电及脑血流图诊断专业" });
            ldt.Rows.Add(new object[] { "3208", "神经肌肉电图专业" });
            ldt.Rows.Add(new object[] { "3209", "介入放射学专业" });
            ldt.Rows.Add(new object[] { "3210", "放射治疗专业" });
            ldt.Rows.Add(new object[] { "3211", "其他医学影像科" });
            // From 5000 on, names from earlier groups reappear under a new prefix (5001 repeats
            // the name of 0300, 5017 that of 0100). A name is therefore not unique, and lookups
            // should match on code; across the whole list no code appears twice.
            ldt.Rows.Add(new object[] { "5000", "中医科" });
            ldt.Rows.Add(new object[] { "5001", "内科" });
            ldt.Rows.Add(new object[] { "5002", "外科" });
            ldt.Rows.Add(new object[] { "5003", "妇产科" });
            ldt.Rows.Add(new object[] { "5004", "儿科" });
            ldt.Rows.Add(new object[] { "5005", "皮肤科" });
            ldt.Rows.Add(new object[] { "5006", "眼科" });
            ldt.Rows.Add(new object[] { "5007", "耳鼻咽喉科" });
            // Rows are not in code order. 5405 sits here between 5007 and 5009, and rows further
            // down such as 5404, 9901, 5304, 0101 and 0102 are also added out of sequence, so a
            // caller that needs ordered output must sort on code.
            ldt.Rows.Add(new object[] { "5405", "内科药房" });
            ldt.Rows.Add(new object[] { "5009", "肿瘤科" });
            ldt.Rows.Add(new object[] { "5010", "骨伤科" });
            ldt.Rows.Add(new object[] { "5011", "肛肠科" });
            ldt.Rows.Add(new object[] { "5012", "老年病科" });
            ldt.Rows.Add(new object[] { "5013", "针灸科" });
            ldt.Rows.Add(new object[] { "5014", "推拿科" });
            ldt.Rows.Add(new object[] { "5015", "康复医学" });
            ldt.Rows.Add(new object[] { "5016", "急诊科" });
            ldt.Rows.Add(new object[] { "5017", "预防保健科" });
            ldt.Rows.Add(new object[] { "5018", "其他中医科" });
            ldt.Rows.Add(new object[] { "5100", "民族医学科" });
            ldt.Rows.Add(new object[] { "5101", "维吾尔医学" });
            ldt.Rows.Add(new object[] { "5102", "藏医学" });
            ldt.Rows.Add(new object[] { "5103", "蒙医学" });
            ldt.Rows.Add(new object[] { "5104", "彝医学" });
            ldt.Rows.Add(new object[] { "5105", "傣医学" });
            ldt.Rows.Add(new object[] { "5106", "其他民族医学科" });
            ldt.Rows.Add(new object[] { "5200", "中西医结合科" });
            ldt.Rows.Add(new object[] { "5300", "药库" });
            ldt.Rows.Add(new object[] { "5301", "中成药库" });
            ldt.Rows.Add(new object[] { "5302", "草药库" });
            ldt.Rows.Add(new object[] { "5303", "西药库" });
            ldt.Rows.Add(new object[] { "5400", "药房" });
            ldt.Rows.Add(new object[] { "5401", "中草药房" });
            ldt.Rows.Add(new object[] { "5402", "疫苗药房" });
            ldt.Rows.Add(new object[] { "5403", "西成药房" });
            ldt.Rows.Add(new object[] { "5500", "挂号处" });
            ldt.Rows.Add(new object[] { "5600", "收费处" });
            ldt.Rows.Add(new object[] { "5700", "注射室" });
            ldt.Rows.Add(new object[] { "5800", "住院处" });
            ldt.Rows.Add(new object[] { "5900", "护士站" });
            ldt.Rows.Add(new object[] { "5404", "住院药房" });
            ldt.Rows.Add(new object[] { "5901", "普外科住院部" });
            ldt.Rows.Add(new object[] { "5902", "感染科住院部" });
            ldt.Rows.Add(new object[] { "5903", "重症监护室" });
            ldt.Rows.Add(new object[] { "5904", "小儿科住院部" });
            ldt.Rows.Add(new object[] { "5905", "产科住院部" });
            // 9901 and 9902 are added before their 9900 head, and the table keeps insertion order,
            // so this group's head is not its first row.
            ldt.Rows.Add(new object[] { "9901", "院办" });
            ldt.Rows.Add(new object[] { "9902", "财务" });
            ldt.Rows.Add(new object[] { "9900", "其他科室" });
            ldt.Rows.Add(new object[] { "5304", "材料库" });
            ldt.Rows.Add(new object[] { "0101", "体检科" });
            ldt.Rows.Add(new object[] { "6000", "门诊输液室" });
            ldt.Rows.Add(new object[] { "9903", "卫生局" });
            ldt.Rows.Add(new object[] { "9904", "医生报表" });
            ldt.Rows.Add(new object[] { "5406", "外科药房" });
            ldt.Rows.Add(new object[] { "5407", "办公室药房" });
            ldt.Rows.Add(new object[] { "5906", "二层护士站" });
            ldt.Rows.Add(new object[] { "5907", "三层护士站" });
            ldt.Rows.Add(new object[] { "5908", "四层护士站" });
            ldt.Rows.Add(new object[] { "5909", "手术室层护士站" });
            ldt.Rows.Add(new object[] { "5910", "注射室护士站" });
            ldt.Rows.Add(new object[] { "5408", "材料药房" });
            ldt.Rows.Add(new object[] { "5305", "办公耗材" });
            ldt.Rows.Add(new object[] { "0102", "计划免疫" });

            // BeginLoadData turns off notifications, index upkeep and constraint checks while the
            // pycode values are written; EndLoadData turns them back on once every row has been
            // updated.
            ldt.BeginLoadData();
            for (int i = 0; i < ldt.Rows.Count; i++)
            {
                // This runs once over the finished list, so a row appended after the loop would be
                // left with an empty pycode.
                ldt.Rows[i]["pycode"] = oclsCide.m_strCreateChinaPinyinCode(ldt.Rows[i]["name"].ToString());
            }
            ldt.EndLoadData();
            // The table is returned with no primary key set, so Rows.Find throws until a caller
            // assigns one; filtering by code has to go through Select or a manual scan.
            return ldt;
        }
        /// <summary>
        /// 获取mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacByNetworkInterface()
        {
            // Any exception while listing interfaces or reading an address is caught here, and the
            // method drops to the fixed return value at the end.
            try
            {
                // GetAllNetworkInterfaces returns every adapter the operating system reports,
                // including ones that are down or loopback; none are filtered by type or status.
                NetworkInterface[] interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in interfaces)
                {
                    // Because the return sits inside the loop, only the first interface in the
                    // array is used. BitConverter.ToString writes each byte as two upper-case hex
                    // digits joined by hyphens, so bytes 00 1A 2B 3C 4D 5E become
                    // "00-1A-2B-3C-4D-5E". An interface with no address bytes yields an empty
                    // string instead of the fallback.
                    return BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception)
            {
                
            }
            // Reached only when the interface array is empty or an exception was caught; by format
            // alone, callers cannot tell this value from a real address.
            return "00-00-00-00-00-00";
        }
    }
}
