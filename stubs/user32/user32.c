/* user32.c - stand-in for the two user32.dll calls that the demo's dialogs make and that Mono lacks
 * on Linux (it answers GetWindowLong, but has no SetWindowLong). Built as libuser32.so beside the
 * assemblies, where DllImport("user32.dll") finds it. A window's style word is kept in a small table:
 * SetWindowLong stores a value and returns the previous one, GetWindowLong returns the stored one
 * (0 for a window or index never set). No window is touched: there is no Win32 window here. */
#include <stdint.h>
#include <stddef.h>

#define MAX_ENTRIES 1024

static struct { intptr_t hWnd; int nIndex; int value; } table[MAX_ENTRIES];
static int count;

static int find(intptr_t hWnd, int nIndex)
{
    for (int i = 0; i < count; i++)
        if (table[i].hWnd == hWnd && table[i].nIndex == nIndex)
            return i;
    return -1;
}

__attribute__((visibility("default"))) int GetWindowLong(intptr_t hWnd, int nIndex)
{
    int i = find(hWnd, nIndex);
    return i < 0 ? 0 : table[i].value;
}

__attribute__((visibility("default"))) int SetWindowLong(intptr_t hWnd, int nIndex, int dwNewLong)
{
    int i = find(hWnd, nIndex);
    if (i < 0) {
        if (count == MAX_ENTRIES)
            return 0;
        i = count++;
        table[i].hWnd = hWnd;
        table[i].nIndex = nIndex;
        table[i].value = 0;
    }
    int previous = table[i].value;
    table[i].value = dwNewLong;
    return previous;
}
