namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 社区字典类别(t_cs_dict 的 dictkind_chr)
    /// </summary>
    internal class jalmeDorConstance
    {
        internal enum STR_JALMEDOR_TABLE_ID_DISTRICT_INFORMATION
        {
            等级分类 = 13
        }
    }
}
