/*
 * Delegate that picks a Brush for a value of type T; it is contravariant in T.
 */
using System.Drawing;

namespace SelsaTra.Messager
{
    public delegate Brush BrushSelector<in T>(T arg);
}
