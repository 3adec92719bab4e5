/* wan_api.h - the exports of the engine stand-in: the C mirrors of the structs that the wrapper
 * (WavWrapper.cs) passes by pointer, and the prototypes of every engine export that the project calls
 * (Wavx64.cs declares them). Part of the stand-in for the closed native engine; see engine.c. */
#ifndef WAN_API_H
#define WAN_API_H
#include <stdint.h>
#define WAN_API __attribute__((visibility("default")))

typedef struct WANALYZER_BUDDY_TEXT_DLL {
    int32_t colorText;            /* 0  */
    int32_t colorTextOutline;     /* 4  */
    int16_t nOutlineWidth;        /* 8  */
    int16_t nTranspFactor;        /* 10 */
    int32_t nAlignment;           /* 12 */
    int16_t bKeepVisible;         /* 16 (0/1) ; 2 bytes tail padding */
} WANALYZER_BUDDY_TEXT_DLL;       /* sizeof 20 */

typedef struct WANALYZER_GENERAL_SETTINGS_DLL {
    int16_t bAppearance3d;        /* 0  ; pad 2 */
    int32_t nResolution;          /* 4  */
    float   fHorizontalZoomFactor;/* 8  */
    float   fVerticalZoomFactor;  /* 12 */
    int16_t nPositionLineWidth;   /* 16 ; pad 2 */
    int32_t nPositionLineDashStyle;/*20 */
    int32_t colorPositionLine;    /* 24 */
    int16_t bPlaybackLineVisible; /* 28 */
    int16_t nPlaybackLineWidth;   /* 30 */
    int32_t nPlaybackLineDashStyle;/*32 */
    int32_t colorPlaybackLine;    /* 36 */
    int32_t nPositionLineHighCap; /* 40 */
    int32_t nPositionLineLowCap;  /* 44 */
    int32_t nPositionLineDashCap; /* 48 */
    int16_t nPositionLineTranspFactor; /* 52 ; pad 2 */
    int32_t nPlaybackLineHighCap; /* 56 */
    int32_t nPlaybackLineLowCap;  /* 60 */
    int32_t nPlaybackLineDashCap; /* 64 */
    int16_t nPlaybackLineTranspFactor; /* 68 */
    int16_t bVerticalLinesOnTimeRuler; /* 70 */
    int16_t bAutoRefresh;         /* 72 ; 2 bytes tail padding */
} WANALYZER_GENERAL_SETTINGS_DLL; /* sizeof 76 */

typedef struct WANALYZER_HORIZONTAL_LINE_DLL {
    int32_t color;                /* 0  */
    int32_t nChannel;             /* 4  */
    int32_t nDashStyle;           /* 8  */
    int16_t nHeightInPix;         /* 12 */
    int16_t nTranspFactor;        /* 14 */
    int16_t nVertPosInPerc;       /* 16 ; pad 2 */
    int32_t nLeftCap;             /* 20 */
    int32_t nRightCap;            /* 24 */
    int32_t nDashCap;             /* 28 */
} WANALYZER_HORIZONTAL_LINE_DLL;  /* sizeof 32 */

typedef struct WANALYZER_RULERS_SETTINGS_DLL {
    int32_t nAmplitudeScale;      /* 0  */
    int16_t bVisibleLeft;         /* 4  */
    int16_t bTicksLeft;           /* 6  */
    int16_t bVisibleRight;        /* 8  */
    int16_t bTicksRight;          /* 10 */
    int16_t bVisibleTop;          /* 12 */
    int16_t bTicksTop;            /* 14 */
    int16_t bVisibleBottom;       /* 16 */
    int16_t bTicksBottom;         /* 18 */
    int32_t colorBackground;      /* 20 */
    int32_t colorTicks;           /* 24 */
    int32_t colorText;            /* 28 */
    int16_t nTopRulerHeightInPix; /* 32 */
    int16_t nBottomRulerHeightInPix; /* 34 */
    int16_t nVertRulerWidthInPix; /* 36 ; pad 2 */
    float   fTimeTicksFrequencyInPix; /* 40 */
} WANALYZER_RULERS_SETTINGS_DLL;  /* sizeof 44 */

