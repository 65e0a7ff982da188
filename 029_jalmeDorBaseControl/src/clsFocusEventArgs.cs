/*
 * Event argument class with no data, used for focus events.
 */
using System;

namespace jalmeDor.Base.Control
{
	#region  （控件)
		/// <summary>
		/// 常用来实现焦点事件参数
		/// </summary>
		public class clsFocusEventArgs : EventArgs
		{

            public clsFocusEventArgs()
            { 

    
            }
		}

		#endregion

}
