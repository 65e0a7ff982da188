/*
 * Builds or wraps one rich text box and caption label pair and lays them out inside a GroupBox.
 * The first constructor creates both controls and adds them to the parent, except that the two
 * special captions get only a text box. The second constructor adopts existing controls and takes
 * the caption from the label text. SetPosition must be called after construction and branches on
 * that caption, so the caption decides both which controls exist and how they are sized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// 文本和标签设置类
    /// </summary>
    public class clsTextLabel
    {
        #region 成员变量

        private ctlRichTextBox m_objTextBox;
        private Label m_objLabel;
        private string m_strCaption = "";
        private GroupBox m_objParent;
        private int m_intIndex;

        #endregion

        #region 属性

        /// <summary>
        /// 获取文本框对象
        /// </summary>
        public ctlRichTextBox objTextBox
        {
            get
            {
                return this.m_objTextBox;
            }
        }
        /// <summary>
        /// 获取标签对象
        /// </summary>
        public Label objLabel
        {
            get
            {
                return this.m_objLabel;
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="intIndex">索引</param>
        /// <param name="strCaption">标签文本</param>
        /// <param name="objParent">控件父类</param>
        public clsTextLabel(int intIndex, string strCaption, GroupBox objParent)
        {
            this.m_intIndex = intIndex;
            this.m_strCaption = strCaption;
            this.m_objParent = objParent;

            // 初始化文本控件
            m_objTextBox = new ctlRichTextBox();
            m_objTextBox.Visible = true;
            m_objTextBox.Text = "";

            m_objParent.Controls.Add(m_objTextBox);

            // 初始化标签控件
            if (strCaption != "生化检查" && strCaption != "血气")
            {
                m_objLabel = new Label();
                m_objLabel.Visible = true;
                m_objLabel.Text = m_strCaption;
                m_objLabel.TextAlign = ContentAlignment.MiddleLeft;

                m_objParent.Controls.Add(m_objLabel);
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="objLabel">标签</param>
        /// <param name="objTextBox">文本框</param>
        public clsTextLabel(Label objLabel, ctlRichTextBox objTextBox)
        {
            this.m_objTextBox = objTextBox;
            this.m_objLabel = objLabel;
            // Trimmed so that a label with surrounding spaces still matches the special captions
            // in SetPosition.
            m_strCaption = m_objLabel.Text.Trim();
        }

        /// <summary>
        /// 设置相对位置
        /// </summary>
        /// <param name="intLeft">Left</param>
        /// <param name="intTop">Top</param>
        /// <param name="intLabelWidth">标签宽度</param>
        /// <param name="intTextWidth">文本宽度</param>
        /// <param name="intHeight">文本高度</param>
        public void SetPosition(int intLeft, int intTop, int intLabelWidth, int intTextWidth, int intHeight)
        {
            if (m_strCaption == "生化检查")
            {
                // Ignores all arguments and fills the parent, leaving 40 pixels free on the right
                // and 27 below.
                m_objTextBox.Left = 0;
                m_objTextBox.Top = 3;
                m_objTextBox.Width = m_objParent.Width - 40;
                m_objTextBox.Height = m_objParent.Height - 27;

                return;
            }

            if (m_strCaption == "血气")
            {
                // Shifted 40 pixels left into the label column and enlarged. With left 10, label
                // width 50, text width 120 and height 30, the box sits at x 20 and is 232 by 296.
                m_objTextBox.Left = intLeft + intLabelWidth - 40;
                m_objTextBox.Top = intTop;
                m_objTextBox.Width = intTextWidth + 112;
                m_objTextBox.Height = intHeight + 266;

                return;
            }

            // In the normal case the label sits at intLeft and the text box directly to its right,
            // so left 10 and label width 50 put the box at x 60.
            m_objTextBox.Left = intLeft + intLabelWidth;
            m_objTextBox.Top = intTop;
            m_objTextBox.Width = intTextWidth;
            m_objTextBox.Height = intHeight;

            m_objLabel.Left = intLeft;
            m_objLabel.Top = intTop;
            m_objLabel.Width = intLabelWidth;
            // The label takes the box height so both controls in a row line up.
            m_objLabel.Height = m_objTextBox.Height;
        }

        #endregion
    }
}
