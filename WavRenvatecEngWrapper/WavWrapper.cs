/*
 * Declares the managed shapes for a waveform analysis and display engine: value structs whose
 * field order and widths mirror the engine's settings records, two sequential-layout classes for
 * mouse action descriptions, and the wavWrapper interface that lists the engine calls. Most
 * analyzer calls take as their first argument the int id that WaveformAnalyzerCreate or
 * WaveformAnalyzerCreateDotNet receives through its ref parameter. Scroller calls take an IntPtr
 * scroller handle instead. Each settings Get has a Set over the same ref struct type, so a caller
 * can read a whole record, change some fields and pass the same variable back. Text comes back in
 * a caller-owned char[] paired with a length, and most calls return a short.
 */
using System;
using System.Runtime.InteropServices;

namespace WavRenvatecEngWrapper
{
    /// <summary>
    /// A C# struct gets sequential layout by default, so the fields sit in declaration order with
    /// natural alignment: two ints at offsets 0 and 4, two shorts at 8 and 10, nAlignment at 12 and
    /// bKeepVisible at 16, padded to 20 bytes. Reordering, retyping or inserting a field moves the
    /// later offsets the engine reads.
    /// </summary>
    internal struct WANALYZER_BUDDY_TEXT_DLL
    {
        public int colorText;
        public int colorTextOutline;
        public short nOutlineWidth;
        public short nTranspFactor;
        public int nAlignment;
        /// <summary>
        /// A two-byte flag rather than a bool, so it fills exactly the short slot; BuddyTextSet,
        /// BuddyTextSetParams and BuddyTextGetParams all pass this struct by ref.
        /// </summary>
        public short bKeepVisible;
    }

    /// <summary>
    /// Record read and written whole by WaveformAnalyzerGetGeneralSettings and
    /// WaveformAnalyzerSetGeneralSettings. Mixing shorts and ints adds padding: bAppearance3d takes
    /// bytes 0 and 1, two pad bytes follow so nResolution starts at 4, and the struct totals 76
    /// bytes.
    /// </summary>
    internal struct WANALYZER_GENERAL_SETTINGS_DLL
    {
        public short bAppearance3d;
        public int nResolution;
        /// <summary>
        /// The zoom factors are 4-byte floats, while WaveformAnalyzerSetVerticalZoomFactor takes a
        /// short named as a percentage, so the two are declared with different types.
        /// </summary>
        public float fHorizontalZoomFactor;
        public float fVerticalZoomFactor;
        /// <summary>
        /// Position-line and playback-line settings form two parallel groups of width, dash style,
        /// color, caps and transparency, but the caps and transparency of the position line come
        /// only after both colors, and only the playback group has a visibility flag.
        /// </summary>
        public short nPositionLineWidth;            /* In pixels */
        public int nPositionLineDashStyle;
        public int colorPositionLine;
        public short bPlaybackLineVisible;
        public short nPlaybackLineWidth;            /* In pixels */
        public int nPlaybackLineDashStyle;
        public int colorPlaybackLine;
        public int nPositionLineHighCap;
        public int nPositionLineLowCap;
        public int nPositionLineDashCap;
        public short nPositionLineTranspFactor;
        public int nPlaybackLineHighCap;
        public int nPlaybackLineLowCap;
        public int nPlaybackLineDashCap;
        public short nPlaybackLineTranspFactor;
        public short bVerticalLinesOnTimeRuler;
        public short bAutoRefresh;
    };

    /// <summary>
    /// Passed by ref to the HorizontalLine AddEx, SetParamsEx and GetParamsEx calls; nChannel is an
    /// int here although WaveformAnalyzerGraphicItemHorizontalLineAdd takes its channel as a short.
    /// </summary>
    internal struct WANALYZER_HORIZONTAL_LINE_DLL
    {
        public int color;
        public int nChannel;
        public int nDashStyle;
        public short nHeightInPix;
        public short nTranspFactor;         /* Transparency factor (0 - 100)  */
        /// <summary>
        /// Worked values: 0 places the line at the top edge, 100 at the bottom and 50 halfway down.
        /// </summary>
        public short nVertPosInPerc;        /* From top to bottom (0 - 100)   */
        public int nLeftCap;
        public int nRightCap;
        public int nDashCap;
    };

    /// <summary>
    /// Used by the rulers Get and Set calls. Set takes this record plus an int font handle, while
    /// Get also fills an ADJ_LOGFONT_DLL and a face-name buffer, so the font is read back in a
    /// different form than it is written. Layout: nAmplitudeScale at 0, eight shorts over bytes 4
    /// to 19, three colors at 20, 24 and 28, three shorts at 32 to 37, two pad bytes, then the
    /// float at 40, 44 bytes in all.
    /// </summary>
    internal struct WANALYZER_RULERS_SETTINGS_DLL
    {
        public int nAmplitudeScale;
        /// <summary>
        /// Each side has a visibility flag followed by a ticks flag, in left, right, top, bottom
        /// order; each flag is its own short, not a bit.
        /// </summary>
        public short bVisibleLeft;
        public short bTicksLeft;
        public short bVisibleRight;
        public short bTicksRight;
        public short bVisibleTop;
        public short bTicksTop;
        public short bVisibleBottom;
        public short bTicksBottom;
        public int colorBackground;
        public int colorTicks;
        public int colorText;
        public short nTopRulerHeightInPix;
        public short nBottomRulerHeightInPix;
        public short nVertRulerWidthInPix;
        /// <summary>
        /// A float, so a fractional spacing such as 12.5 pixels between time ticks can be given.
        /// </summary>
        public float fTimeTicksFrequencyInPix;
    };

