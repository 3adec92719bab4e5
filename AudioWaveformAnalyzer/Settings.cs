/*
 * Public settings structs for graphic items, buddy pictures and texts, the analyzer's general,
 * scrollbar, ruler and waveform parts, and the waveform scroller, all held as managed values:
 * Color, bool, float, short and the public enums. For WSCROLLER_SETTINGS, WaveformScroller copies
 * every field to and from the engine's own struct. It packs colours through the owner's
 * converters, bools as a short 1 or 0, and enums as their int values. Adding a field here
 * therefore needs a matching line in both directions there.
 */
using System.Drawing;

namespace AudioWaveformAnalyzer
{
    /// <summary>
    /// Settings of a vertical line item.
    /// </summary>
    public struct WANALYZER_VERTICAL_LINE
    {
        public Color color;
        public enumWaveformLineDashStyles nDashStyle;
        public short nWidth;
        public short nTranspFactor;
        /// <summary>
        /// Caps for the two ends of the line, each one of the nine enumLineCaps values.
        /// </summary>
        public enumLineCaps nHighCap;
        public enumLineCaps nLowCap;
        public enumLineDashCaps nDashCap;
    }

    /// <summary>
    /// Settings of a horizontal line item.
    /// </summary>
    public struct WANALYZER_HORIZONTAL_LINE
    {
        public Color color;
        /// <summary>
        /// Picks whether the line is drawn in the left or the right channel area.
        /// </summary>
        public enumHorizontalLineChannel nChannel;
        public enumWaveformLineDashStyles nDashStyle;
        public short nHeightInPix;
        public short nTranspFactor;
        public short nVertPosInPerc;
        public enumLineCaps nLeftCap;
        public enumLineCaps nRightCap;
        public enumLineDashCaps nDashCap;
    }

    /// <summary>
    /// Colours of a wave range item.
    /// </summary>
    public struct WANALYZER_WAVE_RANGE
    {
        public Color colorBack;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
    }

    /// <summary>
    /// Settings of a graphic item's buddy picture.
    /// </summary>
    public struct WANALYZER_BUDDY_PICTURE
    {
        public Color colorTransp;
        public short nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public short nResizeWidth;
        public short nResizeHeight;
        public bool bKeepVisible;
    }

    /// <summary>
    /// Settings of a graphic item's buddy text; the font goes separately.
    /// </summary>
    public struct WANALYZER_BUDDY_TEXT
    {
        public Color colorText;
        public Color colorTextOutline;
        public short nOutlineWidth;
        public short nTranspFactor;
        public enumBuddyAlignment nAlignment;
        public bool bKeepVisible;
    }

    /// <summary>
    /// General settings of the analyzer.
    /// </summary>
    public struct WANALYZER_GENERAL_SETTINGS
    {
        public bool bAppearance3d;
        public enumAnalyzerResolutions nResolution;
        public float fHorizontalZoomFactor;
        public float fVerticalZoomFactor;
        public short nPositionLineWidth;
        public enumWaveformLineDashStyles nPositionLineDashStyle;
        public Color colorPositionLine;
        public bool bPlaybackLineVisible;
        public short nPlaybackLineWidth;
        public enumWaveformLineDashStyles nPlaybackLineDashStyle;
        public Color colorPlaybackLine;
        public enumLineCaps nPositionLineHighCap;
        public enumLineCaps nPositionLineLowCap;
        public enumLineDashCaps nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        public enumLineCaps nPlaybackLineHighCap;
        public enumLineCaps nPlaybackLineLowCap;
        public enumLineDashCaps nPlaybackLineDashCap;
        public short nPlaybackLineTranspFactor;
        public bool bVerticalLinesOnTimeRuler;
        public bool bAutoRefresh;
    }

