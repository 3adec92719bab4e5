/* analysis.c - analysis of WAV files, raw files and pushed data into peaks, the results, and the
 * stand-in's own peaks file (part of the engine stand-in, see engine.c). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

#define PEAKS_MAGIC "WAN-PEAKS 1"

void wan_sound_free(Sound *s)
{
    for (int c = 0; c < 2; c++) {
        free(s->peakMin[c]);
        free(s->peakMax[c]);
    }
    memset(s, 0, sizeof *s);
}

static int sound_alloc(Sound *s, int nPeaks)
{
    for (int c = 0; c < 2; c++) {
        s->peakMin[c] = calloc(nPeaks, sizeof(int16_t));
        s->peakMax[c] = calloc(nPeaks, sizeof(int16_t));
        if (!s->peakMin[c] || !s->peakMax[c]) {
            wan_sound_free(s);
            return 0;
        }
    }
    s->nPeaks = nPeaks;
    return 1;
}

static void sound_copy(Sound *dst, const Sound *src)
{
    wan_sound_free(dst);
    if (!src->peakMin[0] || !sound_alloc(dst, src->nPeaks)) return;
    for (int c = 0; c < 2; c++) {
        memcpy(dst->peakMin[c], src->peakMin[c], src->nPeaks * sizeof(int16_t));
        memcpy(dst->peakMax[c], src->peakMax[c], src->nPeaks * sizeof(int16_t));
    }
    dst->rate = src->rate;
    dst->channels = src->channels;
    dst->durationMs = src->durationMs;
    dst->maxPeak[0] = src->maxPeak[0];
    dst->maxPeak[1] = src->maxPeak[1];
}

/* Moves the playback position back to 0, leaving the items it was in. */
static void back_to_start(Analyzer *a)
{
    int old = a->playbackPos;
    a->playbackPos = 0;
    wan_playback_cross(a, old, 0);
}

/* Drops the sound and what depends on it (view, selection, playback position). */
static void drop_sound(Analyzer *a)
{
    wan_sound_free(&a->sound);
    a->hasSound = 0;
    a->viewBegin = a->viewEnd = 0;
    a->selAvailable = a->selStart = a->selEnd = 0;
    back_to_start(a);
}

/* Takes over a finished sound and notifies as an analysis does; START only when asked. */
static void analysis_finish(Analyzer *a, Sound *s, int postStart)
{
    wan_sound_free(&a->sound);
    a->sound = *s;
    a->hasSound = 1;
    a->viewBegin = 0;
    a->viewEnd = a->sound.durationMs;
    a->selAvailable = a->selStart = a->selEnd = 0;
    back_to_start(a);
    if (postStart) wan_post(a, UM_WAVE_ANALYSIS_START, a->id, 0);
    for (int p = postStart ? 25 : 100; p <= 100; p += 25)
        wan_post(a, UM_WAVE_ANALYSIS_PERC, a->id, p);
    wan_post(a, UM_WAVE_ANALYSIS_STOP, a->id, a->sound.nPeaks);
    wan_post(a, UM_WAVEANALYZER_RANGE, a->id, 0);
    wan_post(a, UM_WAVEANALYZER_WIDTH, a->id, 0);
}

/* Sample `ch` of frame `f` on the 16-bit scale. */
static int sample_at(const unsigned char *d, long f, int ch, int mode, int bigEndian, int channels)
{
    if (mode == RAW_PCM_U8)
        return ((int)d[f * channels + ch] - 128) * 256;
    const unsigned char *p = d + (f * channels + ch) * 2;
    return (int16_t)(bigEndian ? (p[0] << 8 | p[1]) : (p[1] << 8 | p[0]));
}

/* Peaks of frames [first, last) of PCM data: one min/max pair per channel per 5 ms block.
 * Returns 0 or an error code (no frames → no sound). */
