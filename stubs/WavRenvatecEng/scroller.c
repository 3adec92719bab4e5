/* scroller.c - waveform scrollers (kept settings, no window), the formatted time and the mouse
 * descriptors (part of the engine stand-in, see engine.c). */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

/* A scroller has no window on this host: its handle is the stand-in's own, SCROLLER_BASE + index. */
#define SCROLLER_BASE 0x5C000

typedef struct Scroller {
    int analyzerId;
    void *hWndParent;
    int x, y, width, height, colorParent;
    WSCROLLER_SETTINGS_DLL settings;
} Scroller;

static Scroller *scrollers;
static int nScrollers, capScrollers;

static Scroller *scroller_get(void *hWndScroller)
{
    intptr_t i = (intptr_t)hWndScroller - SCROLLER_BASE;
    if (i < 0 || i >= nScrollers) {
        wan_set_error(ERR_WAN_INVALID_PARAMETER);
        return NULL;
    }
    return &scrollers[i];
}

WAN_API int wanWaveformScrollerCreateDotNet(int nAnalyzerUniqueId, void *hWndParent, int dwX, int dwY,
                                            int dwWidth, int dwHeight, int colorParentBackground)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return 0;
    if (dwWidth < 0 || dwHeight < 0) { wan_set_error(ERR_WAN_INVALID_PARAMETER); return 0; }
    if (nScrollers == capScrollers) {
        int cap = capScrollers ? capScrollers * 2 : 8;
        Scroller *p = realloc(scrollers, (size_t)cap * sizeof *p);
        if (!p) { wan_set_error(ERR_WAN_INVALID_PARAMETER); return 0; }
        scrollers = p; capScrollers = cap;
    }
    Scroller *s = &scrollers[nScrollers];
    memset(s, 0, sizeof *s);
    s->analyzerId = a->id;
    s->hWndParent = hWndParent;
    s->x = dwX; s->y = dwY; s->width = dwWidth; s->height = dwHeight;
    s->colorParent = colorParentBackground;
    /* Defaults: the analyzer's waveform look, a shown 1-pixel position line, every item type. */
    WSCROLLER_SETTINGS_DLL *c = &s->settings;
    c->nStereoVisualizationMode = a->wave.nStereoVisualizationMode;
    c->colorWaveLinePeak = a->wave.colorWaveLinePeak;
    c->colorWaveLineCenter = a->wave.colorWaveLineCenter;
    c->nWaveLineIntensityFactor = a->wave.nWaveLineIntensityFactor;
    c->colorWaveBackground = a->wave.colorWaveBackground;
    c->bUseHalfColorsForPeaks = a->wave.bUseHalfColorsForPeaks;
    c->bAppearance3d = 0;
    c->colorPositionLine = 0x0000FFFF;
    c->colorBorder = colorParentBackground != -1 ? colorParentBackground : 0x00808080;
    c->bPositionLineShow = 1;
    c->nPositionLineDashStyle = 0;
    c->nPositionLineWidth = 1;
    c->nPositionLineHighCap = c->nPositionLineLowCap = c->nPositionLineDashCap = 0;
    c->nPositionLineTranspFactor = 0;
    c->nGraphicItemsMask = MASK_VERTICAL_LINES | MASK_HORIZONTAL_LINES | MASK_WAVE_RANGE;
    c->nUpdateSpeed = 1;
    c->fVerticalZoomFactor = 1.0f;
    nScrollers++;
    return SCROLLER_BASE + nScrollers - 1;
}

WAN_API short wanWaveformScrollerSettingsGet(void *hWndScroller, WSCROLLER_SETTINGS_DLL *config)
{
    Scroller *s = scroller_get(hWndScroller);
    if (!s || !config) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *config = s->settings;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformScrollerSettingsSet(void *hWndScroller, WSCROLLER_SETTINGS_DLL *config)
{
    Scroller *s = scroller_get(hWndScroller);
    if (!s || !config) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    s->settings = *config;
    return ERR_WAN_NOERROR;
}

/* ---- mouse descriptors: no mouse input reaches the stand-in, so no key was ever given out ---- */
WAN_API short wanWaveformAnalyzerMouseActionGet2(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_2 *desc)
{
    (void)dwUniqueId; (void)desc;
    if (!wan_get(nAnalyzerUniqueId)) return ERR_WAN_INVALID_ANALYZER;
    return wan_fail(ERR_WAN_INVALID_PARAMETER);
}

WAN_API short wanWaveformAnalyzerMouseActionGet3(int nAnalyzerUniqueId, int dwUniqueId, MOUSE_ACTION_DESC_3 *desc)
{
    (void)dwUniqueId; (void)desc;
    if (!wan_get(nAnalyzerUniqueId)) return ERR_WAN_INVALID_ANALYZER;
    return wan_fail(ERR_WAN_INVALID_PARAMETER);
}

WAN_API int wanWaveformScrollerMouseActionGet(int nMouseActionUniqueId, MOUSE_ACTION_DESC_2 *desc, void **hWndScroller)
{
    (void)nMouseActionUniqueId; (void)desc; (void)hWndScroller;
    return wan_fail(ERR_WAN_INVALID_PARAMETER);
}

/* ---- formatted time: [h<sep>]mm<sep>ss[<msSep>fraction], ANSI text then spaces ---- */
WAN_API short wanGetFormattedTimeFloat(double fTimeInMs, char *pBuffer, int lenBuffer, int bShowHour, int bShowMs,
                                       const char *strHourSeparator, const char *strMsSeparator,
                                       short nNumberOfMsDigits)
{
    if (!pBuffer || lenBuffer < 0 || !isfinite(fTimeInMs) || fTimeInMs < 0 || fTimeInMs > 1e15 ||
        nNumberOfMsDigits < 0 || nNumberOfMsDigits > 3)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    const char *hs = strHourSeparator ? strHourSeparator : "";
    const char *ms = strMsSeparator ? strMsSeparator : "";
    int digits = bShowMs ? nNumberOfMsDigits : 0;
    long long scale = 1;
    for (int i = 0; i < digits; i++) scale *= 10;
    /* whole units of 10^-digits s: rounded when the fraction is shown, else whole seconds elapsed */
    long long units = bShowMs ? llround(fTimeInMs * scale / 1000.0) : (long long)floor(fTimeInMs / 1000.0);
    long long secs = units / scale, frac = units % scale;
    long long s = secs % 60, m = secs / 60, h = 0;
    if (bShowHour) { h = m / 60; m %= 60; }

    char text[512];
    int n = bShowHour ? snprintf(text, sizeof text, "%lld%s%02lld%s%02lld", h, hs, m, hs, s)
                      : snprintf(text, sizeof text, "%02lld%s%02lld", m, hs, s);
    if (digits > 0 && n >= 0 && n < (int)sizeof text)
        n += snprintf(text + n, sizeof text - n, "%s%0*lld", ms, digits, frac);
    if (n < 0 || n >= (int)sizeof text) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    if (n > lenBuffer) return wan_fail(ERR_WAN_BUFFER_TOO_SMALL);
    memcpy(pBuffer, text, (size_t)n);
    memset(pBuffer + n, ' ', (size_t)(lenBuffer - n));
    return ERR_WAN_NOERROR;
}
