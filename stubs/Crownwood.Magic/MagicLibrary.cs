// Stand-in for the root namespace of the Crownwood Magic library (MagicLibrary.dll) that the code
// imports with "using MagicLibrary;". The library's types live under Crownwood.Magic.*; nothing
// of this namespace is called.
namespace MagicLibrary
{
    internal static class clsMagicLibrary
    {
        internal const string m_strAssemblyName = "MagicLibrary";
    }
}
