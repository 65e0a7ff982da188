/*
 * Extension method that splits a list into consecutive fixed-size chunks; any exception is logged
 * and null is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public static class ListTool
    {
        public static List<List<T>> GetListGroup<T>(this List<T> p_lstSource, int p_intGroupNum)
        {
            try
            {
                List<List<T>> lstResult = new List<List<T>>();
                // With 7 items and a group size of 3, i takes 0, 3, 6, giving chunks of 3, 3 and 1
                // items.
                for (int i = 0; i < p_lstSource.Count(); i += p_intGroupNum)
                {
                    lstResult.Add(p_lstSource.Skip(i).Take(p_intGroupNum).ToList());
                }
                return lstResult;
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex.ToString());
            }
            finally
            {
                p_lstSource = null;
            }
            // Reached only after an exception was caught.
            return null;
        }
    }
}
