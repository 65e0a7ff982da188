/*
 * Holds one code and display-name pair for a cell's list of choices.
 */
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject
{
    [Serializable]
    public class ListBoxDataGridItem
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