static int analyse_pcm(Sound *s, const unsigned char *d, long first, long last,
                       int mode, int bigEndian, int rate, int channels)
{
    long frames = last - first;
    if (frames <= 0) return ERR_WAN_NO_SOUND;
    long long blockDen = (long long)WAN_PEAK_BLOCK_MS * rate;          /* ms * rate per block */
    int nPeaks = (int)(((long long)frames * 1000 + blockDen - 1) / blockDen);
    memset(s, 0, sizeof *s);
    if (!sound_alloc(s, nPeaks)) return ERR_WAN_INVALID_PARAMETER;
    s->rate = rate;
    s->channels = channels;
    s->durationMs = (int)(((long long)frames * 1000 + rate - 1) / rate);
    for (int i = 0; i < nPeaks; i++) {
        long b = (long)((long long)i * blockDen / 1000), e = (long)((long long)(i + 1) * blockDen / 1000);
        if (e > frames) e = frames;
        if (e <= b) e = b + 1;                                          /* rates below 200 Hz */
        for (int c = 0; c < 2; c++) {
            int ch = c < channels ? c : 0, lo = 32767, hi = -32768;
            for (long f = b; f < e; f++) {
                int v = sample_at(d, first + f, ch, mode, bigEndian, channels);
                if (v < lo) lo = v;
                if (v > hi) hi = v;
                int m = v < 0 ? -v : v;
                if (m > s->maxPeak[c]) s->maxPeak[c] = m;
            }
            s->peakMin[c][i] = (int16_t)lo;
            s->peakMax[c][i] = (int16_t)hi;
        }
    }
    return 0;
}

static uint32_t le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static int le16(const unsigned char *p) { return p[0] | p[1] << 8; }

/* Analyses PCM bytes with the range kept by wanAnalyzeSoundFromFileRangeSet. */
static int analyse_ranged(Analyzer *a, Sound *s, const unsigned char *d, long len,
                          int mode, int bigEndian, int rate, int channels)
{
    long frames = len / ((mode == RAW_PCM_U8 ? 1 : 2) * channels), first = 0, last = frames;
    if (a->rangeStart >= 0) {
        first = (long)((long long)a->rangeStart * rate / 1000);
        if (a->rangeEnd >= 0 && (long long)a->rangeEnd * rate / 1000 < last)
            last = (long)((long long)a->rangeEnd * rate / 1000);
        if (first >= frames) return ERR_WAN_INVALID_PARAMETER;
    }
    return analyse_pcm(s, d, first, last, mode, bigEndian, rate, channels);
}

static int valid_format(int mode, int rate, int channels)
{
    return (mode == RAW_PCM_U8 || mode == RAW_PCM_S16) && rate > 0 && channels >= 1 && channels <= 2;
}

/* A file analysis (kind 1 = WAV, 2 = raw) with its session kept for wanAnalyzeAgainLastSession. */
static short analyse_file(Analyzer *a, const char *path, int kind, int mode, int bigEndian, int rate, int channels)
{
    if (!path) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    if (kind == 2 && !valid_format(mode, rate, channels)) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    long len;
    unsigned char *buf = wan_read_file(path, &len);
    if (!buf) return wan_fail(ERR_WAN_FILE_NOT_FOUND);
    const unsigned char *data = buf;
    long dataLen = len;
    int rc = 0;
    if (kind == 1) {                       /* RIFF/WAVE: fmt and data chunks, others skipped */
        const unsigned char *fmt = NULL;
        data = NULL;
        if (len < 12 || memcmp(buf, "RIFF", 4) || memcmp(buf + 8, "WAVE", 4)) rc = ERR_WAN_UNSUPPORTED_FORMAT;
        for (long p = 12; !rc && p + 8 <= len; ) {
            long size = (long)le32(buf + p + 4);
            if (size < 0 || size > len - p - 8) size = len - p - 8;
            if (!memcmp(buf + p, "fmt ", 4) && size >= 16) fmt = buf + p + 8;
            if (!memcmp(buf + p, "data", 4) && !data) { data = buf + p + 8; dataLen = size; }
            p += 8 + size + (size & 1);
        }
        if (!rc && (!fmt || !data || le16(fmt) != 1)) rc = ERR_WAN_UNSUPPORTED_FORMAT;
        if (!rc) {
            channels = le16(fmt + 2);
            rate = (int)le32(fmt + 4);
            int bits = le16(fmt + 14);
            mode = bits == 8 ? RAW_PCM_U8 : bits == 16 ? RAW_PCM_S16 : -1;
            bigEndian = 0;
            if (!valid_format(mode, rate, channels)) rc = ERR_WAN_UNSUPPORTED_FORMAT;
        }
    }
    Sound s;
    if (!rc) rc = analyse_ranged(a, &s, data, dataLen, mode, bigEndian, rate, channels);
    free(buf);
    if (rc) return wan_fail(rc);
    if (a->lastPath != path) {
        char *copy = strdup(path);
        if (copy) { free(a->lastPath); a->lastPath = copy; }
    }
    a->lastKind = kind;
    a->lastMode = mode; a->lastBigEndian = bigEndian; a->lastRate = rate; a->lastChannels = channels;
    analysis_finish(a, &s, 1);
    return ERR_WAN_NOERROR;
}

