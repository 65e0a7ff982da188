using System;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 文本控件改变事件
    /// </summary>
    /// <param name="RegID">挂号ID</param>
    public delegate void TextChangeEvent(Object sender, String RegID);
}	
