namespace AlteDor.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The images of Resources.resx (blank placeholders for the art).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AlteDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap main_back_null
        {
            get { return (Bitmap)ResourceManager.GetObject("main_back_null", Culture); }
        }

        internal static Bitmap messagebox
        {
            get { return (Bitmap)ResourceManager.GetObject("messagebox", Culture); }
        }

        internal static Bitmap wheel
        {
            get { return (Bitmap)ResourceManager.GetObject("wheel", Culture); }
        }
    }
}
