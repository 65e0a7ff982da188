// Stand-in for Crownwood.Magic.Docking.State of the Crownwood Magic library (MagicLibrary.dll):
// the edge of the host form that a docked content is placed against.
namespace Crownwood.Magic.Docking
{
    public enum State
    {
        DockTop,
        DockBottom,
        DockLeft,
        DockRight
    }
}
