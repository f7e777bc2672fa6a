/*
 * Reads a resource embedded in this assembly by copying its manifest stream into a memory stream
 * each time the property is read.
 */
using System.IO;

namespace ralvarex.Properties
{
    /// <summary>
    /// Reads the resources embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] JapanColor2001Uncoated
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("JapanColor2001Uncoated"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    // Each read builds a new array, so callers may change it without affecting
                    // later reads.
                    return bytes.ToArray();
                }
            }
        }
    }
}
