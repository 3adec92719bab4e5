/* view.c - display range, scroll, zoom, selection, playback position, line widths, rectangles and
 * the picture and paint settings kept for the absent renderer (part of the engine stand-in, see engine.c). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

/* Sets the display range and posts RANGE, and WIDTH when asked. */
static void set_range(Analyzer *a, int begin, int end, int postWidth)
{
    a->viewBegin = begin;
    a->viewEnd = end;
    wan_post(a, UM_WAVEANALYZER_RANGE, a->id, 0);
    if (postWidth) wan_post(a, UM_WAVEANALYZER_WIDTH, a->id, 0);
}

static int valid_range(const Analyzer *a, int begin, int end)
{
    return begin >= 0 && begin < end && end <= a->sound.durationMs;
}

WAN_API short wanWaveformAnalyzerGetDisplayRange(int nAnalyzerUniqueId, int *nBeginPosInMs, int *nEndPosInMs)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!nBeginPosInMs || !nEndPosInMs) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nBeginPosInMs = a->viewBegin;
    *nEndPosInMs = a->viewEnd;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerSetDisplayRange(int nAnalyzerUniqueId, int nBeginPosInMs, int nEndPosInMs)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    if (!valid_range(a, nBeginPosInMs, nEndPosInMs)) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    set_range(a, nBeginPosInMs, nEndPosInMs, 1);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerGetDisplayWidth(int nAnalyzerUniqueId, int *nWidthInMs, int *nWidthInPixels)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!nWidthInMs || !nWidthInPixels) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nWidthInMs = a->viewEnd - a->viewBegin;
    *nWidthInPixels = a->width;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerScroll(int nAnalyzerUniqueId, int nPixels)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    long long span = a->viewEnd - a->viewBegin, begin = a->viewBegin;
    begin += (long long)nPixels * span / (a->width > 0 ? a->width : 1);
    if (begin > a->sound.durationMs - span) begin = a->sound.durationMs - span;
    if (begin < 0) begin = 0;
    set_range(a, (int)begin, (int)(begin + span), 0);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerZoom(int nAnalyzerUniqueId, short nZoomDirection)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    if (nZoomDirection != ZOOM_IN && nZoomDirection != ZOOM_OUT) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int duration = a->sound.durationMs, span = a->viewEnd - a->viewBegin;
    int centre = a->viewBegin + span / 2;
    long long newSpan = nZoomDirection == ZOOM_IN ? span / 2 : (long long)span * 2;
    if (newSpan < 1) newSpan = 1;
    if (newSpan > duration) newSpan = duration;
    long long begin = centre - newSpan / 2;
    if (begin > duration - newSpan) begin = duration - newSpan;
    if (begin < 0) begin = 0;
    set_range(a, (int)begin, (int)(begin + newSpan), 1);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerZoomToFullSound(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    set_range(a, 0, a->sound.durationMs, 1);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerZoomToSelection(int nAnalyzerUniqueId, int bRemoveSelectionAfterZoom)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    if (!a->selAvailable) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    set_range(a, a->selStart, a->selEnd, 1);
    if (bRemoveSelectionAfterZoom) {
        a->selAvailable = a->selStart = a->selEnd = 0;
        wan_post(a, UM_WAVEANALYZER_SELECTION, a->id, 0);
    }
    return ERR_WAN_NOERROR;
}

/* ---- selection ---- */
WAN_API short wanWaveformAnalyzerSetSelection(int nAnalyzerUniqueId, int bSelectionAvailable,
                                              int nStartSelectionInMs, int nEndSelectionInMs)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (bSelectionAvailable) {
        if (!a->hasSound) return wan_fail(ERR_WAN_NO_SOUND);
        if (!valid_range(a, nStartSelectionInMs, nEndSelectionInMs)) return wan_fail(ERR_WAN_INVALID_PARAMETER);
        a->selStart = nStartSelectionInMs;
        a->selEnd = nEndSelectionInMs;
    } else {
        a->selStart = a->selEnd = 0;
    }
    a->selAvailable = bSelectionAvailable != 0;
    wan_post(a, UM_WAVEANALYZER_SELECTION, a->id, 0);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerGetSelection(int nAnalyzerUniqueId, short *bSelectionAvailable,
                                              int *nStartSelectionInMs, int *nEndSelectionInMs)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!bSelectionAvailable || !nStartSelectionInMs || !nEndSelectionInMs) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *bSelectionAvailable = a->selAvailable ? -1 : 0;   /* VARIANT_BOOL */
    *nStartSelectionInMs = a->selStart;
    *nEndSelectionInMs = a->selEnd;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerEnableSelection(int nAnalyzerUniqueId, int bEnable)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    a->selEnabled = bEnable != 0;
    return ERR_WAN_NOERROR;
}

