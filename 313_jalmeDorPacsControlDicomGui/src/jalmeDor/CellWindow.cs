
/*
 * Holds per-cell display settings: a width and center that each keep their first nonzero value,
 * plus a rotation integer and three public flags.
 */
namespace jalmeDor
{
    namespace Pacs.Control.Dicom.Gui
    {
        public class CellWindow
        {
            private float width;

            public float fltWidth
            {
                // Write-once rule: only a nonzero value given while the field is still zero is
                // stored, so setting 400 then 300 leaves 400, and setting 0 changes nothing.
                set
                {
                    if (width == 0 && value != 0)
                    {
                        width = value;
                    }
                }
                get
                {
                    return width;
                }
            }

            private float center;

            public float fltCenter
            {
                // Follows the same write-once rule as fltWidth.
                set
                {
                    if (center == 0 && value != 0)
                    {
                        center = value;
                    }
                }
                get
                {
                    return center;
                }
            }

            public int intRotate;

            public bool blnMirrorV;

            public bool blnMirrorH;

            public bool blnBugnosOperator;

            public CellWindow()
            {
                
            }
        }
    }
}
