using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 禁用样式的平面按钮列
/// </summary>
public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
{
    /// <summary>
    /// Every cell this column creates is cloned from this template, and Clone carries Enabled over,
    /// so new rows start enabled.
    /// </summary>
    public DataGridViewDisableButtonColumn()
    {
        this.CellTemplate = new DataGridViewDisableButtonCell();
    }
}

/// <summary>
/// 禁用样式的平面按钮单元格
/// </summary>
public class DataGridViewDisableButtonCell : DataGridViewButtonCell
{
    private bool enabledValue;

    /// <summary>
    /// Setting this only stores the flag and does not repaint, so the grid shows the new state on
    /// its next paint of the cell. Only Paint reads the flag; clicks are not blocked here.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return enabledValue;
        }
        set
        {
            this.enabledValue = value;
        }
    }

    // Override the Clone method so that the Enabled property is copied.
    public override object Clone()
    {
        DataGridViewDisableButtonCell cell =
            (DataGridViewDisableButtonCell)base.Clone();
        cell.Enabled = this.Enabled;
        return cell;
    }

    // By default, enable the button cell.
    public DataGridViewDisableButtonCell()
    {
        this.enabledValue = true;
    }

    /// <summary>
    /// A disabled cell is drawn entirely here and base.Paint is not called, so it gets no hover,
    /// pressed or focus drawing. An enabled cell is painted exactly like a standard button cell.
    /// </summary>
    protected override void Paint(Graphics graphics,
        Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
        DataGridViewElementStates elementState, object value,
        object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {

        if (!this.enabledValue)
        {
            // Draw the cell background, if specified.
            if ((paintParts & DataGridViewPaintParts.Background) ==
                DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground =
                    new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }

            // Draw the cell borders, if specified.
            if ((paintParts & DataGridViewPaintParts.Border) ==
                DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                    advancedBorderStyle);
            }

            // Calculate the area in which to draw the button.
            Rectangle buttonArea = cellBounds;
            Rectangle buttonAdjustment =
                this.BorderWidths(advancedBorderStyle);
            // BorderWidths puts the left, top, right and bottom widths in X, Y, Width and Height.
            // The button is offset by the left and top widths and shrunk by the right and bottom
            // ones.
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;

            // Draw the disabled button. 
            ButtonRenderer.DrawButton(graphics, buttonArea,
                System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

            // Draw the disabled button text. 
            if (this.FormattedValue is String)
            {
                // Only string values get a caption. It uses the grid's font, not the cell style's
                // font, in the system grey text colour.
                TextRenderer.DrawText(graphics, (string)this.FormattedValue,
                    this.DataGridView.Font, buttonArea, SystemColors.GrayText);
            }
        }
        else
        {
            // The button cell is enabled, so let the base class 
            // handle the painting.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                elementState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
