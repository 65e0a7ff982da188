/*
 * Collects query parameters in a dictionary keyed by any object, so a later Add of the same key
 * overwrites the earlier value and reading an absent key returns null.
 */
using System.Collections.Generic;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    public class QueryParameters
    {
        Dictionary<object, object> items = new Dictionary<object, object>();
        public QueryParameters() { }
        public Dictionary<object, object> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// A null key throws, since Dictionary rejects null keys.
        /// </summary>
        public void Add(object key, object value)
        { //存在就覆盖
            if (Items.ContainsKey(key))
            {
                Items[key] = value;
            }
            else
            {
                //不存在就添加
                Items.Add(key, value);
            }
        }

        public object this[object key]
        {
            get
            {
                // Null also comes back for a key stored with a null value.
                if (!Items.ContainsKey(key))
                {
                    return null;
                }
                else
                {
                    return Items[key];
                }
            }

        }

    }
}