/* ---- playback position ---- */
void wan_playback_cross(Analyzer *a, int oldPos, int newPos)
{
    for (int i = 0; i < a->nItems; i++) {
        Item *it = &a->items[i];
        if (!it->visible) continue;
        if (it->type == ITEM_VERTICAL_LINE) {
            if (oldPos < it->begin && it->begin <= newPos)
                wan_post(a, UM_WAVEANALYZER_LINE_REACHED, a->id, it->id);
            continue;
        }
        int inside = it->begin <= newPos && newPos <= it->end;
        if (inside == (it->reached != 0)) continue;
        it->reached = inside;
        int msg = it->type == ITEM_HORIZONTAL_LINE
            ? (inside ? UM_WAVEANALYZER_HORZLINE_REACHED : UM_WAVEANALYZER_HORZLINE_LEAVED)
            : (inside ? UM_WAVEANALYZER_WAVERANGE_REACHED : UM_WAVEANALYZER_WAVERANGE_LEAVED);
        wan_post(a, msg, a->id, it->id);
    }
}

WAN_API short wanWaveformAnalyzerCurrentPlaybackPosSet(int nAnalyzerUniqueId, int nPositionInMs)
{
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    if (nPositionInMs < 0 || nPositionInMs > a->sound.durationMs) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int old = a->playbackPos;
    a->playbackPos = nPositionInMs;
    wan_playback_cross(a, old, nPositionInMs);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerCurrentPlaybackPosGet(int nAnalyzerUniqueId, int *nPositionInMs)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!nPositionInMs) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nPositionInMs = a->playbackPos;
    return ERR_WAN_NOERROR;
}

/* ---- general settings shortcuts ---- */
WAN_API short wanWaveformAnalyzerSetVerticalZoomFactor(int nAnalyzerUniqueId, short nZoomPercentage)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (nZoomPercentage <= 0) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->general.fVerticalZoomFactor = nZoomPercentage / 100.0f;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerSetPositionLineWidth(int nAnalyzerUniqueId, short nWidthInPixels)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (nWidthInPixels <= 0) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->general.nPositionLineWidth = nWidthInPixels;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerSetPlaybackLineWidth(int nAnalyzerUniqueId, short nWidthInPixels)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (nWidthInPixels <= 0) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->general.nPlaybackLineWidth = nWidthInPixels;
    return ERR_WAN_NOERROR;
}

/* ---- rectangles: the rulers (when shown) frame the waveform area inside the window ---- */
WAN_API int wanWaveformAnalyzerGetRectangle(int nAnalyzerUniqueId, short nIdRectangle, short nIdSecondary,
                                            int *nLeft, int *nTop, int *nWidth, int *nHeight)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!nLeft || !nTop || !nWidth || !nHeight) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    const WANALYZER_RULERS_SETTINGS_DLL *r = &a->rulers;
    int top = r->bVisibleTop ? r->nTopRulerHeightInPix : 0, bottom = r->bVisibleBottom ? r->nBottomRulerHeightInPix : 0;
    int left = r->bVisibleLeft ? r->nVertRulerWidthInPix : 0, right = r->bVisibleRight ? r->nVertRulerWidthInPix : 0;
    int w = a->width - left - right, h = a->height - top - bottom;
    if (w < 0) w = 0;
    if (h < 0) h = 0;
    int rect[4] = { 0, 0, 0, 0 };                           /* left, top, width, height */
    switch (nIdRectangle) {
    case RECT_WAVEFORM: rect[0] = left; rect[1] = top; rect[2] = w; rect[3] = h; break;
    case RECT_RULER_TOP: if (top) { rect[0] = left; rect[2] = w; rect[3] = top; } break;
    case RECT_RULER_BOTTOM: if (bottom) { rect[0] = left; rect[1] = top + h; rect[2] = w; rect[3] = bottom; } break;
    case RECT_RULER_LEFT: if (left) { rect[1] = top; rect[2] = left; rect[3] = h; } break;
    case RECT_RULER_RIGHT: if (right) { rect[0] = left + w; rect[1] = top; rect[2] = right; rect[3] = h; } break;
    case RECT_TRACKER_LINE: {
        Item *it = wan_item_get(a, nIdSecondary);
        if (!it) return ERR_WAN_INVALID_GRAPHIC_ITEM;
        if (it->type != ITEM_VERTICAL_LINE) return wan_fail(ERR_WAN_INVALID_GRAPHIC_ITEM);
        int span = a->viewEnd - a->viewBegin;
        if (span <= 0 || it->begin < a->viewBegin || it->begin > a->viewEnd) return wan_fail(ERR_WAN_INVALID_PARAMETER);
        rect[0] = left + (int)((long long)(it->begin - a->viewBegin) * w / span);
        rect[1] = top;
        rect[2] = it->vline.nWidth > 0 ? it->vline.nWidth : 1;
        rect[3] = h;
        break;
    }
    default: return wan_fail(ERR_WAN_INVALID_PARAMETER);
    }
    *nLeft = rect[0]; *nTop = rect[1]; *nWidth = rect[2]; *nHeight = rect[3];
    return ERR_WAN_NOERROR;
}

