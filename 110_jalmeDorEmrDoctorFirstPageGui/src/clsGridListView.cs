namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 表格列表视图：_sz/_cydavan/_lormedex 各声明五个 m_objGridListView0..4 字段(手术、诊断等表格)，
    /// 代码中没有创建或调用它们的地方，所以这里只有类型本身。
    /// </summary>
    public class clsGridListView
    {
    }
}
