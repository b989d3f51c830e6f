using System.IO;

namespace Selneza.Asp.Pages.Production.Properties
{
    /// <summary>
    /// The project's resources: the Code 39 font that BarCode39 draws with.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] FREE3OF9
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("FREE3OF9.ttf"))
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }
    }
}