WAN_API short wanAnalyzeSoundFromFile(int nAnalyzerUniqueId, const char *strPathname)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    return analyse_file(a, strPathname, 1, 0, 0, 0, 0);
}

WAN_API short wanAnalyzeSoundFromFileRaw(int nAnalyzerUniqueId, const char *strPathname, short nEncodeMode,
                                         int bIsBigEndian, int nFrequency, int nChannels)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    return analyse_file(a, strPathname, 2, nEncodeMode, bIsBigEndian != 0, nFrequency, nChannels);
}

WAN_API short wanAnalyzeSoundFromFileRangeSet(int nAnalyzerUniqueId, int nStartPosition, int nEndPosition)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    int whole = nStartPosition == -1 && nEndPosition == -1;
    if (!whole && (nStartPosition < 0 || (nEndPosition != -1 && nEndPosition <= nStartPosition)))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->rangeStart = nStartPosition;
    a->rangeEnd = nEndPosition;
    return ERR_WAN_NOERROR;
}

WAN_API short wanAnalyzeAgainLastSession(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!a->lastKind || !a->lastPath) return wan_fail(ERR_WAN_NO_SOUND);
    return analyse_file(a, a->lastPath, a->lastKind, a->lastMode, a->lastBigEndian, a->lastRate, a->lastChannels);
}

/* ---- raw modes ---- */
static const char *const rawModeDesc[RAW_MODES_COUNT] = { "PCM 8-bit unsigned", "PCM 16-bit signed" };

WAN_API short wanGetRawModesCount(int *nRawModesCount)
{
    if (!nRawModesCount) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nRawModesCount = RAW_MODES_COUNT;
    return ERR_WAN_NOERROR;
}

WAN_API short wanGetRawModeDesc(int nRawModeIndex, char *pBuffer, int lenBuffer)
{
    if (nRawModeIndex < 0 || nRawModeIndex >= RAW_MODES_COUNT || !pBuffer || lenBuffer < 0)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int n = (int)strlen(rawModeDesc[nRawModeIndex]);
    if (n > lenBuffer) return wan_fail(ERR_WAN_BUFFER_TOO_SMALL);
    memcpy(pBuffer, rawModeDesc[nRawModeIndex], n);
    memset(pBuffer + n, ' ', lenBuffer - n);
    return ERR_WAN_NOERROR;
}

/* ---- pushed data ---- */
static void ext_discard(Analyzer *a)
{
    free(a->extData);
    a->extData = NULL;
    a->extLen = a->extCap = 0;
    a->extRunning = 0;
}

WAN_API short wanExternalSoundAnalysisStart(int nAnalyzerUniqueId, short nEncodeModeSrc, int bIsBigEndianSrc,
                                            int nFrequencySrc, int nChannelsSrc)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (a->extRunning || !valid_format(nEncodeModeSrc, nFrequencySrc, nChannelsSrc))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->extRunning = 1;
    a->extMode = nEncodeModeSrc; a->extBigEndian = bIsBigEndianSrc != 0;
    a->extRate = nFrequencySrc; a->extChannels = nChannelsSrc;
    a->extLen = 0;
    wan_post(a, UM_WAVE_ANALYSIS_START, a->id, 0);
    return ERR_WAN_NOERROR;
}

WAN_API short wanExternalSoundAnalysisPushData(int nAnalyzerUniqueId, unsigned char *pBuffer, int lenBuffer)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!a->extRunning) return wan_fail(ERR_WAN_ANALYSIS_NOT_RUNNING);
    if (lenBuffer < 0 || (lenBuffer > 0 && !pBuffer) || lenBuffer > 0x7fffffff - a->extLen)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    if (a->extLen + lenBuffer > a->extCap) {
        long cap = a->extCap ? a->extCap : 4096;
        while (cap < (long)a->extLen + lenBuffer) cap *= 2;
        if (cap > 0x7fffffff) cap = 0x7fffffff;
        unsigned char *p = realloc(a->extData, cap);
        if (!p) return wan_fail(ERR_WAN_INVALID_PARAMETER);
        a->extData = p;
        a->extCap = (int)cap;
    }
    if (lenBuffer) memcpy(a->extData + a->extLen, pBuffer, lenBuffer);
    a->extLen += lenBuffer;
    return ERR_WAN_NOERROR;
}

