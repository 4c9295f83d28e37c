/*
 * The client's images. The logo is a blank placeholder icon embedded in the assembly.
 */
using System.Drawing;

namespace memberClient.Properties
{
    internal class Resources
    {
        internal static Icon logo_90_90
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("memberClient.Properties.logo_90_90.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
