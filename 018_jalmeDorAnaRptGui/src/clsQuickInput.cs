/*
 * Shares one ListView as a pick list among several TextBox and Button pairs. A button click fills
 * the list with its pair's items, which are either fixed strings or rows loaded from a SQL query,
 * and shows the list below the text box. A double-click or Enter inserts the chosen entry plus the
 * separator symbol at the caret. Escape or leaving the list hides it. m_objCurItem records which
 * pair the open list serves and is cleared whenever the list closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ana.Rpt.Gui
{
	/// <summary>
	/// 快速輸入
	/// </summary>
	public class clsQuickInput
	{
		/// <summary>
		/// Holds one text box and button pair together with the source of its entries.
		/// </summary>
		public class clsItem
		{
			public TextBox m_objText;
			public Button m_objButton;
			private const string c_strFieldName="InputField";
			private ArrayList m_arlItem = new ArrayList();
			private string m_strSql="";
			public clsItem(TextBox objText,Button objButton,string strSql)
			{
				m_objText = objText;
				m_objButton = objButton;
				m_strSql = strSql;
			}
			/// <summary>
			/// A null array leaves the list empty, and with no SQL m_arlGetList then returns that
			/// empty list.
			/// </summary>
			public clsItem(TextBox objText,Button objButton,string[] strItems)
			{
				m_objText = objText;
				m_objButton = objButton;
				if(strItems!=null)
				{
					for(int i=0;i<strItems.Length;i++)
					{
						m_arlItem.Add(strItems[i]);
					}
				}
			}
			public ArrayList m_arlGetList()
			{
				// The query runs only while the cache is empty, so once it yields rows they are
				// reused on later clicks; an empty result is retried next time.
				if(m_arlItem.Count <= 0 && m_strSql.Trim() != "")
				{
					DataTable objTable = new DataTable();									
					if(new clsHRPTableService().DoGetDataTable(m_strSql, ref objTable) > 0)
					{
						if(objTable.Rows.Count > 0)
						{
							for(int i=0;i<objTable.Rows.Count;i++)
							{
								// Each row must expose a column named InputField.
								m_arlItem.Add(objTable.Rows[i][c_strFieldName].ToString().Trim());
							}
						}
					}					
				}
				return m_arlItem;
			}
		}
		private ListView m_objLvw;
		private ArrayList m_arlItems = new ArrayList();
		private string m_strSymbol;
		private clsItem m_objCurItem;

		public clsQuickInput(ListView objLvw,string strSymbol)
		{
			m_objLvw = objLvw;
			m_strSymbol = strSymbol;
			// These handlers are attached once, since every pair shares this list.
			m_objLvw.KeyDown += new KeyEventHandler(this.m_lvwList_KeyDown);
			m_objLvw.DoubleClick += new EventHandler(this.m_lvwList_DBClick);
			m_objLvw.Leave += new EventHandler(this.m_lvwList_Leave);			
		}
		public void m_mthAddItem(TextBox objText,Button objButton,string strSql)
		{	
			// Every button uses the same handler, which finds its pair by comparing the sender.
			objButton.Click +=new EventHandler(this.m_cmdButton_Click);
			clsItem objItem = new clsItem(objText,objButton,strSql);
			m_arlItems.Add(objItem);
		}

		public void m_mthAddItem(TextBox objText,Button objButton,string[] strItems)
		{
			objButton.Click +=new EventHandler(this.m_cmdButton_Click);
			clsItem objItem = new clsItem(objText,objButton,strItems);
			m_arlItems.Add(objItem);
		}
		private void m_cmdButton_Click(object sender,EventArgs e)
		{
			for(int i=0;i<m_arlItems.Count;i++)
			{
				clsItem objItem = (clsItem)m_arlItems[i];
				if(sender == objItem.m_objButton)
				{
					// A disabled or read-only text box gets no list.
					if(objItem.m_objText.Enabled==false||objItem.m_objText.ReadOnly==true)
					{
						return;
					}
					m_objCurItem = objItem;
					ArrayList arlItem = objItem.m_arlGetList();
					m_objLvw.Items.Clear();
					for(int j=0;j<arlItem.Count;j++)
					{
						m_objLvw.Items.Add(arlItem[j].ToString());
					}					
					m_mthSetPosition(objItem.m_objText.Left,objItem.m_objText.Bottom);					
					m_objLvw.Visible = true;
					m_objLvw.BringToFront();	
					m_objLvw.Focus();	
					if(m_objLvw.Items.Count>0)
					{
						m_objLvw.Items[0].Selected = true;
						m_objLvw.Items[0].Focused = true;
					}
					break;
				}
			}
		}
		private void m_mthSetPosition(int x,int y)
		{
			try
			{
				// Clamps the list inside its parent, e.g. parent width 300, list width 120, x 250
				// gives x 180. If an exception occurs, such as a missing parent, the values
				// clamped so far are still used.
				if(x<=0) x = 0;
				if(y<=0) y = 0;
				if(x + m_objLvw.Width > m_objLvw.Parent.Width)
				{
					x = m_objLvw.Parent.Width - m_objLvw.Width;
				}
				if(y + m_objLvw.Height > m_objLvw.Parent.Height)
				{
					y = m_objLvw.Parent.Height - m_objLvw.Height;
				}
			}
			catch(Exception)
			{
			}
			m_objLvw.Location = new Point(x,y);
		}
		private void m_lvwList_Leave(object sender,EventArgs e)
		{
			m_objLvw.Visible = false;
			m_objCurItem = null;
		}

		private void m_lvwList_DBClick(object sender,EventArgs e)
		{
			if(m_objCurItem==null) return;
			if(m_objLvw.SelectedItems.Count > 0)
			{				
				// Inserts at the caret: text "ab", caret 1, item "X", symbol "," gives "aX,b",
				// then the caret moves to the end.
				m_objCurItem.m_objText.Text = m_objCurItem.m_objText.Text.Insert(m_objCurItem.m_objText.SelectionStart,
					m_objLvw.SelectedItems[0].Text + m_strSymbol);
				m_objCurItem.m_objText.SelectionStart = m_objCurItem.m_objText.Text.Length;
			}
			m_objLvw.Visible = false;
			m_objCurItem = null;
		}
		private void m_lvwList_KeyDown(object sender,KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// Enter reuses the double-click path, which never reads its event arguments.
				m_lvwList_DBClick(sender,null);
				return;
			}
			if(e.KeyCode == Keys.Escape)
			{
				m_objLvw.Visible = false;
				m_objCurItem = null;
			}
		}
	}
}
