using System.ComponentModel;

namespace ControlLibrary
{
    /// <summary>
    /// 下拉表格文本框(设计器以容器创建的名称): 即 txtDataGridView
    /// </summary>
    public class txtSearchDataGridView : txtDataGridView
    {
        public txtSearchDataGridView()
        {
        }

        public txtSearchDataGridView(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }
    }
}
