/* Stand-in for Windows' user32.dll, built as libuser32.so: RegisterHotKey and UnregisterHotKey
 * over one table of held hot keys for the process. No key presses are delivered. */
typedef struct { void *hWnd; int id, mod, vk; } HotKey;
static HotKey held[256];
static int count;

int RegisterHotKey(void *hWnd, int id, int mod, int vk)
{
    for (int i = 0; i < count; i++)
        if (held[i].mod == mod && held[i].vk == vk) return 0;
    if (count == 256) return 0;
    held[count++] = (HotKey){ hWnd, id, mod, vk };
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    for (int i = 0; i < count; i++)
        if (held[i].hWnd == hWnd && held[i].id == id) { held[i] = held[--count]; return 1; }
    return 0;
}
