using System;


namespace jalmeDor.Ins.ValueObject
{
    //医保登记
    [Serializable()]
    public class clsInsJYYBRegister_VO
    {
        /// <summary>
        /// No base class, and every field is a string starting empty.
        /// </summary>
        public string straac003 = string.Empty;//姓名
        public string straac004 = string.Empty;//性别
        public string straac002 = string.Empty;//身份证
        public string straab001 = string.Empty;//医院编号
        public string straab004 = string.Empty;//医院名称
        public string strakc021 = string.Empty;//医保收费类别
        public string strakc190 = string.Empty;//住院号
        public string strsbsxh = string.Empty;//农合证号

        /// <summary>
        /// Flags here are digit strings with the codes listed in each note, not booleans. An empty
        /// string matches none of the listed codes.
        /// </summary>
        public string straka130 = string.Empty; //是否发放医保卡     0 是      1 否
        public string stryab003 = string.Empty;//参保机构         医疗统筹单位编码
        public string straac001 = string.Empty;//个人编号
        public string strykb065 = string.Empty;//医保类别
        public string strNote = string.Empty;//备注
        //医保登记截图新加参数
        public string strykc010 = string.Empty; //准住结报标识   0N 正常结报 1Y 预授结报
        public string strakc192 = string.Empty; //入院诊断 
        public string strakc193 = string.Empty; //出院诊断
        /// <summary>
        /// The note limits this to fewer than 10 characters, but nothing here enforces it.
        /// </summary>
        public string stryke120 = string.Empty; //住院次数   （长度控制在 10以内）
        public string strykc012 = string.Empty; //转诊类型 0市内 1市外
        public string strykc011 = string.Empty; //特病标记   0普通门诊 1特病门诊
        public string strykc013 = string.Empty; //结算标志 0预登记不结报 1联网结算
        public string strykc141 = string.Empty; //联网提醒类型
        public string strykc014 = string.Empty; //单病种标识   0 非单病种 1 单病种
        public string strykc009 = string.Empty; //计划生育情况
    }

}
