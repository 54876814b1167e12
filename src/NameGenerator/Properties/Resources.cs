using System.Drawing;

namespace NameGenerator.Properties
{
    /// <summary>
    /// The program's resources. formIcon16.ico is a blank placeholder for the form icon.
    /// </summary>
    internal class Resources
    {
        internal static Icon formIcon16
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("NameGenerator.Properties.formIcon16.ico")); }
        }
    }
}
