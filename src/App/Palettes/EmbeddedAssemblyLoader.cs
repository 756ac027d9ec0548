/*
 * At type initialization, looks for a manifest resource named exactly like the executing
 * assembly's simple name, reads its bytes through PaletteDefaults.ReadAllBytes and loads them as
 * an assembly kept in a static field.
 */
namespace App.Palettes
{
    internal class EmbeddedAssemblyLoader
    {
        private static readonly System.Reflection.Assembly loadedAssembly;

        static EmbeddedAssemblyLoader()
        {
            if (loadedAssembly != null)
            {
                return;
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string assemblyName = assembly.GetName().Name;
            var resourceNames = assembly.GetManifestResourceNames();
            for (var index = 0; index < resourceNames.Length; ++index)
            {
                string resourceName = resourceNames[index];
                // Only the first matching name is used, since the loop returns right after
                // loading; with no match the field stays null.
                if (assemblyName == resourceName)
                {
                    System.IO.Stream stream = assembly.GetManifestResourceStream(assemblyName);
                    byte[] bytes = PaletteDefaults.ReadAllBytes(stream);
                    loadedAssembly = System.Reflection.Assembly.Load(bytes);
                    return;
                }
            }
        }
    }
}
