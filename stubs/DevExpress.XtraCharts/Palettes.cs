// Stand-in for DevExpress.XtraCharts (not served by any registry): the predefined palettes, by name only.
// Written from the callers (047_BaseNurseReport ChartProperties reads Palettes.<name>.Name); no colours are kept.
namespace DevExpress.XtraCharts
{
    /// <summary>
    /// A named chart palette.
    /// </summary>
    public class Palette
    {
        private readonly string m_strName;

        public Palette(string name)
        {
            m_strName = name;
        }

        public string Name
        {
            get { return m_strName; }
        }
    }

    /// <summary>
    /// The predefined palettes.
    /// </summary>
    public static class Palettes
    {
        public static readonly Palette InAFog = new Palette("InAFog");
        public static readonly Palette Default = new Palette("Default");
        public static readonly Palette Apex = new Palette("Apex");
        public static readonly Palette Aspect = new Palette("Aspect");
        public static readonly Palette BlackAndWhite = new Palette("BlackAndWhite");
        public static readonly Palette Chameleon = new Palette("Chameleon");
        public static readonly Palette Civic = new Palette("Civic");
        public static readonly Palette Concourse = new Palette("Concourse");
        public static readonly Palette Equity = new Palette("Equity");
        public static readonly Palette Flow = new Palette("Flow");
        public static readonly Palette Foundry = new Palette("Foundry");
        public static readonly Palette Grayscale = new Palette("Grayscale");
        public static readonly Palette Median = new Palette("Median");
        public static readonly Palette Metro = new Palette("Metro");
        public static readonly Palette Module = new Palette("Module");
        public static readonly Palette NatureColors = new Palette("NatureColors");
        public static readonly Palette NorthernLights = new Palette("NorthernLights");
        public static readonly Palette Office = new Palette("Office");
        public static readonly Palette Opulent = new Palette("Opulent");
        public static readonly Palette Oriel = new Palette("Oriel");
        public static readonly Palette Origin = new Palette("Origin");
        public static readonly Palette Paper = new Palette("Paper");
        public static readonly Palette PastelKit = new Palette("PastelKit");
        public static readonly Palette Solstice = new Palette("Solstice");
        public static readonly Palette Technic = new Palette("Technic");
        public static readonly Palette TerracottaPie = new Palette("TerracottaPie");
        public static readonly Palette Mixed = new Palette("Mixed");
        public static readonly Palette TheTrees = new Palette("TheTrees");
        public static readonly Palette Trek = new Palette("Trek");
        public static readonly Palette Urban = new Palette("Urban");
        public static readonly Palette Verve = new Palette("Verve");
    }
}
