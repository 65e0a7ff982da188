/*
 * Relays mouse-drag events to the designers of all selected components, but only while more than
 * one component is selected. The selection service comes from the designer host, or is a new
 * SelectionService over that host when the host offers none. Each handler returns early when there
 * is no primary selection or just one selected item, which leaves a single control's drag to its
 * own designer.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

namespace talvaNex.Designer
{
	/// <summary>
	/// Summary description for DragService.
	/// </summary>
	public class DragService
	{									

		IDesignerHost DesignerHost;
		ISelectionService SelectionService;

		public DragService(IDesignerHost host) : base()
		{
			this.DesignerHost=host;
			this.SelectionService=(ISelectionService)this.DesignerHost.GetService(typeof(ISelectionService));
			if(SelectionService==null)
			{
				SelectionService=new SelectionService(this.DesignerHost);
			}
		}


		public void OnMouseDragBegin(int x,int y)
		{
			if(SelectionService.PrimarySelection==null)
				return;
			if(SelectionService.SelectionCount<=1)
				return;
			
			// The foreach casts every selected component to ReportControl, so the selection is
			// expected to hold only report controls. Components whose designer is not a
			// SelectorControl are skipped.
			foreach(ReportControl rcontrol in SelectionService.GetSelectedComponents())
			{
				SelectorControl selectionControl=DesignerHost.GetDesigner(rcontrol) as SelectorControl;
				if(selectionControl!=null)
					selectionControl.OnMouseDragBegin(x,y);
			}
		}

		public void OnMouseDragMove(int x,int y)
		{
			if(SelectionService.PrimarySelection==null)
				return;
			if(SelectionService.SelectionCount<=1)
				return;
			
			foreach(ReportControl rcontrol in SelectionService.GetSelectedComponents())
			{
				SelectorControl selectionControl=DesignerHost.GetDesigner(rcontrol) as SelectorControl;
				if(selectionControl!=null)
					selectionControl.OnMouseDragMove(x,y);
			}
		}

		public void OnMouseDragEnd(bool cancel)
		{
			if(SelectionService.PrimarySelection==null)
				return;
			if(SelectionService.SelectionCount<=1)
				return;
			
			foreach(ReportControl rcontrol in SelectionService.GetSelectedComponents())
			{
				SelectorControl selectionControl=DesignerHost.GetDesigner(rcontrol) as SelectorControl;
				if(selectionControl!=null)
					selectionControl.OnMouseDragEnd(cancel);
			}
		}
	

	
	}

}
