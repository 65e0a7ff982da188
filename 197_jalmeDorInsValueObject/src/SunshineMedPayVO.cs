/*
 * Defines a serializable header type, SunshineMedPayVO, and a row type, SunshineMedPayDetailVO.
 * Both derive from clsJALMEDOR_BaseVO and consist only of public fields, with no methods. The
 * header holds its rows in the detail list. Every other field on both types is a string that
 * starts empty, so neither type parses, checks or computes anything, and values come back exactly
 * as assigned. The names sfdjh and wylsh appear on both types, and keeping them equal is left to
 * the caller.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// When an instance goes through field-based serialization, the detail list goes with it, so
    /// every row type must also be serializable; SunshineMedPayDetailVO carries that attribute.
    /// </summary>
    [Serializable()]
    public class SunshineMedPayVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This field has no initializer, so it is null on a new instance. A caller must assign a
        /// list before adding rows, and any reader must handle null as well as an empty list.
        /// </summary>
        public List<SunshineMedPayDetailVO> detail;
        /// <summary>
        /// Each string field from here on starts as string.Empty, so an unset value reads as empty
        /// rather than null.
        /// </summary>
        public string wylsh = string.Empty;
        public string sfdjh = string.Empty;
        public string djjsrq = string.Empty;
        public string ddjgbm = string.Empty;
        public string ddjgmc = string.Empty;
        public string fyfsjgbm = string.Empty;
        public string fyfsjgmc = string.Empty;
        public string zwjgmc = string.Empty;
        public string gmsfhm = string.Empty;
        public string cbrmc = string.Empty;
        public string cbrxb = string.Empty;
        public string cbrcsrq = string.Empty;
        public string rylbbm = string.Empty;
        public string jzfsbm = string.Empty;
        public string sfydjy = string.Empty;
        public string ryzdbm = string.Empty;
        public string cyzdbm = string.Empty;
        /// <summary>
        /// fzd1 through fzd16 are sixteen separately named fields, not an array, so code that fills
        /// them in order must name each one.
        /// </summary>
        public string fzd1 = string.Empty;
        public string fzd2 = string.Empty;
        public string fzd3 = string.Empty;
        public string fzd4 = string.Empty;
        public string fzd5 = string.Empty;
        public string fzd6 = string.Empty;
        public string fzd7 = string.Empty;
        public string fzd8 = string.Empty;
        public string fzd9 = string.Empty;
        public string fzd10 = string.Empty;
        public string fzd11 = string.Empty;
        public string fzd12 = string.Empty;
        public string fzd13 = string.Empty;
        public string fzd14 = string.Empty;
        public string fzd15 = string.Empty;
        public string fzd16 = string.Empty;
        public string sftbmbdjbz = string.Empty;
        public string mbtbdm = string.Empty;
        public string ryrq = string.Empty;
        public string cyrq = string.Empty;
        public string jzrq = string.Empty;
        public string sfhy = string.Empty;
        public string sfbrq = string.Empty;
        public string sg = string.Empty;
        public string tz = string.Empty;
        public string xy = string.Empty;
        public string kfxt = string.Empty;
        public string chxt = string.Empty;
        public string tw = string.Empty;
        public string xl = string.Empty;
        public string sfzry = string.Empty;
        public string ybzxdm = string.Empty;
        public string ydrylb = string.Empty;
        public string ydcbxzqydm = string.Empty;
        public string dylx = string.Empty;
        public string cblx = string.Empty;
        /// <summary>
        /// These values are plain strings like every other field here. Any numeric use is up to the
        /// reader, and decimal.Parse on the empty default throws FormatException.
        /// </summary>
        public string zje = string.Empty;
        public string ybnzje = string.Empty;
        public string ybnzfje = string.Empty;
        public string zfbl = string.Empty;
        public string zhfbl = string.Empty;
        public string xyf = string.Empty;
        public string zchyf = string.Empty;
        public string zcyf = string.Empty;
        public string ybylfwf = string.Empty;
        public string ybzlczf = string.Empty;
        public string hlf = string.Empty;
        public string blzdf = string.Empty;
        public string syszdf = string.Empty;
        public string yxxzdf = string.Empty;
        public string lczdxmf = string.Empty;
        public string sszlf = string.Empty;
        public string mjf = string.Empty;
        public string fsszlxmf = string.Empty;
        public string lcwlzlf = string.Empty;
        public string kff = string.Empty;
        public string xf = string.Empty;
        public string bdblzpf = string.Empty;
        public string qdblzpf = string.Empty;
        public string nxyzlzpf = string.Empty;
        public string xbyzlzpf = string.Empty;
        public string jcyclf = string.Empty;
        public string zlyclf = string.Empty;
        public string ssyclf = string.Empty;
        public string mzzyh = string.Empty;
        public string cjrbs = string.Empty;
        public string yylb = string.Empty;
        public string cjdjh = string.Empty;
        public string jjlx = string.Empty;
        public string ssdm = string.Empty;
        public string ssqkfl = string.Empty;
        public string cyzry = string.Empty;
    }

    /// <summary>
    /// This is one entry of SunshineMedPayVO.detail. A row holds no reference back to its header.
    /// </summary>
    [Serializable()]
    public class SunshineMedPayDetailVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These two fields have the same names as fields on SunshineMedPayVO. Nothing copies
        /// values between them, so whoever builds a row must set both.
        /// </summary>
        public string sfdjh = string.Empty;
        public string wylsh = string.Empty;
        public string fwrq = string.Empty;
        public string xmbm = string.Empty;
        public string xmmc = string.Empty;
        public string xmlb = string.Empty;
        public string dj = string.Empty;
        public string sl = string.Empty;
        public string zj = string.Empty;
        public string ysbm = string.Empty;
        public string ysmc = string.Empty;
        public string ksbm = string.Empty;
        public string ksmc = string.Empty;
        public string yf = string.Empty;
        public string gytj = string.Empty;
        public string yl = string.Empty;
        public string pc = string.Empty;
        public string yyts = string.Empty;
        public string ybnje = string.Empty;
        public string jylx = string.Empty;
        public string ypgg = string.Empty;
        public string cydybs = string.Empty;
        public string zyh = string.Empty;
        public string yzzdid = string.Empty;
        public string yzmxid = string.Empty;
        public string ypbwm = string.Empty;
        public string yyxmbm = string.Empty;
    }
}
