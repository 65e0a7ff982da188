namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 消息类别设置的编辑状态: Add 保存时新增, Edit 保存时修改
    /// </summary>
    internal enum EditModel
    {
        Add,
        Edit
    }
}
