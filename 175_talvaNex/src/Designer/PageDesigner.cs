using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Windows.Forms;

namespace talvaNex.Designer
{
	/// <summary>
	/// Root designer for a report page. It hosts the page control inside a scrollable DesignerView
	/// and keeps the page itself fixed in place.
	/// </summary>
	public class PageDesigner : DocumentDesigner, IRootDesigner
	{
		private ISelectionService selectionService = null;
		private IDesignerOptionService designerOptionService = null;
		private IComponentChangeService componentChangeService = null;
		private talvaNex.Page fPage = null;
		private DesignerView m_view = null;
	
		public PageDesigner()
		{
		}
		
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			selectionService = (ISelectionService) this.Component.Site.GetService(typeof(ISelectionService));
			designerOptionService = (IDesignerOptionService) this.Component.Site.GetService(typeof(IDesignerOptionService));
			componentChangeService = (IComponentChangeService) this.Component.Site.GetService(typeof(IComponentChangeService));
			componentChangeService.ComponentAdded += new ComponentEventHandler(OnComponentAdded);
			if (this.Control is talvaNex.Page)
				fPage = (talvaNex.Page)this.Control;
			// The initial grid spacing comes from the shared Windows Forms designer options. The
			// cast assumes that option is present.
			this.GridSize = (Size) this.designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "GridSize");
		}

		protected void OnComponentAdded(object sender, ComponentEventArgs e)
		{
		}
		
		public void SetGridSize(Size size)
		{
			this.GridSize = size;
		}
		
		/// <summary>
		/// Reads and writes the shared designer option, so toggling it here changes ShowGrid for
		/// every designer that uses that option store.
		/// </summary>
		protected override bool DrawGrid
		{
			get
			{
				return (bool) this.designerOptionService.GetOptionValue("WindowsFormsDesigner\\General", "ShowGrid");
			}
			set
			{
				this.designerOptionService.SetOptionValue("WindowsFormsDesigner\\General", "ShowGrid", value);
			}
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				// The page cannot be moved or resized on the design surface.
				return SelectionRules.Locked;
			}
		}

		#region IRootDesigner Members
		/// <summary>
		/// Returns an object that represents the design-time view of the document that is being designed.
		/// </summary>
		/// <param name="technology">The technology of the view to return.</param>
		/// <returns>An object that represents the design-time view of the document that is being designed.</returns>
		public object GetView(ViewTechnology technology)
		{
			// The view is built once and then reused, so the page control is reparented only on
			// the first call.
			if (m_view == null)
			{
				m_view = new DesignerView(this);
			}
			return m_view;
		}

		/// <summary>
		/// Gets an array of view technologies that are supported by this designer.
		/// </summary>
		public ViewTechnology[] SupportedTechnologies
		{
			get { return new ViewTechnology[] { ViewTechnology.WindowsForms } ; }
		} 

		#endregion
	}

	/// <summary>
	/// Designer view of our component
	/// </summary>
	internal class DesignerView : ScrollableControl
	{
		private PageDesigner m_designer = null;
		public DesignerView(PageDesigner designer)
		{
			this.AutoScroll = true;
			m_designer = designer;
			// ForeColor is ambient and can change when Parent is set, so it is saved first and
			// reassigned afterwards to keep the page's own colour.
			Color clr = m_designer.Control.ForeColor;
			m_designer.Control.Parent = this;
			m_designer.Control.ForeColor = clr;
		}
	}
}
