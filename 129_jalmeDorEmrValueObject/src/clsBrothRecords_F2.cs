/*
 * Holds one record's fields, named in upper case with M_ and grouped by the CBO, DTP, RDB and TXT
 * prefixes. It sits on clsBaseCaseHistoryInfo rather than the clsTrackRecordContent base used by
 * several other classes here. Strings start as string.Empty and DateTimes as DateTime.MinValue, so
 * a fresh instance has no nulls in these fields.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsBrothRecords_F2 : clsBaseCaseHistoryInfo
    {
        /// <summary>
        /// Every CBO value is a string, so no numeric parsing or range check happens in this class.
        /// </summary>
        public string M_CBODAXIAO = string.Empty;
        public string M_CBOERCHANCHENG = string.Empty;
        public string M_CBOFEI = string.Empty;
        public string M_CBOGONGDIGAO = string.Empty;
        public string M_CBOGONGJINGQINGKUANG = string.Empty;
        public string M_CBOHUXI = string.Empty;
        public string M_CBOJIXING = string.Empty;
        public string M_CBOMAIBO = string.Empty;
        public string M_CBONEIFENG = string.Empty;
        public string M_CBOQICHANG = string.Empty;
        public string M_CBOQIDAI = string.Empty;
        public string M_CBOQUANCHENG = string.Empty;
        public string M_CBOSANCHANCHENG = string.Empty;
        public string M_CBOSHENCHANG = string.Empty;
        public string M_CBOSHIXUE = string.Empty;
        public string M_CBOSHUANGDINGJING = string.Empty;
        public string M_CBOSIWANGYUANYIN = string.Empty;
        public string M_CBOTAICI = string.Empty;
        public string M_CBOTAIWEI = string.Empty;
        public string M_CBOTIZHONG = string.Empty;
        public string M_CBOWAIFENG = string.Empty;
        public string M_CBOWANZHENG = string.Empty;
        public string M_CBOXIN = string.Empty;
        public string M_CBOXINGZHUANG = string.Empty;
        public string M_CBOXUEYA1 = string.Empty;
        public string M_CBOXUEYA2 = string.Empty;
        public string M_CBOYICHANCHENG = string.Empty;
        public string M_CBOYUNQI = string.Empty;
        public string M_CBOZHENJING = string.Empty;
        public string M_CBOZHONGLIANG = string.Empty;
        public string M_CBOZZHILIU = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks these times as unset, so a reader that shows or compares them
        /// should treat MinValue as no value rather than as a real date.
        /// </summary>
        public DateTime M_DTPBROTHTIME = DateTime.MinValue;
        /// <summary>
        /// Despite its DTP prefix this field is a string, not a DateTime, so it gets neither the
        /// MinValue default nor any date handling.
        /// </summary>
        public string M_DTPBROTHTYPE = string.Empty;
        public DateTime M_DTPGONGKOUKAITIME = DateTime.MinValue;
        public DateTime M_DTPGONGSUOTIME = DateTime.MinValue;
        public DateTime M_DTPPOMOTIME = DateTime.MinValue;
        public DateTime M_DTPTAIPANTIME = DateTime.MinValue;
        public string M_RDBHUIYINQIEKAITYPE = string.Empty;
        public string M_RDBHUIYINTYPE = string.Empty;
        public string M_RDBHUXITYPE = string.Empty;
        public string M_RDBMOPO = string.Empty;
        public string M_RDBTAIPANTYPE = string.Empty;
        public string M_RDBYINGER = string.Empty;
        public string M_TXTAGE = string.Empty;
        /// <summary>
        /// Several TXT fields come as a name with a matching ID field: HULI with HULIID, JIESHEN
        /// with JIESHENID, ZHIDAO with ZHIDAOID and ZHULI with ZHULIID. Nothing here keeps each
        /// pair consistent.
        /// </summary>
        public string M_TXTAIRENNAME = string.Empty;
        public string M_TXTBABYID = string.Empty;
        public string M_TXTHULI = string.Empty;
        public string M_TXTHULIID = string.Empty;
        public string M_TXTJIESHEN = string.Empty;
        public string M_TXTJIESHENID = string.Empty;
        public string M_TXTJIGUAN = string.Empty;
        public string M_TXTRENZHI = string.Empty;
        public string M_TXTZHIDAO = string.Empty;
        public string M_TXTZHIDAOID = string.Empty;
        public string M_TXTZHIYE = string.Empty;
        public string M_TXTZHULI = string.Empty;
        public string M_TXTZHULIID = string.Empty;
        public string M_TXTZHUZHI = string.Empty;
    }
}
