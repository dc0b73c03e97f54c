/*
 * Loads the program logo from the assembly resource named Logo.ico, building a new Icon and
 * disposing the resource stream on each read of the property.
 */
using System.Drawing;
using System.IO;

namespace Solredex.CC.AppResource.Properties
{
    /// <summary>
    /// 程序资源
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// 程序Logo图标，读自嵌入的 Logo.ico
        /// </summary>
        public static Icon Logo
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Logo.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