/* ---- kept for the renderer, which the stand-in does not have ---- */
WAN_API short wanWaveformAnalyzerSetCursors(int nAnalyzerUniqueId, short nCursorMode, void *hCursorResize, void *hCursorPan)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (nCursorMode < 0 || nCursorMode > 1) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->cursorMode = nCursorMode;
    a->hCursorResize = hCursorResize;
    a->hCursorPan = hCursorPan;
    return ERR_WAN_NOERROR;
}

/* Back picture modes (enumBitmapModes): 0 = none (removes the picture), 1 tiled, 2 stretched. */
static void back_picture_set(Analyzer *a, char *path, int handle, int mode)
{
    free(a->backPicturePath);
    a->backPicturePath = path;
    a->backPictureHandle = handle;
    a->backPictureMode = mode;
}

WAN_API short wanWaveformAnalyzerSetBackPictureFromFile(int nAnalyzerUniqueId, const char *szPathname, short nMode)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (nMode < 0 || nMode > 2 || (nMode && !szPathname)) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    char *copy = NULL;
    if (nMode) {
        FILE *f = fopen(szPathname, "rb");
        if (!f) return wan_fail(ERR_WAN_FILE_NOT_FOUND);
        fclose(f);
        if (!(copy = strdup(szPathname))) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    }
    back_picture_set(a, copy, 0, nMode);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerSetBackPictureFromHandle(int nAnalyzerUniqueId, int hBitmap, short nMode)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    int len;
    if (nMode < 0 || nMode > 2 || (nMode && !wan_bitmap_get(hBitmap, &len))) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    back_picture_set(a, NULL, nMode ? hBitmap : 0, nMode);
    return ERR_WAN_NOERROR;
}

WAN_API short wanSetCustomPaintFunction(int nAnalyzerUniqueId, WAN_DRAW_CALLBACK pFunction)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    a->customPaint = pFunction;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerTimeRulersOffsetSet(int nAnalyzerUniqueId, int nTimeOffsetInMs)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    a->timeRulersOffset = nTimeOffsetInMs;
    return ERR_WAN_NOERROR;
}

/* Drawing onto a device context is the renderer's: the arguments are checked, nothing is drawn. */
WAN_API short wanDrawWaveformOnHDC(int nAnalyzerUniqueId, int hDC, int nPosLeft, int nPosTop, int nWidth, int nHeight,
                                   short nWaveformType, int bUseHalfColorsForPeaks, int bShowVerticalLines,
                                   int nStartPosInMs, int nEndPosInMs)
{
    (void)nPosLeft; (void)nPosTop; (void)bUseHalfColorsForPeaks; (void)bShowVerticalLines;
    Analyzer *a = wan_get_sound(nAnalyzerUniqueId);
    if (!a) return (short)wanGetLastError();
    if (!hDC || nWidth <= 0 || nHeight <= 0 || nWaveformType < 0 || nWaveformType > 3 || !valid_range(a, nStartPosInMs, nEndPosInMs))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    return ERR_WAN_NOERROR;
}