WAN_API short wanExternalSoundAnalysisStop(int nAnalyzerUniqueId, int bSuccess)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!a->extRunning) return wan_fail(ERR_WAN_ANALYSIS_NOT_RUNNING);
    int rc = 0;
    Sound s;
    if (bSuccess) {
        long frames = a->extLen / ((a->extMode == RAW_PCM_U8 ? 1 : 2) * a->extChannels);
        rc = analyse_pcm(&s, a->extData, 0, frames, a->extMode, a->extBigEndian, a->extRate, a->extChannels);
    }
    ext_discard(a);
    if (rc) return wan_fail(rc);
    if (bSuccess) analysis_finish(a, &s, 0);
    return ERR_WAN_NOERROR;
}

WAN_API int wanCancelAnalyseSoundWaveform(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!a->extRunning) return wan_fail(ERR_WAN_ANALYSIS_NOT_RUNNING);
    ext_discard(a);
    return ERR_WAN_NOERROR;
}

/* ---- copy, auto flag, free ---- */
WAN_API short wanSoundAnalysisCopy(int nAnalyzerUniqueId, int hWndSourceInstance)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    Analyzer *src = hWndSourceInstance ? wan_find_by_window(hWndSourceInstance) : NULL;
    if (!src) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    if (!src->hasSound) return wan_fail(ERR_WAN_NO_SOUND);
    Sound s;
    memset(&s, 0, sizeof s);
    sound_copy(&s, &src->sound);
    if (!s.peakMin[0]) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    analysis_finish(a, &s, 1);
    return ERR_WAN_NOERROR;
}

WAN_API short wanAutoWaveAnalysisOnLoadEnable(int nAnalyzerUniqueId, int bEnable)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    a->autoAnalysis = bEnable != 0;
    if (!bEnable) drop_sound(a);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerFreeMemory(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    drop_sound(a);
    return ERR_WAN_NOERROR;
}

/* ---- results ---- */
#define SOUND_OR_FAIL(a, id) Analyzer *a = wan_get_sound(id); if (!a) return (short)wanGetLastError()

WAN_API short wanWaveformAnalyzerGetSoundDurationMs(int nAnalyzerUniqueId, int *nDurationMs)
{
    SOUND_OR_FAIL(a, nAnalyzerUniqueId);
    if (!nDurationMs) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nDurationMs = a->sound.durationMs;
    return ERR_WAN_NOERROR;
}

WAN_API short wanGetSoundWaveformMaxPeaks(int nAnalyzerUniqueId, int *pPeakLeft, int *pPeakRight)
{
    SOUND_OR_FAIL(a, nAnalyzerUniqueId);
    if (!pPeakLeft || !pPeakRight) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *pPeakLeft = a->sound.maxPeak[0];
    *pPeakRight = a->sound.maxPeak[1];
    return ERR_WAN_NOERROR;
}

/* The blocks [*first, *last) that cover [start, end) ms; 0 or an error code. */
static int block_span(const Sound *s, int start, int end, int *first, int *last)
{
    if (start < 0 || end <= start || end > s->durationMs) return ERR_WAN_INVALID_PARAMETER;
    *first = start / WAN_PEAK_BLOCK_MS;
    *last = (end + WAN_PEAK_BLOCK_MS - 1) / WAN_PEAK_BLOCK_MS;
    if (*last > s->nPeaks) *last = s->nPeaks;
    return 0;
}

WAN_API short wanGetSoundWaveformPeaksNumForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos, int *nPeaksNum)
{
    SOUND_OR_FAIL(a, nAnalyzerUniqueId);
    int first, last, rc = block_span(&a->sound, nStartPos, nEndPos, &first, &last);
    if (rc || !nPeaksNum) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *nPeaksNum = last - first;
    return ERR_WAN_NOERROR;
}

