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
            embeddedBytes = PaletteDefaults.ReadAllBytes(stream);
        }

        /// <summary>
        /// Stand-in for the program's string decoder. The strings it gives are hidden in a
        /// resource that this project does not hold, so it decodes nothing and reads nothing: it
        /// returns "#" followed by the number, e.g. ak(560) gives "#560".
        /// </summary>
        internal static string ak(int id)
        {
            return "#" + id;
        }

    }
}
