namespace App.Palettes
{
    /// <summary>
    /// The shared palette table. Every entry starts ticked and each code appears once.
    /// </summary>
    public class PaletteTable
    {
        public static PaletteInfo[] Palettes = new PaletteInfo[]
        {
            new PaletteInfo { check = true, CodeValue = 0x01 },
            new PaletteInfo { check = true, CodeValue = 0x02 },
            new PaletteInfo { check = true, CodeValue = 0x05 },
            new PaletteInfo { check = true, CodeValue = 0x0C },
            new PaletteInfo { check = true, CodeValue = 0x10 },
            new PaletteInfo { check = true, CodeValue = 0x1A },
            new PaletteInfo { check = true, CodeValue = 0x2F },
            new PaletteInfo { check = true, CodeValue = 0x40 },
        };

        /// <summary>
        /// Codes of the entries hidden by default; each one is in Palettes.
        /// </summary>
        public static int[] DefaultCodes = new int[] { 0x1A, 0x2F };

        /// <summary>
        /// The index of the entry whose CodeValue equals code, or -1 when no entry does.
        /// </summary>
        public static int IndexOfCode(PaletteInfo[] palettes, int code)
        {
            for (var index = 0; index < palettes.Length; ++index)
            {
                if (palettes[index].CodeValue == code)
                {
                    return index;
                }
            }

            return -1;
        }
    }
}
