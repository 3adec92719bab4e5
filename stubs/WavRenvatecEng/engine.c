/* engine.c - stand-in for the closed native audio engine (WavRenvatecEng64.dll / WavRenvatecEng.dll)
 * that the control library wraps through P/Invoke and that cannot be had. Built with gcc as
 * libWavRenvatecEng64.so and copied beside every assembly that loads the control. It exports only the
 * wan... entry points that the project calls (wan_api.h). The engine's renderer is not rebuilt:
 * nothing is drawn into a window or a device context. Everything else works on the caller's input:
 * files, pushed data, positions, settings and items (../shared/ENGINE.md). The sources:
 *   core.c      analyzers, last error, notifications posted to the control's window (X11)
 *   analysis.c  WAV/raw/pushed-data analysis, peaks, peak files
 *   view.c      display range, zoom, scroll, selection, playback position, rectangles
 *   items.c     graphic items, buddy pictures and texts, items files
 *   bitmap.c    waveform bitmaps (BMP files and in-memory handles)
 *   settings.c  the four settings groups, settings text, editor and templates
 *   scroller.c  waveform scrollers, formatted time, mouse descriptors
 * This file holds the licence calls. */
#include "wan.h"

/* The product and usage keys are never accepted: no key is made, and nothing depends on them. */
WAN_API unsigned char wanGetInitInfo(short nVersion, const char *szProductKey)
{
    (void)nVersion; (void)szProductKey;
    return 0;
}

WAN_API unsigned char wanDotNetInit(const char *szInitString)
{
    (void)szInitString;
    return 0;
}

WAN_API void wanDotNetExit(void)
{
}
