namespace App.Palettes
{
    internal class Strings
    {
        internal static readonly byte[] embeddedBytes;
        /// <summary>
        /// Reads the resource named as the assembly's simple name written twice, e.g. "Tool" gives
        /// "ToolTool".
        /// </summary>
        static Strings()
        {
            if (embeddedBytes != null)
            {
                return;
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + assembly.GetName().Name);
            embeddedBytes = PaletteDefaults.av(stream);
        }

    }
}
