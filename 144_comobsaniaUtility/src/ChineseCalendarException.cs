/*
 * Exception that carries only a caller-supplied message and adds no data of its own.
 */
using System;

namespace com.obsania.Utility
{

	public class ChineseCalendarException : Exception
	{
		public ChineseCalendarException(string msg):base(msg)
		{

		}

	}

}