typedef struct WANALYZER_SCROLLBARS_SETTINGS_DLL {
    int16_t nHeightInPixels;      /* 0  ; pad 2 */
    int32_t nType;                /* 4  */
    int32_t nGraphicItemsMask;    /* 8  */
    int16_t bVisibleTop;          /* 12 */
    int16_t bVisibleBottom;       /* 14 */
    int32_t colorBackground;      /* 16 */
    int32_t colorThumb;           /* 20 */
    int32_t colorVisibleRange;    /* 24 */
    int32_t nVisibleRangeType;    /* 28 */
    int16_t nVisibleRangeTranspGlassFactor; /* 32 */
    int16_t nVisibleRangeLinesWidth; /* 34 */
    int16_t bEnabledDuringPlayback;  /* 36 ; pad 2 */
    int32_t nTransparentGlassType;   /* 40 */
    int16_t nTransparentGlassPos3D;  /* 44 */
    int16_t bTransparentGlassInvert3D; /* 46 */
} WANALYZER_SCROLLBARS_SETTINGS_DLL; /* sizeof 48 */

typedef struct WANALYZER_VERTICAL_LINE_DLL {
    int32_t color;                /* 0  */
    int32_t nDashStyle;           /* 4  */
    int16_t nWidth;               /* 8  */
    int16_t nTranspFactor;        /* 10 */
    int32_t nHighCap;             /* 12 */
    int32_t nLowCap;              /* 16 */
    int32_t nDashCap;             /* 20 */
} WANALYZER_VERTICAL_LINE_DLL;    /* sizeof 24 */

typedef struct WANALYZER_WAVEFORM_SETTINGS_DLL {
    int32_t nStereoVisualizationMode; /* 0  */
    int32_t colorWaveLinePeak;    /* 4  */
    int32_t colorWaveLineCenter;  /* 8  */
    int16_t nWaveLineIntensityFactor; /* 12 ; pad 2 */
    int32_t colorWaveBackground;  /* 16 */
    int16_t bUseHalfColorsForPeaks; /* 20 ; pad 2 */
    int32_t nSelectionMode;       /* 24 */
    int32_t colorWaveLineSelPeak; /* 28 */
    int32_t colorWaveLineSelCenter; /* 32 */
    int32_t colorWaveSelBackground; /* 36 */
    int32_t colorTransparentGlass;  /* 40 */
    int16_t nTransparentGlassFactor;/* 44 ; pad 2 */
    int32_t colorVolumeLevelLine; /* 48 */
    int32_t colorTimeLine;        /* 52 */
    int32_t nTransparentGlassType;/* 56 */
    int16_t nTransparentGlassPos3D; /* 60 */
    int16_t bTransparentGlassInvert3D; /* 62 */
    int16_t bDrawLinesOverWave;   /* 64 ; 2 bytes tail padding */
} WANALYZER_WAVEFORM_SETTINGS_DLL; /* sizeof 68 */

typedef struct WANALYZER_WAVE_RANGE_DLL {
    int32_t colorBack;            /* 0 */
    int32_t colorWaveLinePeak;    /* 4 */
    int32_t colorWaveLineCenter;  /* 8 */
} WANALYZER_WAVE_RANGE_DLL;       /* sizeof 12 */

