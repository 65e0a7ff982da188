namespace Base.Nurse.Report.Designer.Library.Toolbar
{
	/// <summary>
	/// 工具条集合
	/// </summary>
	public class Toolbars
	{
		/// <summary>
		/// 工具条集合,
		/// 该集合为一个一维数组,
		/// 系统自动管理换行
		/// </summary>
		private System.Collections.ArrayList fList	= new System.Collections.ArrayList();
		/// <summary>
		/// 工具条控件
		/// </summary>
		private ToolbarControl fToolbarControl		= null;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="control">工具条控件</param>
		public Toolbars(ToolbarControl control)
		{
			fToolbarControl = control;
		}

		/// <summary>
		/// 索引器获取集合中工具条
		/// </summary>
		/// <param name="index">索引号</param>
		/// <returns>标准工具条</returns>
		public StandardToolbar this[int index]
		{
			get { return (StandardToolbar)fList[index]; }
		}

		/// <summary>
		/// 向集合中添加工具条
		/// </summary>
		/// <param name="toolbar">标准工具条</param>
		public void Add(StandardToolbar toolbar)
		{
			// Adding to the list first and sizing before placing are both needed, because
			// placement reads Count and the new width.
			fList.Add(toolbar);
			//设置工具条控件
			toolbar.ToolbarControl	= fToolbarControl;
			//将工具条置于控件上
			toolbar.Parent			= fToolbarControl;
			//系统自动设置工具条大小
			toolbar.SetSize();
			//设置工具条位置(另起一行）
			this.SetToolbarLocation(toolbar, false);
		}

		/// <summary>
		/// 向集合中添加工具条
		/// </summary>
		/// <param name="toolbar">标准工具条</param>
		/// <param name="Append">向后追加</param>
		public void Add(StandardToolbar toolbar, bool Append)
		{
			fList.Add(toolbar);
			//设置工具条控件
			toolbar.ToolbarControl	= fToolbarControl;
			//将工具条置于控件上
			toolbar.Parent			= fToolbarControl;
			//系统自动设置工具条大小
			toolbar.SetSize();
			//设置工具条位置(可为向后追加,亦可为另一行）
			this.SetToolbarLocation(toolbar, Append);
		}

		/// <summary>
		/// 从集合中删除工具条
		/// </summary>
		/// <param name="toolbar">工具条</param>
		public void Remove(StandardToolbar toolbar)
		{
			fList.Remove(toolbar);
			toolbar.Parent		= null;
			//根据当前集合中的工具条重设控件大小
			fToolbarControl.ReSetSize();
		}

		/// <summary>
		/// 集合中工具条数
		/// </summary>
		public int Count
		{
			get { return fList.Count; }
		}

		/// <summary>
		/// 设置添加工具条在集合中的位置
		/// </summary>
		/// <param name="toolbar">工具条</param>
		/// <param name="Append">向后追加</param>
		private void SetToolbarLocation(StandardToolbar toolbar, bool Append)
		{
			//当集合中的数目等于1时
			if (fList.Count == 1)
			{
				//工具条控件高度设为25
				fToolbarControl.Height	= 25;
				//工具条顶部位置
				toolbar.Top				= 0;
				//工具条左端位置
				toolbar.Left			= 2;
			}
			else
			{//当集合中的数目大于1时
				// The previous toolbar is at Count - 2 because the new one is already last. With
				// previous Left 2, Width 100, new Width 80 and strip Width 300, 182 < 300, so it
				// joins the row. An exact fit starts a new row.
				if (Append == true && 
					this[this.Count - 2].Left + 
					this[this.Count - 2].Width + 
					toolbar.Width < fToolbarControl.Width)
				{
					toolbar.Left			= this[this.Count - 2].Left + 
												this[this.Count - 2].Width;
					toolbar.Top				= fToolbarControl.Height - 25;
				}
				else
				{
					// The strip grows by one 25-pixel row before Top is set, so the toolbar lands
					// on the new bottom row.
					fToolbarControl.Height		= fToolbarControl.Height + 25;
					toolbar.Left				= 2;
					toolbar.Top				= fToolbarControl.Height - 25;
				}
			}
		}
	}
}
