using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 图片按钮: 平面样式, 图片在文字左侧
    /// </summary>
    public class ctlImageButton : Button
    {
        public ctlImageButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }
}
