namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    // PairCC is written in clsCtl_Pacs.12.cs too, beside the controller of the "New" workstation that
    // stays out of the build; the screen workstation (clsCtl_PacsWSLeftScreen) fills its check-type
    // combo with it, so it is built from this file.

    /// <summary>
    /// 供ComboBox使用，第一个为名称，第二个为值
    /// </summary>
    class PairCC
    {
        public string Name;
        public string ID;

        public PairCC(string p_name, string p_id)
        {
            Name = p_name;
            ID = p_id;
        }

        /// <summary>
        /// A ComboBox shows Name through ToString, while ID carries the value.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
