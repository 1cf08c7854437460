/*
 * Loads bitmaps embedded as manifest resources of the executing assembly, matching the complete
 * resource name exactly and returning null when no resource has that name.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace CEDLL
{
    public static class ImageObject
    {
        public static Bitmap GetResBitmap(string str)
        {
            Stream stream = FindStream(str);
            if (stream == null)
                return null;
            return new Bitmap(stream);
        }
        static Stream FindStream(string str)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string[] names = assembly.GetManifestResourceNames();
            foreach (string name in names)
            {
                // The comparison is exact and case-sensitive against the full manifest name.
                if (name == str)
                    return assembly.GetManifestResourceStream(name);
            }
            return null;
        }

    }
}