typedef struct WSCROLLER_SETTINGS_DLL {
    int32_t nStereoVisualizationMode; /* 0  */
    int32_t colorWaveLinePeak;    /* 4  */
    int32_t colorWaveLineCenter;  /* 8  */
    int16_t nWaveLineIntensityFactor; /* 12 ; pad 2 */
    int32_t colorWaveBackground;  /* 16 */
    int16_t bUseHalfColorsForPeaks; /* 20 */
    int16_t bAppearance3d;        /* 22 */
    int32_t colorPositionLine;    /* 24 */
    int32_t colorBorder;          /* 28 */
    int16_t bPositionLineShow;    /* 32 ; pad 2 */
    int32_t nPositionLineDashStyle; /* 36 */
    int16_t nPositionLineWidth;   /* 40 ; pad 2 */
    int32_t nPositionLineHighCap; /* 44 */
    int32_t nPositionLineLowCap;  /* 48 */
    int32_t nPositionLineDashCap; /* 52 */
    int16_t nPositionLineTranspFactor; /* 56 ; pad 2 */
    int32_t nGraphicItemsMask;    /* 60 */
    int32_t nUpdateSpeed;         /* 64 */
    float   fVerticalZoomFactor;  /* 68 */
} WSCROLLER_SETTINGS_DLL;         /* sizeof 72 */

/* ---- the mouse descriptors, the adjusted LOGFONT and the buddy-picture settings (WavWrapper.cs) ---- */
typedef struct MOUSE_ACTION_DESC_2 {   /* C#: [StructLayout(Sequential)] class, passed [In,Out] LPStruct */
    int32_t  nAction;        /* 0  -> enumMouseActions */
    uint32_t nFlags;         /* 4  -> uint nFlags */
    int32_t  xPos;           /* 8  */
    int32_t  yPos;           /* 12 */
    int32_t  nPressPosInPix; /* 16 */
    int32_t  nPressPosInMs;  /* 20 */
} MOUSE_ACTION_DESC_2;       /* 24 */
typedef struct MOUSE_ACTION_DESC_3 {
    int32_t  nAction;        /* 0  -> enumMouseButtons */
    uint32_t nFlags;         /* 4  */
    int32_t  xPos;           /* 8  */
    int32_t  yPos;           /* 12 */
    int16_t  nUniqueIdGraphItem; /* 16 ; 2 bytes tail padding */
} MOUSE_ACTION_DESC_3;       /* 20 */
typedef struct ADJ_LOGFONT_DLL {       /* Win32 LOGFONT minus lfFaceName */
    int32_t lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;            /* 0..16 */
    uint8_t lfItalic, lfUnderline, lfStrikeOut, lfCharSet,
            lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;        /* 20..27 */
} ADJ_LOGFONT_DLL;                     /* 28 */
typedef struct WANALYZER_BUDDY_PICTURE_DLL {
    int32_t colorTransp;     /* 0  */
    int16_t nTranspFactor;   /* 4  ; pad 2 */
    int32_t nAlignment;      /* 8  */
    int16_t nResizeWidth;    /* 12 */
    int16_t nResizeHeight;   /* 14 */
    int16_t bKeepVisible;    /* 16 ; 2 bytes tail padding */
} WANALYZER_BUDDY_PICTURE_DLL;         /* 20 */
typedef int (*WAN_DRAW_CALLBACK)(void *pPaintStruct /* WANALYZER_PAINT_STRUCT*, layout unknown */);

