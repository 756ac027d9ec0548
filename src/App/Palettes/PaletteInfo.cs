namespace App.Palettes
{
    /// <summary>
    /// One entry of the palette table; the grid makes a column for each property.
    /// </summary>
    public class PaletteInfo
    {
        public bool check { get; set; }

        public int CodeValue { get; set; }
    }
}
