/*
 * Declares an empty internal class, visible only inside this assembly.
 */
namespace jalmeDor.Ipd.ValueObject
{
    internal class clsApplyforSingle
    {
    }
}
