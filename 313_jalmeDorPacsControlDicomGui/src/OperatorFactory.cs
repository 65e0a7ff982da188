/*
 * Maps a VbShapeOperator value to a new operator bound to the given view box; callers pick a
 * behavior by enum value and then call Operator() on the result. Each call builds a fresh
 * instance, so state that must last between calls lives in static fields or in the view box
 * itself. Values without a case get a NoneOperator, so Create never returns null.
 */
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public class OperatorFactory
    {
        /// <summary>
        /// This switch is where an enum value is tied to a class. An operator type without a case
        /// here is handed back as NoneOperator.
        /// </summary>
        public static clsVbOperator Create(VbShapeOperator operatorType, ctlViewBox viewBox)
        {
            clsVbOperator result = null;
            switch (operatorType)
            {
                case VbShapeOperator.BugnosColor: result = new BugnosOperator(viewBox); break;
                case VbShapeOperator.ClearBugnosColor: result = new ClearBugnosColorOperator(viewBox); break;
                // SetWinWidth is the drag-driven ChangeWinWidthOperator with its threshold, while
                // SetWinWidthAll needs no drag and calls SetWindowAll at once.
                case VbShapeOperator.SetWinWidth: result = new ChangeWinWidthOperator(viewBox); break;
                case VbShapeOperator.SetWinWidthAll: result = new SetWinWidthAllOperator(viewBox); break;
                case VbShapeOperator.ScaleImage: result = new ScaleImageOperator(viewBox); break;
                case VbShapeOperator.ScaleOffSetAll: result = new ScaleOffSetAllOperator(viewBox); break;
                case VbShapeOperator.AutoFit: result = new AutoFitOperator(viewBox); break;
                case VbShapeOperator.RevertImage: result = new RevertImageOperator(viewBox); break;
                case VbShapeOperator.ClearImageAll: result = new ClearImageAllOperator(viewBox); break;
                case VbShapeOperator.DeleteShape: result = new DelteShapeOperator(viewBox); break;
                case VbShapeOperator.DeleteShapeAll: result = new DeleteShapeAllOperator(viewBox); break;
                case VbShapeOperator.OpenFile: result = new OpenFileOperator(viewBox); break;
                case VbShapeOperator.Save: result = new SaveOperator(viewBox); break;
                case VbShapeOperator.DBFile: result = new DBFileOperator(viewBox); break;
                case VbShapeOperator.RotateLeft: result = new RotateLeftOperator(viewBox); break;
                case VbShapeOperator.RotateRight: result = new RotateRightOperator(viewBox); break;
                case VbShapeOperator.MirrorHorizontal: result = new MirrorHorizontalOperator(viewBox); break;
                case VbShapeOperator.MirrorVertical: result = new MirrorVerticalOperator(viewBox); break;
                case VbShapeOperator.DisplyMackObject: result = new DisplyMackObjectOperator(viewBox); break;
                case VbShapeOperator.DisplayDicomInfo: result = new DisplayDicomInfoOperator(viewBox); break;
                case VbShapeOperator.SetLayout: result = new SetLayoutOperator(viewBox); break;
                case VbShapeOperator.Calculator: result = new CalculatorOperator(viewBox); break;
                case VbShapeOperator.SendReport: result = new SendReportOperator(viewBox); break;
                case VbShapeOperator.ReversedPhase: result = new ReversedPhaseOperator(viewBox); break;
                case VbShapeOperator.SetDicomTextFont: result = new SetDicomTextFontOperator(viewBox); break;
                case VbShapeOperator.SetDefaultWinWidth: result = new SetDefaultWinWidthOperator(viewBox); break;
                case VbShapeOperator.Play: result = new PlayOperator(viewBox); break;
                case VbShapeOperator.SelectAllImage: result = new SelectAllImageOperator(viewBox); break;
                // WindowLevel applies a preset looked up by the command's Tag, while
                // SetDefaultWinWidth opens the dialog for choosing values.
                case VbShapeOperator.WindowLevel: result = new SetWindowLevelOperator(viewBox); break;
                case VbShapeOperator.Comment: result = new CommentOperator(viewBox); break;

                case VbShapeOperator.Magnifier: result = new MagnifierOperator(viewBox); break;

                case VbShapeOperator.MagnifierSetting: result = new MagnifierSettingOperator(viewBox); break;

                case VbShapeOperator.BurnActiveShape: result = new BurnActiveShape(viewBox); break;

                case VbShapeOperator.Megre: result = new SetMegreOperator(viewBox); break;

                case VbShapeOperator.RemoveMerge: result = new RemoveMerge(viewBox); break;

                case VbShapeOperator.DisplyAnnotationText: result = new DisplayAnnotationText(viewBox); break;
            }
            if (result == null)
            {
                result = new NoneOperator(viewBox);
             }
            return result;
        }
    }
}
