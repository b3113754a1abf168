namespace KingdomOfDeath.Properties
{
    internal class Resources
    {
        internal static System.Drawing.Icon KoD
        {
            get { return new System.Drawing.Icon(typeof(Resources).Assembly.GetManifestResourceStream("KingdomOfDeath.Properties.KoD.ico")); }
        }
    }
}
