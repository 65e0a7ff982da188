/*
 * Converts patient and imaging-report data from the PACS/RIS side into the code values and text
 * that an external interface expects. Each public method is a separate mapping. Sex text becomes a
 * digit code, a bed number becomes an outpatient/inpatient flag, and the report numbers collapse
 * to one identifier. A category name becomes an EXAMTYPE value plus display text, and an
 * order-dictionary id becomes a scan name and code pair. m_strEXAMTYPE hands out an EXAMTYPE
 * through its out parameter, which m_strJCLXMC accepts to produce the matching display text.
 * m_strGetJCXM looks ids up in the hard-coded tables of the nested DBLocal class, which it builds
 * afresh on every call, so the methods keep no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
   /// <summary>
   /// The shown methods add only conversion helpers to clsDomainController_Base; none of them reads
   /// or writes a field, so they can be called in any order.
   /// </summary>
   public class clsDcl_Common : Base.Gui.clsDomainController_Base
    {
       /// <summary>
       /// 性别 
       /// 处理成接口需要的数据 特例
       /// </summary>
       /// <param name="p_strSex"></param>
       /// <returns></returns>
       public string m_strXBDM(string p_strSex)
       {
           // The starting "0" is never returned because every branch below replaces it.
           // Containment, not equality, is tested, and "男" is checked first: "男" gives "1", "女性"
           // gives "2", text holding both characters gives "1", and anything else, including an
           // empty string, gives "9". A null argument throws NullReferenceException at the first
           // Contains call.
           string _strReturn = "0";
           //性别编码
           if (p_strSex.Contains("男"))
               _strReturn = "1";
           else if (p_strSex.Contains("女"))
               _strReturn = "2";
           else
               _strReturn = "9";

           return _strReturn;
       }

       /// <summary>
       /// 门诊住院标志 1-门诊 2-住院 9-其他 (这里无病床号 为门诊) 申请单存的无病床号
       /// </summary>
       /// <param name="p_strBedNo"></param>
       /// <returns></returns>
       public string m_strMZZYBZ(string p_strBedNo)
       {
           // Only the presence of a bed number is tested, not its value: null, "" or "  " give "1"
           // (outpatient), and any other text, e.g. "12", gives "2" (inpatient).
           string _strReturn = "1"; //MZZYBZ门诊住院标志
           if (string.IsNullOrWhiteSpace(p_strBedNo))
               _strReturn = "1";
           else
               _strReturn = "2";

           return _strReturn;
       }



       /// <summary>
       /// 报告表的唯一性原则 ： CT,DR,MR 检查号 
       /// </summary>
       /// <param name="p_objRptInfo"></param>
       /// <returns></returns>
       public string m_strRptUID(clsImageReportInfo p_objRptInfo)
       {
           // Empty string is the result when none of the three numbers is set, so callers receive
           // "" rather than null.
           string _strReturn = "";
           // Priority is CT, then X-ray, then MRI, and the first number that is not null or
           // whitespace wins. For example, a blank CT number and an X-ray number "X001" give
           // "X001" even if an MRI number is also set. A null p_objRptInfo throws
           // NullReferenceException here.
           if (!string.IsNullOrWhiteSpace(p_objRptInfo.m_strCTNO))
               _strReturn = p_objRptInfo.m_strCTNO;
           else if(!string.IsNullOrWhiteSpace(p_objRptInfo.m_strXRayNO))
               _strReturn = p_objRptInfo.m_strXRayNO;
           else if(!string.IsNullOrWhiteSpace(p_objRptInfo.m_strMRINO))
               _strReturn = p_objRptInfo.m_strMRINO;
           
           return _strReturn;
       }

       /// <summary>
       /// 检查类型代码
       /// </summary>
       /// <param name="p_objRptInfo"></param>
       /// <returns></returns>
       public string m_strEXAMTYPE(clsImageReportInfo p_objRptInfo,out EXAMTYPE p_eXAMTYPE)
       {
           // Both outputs get a default before the tests, which satisfies the out-parameter rule.
           // The "01" default is replaced in every branch, so the returned text is always the name
           // of the chosen EXAMTYPE member as given by ToString().
           p_eXAMTYPE = EXAMTYPE.X线计算机体层摄影CT;
           string _srtReturn = "01";
           // The tests are ordinal, case-sensitive substring checks in the order CT, DX, MR, BU,
           // so CT wins when a name contains several: "CT/MR" maps to CT, while lower-case "ct"
           // falls through to 其他检查. A null m_strCategoryName throws NullReferenceException.
           if (p_objRptInfo.m_strCategoryName.Contains("CT"))
           {
               _srtReturn = EXAMTYPE.X线计算机体层摄影CT.ToString();
               p_eXAMTYPE = EXAMTYPE.X线计算机体层摄影CT;
           }
               
           else if (p_objRptInfo.m_strCategoryName.Contains("DX"))
           {
               // "DX" maps to 普通X光摄影; 特殊X光摄影 and 数字减影血管造影DSA are never produced by this method,
               // only accepted by m_strJCLXMC.
               _srtReturn = EXAMTYPE.普通X光摄影.ToString();
               p_eXAMTYPE = EXAMTYPE.普通X光摄影;   
           }
           else if (p_objRptInfo.m_strCategoryName.Contains("MR"))
           {
               _srtReturn = EXAMTYPE.核磁共振成像NMR.ToString();
               p_eXAMTYPE = EXAMTYPE.核磁共振成像NMR;
           }
               
           else if (p_objRptInfo.m_strCategoryName.Contains("BU"))
           {
               _srtReturn = EXAMTYPE.超声检查US.ToString();
               p_eXAMTYPE = EXAMTYPE.超声检查US;
           }
               
           else
           { 
               // Any category matching none of the four substrings, including an empty one,
               // becomes 其他检查.
               _srtReturn = EXAMTYPE.其他检查.ToString();
               p_eXAMTYPE = EXAMTYPE.其他检查;
           }
            
           // The returned string and p_eXAMTYPE always name the same member, so a caller may rely
           // on either one.
           return _srtReturn;
       }

       /// <summary>
       /// 检查类型
       /// </summary>
       /// <param name="p_eXAMTYPE"></param>
       /// <returns></returns>
       public string m_strJCLXMC(EXAMTYPE p_eXAMTYPE)
       {
           // Enum values without a case below, such as 其他检查 or any value outside the listed
           // members, keep this default text.
           string _strReturn = "其他检查";

            // Takes the EXAMTYPE from m_strEXAMTYPE: a category containing "MR" yields 核磁共振成像NMR
            // there and "核磁共振成像" here. The display text differs from the enum member name, so the
            // string results of the two methods are not interchangeable.
            switch (p_eXAMTYPE)
            {
                case EXAMTYPE.X线计算机体层摄影CT:
                    _strReturn = "计算机X线断层摄影";
                    break;
                case EXAMTYPE.普通X光摄影:
                    _strReturn = "普通X光摄影";
                    break;
                case EXAMTYPE.特殊X光摄影:
                    _strReturn = "特殊X光摄影";
                    break;
                case EXAMTYPE.核磁共振成像NMR:
                    _strReturn = "核磁共振成像";
                    break;
                case EXAMTYPE.超声检查US:
                    _strReturn = "超声检查";
                    break;
                case EXAMTYPE.数字减影血管造影DSA:
                    _strReturn = "NUMBER减影血管造影";
                    break;

            }
            return _strReturn;
       }

       /// <summary>
       /// 匹配字典项
       /// </summary>
       /// <param name="p_objOrderDicInfo"></param>
       /// <param name="p_tupleJCXM"></param>
       public void m_strGetJCXM(clsOrderDicInfo p_objOrderDicInfo, out Tuple<string, string> p_tupleJCXM)
       {
           // Assigned first so the out parameter is set on every path. Every branch below then
           // replaces the null with a tuple, so callers never receive null.
           p_tupleJCXM = null;
           // The order-dictionary id is used as the key exactly as stored, with no trimming. A
           // null p_objOrderDicInfo throws NullReferenceException, and a null id makes ContainsKey
           // throw ArgumentNullException.
           string _strReturn = p_objOrderDicInfo.m_strOrderdicid_chr;
           // Each call builds a new DBLocal, which refills all three tables, so edits to the
           // tables need no cache reset; the cost is paid on every lookup.
           var _dblocal = new DBLocal();
           // Tables are searched in the order CT plain scan, CT enhanced, DR, and if an id were in
           // more than one table, the first one wins. Only Item3 and Item4 are read, so for CT ids
           // the pair is the scan name and its code string: "1113467518" gives ("X线计算机体层(CT)平扫",
           // "002103000010000-210300001").
           if (  _dblocal.DIC_CT_PS.ContainsKey(_strReturn))
           {
               p_tupleJCXM = Tuple.Create(_dblocal.DIC_CT_PS[_strReturn].Item3, _dblocal.DIC_CT_PS[_strReturn].Item4);
           }
           else if (_dblocal.DIC_CT_ZQ.ContainsKey(_strReturn))
           {
               p_tupleJCXM = Tuple.Create(_dblocal.DIC_CT_ZQ[_strReturn].Item3, _dblocal.DIC_CT_ZQ[_strReturn].Item4);
           }
           else if (_dblocal.DIC_DR.ContainsKey(_strReturn))
           {
               // DR entries have four items, so Item3 here is the text "DR" and Item4 its code
               // string.
               p_tupleJCXM = Tuple.Create(_dblocal.DIC_DR[_strReturn].Item3, _dblocal.DIC_DR[_strReturn].Item4);
           }
           else
           {
               // Unknown ids give two empty strings instead of null; passing either through
               // m_strNonNullProc turns it into "-".
               p_tupleJCXM = Tuple.Create(string.Empty, string.Empty);
           }
       }
       /// <summary>
       /// 无影字段 
       /// </summary>
       /// <param name="p_stringIn"></param>
       /// <returns></returns>
       public string m_strNonNullProc(string p_stringIn)
       {
           // Null, empty or whitespace-only input gives "-". Any other input is returned
           // unchanged, surrounding spaces included, e.g. " A " stays " A ".
           string _strReturn = "-"; 
           _strReturn =  string.IsNullOrWhiteSpace(p_stringIn)? _strReturn : p_stringIn  ;
           return _strReturn;
       }
        /// <summary>
        /// Holds the lookup tables keyed by order-dictionary id. The two CT tables map each id to
        /// six strings, of which m_strGetJCXM reads only the third (scan name) and fourth (code
        /// string). The fields are public instance fields filled by collection initializers, so
        /// each new DBLocal gets its own copies. Adding an id that already exists in the same table
        /// makes the constructor throw ArgumentException.
        /// </summary>
        public class DBLocal
         {
           /// <summary>
           /// CT平扫项目
           /// </summary>
           public Dictionary<string, Tuple<string, string, string, string, string, string>> DIC_CT_PS = new Dictionary<string, Tuple<string, string, string, string, string, string>>
           {
               { "5999130709",Tuple.Create("X线计算机体层(CT)加收(四维重建)","螺旋CT检查","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113467518",Tuple.Create("X线计算机体层(CT)平扫","普通放射DR","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113467520",Tuple.Create("X线计算机体层(CT)扫描(三维重建)加收","普通放射DR","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113467523",Tuple.Create("X线计算机体层(CT)扫描(使用螺旋扫描)加收","普通放射DR","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113475227",Tuple.Create("骨三维CT四维重建加收","螺旋CT检查","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113467525",Tuple.Create("X线计算机体层(CT)成象","螺旋CT检查","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113475141",Tuple.Create("(新)CT平扫","螺旋CT检查","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1000153391",Tuple.Create("CT短波","螺旋CT检查","X线计算机体层(CT)平扫","002103000010000-210300001","X线计算机体层(CT)成象","002103000040000-210300004") }

           };
           /// <summary>
           /// CT增强项目
           /// </summary>
           public Dictionary<string, Tuple<string, string, string, string, string, string>> DIC_CT_ZQ = new Dictionary<string, Tuple<string, string, string, string, string, string>>
           {
               { "5999138650",Tuple.Create("X线计算机体层(CT)扫描加收(使用心电门控设备)","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999138651",Tuple.Create("X线计算机体层(CT)扫描加收(使用呼吸门控设备)","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113467519",Tuple.Create("X线计算机体层(CT)平扫后增强扫描加收","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004")},
               { "1113471534",Tuple.Create("鼻骨侧斜位（DR）","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471537",Tuple.Create("大腿（骨股）正侧位（单侧）（DR)","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471544",Tuple.Create("单侧髋关节正斜位（DR）","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471548",Tuple.Create("副鼻窦柯.瓦氏位(DR)","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471554",Tuple.Create("腹部立卧位片（急腹症）（DR）","普通放射DR","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113475146",Tuple.Create("(新)CT平扫+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113475229",Tuple.Create("(新)CT骨骼平扫","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999111670",Tuple.Create("(新)CT平扫+增强（颅脑+鼻咽部）","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999111689",Tuple.Create("(新)CT平扫+增强（下腹+盆腔）","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999114750",Tuple.Create("(新)CT平扫头颅+颈椎+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999114753",Tuple.Create("(新)CT平扫颈+胸+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999114755",Tuple.Create("(新)CT平扫胸部+上腹部+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999114758",Tuple.Create("(新)CT平扫胸部+全腹部+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131709",Tuple.Create("头部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131730",Tuple.Create("颈部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131769",Tuple.Create("头颈部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131790",Tuple.Create("胸部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131810",Tuple.Create("上腹部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131830",Tuple.Create("下腹部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131869",Tuple.Create("上下腹部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131890",Tuple.Create("盆腔部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131929",Tuple.Create("胸部+上腹部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131950",Tuple.Create("全腹+盆腔部CT","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131970",Tuple.Create("胸+全腹+盆腔部CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999131989",Tuple.Create("上肢CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999132010",Tuple.Create("双下肢CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999135469",Tuple.Create("冠脉CTA","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999142509",Tuple.Create("CTU（泌尿系CT造影）","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999142549",Tuple.Create("非即时CT增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "5999142649",Tuple.Create("非即时CTU","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471613",Tuple.Create("全腹平扫+增强(CT)","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") },
               { "1113471651",Tuple.Create("下腹+盆腔平扫+增强","螺旋CT检查","X线计算机体层(CT)增强扫描","002103000020000-210300002","X线计算机体层(CT)成象","002103000040000-210300004") }

           };
           /// <summary>
           /// The DR table uses four-item tuples, so its Item3 and Item4 sit at the positions
           /// m_strGetJCXM reads from the CT tables. Every entry has "DR" as Item3 and the same
           /// code string as Item4, so any DR id yields the same pair. Some entries hold "" or "/"
           /// in the second item, which the lookup does not read.
           /// </summary>
           public Dictionary<string, Tuple<string, string, string, string>> DIC_DR = new Dictionary<string, Tuple<string, string, string, string>> 
           {
               {"1113467475",Tuple.Create("气脑造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467476",Tuple.Create("脑室碘水造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467478",Tuple.Create("椎间盘造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467479",Tuple.Create("泪道造影","眼部荧光血管造影检查","DR","002101020150000-210102015-1")},
               {"1113467480",Tuple.Create("副鼻窦造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467481",Tuple.Create("颞下颌关节造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467482",Tuple.Create("支气管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467484",Tuple.Create("唾液腺造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467485",Tuple.Create("下咽造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467488",Tuple.Create("胃肠排空试验","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467489",Tuple.Create("小肠插管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467490",Tuple.Create("口服法小肠造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467491",Tuple.Create("钡灌肠大肠造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467492",Tuple.Create("腹膜后充气造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467493",Tuple.Create("口服法胆道造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467494",Tuple.Create("静脉胆道造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467495",Tuple.Create("经内镜逆行胰胆管造影(ERCP)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467496",Tuple.Create("经皮经肝胆道造影(PTC)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113475602",Tuple.Create("各种留置管造影","","DR","002101020150000-210102015-1")},
               {"1113467498",Tuple.Create("静脉泌尿系造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467499",Tuple.Create("逆行泌尿系造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467500",Tuple.Create("肾盂穿刺造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467501",Tuple.Create("膀胱造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467502",Tuple.Create("阴茎海绵体造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467503",Tuple.Create("输精管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467504",Tuple.Create("子宫造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467505",Tuple.Create("子宫输卵管碘油造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467506",Tuple.Create("四肢淋巴管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467507",Tuple.Create("窦道及瘘管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467508",Tuple.Create("四肢关节造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467509",Tuple.Create("四肢血管造影","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471570",Tuple.Create("跟骨侧轴位（单侧）（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467477",Tuple.Create("脊髓(椎管)造影","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471576",Tuple.Create("肩关节正斜位（单侧）（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471578",Tuple.Create("肩胛骨正斜位（单侧）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471585",Tuple.Create("颈椎双斜位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471587",Tuple.Create("颈椎张口位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471592",Tuple.Create("颈椎正侧位(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471594",Tuple.Create("静脉肾盂造影","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471598",Tuple.Create("逆行泌尿系造影","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471605",Tuple.Create("前臂（桡尺骨）正侧位（单侧）DR","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471617",Tuple.Create("乳突许梅氏位（DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471621",Tuple.Create("上臂（耾骨）正侧位（单侧）(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113467486",Tuple.Create("食管造影","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471634",Tuple.Create("手掌正斜位（单侧）(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471639",Tuple.Create("头颅正侧位(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471643",Tuple.Create("腕关节正侧位（单侧）(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471647",Tuple.Create("膝关节正侧位(单侧）（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471653",Tuple.Create("下颌骨正侧位(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471662",Tuple.Create("小腿（胫腓骨）正侧位（单侧）（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471666",Tuple.Create("胸部透视","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471673",Tuple.Create("胸部正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471678",Tuple.Create("胸部正斜位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471682",Tuple.Create("胸腹部透视","普通X线机检查","DR","002101020150000-210102015-1")},
               {"1113471688",Tuple.Create("胸椎正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471690",Tuple.Create("眼眶正侧位(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471700",Tuple.Create("腰椎双斜位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471705",Tuple.Create("腰椎正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471726",Tuple.Create("肘关节正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471732",Tuple.Create("足部正斜位(DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471676",Tuple.Create("颞颌关节张闭口位（DR)","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471680",Tuple.Create("踝关节正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},
               {"1113471698",Tuple.Create("骶尾椎正侧位（DR）","普通放射DR","DR","002101020150000-210102015-1")},

               {"1113472531",Tuple.Create("头颅切线位(DR)","/","DR","002101020150000-210102015-1")},
               {"1113472533",Tuple.Create("头颅頦顶（颅底相）（DR)","/","DR","002101020150000-210102015-1")},
               {"1113472535",Tuple.Create("关颅汤氏位（轴位）（DR)","/","DR","002101020150000-210102015-1")},
               {"1113472537",Tuple.Create("骨盆正位（双侧髋关节正位）（DR）","/","DR","002101020150000-210102015-1")},
               {"1113472539",Tuple.Create("双侧跟骨侧位（DR)","/","DR","002101020150000-210102015-1")},
               {"1113472541",Tuple.Create("单侧锁骨后前位（DR）","/","DR","002101020150000-210102015-1")},
               {"1113472543",Tuple.Create("腹部平（KUB）常规（DR）","/","DR","002101020150000-210102015-1")},
               {"1113472545",Tuple.Create("胸部正位（DR）","/","DR","002101020150000-210102015-1")},
               {"1113472547",Tuple.Create("腹部正位（DR）","/","DR","002101020150000-210102015-1")},
           };
         }

    }
}