    /// <summary>
    /// Passed by ref to WaveformAnalyzerGetScrollbarsSettings and
    /// WaveformAnalyzerSetScrollbarsSettings. The fields noted as relevant only for some nType
    /// values are still always present, so the layout stays the same whichever type is chosen.
    /// </summary>
    internal struct WANALYZER_SCROLLBARS_SETTINGS_DLL
    {
        public short nHeightInPixels;                    /* Total height of the scrollbars                     */

        public int nType;                                /* SCROLLBAR_TYPE_FLAT or SCROLLBAR_TYPE_3D          */

        /// <summary>
        /// Being a mask, several item kinds combine with bitwise OR; the scroller settings and the
        /// analyzer mask calls also carry their masks as ints.
        /// </summary>
        public int nGraphicItemsMask;                    /* 0 meaning no graphic items in scrollbars. Use the */
                                                         /* SCROLLBAR_GRAPHIC_ITEMS_xxx defines to indicate   */
                                                         /* which types of graphic items to display           */

        public short bVisibleTop;                        /* Flags to specifiy which scrollbar to show         */
        public short bVisibleBottom;

        /// <summary>
        /// As an int, -1 has all 32 bits set, so it differs from every value in the 0x00bbggrr form
        /// given for WANALYZER_VERTICAL_LINE_DLL.color, whose top byte is zero.
        /// </summary>
        public int colorBackground;                      /* -1 to use the current color                       */
        public int colorThumb;                           /* -1 to use the current color                       */

        public int colorVisibleRange;
        public int nVisibleRangeType;                    /* SCROLLBAR_VISIBLE_RANGE_TYPE_xxx     (D)         */

        /* If nVisibleRangeType = SCROLLBAR_VISIBLE_RANGE_TYPE_WINDOW, the following parameters are considered  */
        public short nVisibleRangeTranspGlassFactor;     /* Relevant only if nType = SCROLLBAR_TYPE_TRANSPARENT_GLASS (D)  */
        public short nVisibleRangeLinesWidth;            /* Measured in pixels   (D)                                       */

        public short bEnabledDuringPlayback;

        /* Following parameters used only if nType = SCROLLBAR_TYPE_TRANSPARENT_GLASS          */
        public int nTransparentGlassType;                /* Transparent glass type (D)                        */
        public short nTransparentGlassPos3D;             /* Position of 3D edge (0 for upper, 1 for lower)    */
                                                         /* Relevant only if nType is GLASS_TYPE_3D           */
        public short bTransparentGlassInvert3D;          /* TRUE for inverted 3D edge effect, else FALSE      */
    };

    /// <summary>
    /// Used by the VerticalLine AddEx, SetParamsEx and GetParamsEx calls; 24 bytes: color and dash
    /// style at 0 and 4, width and transparency shorts at 8 and 10, then the three caps at 12, 16
    /// and 20.
    /// </summary>
    internal struct WANALYZER_VERTICAL_LINE_DLL
    {
        /// <summary>
        /// Worked examples of the stated format: pure red is 0x000000FF, pure green 0x0000FF00 and
        /// pure blue 0x00FF0000, the reverse of the usual RRGGBB order.
        /// </summary>
        public int color;                               /* 0x00bbggrr format                                         */
        public int nDashStyle;                          /* PS_xxx values                                             */
        /// <summary>
        /// A short could hold up to 32767, but the stated range stops at 127.
        /// </summary>
        public short nWidth;                            /* in pixels             (1 <= nWidth  <= 127)               */
        public short nTranspFactor;                     /* 0 = opaque, 100 = full transparent  (0 <= nTranspF <= 100)*/

        public int nHighCap;                            /* LineCapFlat, LineCapSquare, LineCapRound, etc.            */
        public int nLowCap;                             /* LineCapFlat, LineCapSquare, LineCapRound, etc.            */
        public int nDashCap;                            /* DashCapFlat, DashCapRound or DashCapTriangle              */
    };

    /// <summary>
    /// Record for WaveformAnalyzerGetWaveSettings and WaveformAnalyzerSetWaveSettings. Its first
    /// six fields match WSCROLLER_SETTINGS_DLL in name, type and order, so the look of the wave is
    /// described the same way for the analyzer and the scroller.
    /// </summary>
    internal struct WANALYZER_WAVEFORM_SETTINGS_DLL
    {
        public int nStereoVisualizationMode;            /* SV_STEREO_SEPARATE or SV_STEREO_MERGED                 */
        public int colorWaveLinePeak;                   /* Waveform lines's color for the PEAK Area               */
        public int colorWaveLineCenter;                 /* Waveform lines's color for the CENTER Area             */
        public short nWaveLineIntensityFactor;          /* 0-100 %. How sharply will be drawn the waveform        */
        public int colorWaveBackground;                 /* Waveform visualization background color                */
        public short bUseHalfColorsForPeaks;            /* 0=FALSE, 1=TRUE                                        */

