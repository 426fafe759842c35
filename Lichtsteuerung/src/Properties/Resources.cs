using System.Drawing;
using System.Resources;

namespace Lichtsteuerung.Properties
{
    /// <summary>
    /// The program's images from Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource name, or every getter fails with
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("Lichtsteuerung.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// GetObject returns null for an unknown name, so a getter can return null.
        /// </summary>
        internal static Bitmap Play { get { return (Bitmap)resourceManager.GetObject("Play"); } }
        internal static Bitmap Stop { get { return (Bitmap)resourceManager.GetObject("Stop"); } }
        internal static Bitmap PauseNormalicon { get { return (Bitmap)resourceManager.GetObject("PauseNormalicon"); } }
        internal static Bitmap stateblaugruen { get { return (Bitmap)resourceManager.GetObject("stateblaugruen"); } }
        internal static Bitmap stateblaugruenrot { get { return (Bitmap)resourceManager.GetObject("stateblaugruenrot"); } }
    }
}
