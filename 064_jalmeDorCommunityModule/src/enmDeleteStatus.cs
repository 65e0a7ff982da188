namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 记录状态(status_int): 0 删除, 1 正常(库中有效记录); 新增、修改为界面上尚未保存的状态
    /// </summary>
    public enum enmDeleteStatus
    {
        Delete = 0,
        Normal = 1,
        New = 2,
        Edit = 3
    }
}