    /// <summary>
    /// Settings of the analyzer's scrollbars.
    /// </summary>
    public struct WANALYZER_SCROLLBARS_SETTINGS
    {
        public short nHeightInPixels;
        public enumWaveScrollbarType nType;
        /// <summary>
        /// A combination of enumGraphicItemMaskValues bits; 0 shows no graphic items, and for
        /// example 1 | 4 = 5 selects vertical lines and wave ranges.
        /// </summary>
        public enumGraphicItemMaskValues nGraphicItemsMask;
        public bool bVisibleTop;
        public bool bVisibleBottom;
        public Color colorBackground;
        public Color colorThumb;
        public Color colorVisibleRange;
        public enumScrollbarWaveVisibleRangeType nVisibleRangeType;
        public short nVisibleRangeTranspGlassFactor;
        public short nVisibleRangeLinesWidth;
        public enumTranspGlassType nTransparentGlassType;
        public short nTransparentGlassPos3D;
        public bool bTransparentGlassInvert3D;
    }

    /// <summary>
    /// Settings of the analyzer's rulers; the font goes separately.
    /// </summary>
    public struct WANALYZER_RULERS_SETTINGS
    {
        /// <summary>
        /// Chooses between a linear and a logarithmic amplitude ruler.
        /// </summary>
        public enumVolumeScales nAmplitudeScale;
        public bool bVisibleLeft;
        public bool bTicksLeft;
        public bool bVisibleRight;
        public bool bTicksRight;
        public bool bVisibleTop;
        public bool bTicksTop;
        public bool bVisibleBottom;
        public bool bTicksBottom;
        public Color colorBackground;
        public Color colorTicks;
        public Color colorText;
        public short nTopRulerHeightInPix;
        public short nBottomRulerHeightInPix;
        public short nVertRulerWidthInPix;
        public float fTimeTicksFrequencyInPix;
    }

    /// <summary>
    /// Settings of the analyzer's waveform.
    /// </summary>
    public struct WANALYZER_WAVEFORM_SETTINGS
    {
        /// <summary>
        /// One of four modes: both channels, left only, right only or the two mixed.
        /// </summary>
        public enumWaveformStereoModes nStereoVisualizationMode;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public Color colorWaveBackground;
        public bool bUseHalfColorsForPeaks;
        /// <summary>
        /// Has only SELECTION_MODE_DEFAULT (0), which a default-initialised struct already holds.
        /// </summary>
        public enumWaveformSelectionMode nSelectionMode;
        public Color colorWaveLineSelPeak;
        public Color colorWaveLineSelCenter;
        public Color colorWaveSelBackground;
        public Color colorTransparentGlass;
        public short nTransparentGlassFactor;
        public Color colorVolumeLevelLine;
        public Color colorTimeLine;
        public enumTranspGlassType nTransparentGlassType;
        public short nTransparentGlassPos3D;
        public bool bTransparentGlassInvert3D;
        public bool bDrawLinesOverWave;
    }

    /// <summary>
    /// Settings of a waveform scroller.
    /// </summary>
    public struct WSCROLLER_SETTINGS
    {
        public enumWaveformStereoModes nStereoVisualizationMode;
        public Color colorWaveLinePeak;
        public Color colorWaveLineCenter;
        public short nWaveLineIntensityFactor;
        public Color colorWaveBackground;
        public bool bUseHalfColorsForPeaks;
        /// <summary>
        /// WaveformScroller sends this to the engine as 1 when true and 0 when false, and reads it
        /// back as true only when the engine returns exactly 1.
        /// </summary>
        public bool bAppearance3d;
        public Color colorPositionLine;
        public Color colorBorder;
        public bool bPositionLineShow;
        public enumWaveformLineDashStyles nPositionLineDashStyle;
        public short nPositionLineWidth;
        public enumLineCaps nPositionLineHighCap;
        public enumLineCaps nPositionLineLowCap;
        public enumLineDashCaps nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        /// <summary>
        /// Same bit mask as the scrollbars' nGraphicItemsMask; it is sent to the engine as its int
        /// value, so 0 means no items.
        /// </summary>
        public enumGraphicItemMaskValues nGraphicItemsMask;
        /// <summary>
        /// Each step adds 15 ms, so the interval is (value + 1) × 15 ms; AUTO_UPDATE_60_MS is 3,
        /// giving (3 + 1) × 15 = 60 ms.
        /// </summary>
        public enumWaveScrollerAutoUpdate nUpdateSpeed;
    }
}
