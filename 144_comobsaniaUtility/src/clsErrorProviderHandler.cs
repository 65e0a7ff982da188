/*
 * Keeps a set of controls that are flagged together and, on request, marks each of them with the
 * same error text through one ErrorProvider. Controls are registered singly or in batches and can
 * be cleared. m_mthShowControlsErrorProvider then flags every control currently registered.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using SourceLibrary.Windows.Forms;

namespace com.obsania.Utility
{
	/// <summary>
	/// 描述：
	/// 功能如下，提供多控件条件的非空验证，检查通过后自动提示
	/// </summary>
	public class clsErrorProviderHandler
	{
		private ErrorProvider m_epdObject;
		//错误提示器实例

		private Hashtable m_hstControlArr = new Hashtable();
		//记录验证控件表

		public clsErrorProviderHandler(ErrorProvider p_epdObject)
		{
			m_epdObject = p_epdObject;
		}

		public void m_mthAddControl(Control p_ctl)
		{
			
			if(p_ctl == null)
			{
				throw new Exception("控件不能为空！");
			}
			
			// The control is both key and value, so registering the same instance twice is refused
			// here, before Hashtable.Add is reached.
			if(m_hstControlArr.Contains(p_ctl))
			{
				throw new Exception("该控件已存在！");
			}
			//保存该控件
			m_hstControlArr.Add(p_ctl,p_ctl);
		}

		public  void m_mthAddControlRange(Control[] p_ctlArr)
		{
			if(p_ctlArr == null || p_ctlArr.Length <= 0)
			{
				throw new Exception("控件不能为空！");
			}
			
			//保存该控件
			for(int i=0;i<p_ctlArr.Length;i++)
			{
				try
				{
					// A null or repeated element makes Add throw, and the exception is rewrapped.
					// Controls added earlier in the loop stay registered.
					m_hstControlArr.Add(p_ctlArr[i],p_ctlArr[i]);
				}
				catch(Exception ex)
				{
					throw new Exception("控件不能重复添加！"+ex.Message.ToString());
				}
			}
			
		}

		public void m_mthClearControl()
		{
			m_hstControlArr.Clear();
		}

		public void m_mthShowControlsErrorProvider()
		{
			foreach(Control tmpCtl in m_hstControlArr.Keys)
			{
				TextBoxTyped tmpTxt = tmpCtl as TextBoxTyped;
				if(tmpTxt != null)
				{
					tmpTxt.ErrorProvider = m_epdObject;
				}
				m_epdObject.SetError(tmpCtl,"输入不符合要求！");
			}
		
		}
	}
}
