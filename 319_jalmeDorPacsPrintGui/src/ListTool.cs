/*
 * Splits a list into consecutive chunks of the given size; for example, 7 items with size 3 give
 * chunks of 3, 3 and 1 items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace jalmeDor.Pacs.Print.Gui
{
	public static class ListTool
	{
		
		public  static List<List<T>> GetListGroup< T>(this List<T> p_lstSource, int p_intGroupNum)
		{   
			try
			{
				List<List<T>> lstResult = new List<List<T>>();
				 
				for (int i = 0; i < p_lstSource.Count(); i += p_intGroupNum)
				{
					lstResult.Add(p_lstSource.Skip(i).Take(p_intGroupNum).ToList());
				} 
				return lstResult; 
			}
			catch(Exception ex)
			{
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
				objLog.LogError(ex.ToString());
			}
			finally
			{
				p_lstSource=null;
			}
			// Reached only after an exception has been logged, so callers get null instead of a
			// partial result.
			return null;
		}
	}
}
