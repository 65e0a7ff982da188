/*
 * Internal three-valued enum in the Messager namespace: Middle, Inner and Outer.
 */
namespace SelsaTra.Messager
{
    internal enum Direction
    {
        Middle,
        Inner,
        Outer
    }
}
