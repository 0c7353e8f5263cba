/*
 * Exposes an icon loaded from this assembly's embedded manifest resources as a System.Drawing
 * Icon, rebuilt on every property read.
 */
using System.Drawing;
using System.IO;

namespace Solredex.CC.AppResource.Properties
{
    /// <summary>
    /// 程序资源：Logo 为嵌入程序集的 Logo.ico（空白占位图标，原图缺失）
    /// </summary>
    public static class Resources
    {
        public static Icon Logo
        {
            get
            {
                // The resource name has to match the embedded file's full manifest name, including
                // the namespace prefix.
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Solredex.CC.AppResource.Logo.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