WAN_API unsigned char /*I1*/ wanGetInitInfo(short nVersion, const char *szProductKey);
WAN_API unsigned char /*I1*/ wanDotNetInit(const char *szInitString);
WAN_API void wanDotNetExit(void);
WAN_API int wanGetLastError(void);
WAN_API void wanDrawDesignTimeCtrlBackground(int nIndex, int hDC, int nWidthInPixels, int nHeightInPixels);
WAN_API short wanWaveformAnalyzerCreateDotNet(int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight, int colorBackGround, int *nAnalyzerUniqueId);
WAN_API short wanWaveformAnalyzerGetSoundDurationMs(int nAnalyzerUniqueId, int *nDurationMs);
WAN_API short wanWaveformAnalyzerGetDisplayRange(int nAnalyzerUniqueId, int *nBeginPosInMs, int *nEndPosInMs);
WAN_API short wanWaveformAnalyzerGetSelection(int nAnalyzerUniqueId, short *bSelectionAvailable /*VARIANT_BOOL*/, int *nStartSelectionInMs, int *nEndSelectionInMs);
WAN_API short wanWaveformAnalyzerGetDisplayWidth(int nAnalyzerUniqueId, int *nWidthInMs, int *nWidthInPixels);
WAN_API short wanWaveformAnalyzerMouseActionGet2(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_2 *MouseActionDesc);
WAN_API short wanWaveformAnalyzerMouseActionGet3(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_3 *MouseActionDesc);
WAN_API short wanWaveformAnalyzerVerticalLineGetPosition(int nAnalyzerUniqueId, short nUniqueId, int *nPosition);
WAN_API short wanWaveformAnalyzerMove(int nAnalyzerUniqueId, int dwX, int dwY, int dwWidth, int dwHeight);
WAN_API short wanWaveformAnalyzerShow(int nAnalyzerUniqueId, int bShow /*BOOL*/);
WAN_API short wanWaveformAnalyzerDestroy(int nAnalyzerUniqueId);
WAN_API short wanWaveformAnalyzerRefresh(int nAnalyzerUniqueId);
WAN_API short wanAnalyzeSoundFromFile(int nAnalyzerUniqueId, const char *strPathname);
WAN_API short wanAnalyzeSoundFromFileRaw(int nAnalyzerUniqueId, const char *strPathname, short nEncodeMode, int bIsBigEndian /*BOOL*/, int nFrequency, int nChannels);
WAN_API int wanCancelAnalyseSoundWaveform(int nAnalyzerUniqueId);
WAN_API short wanAnalyzeSoundFromFileRangeSet(int nAnalyzerUniqueId, int nStartPosition, int nEndPosition);
WAN_API short wanDrawWaveformOnHDC(int nAnalyzerUniqueId, int hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight, short nWaveformType, int bUseHalfColorsForPeaks /*BOOL*/, int bShowVerticalLines /*BOOL*/, int nStartPosInMs, int nEndPosInMs);
WAN_API short wanCreateSoundWaveformOnSizedBitmap(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, short nWaveformType, const char *strFileName);
WAN_API short wanCreateSoundWaveformOnSizedBitmap2(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int nBitmapWidth, int nBitmapHeight, short nWaveformType, const char *strFileName, short nFormat, int nFormatParameter);
WAN_API short wanGetSoundWaveformPeaksNumForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int *nPeaksNum);
WAN_API short wanGetSoundWaveformMinMaxPeakLevelsForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, float *pPeakMinPerc, float *pPeakMaxPerc, short nWaveformType);
WAN_API short wanGetSoundWaveformMaxPeaks(int nAnalyzerUniqueId, int *pPeakLeft, int *pPeakRight);
WAN_API int wanGetSoundWaveformBitmap(int nAnalyzerUniqueId);
WAN_API short wanSoundWaveformPeaksSave(int nAnalyzerUniqueId, const char *strPathname);
WAN_API short wanSoundWaveformPeaksLoad(int nAnalyzerUniqueId, const char *strPathname);
WAN_API short wanWaveformAnalyzerFreeMemory(int nAnalyzerUniqueId);
WAN_API short wanWaveformAnalyzerSetDisplayRange(int nAnalyzerUniqueId, int nBeginPosInMs, int nEndPosInMs);
WAN_API short wanWaveformAnalyzerSetSelection(int nAnalyzerUniqueId, int bSelectionAvailable /*BOOL*/, int nStartSelectionInMs, int nEndSelectionInMs);
WAN_API short wanWaveformAnalyzerScroll(int nAnalyzerUniqueId, int nPixels);
WAN_API short wanWaveformAnalyzerZoomToSelection(int nAnalyzerUniqueId, int bRemoveSelectionAfterZoom /*BOOL*/);
WAN_API short wanWaveformAnalyzerZoomToFullSound(int nAnalyzerUniqueId);
WAN_API short wanWaveformAnalyzerZoom(int nAnalyzerUniqueId, short nZoomDirection);
WAN_API short wanWaveformAnalyzerSetCursors(int nAnalyzerUniqueId, short nCursorMode, void *hCursorResize, void *hCursorPan);
WAN_API short wanWaveformAnalyzerEnableSelection(int nAnalyzerUniqueId, int bEnable /*BOOL*/);
WAN_API short wanWaveformAnalyzerSetBackPictureFromFile(int nAnalyzerUniqueId, const char *szPathname, short nMode);
WAN_API short wanWaveformAnalyzerSetBackPictureFromHandle(int nAnalyzerUniqueId, int hBitmap, short nMode);
WAN_API short wanWaveformAnalyzerSetVerticalZoomFactor(int nAnalyzerUniqueId, short nZoomPercentage);
WAN_API int wanWaveformAnalyzerGetRectangle(int nAnalyzerUniqueId, short nIdRectangle, short nIdSecondary, int *nLeft, int *nTop, int *nWidth, int *nHeight);
WAN_API short wanWaveformAnalyzerSetPositionLineWidth(int nAnalyzerUniqueId, short nWidthInPixels);
WAN_API short wanWaveformAnalyzerSetPlaybackLineWidth(int nAnalyzerUniqueId, short nWidthInPixels);
WAN_API short wanWaveformAnalyzerGraphicItemRemove(int nAnalyzerUniqueId, short nUniqueId);
WAN_API short wanWaveformAnalyzerGraphicItemGetName(int nAnalyzerUniqueId, short nUniqueId, uint16_t *pBuffer, int *lenBuffer);
WAN_API short wanWaveformAnalyzerGraphicItemSetName(int nAnalyzerUniqueId, short nUniqueId, const uint16_t *strFriendlyName);
WAN_API short wanWaveformAnalyzerGraphicItemGetDescription(int nAnalyzerUniqueId, short nUniqueId, uint16_t *pBuffer, int *lenBuffer);
WAN_API short wanWaveformAnalyzerGraphicItemSetDescription(int nAnalyzerUniqueId, short nUniqueId, const uint16_t *strDescription);
WAN_API short wanWaveformAnalyzerGraphicItemPositionGet(int nAnalyzerUniqueId, short nUniqueId, int *nBeginPosition, int *nEndPosition);
WAN_API short wanWaveformAnalyzerGraphicItemPositionSet(int nAnalyzerUniqueId, short nUniqueId, int nBeginPosition, int nEndPosition);
WAN_API short wanWaveformAnalyzerGraphicItemVertPositionGet(int nAnalyzerUniqueId, short nUniqueId, int *nPosition);
WAN_API short wanWaveformAnalyzerGraphicItemVertPositionSet(int nAnalyzerUniqueId, short nUniqueId, int nPosition);
WAN_API short wanWaveformAnalyzerGraphicItemShow(int nAnalyzerUniqueId, short nUniqueId, int bShow /*BOOL*/);
WAN_API short wanWaveformAnalyzerGraphicItemGetType(int nAnalyzerUniqueId, short nUniqueId, short *nType);
WAN_API short wanWaveformAnalyzerGraphicItemsLoad(int nAnalyzerUniqueId, const char *szPathname);
WAN_API short wanWaveformAnalyzerGraphicItemsSave(int nAnalyzerUniqueId, const char *szPathname);
WAN_API short wanWaveformAnalyzerGraphicItemsMaskSet(int nAnalyzerUniqueId, int nGraphicItemsMask);
WAN_API short wanWaveformAnalyzerEnableGraphicItemsMouseMove(int nAnalyzerUniqueId, int nGraphicItemsMask, int bEnable /*BOOL*/);
WAN_API short wanWaveformAnalyzerGraphicItemsCountGet(int nAnalyzerUniqueId, short nType, short *nCount);
WAN_API short wanWaveformAnalyzerGraphicItemUniqueIdGet(int nAnalyzerUniqueId, short nType, short nIndex, short *nUniqueId);
WAN_API short wanWaveformAnalyzerGraphicItemsTypeShow(int nAnalyzerUniqueId, short nType, int bShow /*BOOL*/);
WAN_API short wanWaveformAnalyzerGraphicItemsTypeRemove(int nAnalyzerUniqueId, short nType);
WAN_API short wanWaveformAnalyzerGetGeneralSettings(int nAnalyzerUniqueId, WANALYZER_GENERAL_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerSetGeneralSettings(int nAnalyzerUniqueId, WANALYZER_GENERAL_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerGetScrollbarsSettings(int nAnalyzerUniqueId, WANALYZER_SCROLLBARS_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerSetScrollbarsSettings(int nAnalyzerUniqueId, WANALYZER_SCROLLBARS_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerGetRulersSettings(int nAnalyzerUniqueId, WANALYZER_RULERS_SETTINGS_DLL *config, ADJ_LOGFONT_DLL *logfont, uint16_t *pBuffer, int *lenBuffer);
WAN_API short wanWaveformAnalyzerSetRulersSettings(int nAnalyzerUniqueId, WANALYZER_RULERS_SETTINGS_DLL *config, int hFont);
WAN_API short wanWaveformAnalyzerGetWaveSettings(int nAnalyzerUniqueId, WANALYZER_WAVEFORM_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerSetWaveSettings(int nAnalyzerUniqueId, WANALYZER_WAVEFORM_SETTINGS_DLL *config);
WAN_API short wanWaveformAnalyzerGraphicItemVerticalLineAddEx(int nAnalyzerUniqueId, const uint16_t *strFriendlyName, const uint16_t *strDescription, int nPosInMs, WANALYZER_VERTICAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemVerticalLineSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_VERTICAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemVerticalLineGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_VERTICAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(int nAnalyzerUniqueId, const uint16_t *strFriendlyName, const uint16_t *strDescription, int nBeginPosition, int nEndPosition, WANALYZER_HORIZONTAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemHorizontalLineSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_HORIZONTAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemHorizontalLineGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_HORIZONTAL_LINE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemWaveRangeAddEx(int nAnalyzerUniqueId, const uint16_t *strFriendlyName, const uint16_t *strDescription, int nBeginPosition, int nEndPosition, WANALYZER_WAVE_RANGE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemWaveRangeSetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_WAVE_RANGE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemWaveRangeGetParamsEx(int nAnalyzerUniqueId, short nUniqueId, WANALYZER_WAVE_RANGE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, const uint16_t *szPathname, WANALYZER_BUDDY_PICTURE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(int nAnalyzerUniqueId, short nGraphicItemUniqueID, unsigned char *pBuffer, int lenBuffer, WANALYZER_BUDDY_PICTURE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(int nAnalyzerUniqueId, short nGraphicItemUniqueID, int hBitmap, WANALYZER_BUDDY_PICTURE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureGet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, int *hBitmap);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, WANALYZER_BUDDY_PICTURE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureGetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, WANALYZER_BUDDY_PICTURE_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextSet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, const uint16_t *strText, WANALYZER_BUDDY_TEXT_DLL *pSettings, ADJ_LOGFONT_DLL *pLogfont, const uint16_t *strFacename);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextGet(int nAnalyzerUniqueId, short nGraphicItemUniqueID, uint16_t *pBufferText, int *lenBufferText, ADJ_LOGFONT_DLL *pLogfont, uint16_t *pBufferFacename, int *lenBufferFacename);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextSetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, WANALYZER_BUDDY_TEXT_DLL *pSettings);
WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextGetParams(int nAnalyzerUniqueId, short nGraphicItemUniqueID, WANALYZER_BUDDY_TEXT_DLL *pSettings);
WAN_API short wanWaveformAnalyzerLoadSettings(int nAnalyzerUniqueId, const char *szPathname);
WAN_API short wanWaveformAnalyzerSaveSettings(int nAnalyzerUniqueId, const char *szPathname);
WAN_API short wanWaveformAnalyzerGraphicItemsLoadFromBuffer(int nAnalyzerUniqueId, unsigned char *pBuffer, int lenBuffer);
WAN_API short wanWaveformAnalyzerLoadSettingsFromBuffer(int nAnalyzerUniqueId, unsigned char *pBuffer, int lenBuffer);
WAN_API int wanWaveformScrollerCreateDotNet(int nAnalyzerUniqueId, void *hWndParent, int dwX, int dwY, int dwWidth, int dwHeight, int colorParentBackground);
WAN_API int wanWaveformScrollerMouseActionGet(int nMouseActionUniqueId, MOUSE_ACTION_DESC_2 *MouseActionDesc, void **hWndScroller);
WAN_API short wanWaveformScrollerSettingsGet(void *hWndScroller, WSCROLLER_SETTINGS_DLL *config);
WAN_API short wanWaveformScrollerSettingsSet(void *hWndScroller, WSCROLLER_SETTINGS_DLL *config);
WAN_API short wanExternalSoundAnalysisStart(int nAnalyzerUniqueId, short nEncodeModeSrc, int bIsBigEndianSrc /*BOOL*/, int nFrequencySrc, int nChannelsSrc);
WAN_API short wanExternalSoundAnalysisPushData(int nAnalyzerUniqueId, unsigned char *pBuffer, int lenBuffer);
WAN_API short wanExternalSoundAnalysisStop(int nAnalyzerUniqueId, int bSuccess /*BOOL*/);
WAN_API short wanGetFormattedTimeFloat(double fTimeInMs, char *pBuffer, int lenBuffer, int bShowHour /*BOOL*/, int bShowMs /*BOOL*/, const char *strHourSeparator, const char *strMsSeparator, short nNumberOfMsDigits);
WAN_API short wanGetRawModesCount(int *nRawModesCount);
WAN_API short wanGetRawModeDesc(int nRawModeIndex, char *pBuffer, int lenBuffer);
WAN_API short wanWaveformAnalyzerCurrentPlaybackPosSet(int nAnalyzerUniqueId, int nPositionInMs);
WAN_API short wanWaveformAnalyzerCurrentPlaybackPosGet(int nAnalyzerUniqueId, int *nPositionInMs);
WAN_API short wanAnalyzeAgainLastSession(int nAnalyzerUniqueId);
WAN_API short wanSoundAnalysisCopy(int nAnalyzerUniqueId, int hWndSourceInstance);
WAN_API void wanDrawDesignTime(int nAnalyzerUniqueId, int hDC, int nWidthInPixels, int nHeightInPixels);
WAN_API short wanWaveformAnalyzerLoadSettingsFromString(int nAnalyzerUniqueId, const char *szSettings);
WAN_API int wanStartEditor(int nAnalyzerUniqueId, char *pBuffer, int lenBuffer, int nWidthInPixels, int nHeightInPixels, int bFromActiveX /*BOOL*/);
WAN_API int wanLoadTemplate(int nAnalyzerUniqueId, const char *strFilename, char *pBuffer, int lenBuffer);
WAN_API int wanSaveTemplate(int nAnalyzerUniqueId, const char *strFilename);
WAN_API short wanWaveformAnalyzerResetSettings(int nAnalyzerUniqueId);
WAN_API short wanSetCustomPaintFunction(int nAnalyzerUniqueId, WAN_DRAW_CALLBACK pFunction);
WAN_API short wanAutoWaveAnalysisOnLoadEnable(int nAnalyzerUniqueId, int bEnable /*BOOL*/);
WAN_API short wanWaveformAnalyzerTimeRulersOffsetSet(int nAnalyzerUniqueId, int nTimeOffsetInMs);

#endif
