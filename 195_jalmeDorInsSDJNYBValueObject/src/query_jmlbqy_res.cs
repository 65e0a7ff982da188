/*
 * Response that extends the base result fields with a jbds list. Each row pairs a jbbm and jbmc
 * with a hospital code and name, all kept as plain strings.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class query_jmlbqy_res : IYBApiDataResponse
    {
        /// <summary>
        /// jbds
        /// </summary>
        public List<query_jmlbqy_data> jbds { get; set; }
    }

    public class query_jmlbqy_data
    {
        public string jbbm { get; set; }
        public string jbmc { get; set; }
        /// <summary>
        /// 医院编码
        /// </summary>
        public string yybm { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string yymc { get; set; }
    }
}