        /// <summary>
        /// The obsolete fields still occupy their slots; removing them would shift
        /// colorVolumeLevelLine and every field after it, and a Set call would then hand the engine
        /// misplaced values.
        /// </summary>
        public int nSelectionMode;                      /* Obsolete. Must be equal to SELECTION_MODE_DEFAULT      */
        public int colorWaveLineSelPeak;                /* Obsolete.                                              */
        public int colorWaveLineSelCenter;              /* Obsolete.                                              */
        public int colorWaveSelBackground;              /* Obsolete.                                              */
        public int colorTransparentGlass;               /* Obsolete.                                              */
        public short nTransparentGlassFactor;           /* Obsolete.                                              */

        public int colorVolumeLevelLine;                /* Color of the vertical lines for levels (currently 8)   */
        public int colorTimeLine;                       /* Color of the vertical lines for the time rule          */

        /*  Following parameters used only if nType = SCROLLBAR_TYPE_TRANSPARENT_GLASS                   */
        public int nTransparentGlassType;               /* 3D type of the transparent glass                       */
        public short nTransparentGlassPos3D;            /* Position of the 3D edge (0 for upper, 1 for lower)     */
        public short bTransparentGlassInvert3D;         /* TRUE for inverted 3D edge effect, else FALSE           */

        public short bDrawLinesOverWave;                /* TRUE to draw all lines, vertical and horizontal, over the
                                                           waveform, FALSE to display them behind the waveform    */
    };

    /// <summary>
    /// Three ints and no padding, 12 bytes. It is used by the WaveRange AddEx, SetParamsEx and
    /// GetParamsEx calls, whereas the non-Ex WaveRange calls take a single colorWave instead of
    /// separate peak and center colors.
    /// </summary>
    internal struct WANALYZER_WAVE_RANGE_DLL
    {
        public int colorBack;                           /* Background color of the range's area                   */
        public int colorWaveLinePeak;                   /* Waveform lines's color for the PEAK Area               */
        public int colorWaveLineCenter;                 /* Waveform lines's color for the CENTER Area             */
    };

    /// <summary>
    /// Record for WaveformScrollerSettingsGet and WaveformScrollerSettingsSet, addressed by
    /// scroller handle rather than analyzer id. Its position-line block resembles the one in
    /// WANALYZER_GENERAL_SETTINGS_DLL, but it adds bPositionLineShow and puts dash style before
    /// width, so the two records cannot be copied into each other by layout.
    /// </summary>
    internal struct WSCROLLER_SETTINGS_DLL
    {
        public int nStereoVisualizationMode;            /* SV_STEREO_SEPARATE or SV_STEREO_MERGED                 */
        public int colorWaveLinePeak;                   /* Waveform lines's color for the PEAK Area               */
        public int colorWaveLineCenter;                 /* Waveform lines's color for the CENTER Area             */
        public short nWaveLineIntensityFactor;          /* 0-100 %. How sharply will be drawn the waveform        */
        public int colorWaveBackground;                 /* Waveform visualization background color                */
        public short bUseHalfColorsForPeaks;            /* 0=FALSE, 1=TRUE                                        */

        public short bAppearance3d;
        public int colorPositionLine;
        public int colorBorder;
        public short bPositionLineShow;
        public int nPositionLineDashStyle;              /* PS_xxx values                                          */
        public short nPositionLineWidth;                /* in pixels             (1 <= nWidth  <= 127)            */
        public int nPositionLineHighCap;                /* LineCapFlat, LineCapSquare, LineCapRound, etc.         */
        public int nPositionLineLowCap;                 /* LineCapFlat, LineCapSquare, LineCapRound, etc.         */
        public int nPositionLineDashCap;                /* DashCapFlat, DashCapRound or DashCapTriangle           */
        public short nPositionLineTranspFactor;         /* 0 = opaque, 100 = full transparent                     */

        /// <summary>
        /// The same int mask type that WaveformScrollerGraphicItemsMaskSet takes as nMask.
        /// </summary>
        public int nGraphicItemsMask;

        public int nUpdateSpeed;
        /// <summary>
        /// A float, like fVerticalZoomFactor in the general settings.
        /// </summary>
        public float fVerticalZoomFactor;
    };

    /// <summary>
    /// A mouse action of the analyzer or the scroller. A class, so the engine fills the caller's
    /// instance through the pointer it gets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class MOUSE_ACTION_DESC_2
    {
        /// <summary>
        /// Both mouse descriptors open with nAction, nFlags, xPos and yPos, so the two classes
        /// share the layout of their first 16 bytes.
        /// </summary>
        public int nAction;
        public uint nFlags;
        public int xPos;
        public int yPos;
        /// <summary>
        /// The press position is carried twice, once in pixels and once in milliseconds.
        /// </summary>
        public int nPressPosInPix;
        public int nPressPosInMs;
    };

