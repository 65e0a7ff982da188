/*
 * Holds the data for one element: an ID, its list of content items, a prompt text, a name and an
 * ElementType. Every member is an unchecked auto-property, so Items starts as null until a caller
 * assigns a list.
 */
using System.Collections.Generic;

namespace jalmeDor.EmrEditor.DataInterface
{
    public class Element
    {
        /// <summary>
        /// No format or uniqueness is enforced on this ID.
        /// </summary>
        public string ID
        {
            get;
            set;
        }
        /// <summary>
        /// 元素内容
        /// </summary>
        public List<ElementItem> Items
        {
            get;
            set;
        }
        /// <summary>
        /// 元素提示文本
        /// </summary>
        public string Text
        {
            get;
            set;
        }
        /// <summary>
        /// 元素名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 元素类型
        /// </summary>
        public ElementType ElementType
        {
            get;
            set;
        }
    }
}
