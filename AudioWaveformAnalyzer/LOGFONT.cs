using System.Drawing;
using System.Runtime.InteropServices;

namespace AudioWaveformAnalyzer
{
    /// <summary>
    /// Managed mirror of the Win32 LOGFONT, filled by Font.ToLogFont. The engine gets its fields
    /// as ADJ_LOGFONT_DLL and the face name apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal class LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;

        /// <summary>
        /// Builds the Font that lf describes (face, height, weight, italic, underline, strike-out,
        /// charset). Stands in for Font.FromLogFont, which throws for this class under Mono.
        /// </summary>
        internal static Font ToFont(LOGFONT lf)
        {
            var style = FontStyle.Regular;
            if (lf.lfWeight >= 600)
                style |= FontStyle.Bold;
            if (lf.lfItalic != 0)
                style |= FontStyle.Italic;
            if (lf.lfUnderline != 0)
                style |= FontStyle.Underline;
            if (lf.lfStrikeOut != 0)
                style |= FontStyle.Strikeout;

            string face = string.IsNullOrEmpty(lf.lfFaceName) ? FontFamily.GenericSansSerif.Name : lf.lfFaceName;

            // 0 asks for the default height.
            if (lf.lfHeight == 0)
                return new Font(face, SystemFonts.DefaultFont.Size, style, SystemFonts.DefaultFont.Unit, lf.lfCharSet);

            // Negative: the character (em) height in pixels. Positive: the cell height, which also
            // holds the internal leading, so the em size is scaled down by the family's metrics.
            var font = new Font(face, System.Math.Abs(lf.lfHeight), style, GraphicsUnit.Pixel, lf.lfCharSet);
            if (lf.lfHeight < 0)
                return font;

            FontFamily family = font.FontFamily;
            float emSize = lf.lfHeight * (float)family.GetEmHeight(style) /
                           (family.GetCellAscent(style) + family.GetCellDescent(style));
            font.Dispose();
            return new Font(face, emSize, style, GraphicsUnit.Pixel, lf.lfCharSet);
        }
    }
}
