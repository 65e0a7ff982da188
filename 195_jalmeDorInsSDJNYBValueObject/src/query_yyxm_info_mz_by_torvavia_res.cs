using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// No resulttext is mapped here, unlike query_yyxm_info_by_torvavia_res, so a message under that key
    /// is ignored.
    /// </summary>
    [Serializable]
    public class query_yyxm_info_mz_by_torvavia_res : IYBApiDataResponse
    {
        /// <summary>
        /// 
        /// </summary>		
        public int resultcode
        {
            // int: a missing key leaves 0, and a JSON null fails deserialization.
            get;
            set;
        }
        /// <summary>
        /// 是否进行中调
        /// </summary>		
        public string sfjxxz
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sl
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_yyxm_info_mz_by_torvavia_data> yyxm_ds
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This row carries bcylbl and syrylb but not mzjsxmbh or zyjsxmbm. It also has no
    /// [Serializable].
    /// </summary>
    public class query_yyxm_info_mz_by_torvavia_data
    {
        /// <summary>
        /// 顺序号
        /// </summary>		
        public string torvavia
        {
            // torvavia is text, so ordering by it puts "10" before "9".
            get;
            set;
        }
        /// <summary>
        /// 医院项目编码
        /// </summary>		
        public string yyxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 医院项目名称
        /// </summary>		
        public string yyxmmc
        {
            get;
            set;
        }
        /// <summary>
        /// 支付比列
        /// </summary>		
        public string zfbl
        {
            get;
            set;
        }
        /// <summary>
        /// 说明
        /// </summary>		
        public string sm
        {
            get;
            set;
        }
        /// <summary>
        /// 医疗项目编码
        /// </summary>		
        public string ylxmbm
        {
            get;
            set;
        }
        /// <summary>
        /// 规格
        /// </summary>		
        public string gg
        {
            get;
            set;
        }
        /// <summary>
        /// 单位
        /// </summary>		
        public string dw
        {
            get;
            set;
        }
        /// <summary>
        /// 参考价
        /// </summary>		
        public string ckj
        {
            get;
            set;
        }
        /// <summary>
        /// 拼音
        /// </summary>		
        public string jxm
        {
            get;
            set;
        }
        /// <summary>
        /// 生产企业
        /// </summary>		
        public string scqy
        {
            get;
            set;
        }
        /// <summary>
        /// 处方药标志
        /// </summary>		
        public string cfybz
        {
            get;
            set;
        }
        /// <summary>
        /// 国订乙
        /// </summary>		
        public string gmpbz
        {
            get;
            set;
        }
        /// <summary>
        /// 中西规格
        /// </summary>		
        public string zxgg
        {
            get;
            set;
        }
        /// <summary>
        /// 包装数量
        /// </summary>		
        public string bzsl
        {
            get;
            set;
        }
        /// <summary>
        /// 更新
        /// </summary>		
        public string gxsj
        {
            get;
            set;
        }
        /// <summary>
        /// 起始日期
        /// </summary>		
        public string qsrq
        {
            get;
            set;
        }
        /// <summary>
        /// 终止日期
        /// </summary>		
        public string zzrq
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有特定的审批编号
        /// </summary>		
        public string spbz
        {
            get;
            set;
        }
        /// <summary>
        /// 诊断西医相关FALSE所有人员，DISEASE限定,INJURY工伤,DOCTOR限定
        /// </summary>		
        public string xzbz
        {
            // xzbz stays a string, so any labelled value must be matched as exact text. Values not
            // in the label pass through unchanged.
            get;
            set;
        }
        /// <summary>
        /// 1药品2治疗3检查4检验化验TRUE药品FALSE非药品[药品保留]
        /// </summary>		
        public string ypbz
        {
            // ypbz holds digits or words as plain text, and nothing here normalises them.
            get;
            set;
        }
        /// <summary>
        /// 日期类别0：全部，1：门诊已生效2：门诊急诊生育已生效3：生育哺乳期已生效4：工伤已生效5：住院大病已生效
        /// </summary>		
        public string rqlb
        {
            // rqlb is text, so compare it with string literals such as "0" rather than ints.
            get;
            set;
        }
        /// <summary>
        /// 病种类别项目标识
        /// </summary>		
        public string bcylbl
        {
            get;
            set;
        }
        /// <summary>
        /// 参保人员类别
        /// </summary>		
        public string syrylb
        {
            get;
            set;
        }
        /// <summary>
        /// 规格
        /// </summary>		
        public string bzgg
        {
            get;
            set;
        }
    }
}
