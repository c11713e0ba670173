namespace Ixririo.Pulldown.Removal
{
    /// <summary>
    /// The preset compressors with a default VirtualDub compression script.
    /// </summary>
    public enum SupportedCompressors : int
    {
        /// <summary>
        /// The numeric values are explicit so stored or cast integers keep mapping to the same
        /// presets; Custom has no preset script of its own.
        /// </summary>
        Custom = 0,
        Uncompressed = 1,
        LagarithLossless = 2,
        Huffyuv = 3,
        WMV9 = 4,
        CineformLowHD = 5,
        CineformMediumHD = 6,
        CineformHighHD = 7,
        CineformHigherHD = 8,
    }
}
