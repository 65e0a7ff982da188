// 与 175_talvaNex/src/Component/Bands/GroupHeaderBand.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
namespace Base.Nurse.Report.Component.Bands {
	[System.ComponentModel.Designer(typeof(Base.Nurse.Report.Designer.Bands.GroupHeaderBandDesigner))]
	[System.ComponentModel.Description("String.GroupHeader")]
	public class GroupHeaderBand : Band {
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupHeaderBand() {
			Caption = Language.GetString("String.GroupHeader");
		}

		/// <summary>
		/// The value is stored as given. Nothing here checks or evaluates it, so null and empty are
		/// kept.
		/// </summary>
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
