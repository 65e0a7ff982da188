/*
 * Converts the Chinese display text of medical-record fields into code strings, and converts one
 * field, admission condition, from a code back into text. Each method stands alone, holds no state
 * and can be called in any order. Two matching styles are used. Switch-based methods need an exact
 * match of the whole string. Keyword-chain methods test substrings in a fixed order and return the
 * first hit, so the order of the checks decides the result. Empty input usually gives "", but
 * To_prfs gives "90" instead, and each method has its own fallback for text that matches nothing.
 */
using System;
using System.Linq;
using jalmeDor.Pub.DictionaryTool;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// Has only static methods, so callers use the class name and never create an instance.
    /// </summary>
    public class BasyValueConvert
    {

        /// <summary>
        /// 手术级别 ==>
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_oprn_lv(string name)
        {
            // Blank input is caught first and gives "". That keeps a missing value apart from the
            // default "5", which any other unmatched text receives.
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // The whole string must match one of four labels exactly, so "一级" alone or a label
            // with extra spaces falls through to the default.
            switch (name)
            {
                case "一级手术":
                    return "1";
                case "二级手术":
                    return "2";
                case "三级手术":
                    return "3";
                case "四级手术":
                    return "4";
                default:
                    return "5";
            }
        }

       

        /// <summary>
        /// 手术切口愈合等级==>
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_sinc_heal_lv(string name)
        {
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // Incision grade and healing type are matched together as one exact label. For grades
            // Ⅰ–Ⅲ and types 甲/乙/丙 the code is 3×(grade−1)+type index; for example Ⅱ/乙 gives 3×1+2
            // = 5 and Ⅲ/甲 gives 6+1 = 7. The "其他" labels map to 10, 11 and 12 for grades Ⅰ, Ⅱ and
            // Ⅲ, and "0类切口" maps to 0.
            switch (name)
            {
                case "切口等级Ⅲ/愈合类型丙":
                    return "9";
                case "切口等级Ⅲ/愈合类型甲":
                    return "7";
                case "切口等级Ⅰ/其他":
                    return "10";
                case "切口等级Ⅱ/其他":
                    return "11";
                case "切口等级Ⅰ/愈合类型乙":
                    return "2";
                case "切口等级Ⅲ/愈合类型乙": //切口愈合-乙级
                    return "8";

                case "0类切口":
                    return "0";
                case "切口等级Ⅱ/愈合类型乙":
                    return "5";
                case "切口等级Ⅱ/愈合类型丙":
                    return "6";
                case "切口等级Ⅲ/其他": 
                    return "12";

                case "切口等级Ⅰ/愈合类型甲":
                    return "1";
                case "切口等级Ⅱ/愈合类型甲":
                    return "4";
                case "切口等级Ⅰ/愈合类型丙":
                    return "3";
                // Unmatched text returns "" here, the same value blank input returns, so a caller
                // cannot tell the two apart.
                default:
                    return "";
            }
        }
        /// <summary>
        /// 麻醉方式 ==》
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_anst_mtd(string name)
        {
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // The match is exact. 区域麻醉 and 局部麻醉 both map to "3", and any other non-empty label
            // gives "9".
            switch (name)
            {
                case "全身麻醉":
                    return "1";
                case "吸入麻醉":
                    return "11";
                case "静脉麻醉":
                    return "12";
                case "基础麻醉":
                    return "13";
                case "区域麻醉":
                    return "3";
                case "表面麻醉":
                    return "36";
                case "局部麻醉":
                    return "3";
                case "复合麻醉":
                    return "4";
                default:
                    return "9";
            }
        }




        /// <summary>
        /// 性别 ==》
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_gend(string name)
        {
            //性别（1=男 2=女 9=未说明）   
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // Only the exact strings 男 and 女 are recognised, so text such as "男性" maps to "9".
            switch (name)
            {
                case "男":
                    return "1";
                case "女":
                    return "2";
                default:
                    return "9";
            }
        }

        /// <summary>
        /// 国籍 ==》
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_ntly(string name)
        {
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // 中国 is the only nationality with a code. Every other country returns "", the same
            // result as blank input.
            switch (name)
            {
                case "中国":
                    return "CHN";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 职业 ====》
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string To_prfs(string msg)
        {
            // Blank input returns "90", the same code used for unmatched text, and not "". The
            // keyword checks run in order and the first substring found wins.
            if (string.IsNullOrEmpty(msg))
                return "90";
            else if (msg.Contains("国家"))
            {
                return "11";
            }
            // The single character 职 matches broadly. For example, "退休职工" returns "17" here and
            // never reaches the 退休/离休 check further down.
            if (msg.Contains("事业") || msg.Contains("职"))
            {
                return "17";
            }
            else if (msg.Contains("学生"))
            {
                return "31";
            }
            else if (msg.Contains("军人"))
            {
                return "37";
            }
            else if (msg.Contains("技术"))
            {
                return "13";
            }
            else if (msg.Contains("农"))
            {
                return "27";
            }
            else if (msg.Contains("自由"))
            {
                return "51";
            }
            else if (msg.Contains("无业"))
            {
                return "70";
            }
            else if (msg.Contains("退休") || msg.Contains("离休"))
            {
                return "80";
            }
            else if (msg.Contains("企业"))
            {
                return "21";
            }
            else if (msg.Contains("工人"))
            {
                return "24";
            }
            else
                return "90";
        }

        /// <summary>
        /// 民族 ==》民族代码<== 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_naty(string name)
        {//汉族01，蒙古族02，回族03，藏族04，维吾尔族05，苗族06，
            // The first check that succeeds decides the code. StartsWith("汉") accepts a bare "汉",
            // and the later Contains checks use full group names. Because the names are full,
            // "土家族" does not satisfy the later "土族" check, since those two characters are not
            // adjacent in it.
            if (string.IsNullOrEmpty(name))
                return "";
            else if (name.StartsWith("汉"))
                return "01";
            else if (name.Contains("汉族"))
                return "01";
            else if (name.Contains("蒙古族"))
                return "02";
            else if (name.Contains("回族"))
                return "03";
            else if (name.Contains("藏族"))
                return "04";
            else if (name.Contains("维吾尔族"))
                return "05";
            else if (name.Contains("苗族"))
                return "06";
            else if (name.Contains("彝族"))
                return "07";
            else if (name.Contains("壮族"))
                return "08";
            else if (name.Contains("布依族"))
                return "09";
            else if (name.Contains("朝鲜族"))
                return "10";
            else if (name.Contains("满族"))
                return "11";
            else if (name.Contains("侗族"))
                return "12";
            else if (name.Contains("瑶族"))
                return "13";
            else if (name.Contains("白族"))
                return "14";
            else if (name.Contains("土家族"))
                return "15";
            else if (name.Contains("哈尼族"))
                return "16";
            else if (name.Contains("哈萨克族"))
                return "17";
            else if (name.Contains("傣族"))
                return "18";
            else if (name.Contains("黎族"))
                return "19";
            else if (name.Contains("傈僳族"))
                return "20";
            else if (name.Contains("佤族"))
                return "21";
            else if (name.Contains("畲族"))
                return "22";
            else if (name.Contains("高山族"))
                return "23";
            else if (name.Contains("拉祜族"))
                return "24";
            else if (name.Contains("水族"))
                return "25";
            else if (name.Contains("东乡族"))
                return "26";
            else if (name.Contains("纳西族"))
                return "27";
            else if (name.Contains("景颇族"))
                return "28";
            else if (name.Contains("柯尔克孜族"))
                return "29";
            else if (name.Contains("土族"))
                return "30";
            else if (name.Contains("达斡尔族"))
                return "31";
            else if (name.Contains("仫佬族"))
                return "32";
            else if (name.Contains("羌族"))
                return "33";
            else if (name.Contains("布朗族"))
                return "34";
            else if (name.Contains("撒拉族"))
                return "35";
            else if (name.Contains("毛南族"))
                return "36";
            else if (name.Contains("仡佬族"))
                return "37";
            else if (name.Contains("锡伯族"))
                return "38";
            else if (name.Contains("阿昌族"))
                return "39";
            else if (name.Contains("普米族"))
                return "40";
            else if (name.Contains("塔吉克族"))
                return "41";
            else if (name.Contains("怒族"))
                return "42";
            else if (name.Contains("乌孜别克族"))
                return "43";
            else if (name.Contains("俄罗斯族"))
                return "44";
            else if (name.Contains("鄂温克族"))
                return "45";
            else if (name.Contains("德昂族"))
                return "46";
            else if (name.Contains("保安族"))
                return "47";
            else if (name.Contains("裕固族"))
                return "48";
            else if (name.Contains("京族"))
                return "49";
            else if (name.Contains("塔塔尔族"))
                return "50";
            else if (name.Contains("独龙族"))
                return "51";
            else if (name.Contains("鄂伦春族"))
                return "52";
            else if (name.Contains("赫哲族"))
                return "53";
            else if (name.Contains("门巴族"))
                return "54";
            else if (name.Contains("珞巴族"))
                return "55";
            else if (name.Contains("基诺族"))
                return "56";
            else if (name.Contains("未说明"))
                return "99";
            // Non-empty text that contains no listed name returns "", the same value blank input
            // returns.
            return "";
        }

        /// <summary>
        /// 婚姻
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_mrg_stas(string name)
        {//婚姻状况代码（10=未婚 20=已婚 21=初婚 22=再婚 23=复婚 30=丧偶 40=离婚 90=其他）
            // Substrings are tested in the order shown. Non-empty text that matches none of them
            // gets "90".
            if (string.IsNullOrEmpty(name))
                return "";
            else if (name.Contains("未婚"))
            {
                return "10";
            }
            else if (name.Contains("已婚"))
            {
                return "20";
            }
            else if (name.Contains("初婚"))
            {
                return "21";
            }
            else if (name.Contains("再婚"))
            {
                return "22";
            }
            else if (name.Contains("复婚"))
            {
                return "23";
            }
            else if (name.Contains("丧偶"))
            {
                return "30";
            }
            else if (name.Contains("离婚"))
            {
                return "40";
            }
            else
                return "90";
        }

        /// <summary>
        /// 联系人关系
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_coner_rlts(string name)
        {
            // 父母, 本人 and 配偶 are tested with Contains, and the remaining labels are tested with
            // StartsWith. Because of this, "子女" starts with 子 and returns "20". The labels 夫 and
            // 本人 both return "1".
            if (string.IsNullOrEmpty(name))
                return "";
            //            人员与户主的亲属关系代码  （0=职工 1=本人 10=配偶 11=未婚妻 12=妻 15=父母 16=岳父岳母 2=户主 20=子 21=独生子 22=长子 23=次子 24=三子 25=四子 26=五子 27=大女儿 28=二女儿 29=三女儿 30=四女儿 31=五女儿 32=长女 33=次女 34=三女 35=四女 36=五女 47=侄子 51=孙子 52=孙女 53=外孙 54=外孙女 55=孙媳 56=孙女婿 57=外孙媳 58=外孙女婿 6=儿媳  7=女婿 70=哥哥 71=嫂子 72=弟弟 73=弟妹 80=姐姐 81=姐夫 82=妹妹 83=妹夫 9=其他）
            else if (name.Contains("父母"))
            {
                return "15";
            }
            else if (name.Contains("本人"))
            {
                return "1";
            }
            else if (name.Contains("配偶"))
            {
                return "10";
            }
            else if (name.StartsWith("夫"))
            {
                return "1";
            }
            else if (name.StartsWith("妻"))
            {
                return "12";
            }
            else if (name.StartsWith("户主"))
            {
                return "2";
            }
            else if (name.StartsWith("子"))
            {
                return "20";
            }
            else if (name.StartsWith("独生子"))
            {
                return "21";
            }
            else if (name.StartsWith("长子"))
            {
                return "22";
            }
            else if (name.StartsWith("次子"))
            {
                return "23";
            }
            // Non-empty text that matches none of the checks returns "99".
            return "99";
        }

        /// <summary>
        /// 入院途径
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_adm_way(string name)
        {
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            // The match is exact, and any other non-empty label gives "9".
            switch (name)
            {
                case "急诊":
                    return "1";
                case "门诊":
                    return "2";
                case "其他医疗机构转入":
                    return "3";
                default:
                    return "9";
            }
        }

        /// <summary>
        /// 入院病情
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string To_adm_cond_type(string name)
        {
            // This method works in the opposite direction to the others: it takes a code "1" to
            // "4" and returns the matching text. Any other value returns "".
            if (name.IsNullOrEmpty())
            {
                return "";
            }
            switch (name)
            {
                case "1":
                    return "有";
                case "2":
                    return "临床未确定";
                case "3":
                    return "情况不明";
                case "4":
                    return "无";
                default:
                    return "";
            }
        }


    }
}
