/*
 * Provides a Windows Forms designer for jalmeDorShape controls, together with a selection frame
 * that has resize handles. Initialize takes the selection, toolbox and option services from the
 * component's site, attaches a RectangleSelector to shape controls, snaps the control to the
 * designer grid whenever it moves or resizes, and forwards mouse drags to a DragService.
 * RectangleSelector is a separate control in the designed control's grandparent, 3 pixels larger
 * on each side. It follows the control's moves, resizes, parent changes and selection state, draws
 * a reversible dashed frame in screen coordinates while dragging, and applies the final bounds on
 * mouse up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;

namespace talvaNex.Designer
{
	/// <summary>
	/// Summary description for jalmeDorShpaeDesigner.
	/// </summary>
	public class jalmeDorShpaeDesigner:System.Windows.Forms.Design.ControlDesigner
	{
		public ISelectionService selectionService=null;
		IToolboxService toolboxService=null;
		IDesignerOptionService designerOptionService=null;
		jalmeDorShape fShape=null;
		DragService dragService=null;

		public jalmeDorShpaeDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			selectionService=(ISelectionService)Component.Site.GetService(typeof(ISelectionService));
			toolboxService=(IToolboxService)Component.Site.GetService(typeof(IToolboxService));
			designerOptionService=(IDesignerOptionService)Component.Site.GetService(typeof(IDesignerOptionService));

			if(Control is jalmeDorShape)
			{
				fShape=(jalmeDorShape)Control;

				// The selector is not kept in a field; it stays attached through its event
				// subscriptions and as a child control of the container it places itself in.
				RectangleSelector lSelector=new RectangleSelector(Control);
			}

			Control.LocationChanged+=new EventHandler(Control_LocationChanged);
			Control.Resize+=new EventHandler(Control_Resize);

			// If the site does not supply a DragService, each designer builds its own over the
			// designer host.
			dragService=(DragService)Component.Site.GetService(typeof(DragService));
			if(dragService==null)
			{
				dragService=new DragService((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost)));
			}
		}

		protected void Control_LocationChanged(object sender,EventArgs e)
		{
			// Snapping runs on every location change, so setting Left or Top here raises
			// LocationChanged again. That second pass finds zero remainders and changes nothing.
			bool snap=(bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General","SnapToGrid");
			if(snap)
			{
				Size gridSize=(Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General","GridSize");


				// Horizontal snapping goes to the nearer grid line. With grid 8, Left 10 has
				// remainder 2 and becomes 8, and Left 13 has remainder 5 and becomes 16. Vertical
				// snapping uses Math.Round, which rounds halves to even: Top 20 gives 2.5, which
				// rounds to 2, so Top becomes 16.
				int left_x=Control.Left % gridSize.Width;
				int top_y=Control.Top % gridSize.Height;

				if(left_x!=0)
				{
					if(left_x<gridSize.Width/2)
					{
						Control.Left-=left_x;
					}
					else
					{
						Control.Left+=gridSize.Width-left_x;
					}
				}

				if(top_y!=0)
				{
					double h=(double)Control.Top / (double)gridSize.Height;
					Control.Top=(int)(Math.Round(h,0) * gridSize.Height);
				}
			}
		}

		protected void Control_Resize(object sender,EventArgs e)
		{
			bool snap=(bool)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General","SnapToGrid");
			if(snap)
			{
				Size gridSize=(Size)designerOptionService.GetOptionValue("WindowsFormsDesigner\\General","GridSize");

				if(Control.Left + Control.Width % gridSize.Width!=1)
				{
					// Moves the right edge to the nearest grid line and sets Width so the edge
					// lands one pixel past it. With grid 8, Left 8 and Width 21, the edge 29 gives
					// 3.625, which rounds to 4; 4 × 8 = 32, so Width = 32 − 8 + 1 = 25.
					double w=(double)(Control.Left + Control.Width) / (double)gridSize.Width;
					Control.Width=(int)(Math.Round(w) * gridSize.Width) - Control.Left + 1;
				}

				if(Control.Top + Control.Height % gridSize.Height!=1)
				{
					// The bottom edge follows the same rule: nearest grid line plus one pixel.
					double h=(double)(Control.Top + Control.Height)/(double)gridSize.Height;
					Control.Height=(int)(Math.Round(h) * gridSize.Height) - Control.Top + 1;
				}
			}

		}


		/// <summary>
		/// Begin and end call the base handler first and then inform the drag service.
		/// </summary>
		protected override void OnMouseDragBegin(int x,int y)
		{
			base.OnMouseDragBegin (x,y);
			if(dragService!=null)
			{
				dragService.OnMouseDragBegin(x,y);
			}
		}

		/// <summary>
		/// When a drag service exists, the base move handler is skipped. With a single selection
		/// the service returns early, so this method then moves nothing.
		/// </summary>
		protected override void OnMouseDragMove(int x,int y)
		{
			if(dragService!=null)
			{
				dragService.OnMouseDragMove(x,y);
			}
			else
			{
				base.OnMouseDragMove (x,y);
			}
		}

		protected override void OnMouseDragEnd(bool cancel)
		{
			base.OnMouseDragEnd (cancel);
			if(dragService!=null)
			{
				dragService.OnMouseDragEnd(cancel);
			}
		}

		/// <summary>
		/// While no toolbox item is picked, shows the move cursor loaded from the embedded
		/// resource. While an item is picked, shows a cross for placing it. Without a toolbox
		/// service the cursor is left as it is.
		/// </summary>
		protected override void OnSetCursor()
		{
			if(toolboxService!=null)
			{
				if(toolboxService.GetSelectedToolboxItem()==null)
				{
					Assembly myAssembly = Assembly.GetAssembly(typeof(jalmeDorShpaeDesigner));
					Stream myStream = myAssembly.GetManifestResourceStream("talvaNex.Designer.CurMove.cur");
					Cursor.Current=new Cursor(myStream);
				}
				else
				{
					Cursor.Current=Cursors.Cross;
				}

			}
		}
	}

	/// <summary>
	/// Base for selection frames. It exposes the Win32 SetCursorPos call, which moves the mouse
	/// pointer onto a handle when a resize starts.
	/// </summary>
	class Selector:Control
	{
		[DllImport("user32.dll", EntryPoint = "SetCursorPos")]
		public static extern bool SetCursorPos(int x, int y);
	}

	class RectangleSelector:Selector
	{
		IDesignerOptionService DesignerOptionService;
		Control SelectorControl=null;
		ISelectionService selectionService=null;
		/// <summary>
		/// The handle or move operation running between mouse down and mouse up; None when no drag
		/// is in progress.
		/// </summary>
		SizeStyle sizeStyle=SizeStyle.None;

		/// <summary>
		/// Screen position of the pointer at the last accepted drag step. OnMouseMove measures each
		/// step's movement from here.
		/// </summary>
		int OldX=0;
		int OldY=0;

		/// <summary>
		/// Screen position of the control's top-left corner at mouse down. OnMouseUp subtracts it
		/// from the frame's final position to get the change applied to Left and Top.
		/// </summary>
		int mLeft=0;
		int mTop=0;

		/// <summary>
		/// Drag frame in screen coordinates. Drawing it a second time at the same rectangle erases
		/// it, so draws must come in pairs.
		/// </summary>
		Rectangle SizeRect=new Rectangle(0,0,2,2);

		private bool fLockHeight=false;
		private bool fLockWidth=false;
		private bool fVisibleSelector=false;
		private bool fIsPrimarySelection=true;

		public RectangleSelector(Control control) 
		{
			SelectorControl=control;
			// The selector sits in the control's grandparent when there is one, otherwise in its
			// parent, so it can reach 3 pixels beyond the control's own container.
			Parent=control.Parent;
			
			if(control.Parent!=null&&control.Parent.Parent!=null) this.Parent=control.Parent.Parent;
			SelectorControl.Resize+=new EventHandler(OnResize);
			SelectorControl.Move+=new EventHandler(OnMove);
			SelectorControl.ParentChanged+=new EventHandler(OnParentChanged);
			SelectorControl.Disposed+=new EventHandler(OnSelectorControlDisposed);
			ReSet();
			// The control must already be sited, because Site is used here without a check.
			DesignerOptionService=(IDesignerOptionService)SelectorControl.Site.GetService(typeof(IDesignerOptionService));
			selectionService=(ISelectionService)SelectorControl.Site.GetService(typeof(ISelectionService));
			selectionService.SelectionChanged+=new EventHandler(OnSelectionChanged);
			VisibleSelector=selectionService.GetComponentSelected(SelectorControl);

		}

		protected void OnSelectorControlDisposed(object sender, EventArgs e) 
		{
			// Disposing the selector when its control is disposed still runs the Dispose(bool)
			// override below, which detaches from SelectionChanged.
			base.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			selectionService.SelectionChanged-=new EventHandler(OnSelectionChanged);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows or hides the frame to match selection. When it is shown, the frame is repositioned
		/// and its primary flag refreshed, so OnPaint picks lime for the primary selection and aqua
		/// otherwise.
		/// </summary>
		private void OnSelectionChanged(object sender,EventArgs e)
		{
			if(SelectorControl!=null)
			{
				VisibleSelector=selectionService.GetComponentSelected(SelectorControl);
				if(VisibleSelector)
				{
					ReSet();
					IsPrimarySelection=(selectionService.PrimarySelection.Equals(SelectorControl));
				}	
			}
		}

		private void OnParentChanged(object sender, EventArgs e) 
		{
			if(SelectorControl.Parent!=null)
				if(SelectorControl.Parent.Parent!=null)
					this.Parent=SelectorControl.Parent.Parent;
			this.BringToFront();
			ReSet();
		}

		private void OnResize(object sender, EventArgs e) 
		{
			ReSet();
			Invalidate();
		}
		
		private void OnMove(object sender, EventArgs e) 
		{
			ReSet();
		}

		/// <summary>
		/// Places the frame 3 pixels outside the control on every side. If the control's parent
		/// itself has a parent, the selector lives one level up, so the parent's offset is added.
		/// Example: a control at (10,20) in a parent at (5,40) puts the selector at (12,57), 6
		/// pixels wider and taller than the control.
		/// </summary>
		private void ReSet() 
		{
			int l=0,t=0;
			if(SelectorControl.Parent!=null&&SelectorControl.Parent.Parent!=null)
			{
				l=SelectorControl.Parent.Left;
				t=SelectorControl.Parent.Top;
			}
			this.Left = SelectorControl.Left-3+l; 
			this.Top = SelectorControl.Top-3+t;
			this.Width = SelectorControl.Width+6; 
			this.Height = SelectorControl.Height+6;
			BringToFront();
		}

		/// <summary>
		/// Rebuilds the window region from 7×7 handle squares so the control shows through
		/// everywhere else. The four corner handles are always included; edge-midpoint handles
		/// appear only along sides longer than 14 pixels. Each handle's inner 5×5 is filled silver
		/// when a lock disables it, otherwise lime or aqua.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe) 
		{
			this.BackColor = Color.Black;
			SolidBrush darkBrush = new SolidBrush(Color.Lime);
			SolidBrush whiteBrush = new SolidBrush(Color.Silver);
			Pen p=new Pen(Color.Black);
			p.DashStyle=DashStyle.Dash;
			
			if(IsPrimarySelection)
			{ 
				darkBrush.Color=Color.Lime;
				p.Color=Color.Lime;
			}
			else
			{
				darkBrush.Color=Color.Aqua;
				p.Color=Color.Aqua;
			}
	
			GraphicsPath gPath = new GraphicsPath(); 
			
			Rectangle r1 = new Rectangle(0 ,0, 7, 7);
			Rectangle r2 = new Rectangle(this.Width - 7, 0, 7, 7);
			Rectangle r3 = new Rectangle(0, this.Height - 7, 7, 7);
			Rectangle r4 = new Rectangle(this.Width - 7, this.Height - 7 , 7,7);
	
			// Here h holds half the width and w1 half the height, and w and h1 are their floored
			// values. For Width 27, w is 13, so the top-middle handle spans x 10 to 16.
			double h=(double)this.Width / 2;
			double w1=(double)this.Height / 2;
			int w=(int)Math.Floor(h);
			int h1=(int)Math.Floor(w1);
			Rectangle r5 = new Rectangle(w - 3, 0, 7, 7);
			Rectangle r6 = new Rectangle(0, h1 - 3, 7, 7);
			Rectangle r7 = new Rectangle(this.Width - 7, h1 - 3, 7, 7);
			Rectangle r8 = new Rectangle(w - 3, this.Height - 7, 7, 7);

			if(SelectorControl.Height>14&&SelectorControl.Width>14)
			{
				gPath.AddRectangles(new Rectangle[]{r1,r2,r3,r4,r5,r6,r7,r8});
			}
			else if(SelectorControl.Height>14)
			{
				gPath.AddRectangles(new Rectangle[]{r1,r2,r3,r4,r6,r7});
			}
			else if(SelectorControl.Width>14)
			{
				gPath.AddRectangles(new Rectangle[]{r1,r2,r3,r4,r5,r8});
			}
			else
			{
				gPath.AddRectangles(new Rectangle[]{r1,r2,r3,r4});
			}
			Region=new Region(gPath);

			if(LockWidth||LockHeight)
			{
				pe.Graphics.FillRectangle(whiteBrush , 1 , 1 , 5 , 5);
				pe.Graphics.FillRectangle(whiteBrush , Width - 6 , 1 , 5 , 5);
				pe.Graphics.FillRectangle(whiteBrush , 1 , Height - 6 , 5 , 5);
				pe.Graphics.FillRectangle(whiteBrush , Width - 6 , Height - 6 , 5 , 5);
			}
			else
			{
				pe.Graphics.FillRectangle(darkBrush , 1 , 1 , 5 , 5);
				pe.Graphics.FillRectangle(darkBrush , Width - 6 , 1 , 5 , 5);
				pe.Graphics.FillRectangle(darkBrush , 1 , Height - 6 , 5 , 5);
				pe.Graphics.FillRectangle(darkBrush , Width - 6 , Height - 6 , 5 , 5);
			}
			if(SelectorControl.Width>14)
			{
				if(LockHeight)
				{
					pe.Graphics.FillRectangle(whiteBrush , w - 2 , 1 , 5 , 5);
					pe.Graphics.FillRectangle(whiteBrush ,w - 2 , Height - 6 , 5 , 5);
				}
				else
				{
					pe.Graphics.FillRectangle(darkBrush , w - 2 , 1 , 5 , 5);
					pe.Graphics.FillRectangle(darkBrush ,w - 2 , Height - 6 , 5 , 5);
				}
			}
			if(SelectorControl.Height>14)
			{
				if(LockWidth)
				{
					pe.Graphics.FillRectangle(whiteBrush , 1 , h1 - 2 , 5 , 5);
					pe.Graphics.FillRectangle(whiteBrush , Width - 6 , h1 - 2 , 5 , 5);
				}
				else
				{
					pe.Graphics.FillRectangle(darkBrush , 1 , h1 - 2 , 5 , 5);
					pe.Graphics.FillRectangle(darkBrush , Width - 6 , h1 - 2 , 5 , 5);
				}

			}
		}

		/// <summary>
		/// With no drag active and no button held, this only sets the cursor for the handle under
		/// the pointer, ignoring handles a lock disables. During a drag it erases the old frame,
		/// computes the new one from the pointer's screen movement, and draws it again.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) 
		{			
			if(sizeStyle==SizeStyle.None&&e.Button==MouseButtons.None)
			{
				if(e.X < 7 && e.Y < 7)
				{
					if(!LockWidth&&!LockHeight)
					{
						Cursor=Cursors.SizeNWSE;
					}
				}
				else if(e.X > Width-7 && e.Y > Height-7)
				{
					if(!LockWidth&&!LockHeight)
					{
						Cursor=Cursors.SizeNWSE;
					}
				}
				else if(e.X < 7 && e.Y > Height-7)
				{
					if(!LockWidth&&!LockHeight)
					{
						Cursor=Cursors.SizeNESW;
					}
				}
				else if(e.X > Width-7 && e.Y < 7)
				{
					if(!LockWidth&&!LockHeight)
					{
						Cursor=Cursors.SizeNESW;
					}
				}
				else
				{
					// A midpoint hit needs the coordinate strictly within 2 pixels of the
					// midpoint, from w−2 to w+2. That matches the filled part of the handle.
					double h=(double)this.Width / 2;
					double w1=(double)this.Height / 2;
					int w=(int)Math.Floor(h);
					int h1=(int)Math.Floor(w1);
					if (e.X > w - 3 && e.X < w + 3 && e.Y < 7) 
					{
						if(!LockHeight)
						{
							Cursor=Cursors.SizeNS;
						}
					} 
					else if (e.X > w - 3 && e.X < w + 3 && e.Y > Height-7) 
					{
						if(!LockHeight)
						{
							Cursor=Cursors.SizeNS;
						}
					} 
					else if (e.X < 7 && e.Y > h1 - 3 && e.Y < h1 + 3) 
					{
						if(!LockWidth)
						{
							Cursor=Cursors.SizeWE;
						}
					} 
					else if (e.X > Width-7 && e.Y > h1 - 3 && e.Y < h1 + 3) 
					{
						if(!LockWidth)
						{
							Cursor=Cursors.SizeWE;
						}
					} 
					else
					{	
						Cursor=Cursors.Default;
					}
				}			
			}
			else 
			{
				if(sizeStyle!=SizeStyle.None)
				{
					// Uses the screen position rather than e.X and e.Y because the frame is drawn
					// in screen coordinates.
					int nx=MousePosition.X;
					int ny=MousePosition.Y;
					if(nx!=OldX||ny!=OldY)
					{
						ControlPaint.DrawReversibleFrame(SizeRect , Color.Empty, FrameStyle.Dashed);
						int x1=SizeRect.X;
						int y1=SizeRect.Y;
						int w=SizeRect.Width;
						int h=SizeRect.Height;
						// Left and top handles move the frame's origin to the pointer and grow the
						// size by how far the pointer went left or up. Right and bottom handles
						// keep the origin and grow by the movement right or down. For example,
						// RightBottom with OldX 300 and the pointer at 310 widens the frame by 10.
						switch(sizeStyle)
						{
							case SizeStyle.LeftTop:
								x1=MousePosition.X;y1=MousePosition.Y;
                                w=SizeRect.Width+OldX-MousePosition.X;h=SizeRect.Height+OldY-MousePosition.Y;
 								break;
							case SizeStyle.RightBottom:
								 w=SizeRect.Width+MousePosition.X-OldX;h=SizeRect.Height+MousePosition.Y-OldY;
								break;
							case SizeStyle.LeftBottom:
								x1=MousePosition.X;
 								w=SizeRect.Width+OldX-MousePosition.X;h=SizeRect.Height+MousePosition.Y-OldY;
								break;
							case SizeStyle.RightTop:
								y1=MousePosition.Y;
 								w=SizeRect.Width+MousePosition.X-OldX;h=SizeRect.Height+OldY-MousePosition.Y;
								break;
							case SizeStyle.Left:
								x1=MousePosition.X;
 								w=SizeRect.Width+OldX-MousePosition.X;
								break;
							case SizeStyle.Top:
								y1=MousePosition.Y;
 								h=SizeRect.Height+OldY-MousePosition.Y;
								break;
							case SizeStyle.Right:
 								w=SizeRect.Width+MousePosition.X-OldX;
								break;
							case SizeStyle.Bottom:
 								h=SizeRect.Height+MousePosition.Y-OldY;
								break;
							case SizeStyle.Move:
								x1=x1+nx-OldX;
								y1=y1+ny-OldY;
								break;
						}
						// A step that would make the width or height zero or less is dropped.
						// SizeRect and OldX/OldY stay as they were, so the next step is measured
						// from the last valid point.
						if(w>0&&h>0)
						{
							SizeRect.X=x1;
							SizeRect.Y=y1;
							SizeRect.Width=w;
							SizeRect.Height=h;
							OldX=MousePosition.X;
							OldY=MousePosition.Y;
						}
						ControlPaint.DrawReversibleFrame(SizeRect , Color.Empty, FrameStyle.Dashed);
					}
				}
			}           	
		}

		/// <summary>
		/// Copies the control's screen origin and size into SizeRect, then picks the drag mode from
		/// where the button went down. For a handle, the pointer is moved onto the matching edge or
		/// corner of the control itself and OldX/OldY are set there, so later movement is measured
		/// from that edge and not from the click point inside the margin.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			OldX=MousePosition.X;
			OldY=MousePosition.Y;


			Point P=SelectorControl.PointToScreen(new Point(0,0));
			mLeft=P.X;
			mTop=P.Y;
			SizeRect.X=P.X;
			SizeRect.Y=P.Y;
			SizeRect.Width=SelectorControl.Width;
			SizeRect.Height=SelectorControl.Height;

			// Width / 2 is integer division before the conversion to double, so Floor has nothing
			// left to do. The midpoints are the same as in OnPaint.
			double h=Width / 2;
			double w1=Height / 2;
			int w=(int)Math.Floor(h);
			int h1=(int)Math.Floor(w1);
			
			if (e.Button == MouseButtons.Left) 
			{
				if(e.X < 7 && e.Y < 7)
				{
					if(!LockWidth&&!LockHeight)
					{
						sizeStyle=SizeStyle.LeftTop;
						Selector.SetCursorPos(P.X,P.Y);
						OldX=P.X ;OldY=P.Y ;
					}

				}
				else if(e.X > Width-7 && e.Y > Height-7)
				{
					if(!LockWidth&&!LockHeight)
					{
						sizeStyle=SizeStyle.RightBottom;
						Selector.SetCursorPos(P.X + SelectorControl.Width ,P.Y + SelectorControl.Height);
						OldX=P.X + SelectorControl.Width;OldY=P.Y + SelectorControl.Height;
					}
				}
				else if(e.X < 7 && e.Y > Height-7)
				{
					if(!LockWidth&&!LockHeight)
					{
						sizeStyle=SizeStyle.LeftBottom;
						Selector.SetCursorPos(P.X,P.Y + SelectorControl.Height);
						OldX=P.X;OldY=P.Y + SelectorControl.Height;
					}
				}
				else if(e.X > Width-7 && e.Y < 7)
				{
					if(!LockWidth&&!LockHeight)
					{
						sizeStyle=SizeStyle.RightTop;
						Selector.SetCursorPos(P.X + SelectorControl.Width,P.Y);
						OldX=P.X + SelectorControl.Width;OldY=P.Y;
					}
				}
				else
				{
					if (e.X > w - 3 && e.X < w + 3 && e.Y < 7) 
					{
						if(!LockHeight)
						{
							sizeStyle=SizeStyle.Top;
							Selector.SetCursorPos(P.X + w,P.Y);
							OldX=P.X + w;OldY=P.Y;
						}
					} 
					else if (e.X > w - 3 && e.X < w + 3 && e.Y > Height-7) 
					{
						if(!LockHeight)
						{
							sizeStyle=SizeStyle.Bottom;
							Selector.SetCursorPos(P.X + w,P.Y + SelectorControl.Height);
							OldX=P.X + w;OldY=P.Y + SelectorControl.Height;
						}
					} 
					else if (e.X < 7 && e.Y > h1 - 3 && e.Y < h1 + 3) 
					{
						if(!LockWidth)
						{
							sizeStyle=SizeStyle.Left;
							Selector.SetCursorPos(P.X,P.Y + h1);
							OldX=P.X;OldY=P.Y + h1;
						}
					} 
					else if (e.X > Width-7 && e.Y > h1 - 3 && e.Y < h1 + 3) 
					{
						if(!LockWidth)
						{
							sizeStyle=SizeStyle.Right;
							Selector.SetCursorPos(P.X + SelectorControl.Width,P.Y + h1);
							OldX=P.X + SelectorControl.Width;OldY=P.Y + h1;
						}
					} 
					else
					{	
						// Any other left click in the selector's region starts a move of the whole
						// control. Other mouse buttons leave sizeStyle at None.
						sizeStyle=SizeStyle.Move;
					}
				}  
			}
			// Hides the selector and draws the first frame. OnMouseMove erases and redraws it, and
			// OnMouseUp erases it for the last time.
			if(sizeStyle!=SizeStyle.None)
			{
				VisibleSelector=false;
				SelectorControl.Invalidate();
				ControlPaint.DrawReversibleFrame(SizeRect , Color.Empty, FrameStyle.Dashed);
			}			
		}

		protected override void OnMouseUp(MouseEventArgs e) 
		{
			if(sizeStyle!=SizeStyle.None)
			{
				ControlPaint.DrawReversibleFrame(SizeRect, Color.Empty, FrameStyle.Dashed);
				// Adds the frame's screen offset from the original origin to Left and Top, so no
				// conversion to parent coordinates is needed. An origin of (200,150) and a final
				// frame at (210,140) moves the control by (+10,−10). SetBounds also raises the
				// control's move and resize events, which rerun ReSet and the designer's grid
				// snapping.
				SelectorControl.SetBounds(SelectorControl.Left+SizeRect.X-mLeft,SelectorControl.Top+SizeRect.Y-mTop,SizeRect.Width,SizeRect.Height);
				ReSet();
				SelectorControl.Invalidate();
				VisibleSelector=true;
			}
			sizeStyle=SizeStyle.None;	
		}

		/// <summary>
		/// The lock setters repaint so the handles change colour. The locks also disable the
		/// matching handles in the mouse hit tests.
		/// </summary>
		public bool LockHeight
		{
			get
			{
				return fLockHeight;
			}
			set
			{
				fLockHeight=value;
				this.Invalidate();
			}
		}

		public bool LockWidth
		{
			get
			{
				return fLockWidth;
			}
			set
			{
				fLockWidth=value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Each assignment also moves the selector back to the grandparent when there is one and
		/// brings it to the front.
		/// </summary>
		public bool VisibleSelector
		{
			get
			{
				return fVisibleSelector;
			}
			set
			{
				fVisibleSelector=value;
				this.Visible=value;
				if(SelectorControl.Parent!=null)
					if(SelectorControl.Parent.Parent!=null)
						this.Parent=SelectorControl.Parent.Parent;
				BringToFront();
			}
		}

		public bool IsPrimarySelection
		{
			get
			{
				return fIsPrimarySelection;
			}
			set
			{
				// Repaints only when the value changes.
				if(fIsPrimarySelection!=value)
				{
					fIsPrimarySelection=value;
					this.Invalidate();
				}
			}
		}
	}
}
