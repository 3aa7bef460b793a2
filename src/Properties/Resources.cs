/*
 * Exposes three bitmaps from the assembly's embedded resources. Each property looks up its image
 * by name through one shared ResourceManager on every access.
 */
using System.Drawing;
using System.Resources;

namespace Radio.Properties
{
    /// <summary>
    /// The images of Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("Radio.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Write => (Bitmap)resourceMan.GetObject("Write");

        internal static Bitmap Read => (Bitmap)resourceMan.GetObject("Read");

        internal static Bitmap HELP => (Bitmap)resourceMan.GetObject("HELP");
    }
}
