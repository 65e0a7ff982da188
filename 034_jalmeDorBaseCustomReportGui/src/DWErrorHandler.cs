/*
 * Shows any exception as a modal warning box with an OK button, with its message as the text and a
 * title picked from its type; HandleDWException routes every case to one private helper.
 */
using System; 
using System.Windows.Forms;

namespace jalmeDor.Base.CustomReport.Gui
{
    /// <summary>
    /// 数据窗口异常处理类
    /// </summary>
	public class DWErrorHandler
	{
		/// <summary>
		/// The private constructor blocks instances; all members are static.
		/// </summary>
		private DWErrorHandler(){}

		private static void ShowMessage(string msg, string title)
		{
			MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning); 	   
		} 

		public static void HandleDWException(Exception e)
			{
				// Checks run top down and the first matching type wins, so a derived exception
				// must be tested before its base type to get its own title.
				if(e is Sybase.DataWindow.ChildNotFoundException )  
				{
					ShowMessage(e.Message, "子数据窗口不存在");
				}
				else if(e is  Sybase.DataWindow.DbErrorException)
				{
					// Only database errors show extra detail: the message, then the SQL error
					// text, then the SQL syntax, each on its own line.
					Sybase.DataWindow.DbErrorException sqle = (Sybase.DataWindow.DbErrorException)e;
					string s = sqle.SqlErrorText;
					s = s + "\n " + sqle.SqlSyntax;
					ShowMessage(e.Message + ".\n" + s, "数据库错误");
				}
				else if(e is  Sybase.DataWindow.DataWindowServerLoadFailedException)
				{
					ShowMessage(e.Message, "加载数据窗口错误");
				}
				else if(e is  System.ArgumentException)
				{
					ShowMessage(e.Message, "非法的参数");
				}
				else if(e is  Sybase.DataWindow.InvalidColumnException)
				{
					ShowMessage(e.Message, "非法列名");
				}
				else if(e is  System.InvalidOperationException)
				{
					ShowMessage(e.Message, "方法的调用对于当前的对象状态无效");
				}
				else if(e is  Sybase.DataWindow.InvalidExpressionException)
				{
					ShowMessage(e.Message, "非法表达式");
				}
				else if(e is  Sybase.DataWindow.InvalidRowNumberException)
				{
					ShowMessage(e.Message, "非法行号");
				}
				else if(e is  Sybase.DataWindow.MethodFailureException)
				{
					ShowMessage(e.Message, "调用方法错误");
				}
				else if(e is  System.NotImplementedException)
				{
					ShowMessage(e.Message, "无法实现请求的方法或操作");
				}
				else if(e is  Sybase.DataWindow.TransactionException)
				{
					ShowMessage(e.Message, "Transaction Exception");
				}
				else 
				{
					ShowMessage(e.Message, "异常");
				}
			}
	}
}
