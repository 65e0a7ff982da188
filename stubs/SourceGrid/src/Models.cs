// Stand-in for SourceGrid.dll (not served): where a cell keeps its value.
using System;

namespace SourceGrid.Cells.Models
{
    /// <summary>Reads and writes the value of a cell.</summary>
    public interface IValueModel
    {
        object GetValue(CellContext cellContext);
        void SetValue(CellContext cellContext, object p_Value);
    }

    /// <summary>Value kept in the model itself (shared by every position using the cell).</summary>
    public class ValueModel : IValueModel
    {
        private object m_objValue;
        public ValueModel() { }
        public ValueModel(object val) { m_objValue = val; }
        public object GetValue(CellContext cellContext) { return m_objValue; }
        public void SetValue(CellContext cellContext, object p_Value)
        {
            if (Equals(m_objValue, p_Value)) return;
            m_objValue = p_Value;
            if (cellContext.Grid != null && cellContext.Cell != null)
            {
                cellContext.Cell.Controller.OnValueChanged(cellContext, EventArgs.Empty);
                cellContext.Grid.InvalidateCell(cellContext.Position);
            }
        }
    }

    /// <summary>The models of a cell.</summary>
    public class ModelContainer
    {
        public IValueModel ValueModel;
        public ModelContainer() { }
        public ModelContainer(IValueModel valueModel) { ValueModel = valueModel; }
    }
}
