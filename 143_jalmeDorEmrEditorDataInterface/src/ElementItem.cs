/*
 * Holds one content entry of an element: an ID, an untyped Content object and a string Value.
 */
namespace jalmeDor.EmrEditor.DataInterface
{
    public class ElementItem
    {
        public string ID
        {
            get;
            set;
        }
        public object Content
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }
    }
}
