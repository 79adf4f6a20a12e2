using System.Drawing;
using System.Resources;

namespace VelmeTia.Properties
{
    /// <summary>
    /// Strongly typed access to the images of Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("VelmeTia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap cancel { get { return (Bitmap)ResourceManager.GetObject("cancel"); } }
        internal static Bitmap find { get { return (Bitmap)ResourceManager.GetObject("find"); } }
        internal static Bitmap network1 { get { return (Bitmap)ResourceManager.GetObject("network1"); } }
        internal static Bitmap valide { get { return (Bitmap)ResourceManager.GetObject("valide"); } }
    }
}
