/*
 * Holds a query table's name, alias and parent, and builds its join condition on registerid_chr
 * against the parent.
 */
namespace Emr.Editor
{
    class Table
    {
        public Table Parent;
        public string TableName;
        public string Alias;
        public string WhereFormat = "{0}.registerid_chr = {1}.registerid_chr";


        public string Where
        {
            get
            {
                // With Alias "b" and Parent.Alias "a" this gives "b.registerid_chr =
                // a.registerid_chr"; a null Parent throws.
                return string.Format(WhereFormat , Alias , Parent.Alias);
            }
        }
    }
}
