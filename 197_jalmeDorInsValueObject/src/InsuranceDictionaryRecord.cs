namespace jalmeDor.Ins.ValueObject
{
    //不含共享信息
    /// <summary>
    /// 属性数据来源： Ins_Dic， ins_dic2，ynsbk.dbo.tb_ybfzgzb
    /// HIS只针对药品分类99999999预留了数据，其他类型暂无数据
    /// ynsbk.dbo.tb_ybfzgzb里面的数据和Ins_Dic的数据类似
    /// </summary>
    public class InsuranceDictionaryRecord
    {
        /// <summary>
        /// All five values start as empty strings rather than null.
        /// </summary>
        public string aaa100 = "";
		public string aaa101="";
		public string aaa102="";
		public string aaa103="";
        public string cae008="";
    }
}
