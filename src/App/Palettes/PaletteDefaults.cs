namespace App.Palettes
{
    internal class PaletteDefaults
    {
        /// <summary>
        /// Reads the stream to its end into one array. A null stream, as for a resource that the
        /// assembly does not hold, gives null.
        /// </summary>
        internal static byte[] ReadAllBytes(System.IO.Stream stream)
        {
            if (stream == null)
            {
                return null;
            }

            using (var memory = new System.IO.MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