    /// <summary>
    /// A mouse click on a graphic item; nAction holds the button.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class MOUSE_ACTION_DESC_3
    {
        public int nAction;
        public uint nFlags;
        public int xPos;
        public int yPos;
        /// <summary>
        /// A short, like the nUniqueId parameters of the graphic item calls, so it can be handed
        /// straight to them; the fields take 18 bytes, padded to 20.
        /// </summary>
        public short nUniqueIdGraphItem;
    };

    /// <summary>
    /// The Win32 LOGFONT without its face name, which travels as a separate string or buffer.
    /// </summary>
    internal struct ADJ_LOGFONT_DLL
    {
        /// <summary>
        /// Eight single-byte fields follow five ints, so no padding arises and the struct is 28
        /// bytes. BuddyTextSet pairs it with strFacename, while BuddyTextGet and
        /// WaveformAnalyzerGetRulersSettings pair it with a char buffer and a ref length.
        /// </summary>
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
    };

    /// <summary>
    /// Settings of a graphic item's buddy picture, used by the BuddyPicture Set and Params calls.
    /// </summary>
    internal struct WANALYZER_BUDDY_PICTURE_DLL
    {
        /// <summary>
        /// An int, then a short, then an int forces two pad bytes after nTranspFactor, giving
        /// offsets 0, 4, 8, 12, 14 and 16 and a 20-byte struct.
        /// </summary>
        public int colorTransp;
        public short nTranspFactor;
        public int nAlignment;
        /// <summary>
        /// The resize sizes are shorts, so they cannot exceed 32767.
        /// </summary>
        public short nResizeWidth;
        public short nResizeHeight;
        /// <summary>
        /// 0 or 1.
        /// </summary>
        public short bKeepVisible;
    };

    /// <summary>
    /// Data comes back through ref parameters or caller-owned arrays, and the return value is a
    /// short in most members. GetLastError, GetInternalBuild, CancelAnalyseSoundWaveform,
    /// GetSoundWaveformBitmap, WaveformAnalyzerGetRectangle, the scroller create and mouse calls
    /// and the three editor calls return int instead.
    /// </summary>
    internal interface wavWrapper
    {
        bool GetInitInfo(short nVersion, string szProductKey);
        bool GetInitInfoDotNet(short nVersion, string szProductKey, int handle);
        string GetVersion();
        int GetInternalBuild();

        /// <summary>
        /// Init takes a string and exit takes nothing, so exit cannot be aimed at a single analyzer
        /// id.
        /// </summary>
        bool DotNetInit(string szInitString);
        void DotNetExit();

        int GetLastError();

        /// <summary>
        /// Takes an nIndex rather than an analyzer id, and the device context is passed as an int.
        /// </summary>
        void DrawDesignTimeCtrlBackground(int nIndex, int hDC, int nWidthInPixels, int nHeightInPixels);

        /// <summary>
        /// The id arrives through the ref int; the DotNet variant's signature differs only by an
        /// extra background color.
        /// </summary>
        short WaveformAnalyzerCreate(int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight, ref int nAnalyzerUniqueId);
        short WaveformAnalyzerCreateDotNet(int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight, int colorBackGround, ref int nAnalyzerUniqueId);               
        short WaveformAnalyzerGetSoundDurationMs(int nAnalyzerUniqueId, ref int nDurationMs);
        short WaveformAnalyzerGetDisplayRange(int nAnalyzerUniqueId, ref int nBeginPosInMs, ref int nEndPosInMs);
        short WaveformAnalyzerGetSelection(int nAnalyzerUniqueId, ref bool bSelectionAvailable, ref int nStartSelectionInMs, ref int nEndSelectionInMs);
        short WaveformAnalyzerGetDisplayWidth(int nAnalyzerUniqueId, ref int nWidthInMs, ref int nWidthInPixels);
        /// <summary>
        /// The descriptor is passed as a class reference, not by ref, so the call cannot replace
        /// the instance and can only fill the one the caller allocated.
        /// </summary>
        short WaveformAnalyzerMouseActionGet2(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc);
        short WaveformAnalyzerMouseActionGet3(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_3 MouseActionDesc);
        short WaveformAnalyzerVerticalLineGetPosition(int nAnalyzerUniqueId, short nUniqueId, ref int nPosition);
        short WaveformAnalyzerMove(int nAnalyzerUniqueId, int dwX, int dwY, int dwWidth, int dwHeight);
        short WaveformAnalyzerShow(int nAnalyzerUniqueId, bool bShow);
        short WaveformAnalyzerDestroy(int nAnalyzerUniqueId);
        short WaveformAnalyzerRefresh(int nAnalyzerUniqueId);
        short AnalyzeSoundFromFile(int nAnalyzerUniqueId, string strPathname);
        /// <summary>
        /// The raw variant takes the sample format explicitly: encode mode, byte order, frequency
        /// and channel count, the same four values that ExternalSoundAnalysisStart takes.
        /// </summary>
        short AnalyzeSoundFromFileRaw(int nAnalyzerUniqueId, string strPathname, short nEncodeMode, bool bIsBigEndian, int nFrequency, int nChannels);

