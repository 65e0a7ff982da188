/*
 * Names three origins; PACSS has value 0 and so is the default.
 */
namespace jalmeDor.Pacs.ValueObject
{
    public enum ApplyOrigin
    {
        PACSS,
        OTHER,
        LIS
    }
}
