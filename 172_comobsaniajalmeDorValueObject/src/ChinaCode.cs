/*
 * Works as a fixed set of options: the private constructor keeps other classes from creating
 * instances, so callers compare against the four shared static values.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsChinaCode VO对象。
	/// </summary>
	[System.Serializable]
	public class ChinaCode
	{
		private int intOption;
		private ChinaCode(int intOption)
		{
			this.intOption=intOption;
		}
		public int Option
		{
			get
			{
				return this.intOption;
			}
		}
		public static readonly ChinaCode PY=new ChinaCode(2);
		public static readonly ChinaCode WB=new ChinaCode(3);
		public static readonly ChinaCode JX=new ChinaCode(4);
        public static readonly ChinaCode ZDY = new ChinaCode(5);
	}

}
