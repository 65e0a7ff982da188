/*
 * Defines a report band whose caption is looked up from the language strings at construction and
 * which stores a free-form group condition string, edited through the designer type named on the
 * class.
 */
namespace talvaNex.Component.Bands {
	[System.ComponentModel.Designer(typeof(talvaNex.Designer.Bands.GroupHeaderBandDesigner))]
	[System.ComponentModel.Description("String.GroupHeader")]
	public class GroupHeaderBand : Band {
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupHeaderBand() {
			Caption = Language.GetString("String.GroupHeader");
		}

		private string fGroupCondition;
		/// <summary>
		/// Condition of group.
		/// </summary>
		[System.ComponentModel.Description("Condition of group.")]
		[ShowProperty(true)]
		[System.ComponentModel.Category("Main")]
		public string GroupCondition {
			get {
				return fGroupCondition;
			}
			set {
				this.fGroupCondition = value;
			}
		}
	}
}
