/*
 * Loads four bitmaps by name from the resource set embedded in this assembly.
 */
using System.Drawing;
using System.Resources;

namespace LORVOTRO.ArabicBible.Windows.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's full name; otherwise GetObject throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager _resourceManager = new ResourceManager("LORVOTRO.ArabicBible.Windows.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap edit_on
        {
            // Each read goes back to GetObject and casts the result; a name missing from the set
            // returns null.
            get { return (Bitmap)_resourceManager.GetObject("edit_on"); }
        }

        internal static Bitmap edit_off
        {
            get { return (Bitmap)_resourceManager.GetObject("edit_off"); }
        }

        internal static Bitmap mid
        {
            get { return (Bitmap)_resourceManager.GetObject("mid"); }
        }

        internal static Bitmap closeAr
        {
            get { return (Bitmap)_resourceManager.GetObject("closeAr"); }
        }
    }
}
