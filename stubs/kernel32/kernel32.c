/* kernel32.c - stand-in for kernel32.dll's GetShortPathName, which the control calls for a path
 * with non-ASCII letters and which Mono lacks on Linux. Mono maps kernel32.dll into its runtime, so
 * the library's AudioWaveformAnalyzer.dll.config points this one entry at libkernel32.so. This file
 * system has no short names: the short path is the path itself (UTF-8, as Mono passes it). Returns
 * the length copied, or the length needed (with its terminator) when the buffer is too small, 0
 * without a path. */
#include <string.h>

__attribute__((visibility("default"))) int GetShortPathName(const char *path, char *shortPath, int shortPathLength)
{
    if (path == NULL)
        return 0;
    int len = (int)strlen(path);
    if (shortPath == NULL || len + 1 > shortPathLength)
        return len + 1;
    memcpy(shortPath, path, (size_t)len + 1);
    return len;
}
