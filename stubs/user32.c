/* Stand-in for Windows' user32.dll (built as libuser32.so, loaded by Mono for DllImport "user32.dll").
 * Only SendMessageW with the button messages Aero.Controls sends: per window handle it keeps the
 * note (BCM_SETNOTE), gives back its length and text (BCM_GETNOTELENGTH, BCM_GETNOTE), and keeps
 * the shield flag (BCM_SETSHIELD). Strings are UTF-16, as Mono marshals CharSet.Unicode. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define BCM_SETNOTE 0x1609
#define BCM_GETNOTE 0x160A
#define BCM_GETNOTELENGTH 0x160B
#define BCM_SETSHIELD 0x160C

typedef struct { void *hwnd; uint16_t *note; size_t len; int shield; } button_t;

static button_t *buttons;
static size_t count;

static button_t *find(void *hwnd)
{
    for (size_t i = 0; i < count; i++)
        if (buttons[i].hwnd == hwnd) return &buttons[i];
    buttons = realloc(buttons, (count + 1) * sizeof *buttons);
    memset(&buttons[count], 0, sizeof *buttons);
    buttons[count].hwnd = hwnd;
    return &buttons[count++];
}

intptr_t SendMessageW(void *hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    button_t *b = find(hwnd);
    switch (msg) {
    case BCM_SETNOTE: {
        const uint16_t *s = (const uint16_t *)lparam;
        size_t n = 0;
        while (s && s[n]) n++;
        free(b->note);
        b->note = malloc((n + 1) * sizeof *s);
        if (n) memcpy(b->note, s, n * sizeof *s);
        b->note[n] = 0;
        b->len = n;
        return 1;
    }
    case BCM_GETNOTELENGTH:
        return (intptr_t)b->len;
    case BCM_GETNOTE: {
        int *size = (int *)wparam;
        uint16_t *buf = (uint16_t *)lparam;
        if (!size || !buf || *size <= 0) return 0;
        size_t n = b->len < (size_t)*size - 1 ? b->len : (size_t)*size - 1;
        if (n) memcpy(buf, b->note, n * sizeof *buf);
        buf[n] = 0;
        return b->len < (size_t)*size;
    }
    case BCM_SETSHIELD:
        b->shield = (int)lparam != 0;
        return 1;
    }
    return 0;
}
