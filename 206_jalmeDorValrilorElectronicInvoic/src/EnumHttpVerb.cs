/*
 * Names the four HTTP verbs as an enum with fixed integer values.
 */
namespace jalmeDor.Valrilor.ElectronicInvoice
{
    public enum EnumHttpVerb
    {
        /// <summary>
        /// Explicit values keep each verb's number stable even if members are reordered.
        /// </summary>
        GET = 0,
        POST = 1,
        PUT = 2,
        DELETE = 3
    }
}
