// Stand-in for the enumerations of the Excel automation interop (Interop.Excel.dll) that the code names.
namespace Excel
{
    public enum XlDirection
    {
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
        xlUp = -4162
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121,
        xlShiftToRight = -4161
    }

    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATWorksheet = -4167
    }
}
