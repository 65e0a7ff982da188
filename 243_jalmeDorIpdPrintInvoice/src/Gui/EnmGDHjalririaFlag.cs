/*
 * Enumeration of eight named flags numbered consecutively from 0 to 7.
 */
namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    public enum EnmGDHjalririaFlag
    {
        SY = 0,
        CP = 1,
        HY = 2,
        YX = 3,
        ZJ = 4,
        LJ = 5,
        F2 = 6,
        TS = 7,
    }
}