        int CancelAnalyseSoundWaveform(int nAnalyzerUniqueId);

        short DrawWaveformOnHDC(int nAnalyzerUniqueId, int hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight, short nWaveformType, bool bUseHalfColorsForPeaks, bool bShowVerticalLines, int nStartPosInMs, int nEndPosInMs);
        short CreateSoundWaveformOnSizedBitmap(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, short nWaveformType, string strFileName);
        short CreateSoundWaveformOnSizedBitmap2(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, short nWaveformType, string strFileName, short nFormat, int nFormatParameter);
        short GetSoundWaveformPeaksNum(int nAnalyzerUniqueId, ref int nPeaksNum);
        /// <summary>
        /// The fill calls take ref short to a single location for each of the min and max series.
        /// When a caller passes the first element of an array, no length travels with it, so the
        /// count from GetSoundWaveformPeaksNum, or from the ForRange variant for the same range, is
        /// what sizes those arrays.
        /// </summary>
        short GetSoundWaveformPeaks(int nAnalyzerUniqueId, ref short pPeaksMinDest, ref short pPeaksMaxDest, short nWaveformType);
        short GetSoundWaveformPeaksNumForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, ref int nPeaksNum);
        short GetSoundWaveformPeaksForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, ref short pPeaksMinDest, ref short pPeaksMaxDest, short nWaveformType);
        short GetSoundWaveformMinMaxPeakLevelsForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, ref float pPeakMinPerc, ref float pPeakMaxPerc, short nWaveformType);
        short GetSoundWaveformPeakDurationMs(int nAnalyzerUniqueId, ref float fPeakDuration);
        short GetSoundWaveformMaxPeaks(int nAnalyzerUniqueId, ref int pPeakLeft, ref int pPeakRight);
        int GetSoundWaveformBitmap(int nAnalyzerUniqueId);
        short SoundWaveformPeaksSave(int nAnalyzerUniqueId, string strPathname);
        short SoundWaveformPeaksLoad(int nAnalyzerUniqueId, string strPathname);
        /// <summary>
        /// Bundles, with the same types, the results that GetSoundWaveformPeaksNum,
        /// GetSoundWaveformPeakDurationMs and GetSoundWaveformMaxPeaks give one by one.
        /// </summary>
        short WaveformAnalyzerInfoGet(int nAnalyzerUniqueId, ref int nTotalPeaksDetected, ref float fPeakDurationInMs, ref int nMaxPeakLeft, ref int nMaxPeakRight);
        short WaveformAnalyzerFreeMemory(int nAnalyzerUniqueId);

        short WaveformAnalyzerSetDisplayRange(int nAnalyzerUniqueId, int nBeginPosInMs, int nEndPosInMs);
        short WaveformAnalyzerSetSelection(int nAnalyzerUniqueId, bool bSelectionAvailable, int nStartSelectionInMs, int nEndSelectionInMs);
        short WaveformAnalyzerScroll(int nAnalyzerUniqueId, int nPixels);
        short WaveformAnalyzerZoomToSelection(int nAnalyzerUniqueId, bool bRemoveSelectionAfterZoom);
        short WaveformAnalyzerZoomToFullSound(int nAnalyzerUniqueId);
        short WaveformAnalyzerZoom(int nAnalyzerUniqueId, short nZoomDirection);
        /// <summary>
        /// Cursor handles are IntPtr here, while device context, bitmap and font handles elsewhere
        /// in this interface are int.
        /// </summary>
        short WaveformAnalyzerSetCursors(int nAnalyzerUniqueId, short nCursorMode, IntPtr hCursorResize, IntPtr hCursorPan);
        short WaveformAnalyzerEnableSelection(int nAnalyzerUniqueId, bool bEnable);
        short WaveformAnalyzerSetBackPictureFromFile(int nAnalyzerUniqueId, string szPathname, short nMode);
        short WaveformAnalyzerSetBackPictureFromHandle(int nAnalyzerUniqueId, int hBitmap, short nMode);
        short WaveformAnalyzerSetVerticalZoomFactor(int nAnalyzerUniqueId, short nZoomPercentage);
        /// <summary>
        /// The rectangle comes back as left, top, width and height rather than right and bottom, so
        /// right = nLeft + nWidth; for example, left 10 and width 200 give a right edge of 210.
        /// </summary>
        int WaveformAnalyzerGetRectangle(int nAnalyzerUniqueId,short nIdRectangle, short nIdSecondary, ref int nLeft, ref int nTop, ref int nWidth, ref int nHeight);
        short WaveformAnalyzerEnableVertLineMouseMove(int nAnalyzerUniqueId, bool bEnable);
        short WaveformAnalyzerSetPositionLineWidth(int nAnalyzerUniqueId, short nWidthInPixels);
        short WaveformAnalyzerSetPlaybackLineWidth(int nAnalyzerUniqueId, short nWidthInPixels);
        /// <summary>
        /// These non-Ex calls take the look of the line as loose arguments.
        /// WaveformAnalyzerGraphicItemVerticalLineAddEx instead carries it in
        /// WANALYZER_VERTICAL_LINE_DLL, which also holds the cap fields.
        /// </summary>
        short WaveformAnalyzerGraphicItemVerticalLineAdd(int nAnalyzerUniqueId, string strFriendlyName, int nPosInMs, int color, short nMode, short nWidth, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemVerticalLineSetParams(int nAnalyzerUniqueId, short nUniqueId, int color, short nMode, short nWidth, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemHorizontalLineAdd(int nAnalyzerUniqueId, string strFriendlyName, int nBeginPosition, int nEndPosition, int color, short nMode, short nChannel, short nHeight, short nVertPosInPerc, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemHorizontalLineSetParams(int nAnalyzerUniqueId, short nUniqueId, int color, short nMode, short nChannel, short nHeight, short nVertPosInPerc, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemWaveRangeAdd(int nAnalyzerUniqueId, string strFriendlyName, int nBeginPosition, int nEndPosition, int colorBack, int colorWave, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemWaveRangeSetParams(int nAnalyzerUniqueId, short nUniqueId, int colorBack, int colorWave, short nTransparentFactor);
        short WaveformAnalyzerGraphicItemRemove(int nAnalyzerUniqueId, short nUniqueId);
        /// <summary>
        /// Get calls fill a caller-owned char[] and take its length by ref, so the call can write a
        /// length back; the matching Set calls take a plain string.
        /// </summary>
        short WaveformAnalyzerGraphicItemGetName(int nAnalyzerUniqueId, short nUniqueId, char[] pBuffer, ref int lenBuffer);
        short WaveformAnalyzerGraphicItemSetName(int nAnalyzerUniqueId, short nUniqueId, string strFriendlyName);
        short WaveformAnalyzerGraphicItemGetDescription(int nAnalyzerUniqueId, short nUniqueId, char[] pBuffer, ref int lenBuffer);
        short WaveformAnalyzerGraphicItemSetDescription(int nAnalyzerUniqueId, short nUniqueId, string strDescription);
        short WaveformAnalyzerGraphicItemPositionGet(int nAnalyzerUniqueId, short nUniqueId, ref int nBeginPosition, ref int nEndPosition);
        short WaveformAnalyzerGraphicItemPositionSet(int nAnalyzerUniqueId, short nUniqueId, int nBeginPosition, int nEndPosition);
        short WaveformAnalyzerGraphicItemVertPositionGet(int nAnalyzerUniqueId, short nUniqueId, ref int nPosition);
        short WaveformAnalyzerGraphicItemVertPositionSet(int nAnalyzerUniqueId, short nUniqueId, int nPosition);
        short WaveformAnalyzerGraphicItemShow(int nAnalyzerUniqueId, short nUniqueId, bool bShow);
        short WaveformAnalyzerGraphicItemGetType(int nAnalyzerUniqueId, short nUniqueId, ref short nType);
        short WaveformAnalyzerGraphicItemsLoad(int nAnalyzerUniqueId, string szPathname);
        short WaveformAnalyzerGraphicItemsSave(int nAnalyzerUniqueId, string szPathname);
        short WaveformAnalyzerGraphicItemsMaskSet(int nAnalyzerUniqueId, int nGraphicItemsMask);
        short WaveformAnalyzerEnableGraphicItemsMouseMove(int nAnalyzerUniqueId, int nGraphicItemsMask, bool bEnable);
        /// <summary>
        /// Items of one type are listed by pairing this count, reported through ref short, with
        /// WaveformAnalyzerGraphicItemUniqueIdGet, which maps a type and an index to an id.
        /// </summary>
        short WaveformAnalyzerGraphicItemsCountGet(int nAnalyzerUniqueId, short nType, ref short nCount);
        short WaveformAnalyzerGraphicItemUniqueIdGet(int nAnalyzerUniqueId, short nType, short nIndex, ref short nUniqueId);
        short WaveformAnalyzerGraphicItemsTypeShow(int nAnalyzerUniqueId, short nType, bool bShow);
        short WaveformAnalyzerGraphicItemsTypeRemove(int nAnalyzerUniqueId, short nType);
        /// <summary>
        /// Get and Set share one ref struct type, so the caller can fill a variable with Get, edit
        /// it and pass that same variable to Set.
        /// </summary>
        short WaveformAnalyzerGetGeneralSettings(int nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);
        short WaveformAnalyzerSetGeneralSettings(int nAnalyzerUniqueId, ref WANALYZER_GENERAL_SETTINGS_DLL config);
        short WaveformAnalyzerGetScrollbarsSettings(int nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);
        short WaveformAnalyzerSetScrollbarsSettings(int nAnalyzerUniqueId, ref WANALYZER_SCROLLBARS_SETTINGS_DLL config);
        short WaveformAnalyzerGetRulersSettings(int nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, ref ADJ_LOGFONT_DLL logfont, char[] pBuffer, ref int lenBuffer);
        short WaveformAnalyzerSetRulersSettings(int nAnalyzerUniqueId, ref WANALYZER_RULERS_SETTINGS_DLL config, int hFont);
        short WaveformAnalyzerGetWaveSettings(int nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);
        short WaveformAnalyzerSetWaveSettings(int nAnalyzerUniqueId, ref WANALYZER_WAVEFORM_SETTINGS_DLL config);
        short WaveformAnalyzerGraphicItemVerticalLineAddEx(int nAnalyzerUniqueId, string strFriendlyName, string strDescription, int nPosInMs, ref WANALYZER_VERTICAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemVerticalLineSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemVerticalLineGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_VERTICAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemHorizontalLineAddEx(int nAnalyzerUniqueId, string strFriendlyName, string strDescription, int nBeginPosition, int nEndPosition, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_HORIZONTAL_LINE_DLL pSettings);
        short WaveformAnalyzerGraphicItemWaveRangeAddEx(int nAnalyzerUniqueId, string strFriendlyName, string strDescription, int nBeginPosition, int nEndPosition, ref WANALYZER_WAVE_RANGE_DLL pSettings);
        short WaveformAnalyzerGraphicItemWaveRangeSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);
        short WaveformAnalyzerGraphicItemWaveRangeGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, ref WANALYZER_WAVE_RANGE_DLL pSettings);
        /// <summary>
        /// The buddy picture can be set from a path, from bytes with a separate byte count, or from
        /// an int bitmap handle, and each way takes the same settings struct.
        /// </summary>
        short WaveformAnalyzerGraphicItemBuddyPictureSet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, string szPathname, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(int nAnalyzerUniqueId, short nGraphicItemUniqueID, byte[] pBuffer, int lenBuffer, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(int nAnalyzerUniqueId, short nGraphicItemUniqueID, int hBitmap, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyPictureGet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, ref int hBitmap);
        short WaveformAnalyzerGraphicItemBuddyPictureSetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyPictureGetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, ref WANALYZER_BUDDY_PICTURE_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyTextSet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, string strText, ref WANALYZER_BUDDY_TEXT_DLL pSettings, ref ADJ_LOGFONT_DLL pLogfont, string strFacename);
        /// <summary>
        /// Text and face name come back in two caller-owned buffers, each with its own ref length.
        /// </summary>
        short WaveformAnalyzerGraphicItemBuddyTextGet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, char[] pBufferText, ref int lenBufferText, ref ADJ_LOGFONT_DLL pLogfont, char[] pBufferFacename, ref int lenBufferFacename);
        short WaveformAnalyzerGraphicItemBuddyTextSetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);
        short WaveformAnalyzerGraphicItemBuddyTextGetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, ref WANALYZER_BUDDY_TEXT_DLL pSettings);
        short WaveformAnalyzerLoadSettings(int nAnalyzerUniqueId, string szPathname);
        short WaveformAnalyzerSaveSettings(int nAnalyzerUniqueId, string szPathname);
        short WaveformAnalyzerGraphicItemsLoadFromBuffer(int nAnalyzerUniqueId, byte[] pBuffer, int lenBuffer);
        /// <summary>
        /// Settings load from a file path, from a byte buffer with a length here, or from a string
        /// through WaveformAnalyzerLoadSettingsFromString.
        /// </summary>
        short WaveformAnalyzerLoadSettingsFromBuffer(int nAnalyzerUniqueId, byte[] pBuffer, int lenBuffer);

        /* Scroller wrapper functions */
        int WaveformScrollerCreate(int nAnalyzerUniqueId, IntPtr hWndParent, int dwX, int dwY, int dwWidth, int dwHeight);
        /// <summary>
        /// Both create variants return an int, while the other scroller calls take the scroller as
        /// an IntPtr.
        /// </summary>
        int WaveformScrollerCreateDotNet(int nAnalyzerUniqueId, IntPtr hWndParent, int dwX, int dwY, int dwWidth, int dwHeight, int colorParentBackground);
        short WaveformScrollerSetBackPictureFromFile(IntPtr hWndScroller, string szPathname, short nMode);
        short WaveformScrollerSetBackPictureFromHandle(IntPtr hWndScroller, int hBitmap, short nMode);
        short WaveformScrollerMove(IntPtr hWndScroller, int dwX, int dwY, int dwWidth, int dwHeight);
        short WaveformScrollerShow(IntPtr hWndScroller, bool bShow);
        short WaveformScrollerDestroy(IntPtr hWndScroller);
        short WaveformScrollerRefresh(IntPtr hWndScroller);
        short WaveformScrollerSetDisplayDuration(IntPtr hWndScroller, int nDisplayDurationInMs);
        short WaveformScrollerGetDisplayDuration(IntPtr hWndScroller, ref int nDisplayDurationInMs);
        short WaveformScrollerGetDisplayRange(IntPtr hWndScroller, ref int nStartPosInMs, ref int nEndPosInMs);
        short WaveformScrollerSetCursor(IntPtr hWndScroller, IntPtr hCursor);
        /// <summary>
        /// The caller supplies the line id here; the Remove, GetPosition, SetPosition and Show
        /// calls take an id of the same short type.
        /// </summary>
        short WaveformScrollerVerticalLineAdd(IntPtr hWndScroller, short nLineUniqueId, int nPosition, int color, short nMode, short nWidth);
        short WaveformScrollerVerticalLineRemove(IntPtr hWndScroller, short nLineUniqueId);
        short WaveformScrollerVerticalLineGetPosition(IntPtr hWndScroller, short nUniqueId, ref int nPosition);
        short WaveformScrollerVerticalLineSetPosition(IntPtr hWndScroller, short nUniqueId, int nPosition);
        short WaveformScrollerVerticalLineShow(IntPtr hWndScroller, short nUniqueId, bool bShow);
        /// <summary>
        /// The only scroller call with a ref handle, so it can report which scroller the action
        /// came from; it uses the same MOUSE_ACTION_DESC_2 as the analyzer.
        /// </summary>
        int WaveformScrollerMouseActionGet(int nMouseActionUniqueId, MOUSE_ACTION_DESC_2 MouseActionDesc, ref IntPtr hWndScroller);
        short WaveformScrollerGraphicItemsMaskSet(IntPtr hWndScroller, int nMask);
        short WaveformScrollerSettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);
        short WaveformScrollerSettingsSet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS_DLL config);

        /* "external" versions */
        short ExternalSoundAnalysisStart(int nAnalyzerUniqueId, short nEncodeModeSrc, bool bIsBigEndianSrc, int nFrequencySrc, int nChannelsSrc);
        /// <summary>
        /// Start takes the format of the incoming bytes, PushData takes a byte array with its
        /// length, and Stop takes a bSuccess flag; the three calls share the analyzer id.
        /// </summary>
        short ExternalSoundAnalysisPushData (int nAnalyzerUniqueId, byte [] pBuffer, int lenBuffer);
        short ExternalSoundAnalysisStop(int nAnalyzerUniqueId, bool bSuccess);
        /// <summary>
        /// Unlike the Get calls with ref lengths, lenBuffer here is passed by value, so only the
        /// buffer contents and the short result come back.
        /// </summary>
        short GetFormattedTimeFloat(double fTimeInMs, char [] pBuffer, int lenBuffer, bool bShowHour, bool bShowMs, string strHourSeparator, string strMsSeparator, short nNumberOfMsDigits);
        short GetRawModesCount(ref int nRawModesCount);
        /// <summary>
        /// The index runs against the count that GetRawModesCount reports; the length is passed by
        /// value, as in GetFormattedTimeFloat.
        /// </summary>
        short GetRawModeDesc(int nRawModeIndex, char[] pBuffer, int lenBuffer);
        short WaveformAnalyzerCurrentPlaybackPosSet(int nAnalyzerUniqueId, int nPositionInMs);
        short WaveformAnalyzerCurrentPlaybackPosGet(int nAnalyzerUniqueId, ref int nPositionInMs);
        short AnalyzeAgainLastSession(int nAnalyzerUniqueId);
        short SoundAnalysisCopy(int nAnalyzerUniqueId, int hWndSourceInstance);
        /// <summary>
        /// The settings text fills a caller-sized char[] whose length is passed by value.
        /// </summary>
        short WaveformAnalyzerGetSettingsXml(int nAnalyzerUniqueId, char[] pBuffer, int lenBuffer);
        void DrawDesignTime(int nAnalyzerUniqueId, int hDC, int nWidthInPixels, int nHeightInPixels);
        short WaveformAnalyzerLoadSettingsFromString(int nAnalyzerUniqueId, string szSettings);

        /* Editor functions */
        int StartEditor(int nAnalyzerUniqueId, char[] pBufferSettings, int lenBuffer, int nWidthInPixels, int nHeightInPixels, bool bFromActiveX);
        /// <summary>
        /// Like StartEditor, it fills a caller-owned settings buffer and returns an int rather than
        /// a short.
        /// </summary>
        int LoadTemplate(int nAnalyzerUniqueId, string strFilename, char[] pBufferSettings, int lenBuffer);
        int SaveTemplate(int nAnalyzerUniqueId, string strFilename);

        /* Reset */
        short WaveformAnalyzerResetSettings(int nAnalyzerUniqueId);

        /* DLL only */
        short SetCustomPaintFunction(int nAnalyzerUniqueId, AudioWaveformAnalyzer.DrawCallbackFunction pFunction);
        /// <summary>
        /// Takes a bool switch per analyzer id, the same shape as WaveformAnalyzerEnableSelection.
        /// </summary>
        short AutoWaveAnalysisOnLoadEnable(int nAnalyzerUniqueId, bool bEnable);
        short WaveformAnalyzerTimeRulersOffsetSet(int nAnalyzerUniqueId, int nTimeOffsetInMs);
        /// <summary>
        /// Takes the range as separate start and end values, with no path, apart from the file
        /// analysis calls.
        /// </summary>
        short AnalyzeSoundFromFileRangeSet(int nAnalyzerUniqueId, int nStartPosition, int nEndPosition);        
    }
}
