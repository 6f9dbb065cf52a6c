/*
 * Stand-in for the Windows shell (shell32.dll, user32.dll, kernel32.dll) on machines without
 * Windows. It holds only the functions that src/PInvoke.cs calls and the COM objects that the form
 * reaches through them. It draws nothing and runs no program: what the shell would show or do is
 * reported on standard error. Mono finds it through the dllmaps in stubs/app.config.
 * Build: gcc -shared -fPIC -o libshellstub.so shell.c
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER ((HRESULT)0x80004003)
#define E_INVALIDARG ((HRESULT)0x80070057)

#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define SHGFI_ICON 0x100
#define SHGFI_TYPENAME 0x400

/* Makes a UTF-8 copy (malloc) of a UTF-16 string. */
static char *to_utf8(const WCHAR *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

static void put_ascii(WCHAR *dst, size_t cap, const char *src)
{
    size_t i = 0;
    for (; src[i] && i + 1 < cap; i++) dst[i] = (unsigned char)src[i];
    dst[i] = 0;
}

/* ---- shell32: file information ---- */

typedef struct {
    void *hIcon;
    int32_t iIcon;
    uint32_t dwAttributes;
    WCHAR szDisplayName[260];
    WCHAR szTypeName[80];
} SHFILEINFOW;

/* No icons here: an icon request fails. A type name is worked out from the attributes and name. */
void *SHGetFileInfo(const WCHAR *path, uint32_t attrs, SHFILEINFOW *psfi, int32_t cb, uint32_t flags)
{
    if ((flags & SHGFI_ICON) || !(flags & SHGFI_TYPENAME) || !psfi || !path) return NULL;
    if (attrs & FILE_ATTRIBUTE_DIRECTORY) {
        put_ascii(psfi->szTypeName, 80, "File folder");
        return (void *)1;
    }
    size_t n = 0, dot = 0, sep = 0;
    for (; path[n]; n++) {
        if (path[n] == '/' || path[n] == '\\') { sep = n + 1; dot = 0; }
        else if (path[n] == '.') dot = n + 1;
    }
    if (!dot || dot == n || dot - 1 == sep) {
        put_ascii(psfi->szTypeName, 80, "File");
        return (void *)1;
    }
    size_t k = 0;
    for (size_t i = dot; i < n && k < 70; i++)
        psfi->szTypeName[k++] = (path[i] >= 'a' && path[i] <= 'z') ? path[i] - 32 : path[i];
    put_ascii(psfi->szTypeName + k, 80 - k, " File");
    return (void *)1;
}

int32_t DestroyIcon(void *hIcon) { return 1; }

typedef struct {
    uint32_t cbSize, fMask;
    void *hwnd;
    const WCHAR *lpVerb, *lpFile, *lpParameters, *lpDirectory;
    int32_t nShow;
    void *hInstApp, *lpIDList;
    const WCHAR *lpClass;
    void *hkeyClass;
    uint32_t dwHotKey;
    void *hIcon, *hProcess;
} SHELLEXECUTEINFOW;

/* Shows no dialog: reports what it was asked for. */
int32_t ShellExecuteEx(SHELLEXECUTEINFOW *sei)
{
    char *verb = to_utf8(sei->lpVerb ? sei->lpVerb : (const WCHAR *)u"open");
    char *file = to_utf8(sei->lpFile ? sei->lpFile : (const WCHAR *)u"");
    fprintf(stderr, "shell: ShellExecuteEx %s %s\n", verb, file);
    free(verb);
    free(file);
    return 1;
}

/* ---- shell32: item ID lists ----
 * An ID list here holds one item per path element, each a 16-bit size and the element's UTF-8
 * name, and ends with a size of 0, as the shell's own lists do. */

static uint16_t item_size(const uint8_t *p) { uint16_t cb; memcpy(&cb, p, 2); return cb; }

void *ILCreateFromPath(const WCHAR *path)
{
    char *s = to_utf8(path);
    uint8_t *pidl = malloc(strlen(s) * 3 + 4), *p = pidl;
    for (char *tok = strtok(s, "/"); tok; tok = strtok(NULL, "/")) {
        uint16_t cb = (uint16_t)(2 + strlen(tok));
        memcpy(p, &cb, 2);
        memcpy(p + 2, tok, cb - 2);
        p += cb;
    }
    memset(p, 0, 2);
    free(s);
    return pidl;
}

void *ILFindLastID(void *pidl)
{
    uint8_t *p = pidl, *last = pidl;
    for (; item_size(p); p += item_size(p)) last = p;
    return last;
}

/* Appends "/name" of one item to a path. */
static void append_item(char *path, const uint8_t *item)
{
    size_t len = strlen(path);
    path[len] = '/';
    memcpy(path + len + 1, item + 2, item_size(item) - 2);
    path[len + 1 + item_size(item) - 2] = 0;
}

/* ---- COM objects: a folder (IShellFolder) and a menu over its items (IContextMenu2) ---- */

static const GUID IID_IUnknown = { 0x00000000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IShellFolder = { 0x000214E6, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IContextMenu = { 0x000214E4, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IContextMenu2 = { 0x000214F4, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

static int is_guid(const GUID *a, const GUID *b) { return a && memcmp(a, b, sizeof(GUID)) == 0; }

typedef struct Object {
    void **vtbl;
    int refs;
    const GUID *iid;  /* the interface it answers besides IUnknown (and IContextMenu for a menu) */
    int count;        /* paths held: the folder's own, or the menu's items */
    char **paths;
} Object;

static HRESULT QueryInterface(Object *self, const GUID *riid, void **ppv)
{
    if (!ppv) return E_POINTER;
    if (is_guid(riid, &IID_IUnknown) || is_guid(riid, self->iid) ||
        (self->iid == &IID_IContextMenu2 && is_guid(riid, &IID_IContextMenu))) {
        self->refs++;
        *ppv = self;
        return S_OK;
    }
    *ppv = NULL;
    return E_NOINTERFACE;
}

static uint32_t AddRef(Object *self) { return ++self->refs; }

static uint32_t Release(Object *self)
{
    int refs = --self->refs;
    if (refs == 0) {
        for (int i = 0; i < self->count; i++) free(self->paths[i]);
        free(self->paths);
        free(self);
    }
    return refs;
}

static Object *new_object(void **vtbl, const GUID *iid, int count)
{
    Object *o = calloc(1, sizeof(Object));
    o->vtbl = vtbl;
    o->refs = 1;
    o->iid = iid;
    o->count = count;
    o->paths = calloc(count, sizeof(char *));
    return o;
}

/* The menu's verbs, from idCmdFirst on. */
static const char *verbs[] = { "open", "properties" };
#define VERB_COUNT 2
/* The menu that QueryContextMenu filled last, for TrackPopupMenu. */
static void *filled_menu;
static uint32_t filled_first;

static HRESULT QueryContextMenu(Object *self, void *hmenu, uint32_t index, uint32_t first, uint32_t last, uint32_t flags)
{
    if (last < first + VERB_COUNT - 1) return E_INVALIDARG;
    filled_menu = hmenu;
    filled_first = first;
    return VERB_COUNT;
}

typedef struct {
    uint32_t cbSize, fMask;
    void *hwnd;
    const char *lpVerb, *lpParameters, *lpDirectory;
    int32_t nShow;
    uint32_t dwHotKey;
    void *hIcon;
} CMINVOKECOMMANDINFO;

static HRESULT InvokeCommand(Object *self, CMINVOKECOMMANDINFO *pici)
{
    uintptr_t offset = (uintptr_t)pici->lpVerb;
    if (offset >= VERB_COUNT) return E_INVALIDARG;
    fprintf(stderr, "shell: InvokeCommand %s", verbs[offset]);
    for (int i = 0; i < self->count; i++) fprintf(stderr, " %s", self->paths[i]);
    fprintf(stderr, "\n");
    return S_OK;
}

/* Nothing is owner-drawn here, so every message is left to the caller. */
static HRESULT HandleMenuMsg(Object *self, uint32_t msg, uintptr_t wParam, intptr_t lParam) { return E_NOTIMPL; }

static HRESULT NotImpl(void) { return E_NOTIMPL; }

/* IContextMenu2 in its vtable order; GetCommandString is not called. */
static void *menu_vtbl[] = { QueryInterface, AddRef, Release, QueryContextMenu, InvokeCommand, NotImpl, HandleMenuMsg };

static HRESULT GetUIObjectOf(Object *self, void *hwnd, uint32_t cidl, const uint8_t **apidl, const GUID *riid, uint32_t *reserved, void **ppv)
{
    if (!ppv) return E_POINTER;
    *ppv = NULL;
    if (!is_guid(riid, &IID_IContextMenu) && !is_guid(riid, &IID_IContextMenu2)) return E_NOINTERFACE;
    Object *menu = new_object(menu_vtbl, &IID_IContextMenu2, (int)cidl);
    for (uint32_t i = 0; i < cidl; i++) {
        menu->paths[i] = malloc(strlen(self->paths[0]) + item_size(apidl[i]) + 1);
        strcpy(menu->paths[i], self->paths[0]);
        append_item(menu->paths[i], apidl[i]);
    }
    *ppv = menu;
    return S_OK;
}

/* IShellFolder in its vtable order; only GetUIObjectOf is called. */
static void *folder_vtbl[] = { QueryInterface, AddRef, Release, NotImpl, NotImpl, NotImpl, NotImpl, NotImpl,
                               NotImpl, NotImpl, GetUIObjectOf, NotImpl, NotImpl };

HRESULT SHBindToParent(void *pidl, const GUID *riid, void **ppv, void **ppidlLast)
{
    if (!ppv) return E_POINTER;
    *ppv = NULL;
    if (!is_guid(riid, &IID_IShellFolder)) return E_NOINTERFACE;
    uint8_t *last = ILFindLastID(pidl);
    size_t len = 1;
    for (uint8_t *p = pidl; p != last; p += item_size(p)) len += item_size(p);
    Object *folder = new_object(folder_vtbl, &IID_IShellFolder, 1);
    folder->paths[0] = calloc(1, len);
    for (uint8_t *p = pidl; p != last; p += item_size(p)) append_item(folder->paths[0], p);
    if (ppidlLast) *ppidlLast = last;
    *ppv = folder;
    return S_OK;
}

/* ---- user32: menus and hooks ---- */

/* No menu is drawn: the point is reported and the first command is chosen, as Enter would. */
uint32_t TrackPopupMenu(void *hMenu, uint32_t flags, int32_t x, int32_t y, int32_t reserved, void *hwnd, void *rect)
{
    fprintf(stderr, "shell: TrackPopupMenu at %d,%d\n", x, y);
    return hMenu == filled_menu ? filled_first : 0;
}

typedef intptr_t (*HOOKPROC)(int32_t, intptr_t, intptr_t);
static struct { int32_t id; HOOKPROC proc; int32_t thread; } hook;

/* The hook is kept; there is no host here to call it. */
void *SetWindowsHookEx(int32_t idHook, HOOKPROC proc, void *hInstance, int32_t threadId)
{
    hook.id = idHook;
    hook.proc = proc;
    hook.thread = threadId;
    return &hook;
}

intptr_t CallNextHookEx(void *hhk, int32_t nCode, intptr_t wParam, intptr_t lParam) { return 0; }

int32_t UnhookWindowsHookEx(void *hhk)
{
    if (hhk != &hook || !hook.proc) return 0;
    hook.proc = NULL;
    return 1;
}

/* ---- kernel32 ---- */

int32_t GetCurrentThreadId(void) { return (int32_t)syscall(SYS_gettid); }