WAN_API short wanGetSoundWaveformMinMaxPeakLevelsForRange(int nAnalyzerUniqueId, int nStartPos, int nEndPos,
                                                          float *pPeakMinPerc, float *pPeakMaxPerc, short nWaveformType)
{
    SOUND_OR_FAIL(a, nAnalyzerUniqueId);
    int first, last, rc = block_span(&a->sound, nStartPos, nEndPos, &first, &last);
    if (rc || !pPeakMinPerc || !pPeakMaxPerc || nWaveformType < WAVEFORM_LEFT || nWaveformType > WAVEFORM_MIXED)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    const Sound *s = &a->sound;
    int lo = 32767, hi = -32768;
    for (int i = first; i < last; i++) {
        int mn, mx;
        if (nWaveformType == WAVEFORM_MIXED) {
            mn = (s->peakMin[0][i] + s->peakMin[1][i]) / 2;
            mx = (s->peakMax[0][i] + s->peakMax[1][i]) / 2;
        } else {
            mn = s->peakMin[nWaveformType][i];
            mx = s->peakMax[nWaveformType][i];
        }
        if (mn < lo) lo = mn;
        if (mx > hi) hi = mx;
    }
    *pPeakMinPerc = lo * 100.0f / 32768.0f;
    *pPeakMaxPerc = hi * 100.0f / 32768.0f;
    return ERR_WAN_NOERROR;
}

/* ---- the peaks file: magic line, "rate channels duration peaks maxLeft maxRight", then one line
 * "minLeft maxLeft minRight maxRight" per block ---- */
WAN_API short wanSoundWaveformPeaksSave(int nAnalyzerUniqueId, const char *strPathname)
{
    SOUND_OR_FAIL(a, nAnalyzerUniqueId);
    if (!strPathname) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    FILE *f = fopen(strPathname, "w");
    if (!f) return wan_fail(ERR_WAN_WRITE_FAILED);
    const Sound *s = &a->sound;
    fprintf(f, "%s\n%d %d %d %d %d %d\n", PEAKS_MAGIC, s->rate, s->channels, s->durationMs, s->nPeaks,
            s->maxPeak[0], s->maxPeak[1]);
    for (int i = 0; i < s->nPeaks; i++)
        fprintf(f, "%d %d %d %d\n", s->peakMin[0][i], s->peakMax[0][i], s->peakMin[1][i], s->peakMax[1][i]);
    int bad = ferror(f);
    if (fclose(f) || bad) return wan_fail(ERR_WAN_WRITE_FAILED);
    return ERR_WAN_NOERROR;
}

WAN_API short wanSoundWaveformPeaksLoad(int nAnalyzerUniqueId, const char *strPathname)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!strPathname) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    FILE *f = fopen(strPathname, "r");
    if (!f) return wan_fail(ERR_WAN_FILE_NOT_FOUND);
    char magic[32] = "";
    Sound s;
    memset(&s, 0, sizeof s);
    int rate, channels, duration, n, maxL, maxR, ok = 0;
    if (fgets(magic, sizeof magic, f) && !strcmp(magic, PEAKS_MAGIC "\n")
        && fscanf(f, "%d %d %d %d %d %d", &rate, &channels, &duration, &n, &maxL, &maxR) == 6
        && rate > 0 && channels >= 1 && channels <= 2 && duration > 0
        && n == (duration + WAN_PEAK_BLOCK_MS - 1) / WAN_PEAK_BLOCK_MS
        && maxL >= 0 && maxL <= 32768 && maxR >= 0 && maxR <= 32768 && sound_alloc(&s, n)) {
        ok = 1;
        for (int i = 0; ok && i < n; i++) {
            int v[4];
            ok = fscanf(f, "%d %d %d %d", &v[0], &v[1], &v[2], &v[3]) == 4;
            for (int k = 0; ok && k < 4; k++) ok = v[k] >= -32768 && v[k] <= 32767;
            ok = ok && v[0] <= v[1] && v[2] <= v[3];
            if (ok) {
                s.peakMin[0][i] = (int16_t)v[0]; s.peakMax[0][i] = (int16_t)v[1];
                s.peakMin[1][i] = (int16_t)v[2]; s.peakMax[1][i] = (int16_t)v[3];
            }
        }
        int extra;
        if (ok && fscanf(f, "%d", &extra) == 1) ok = 0;
    }
    fclose(f);
    if (!ok) {
        wan_sound_free(&s);
        return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    }
    s.rate = rate; s.channels = channels; s.durationMs = duration;
    s.maxPeak[0] = maxL; s.maxPeak[1] = maxR;
    analysis_finish(a, &s, 1);
    return ERR_WAN_NOERROR;
}
