namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 社区字典类别(t_cs_dict 的 dictkind_chr 根): no file held it; clsDcl_CreateFamily reads the family dictionary
    /// through it. The family screens (clsCtl_FamilyHealthRecord, clsCtl_MemberMovoOut, clsCtl_MemberMoveIn) read that
    /// same dictionary as kind 2 and hand it to frmCreateFamily.
    /// </summary>
    public class clsCSDictInfo_SVO
    {
        public enum EnmDictType
        {
            /// <summary>家庭结构(家庭档案字典)</summary>
            FAMILYSTRUCTURE = 2
        }
    }
}
