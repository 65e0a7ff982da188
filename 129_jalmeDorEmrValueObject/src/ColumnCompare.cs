using System;
using System.Collections.Generic;

namespace jalmeDor.Emr.ValueObject
{
    public class ColumnCompare : IComparer<clsCustomColumnDetiaVo>
    {
           #region IComparer 成员

        /// <summary>
        /// Compares keys part by part as integers, so "1-2" sorts before "1-10", and a key that
        /// extends the other, like "1-2-0", sorts after it.
        /// </summary>
        public int Compare(clsCustomColumnDetiaVo x ,clsCustomColumnDetiaVo y)
        {
            if(x.sortId == y.sortId)
            {
                return 0;
            }

            String s1 = x.sortId;
            String s2 = y.sortId;

            string[] s1Split = s1.Split('-');
            string[] s2Split = s2.Split('-');
            int i;

            int len;

            //Determine the smaller number of parts
            if(s1Split.Length > s2Split.Length)
                len = s2Split.Length;
            else
                len = s1Split.Length;

            //Compare the numeric parts one by one
            for(i=0; i<len; i++)
            {
                // Each part must parse as an int; an empty or non-numeric part makes int.Parse
                // throw.
                if(int.Parse(s1Split[i]) > int.Parse(s2Split[i]))
                    return(1);
                if(int.Parse(s1Split[i]) < int.Parse(s2Split[i]))
                    return(-1);
            }

            //If they match up to the smaller number of parts,
            //the key with more parts is deemed greater

            if(s1Split.Length < s2Split.Length) return(-1);

            return(1);
        }
        #endregion
    }
}
