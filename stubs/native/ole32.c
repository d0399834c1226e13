/* Stand-in for the Windows COM library ole32.dll, for the one object the program creates: the shell link
   (CLSID_ShellLink, through IShellLinkW), which Common.Utils.OpenFolderAndSelectedItems uses to turn a
   file's path into an ID list for shell32's SHOpenFolderAndSelectItems. The ID list here is the path
   itself (UTF-16), which the shell32 stand-in reads back. Other methods answer E_NOTIMPL. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define S_OK 0
#define E_NOINTERFACE ((int)0x80004002)
#define E_NOTIMPL ((int)0x80004001)
#define E_OUTOFMEMORY ((int)0x8007000E)
#define CLASS_E_CLASSNOTAVAILABLE ((int)0x80040111)

typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;

static const GUID CLSID_ShellLink = { 0x00021401, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IUnknown = { 0, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IShellLinkW = { 0x000214F9, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

typedef struct ShellLink ShellLink;
typedef int (*Method)(ShellLink *self);

struct ShellLink {
    void **vtable;
    int references;
    uint16_t *path;
};

static int QueryInterface(ShellLink *self, const GUID *iid, void **object)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) == 0 || memcmp(iid, &IID_IShellLinkW, sizeof(GUID)) == 0) {
        self->references++;
        *object = self;
        return S_OK;
    }
    *object = NULL;
    return E_NOINTERFACE;
}

static uint32_t AddRef(ShellLink *self)
{
    return ++self->references;
}

static uint32_t Release(ShellLink *self)
{
    int left = --self->references;
    if (left == 0) {
        free(self->path);
        free(self);
    }
    return left;
}

static size_t length16(const uint16_t *text)
{
    size_t length = 0;
    while (text && text[length])
        length++;
    return length;
}

/* The ID list of the link's path, allocated for the caller to free (Marshal.FreeCoTaskMem). */
static int GetIDList(ShellLink *self, uint16_t **idList)
{
    size_t size = (length16(self->path) + 1) * sizeof(uint16_t);
    *idList = malloc(size);
    if (*idList == NULL)
        return E_OUTOFMEMORY;
    if (self->path)
        memcpy(*idList, self->path, size);
    else
        (*idList)[0] = 0;
    return S_OK;
}

static int SetPath(ShellLink *self, const uint16_t *file)
{
    size_t size = (length16(file) + 1) * sizeof(uint16_t);
    free(self->path);
    self->path = malloc(size);
    if (self->path == NULL)
        return E_OUTOFMEMORY;
    memcpy(self->path, file, size);
    return S_OK;
}

static int NotImplemented(ShellLink *self)
{
    (void)self;
    return E_NOTIMPL;
}

/* IUnknown, then IShellLinkW in its order: GetPath, GetIDList, SetIDList, GetDescription, SetDescription,
   GetWorkingDirectory, SetWorkingDirectory, GetArguments, SetArguments, GetHotkey, SetHotkey, GetShowCmd,
   SetShowCmd, GetIconLocation, SetIconLocation, SetRelativePath, Resolve, SetPath. */
static void *shellLinkVtable[21];

int CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **object)
{
    (void)outer;
    (void)context;
    *object = NULL;
    if (memcmp(clsid, &CLSID_ShellLink, sizeof(GUID)) != 0)
        return CLASS_E_CLASSNOTAVAILABLE;
    if (shellLinkVtable[0] == NULL) {
        for (int i = 3; i < 21; i++)
            shellLinkVtable[i] = (void *)NotImplemented;
        shellLinkVtable[0] = (void *)QueryInterface;
        shellLinkVtable[1] = (void *)AddRef;
        shellLinkVtable[2] = (void *)Release;
        shellLinkVtable[4] = (void *)GetIDList;
        shellLinkVtable[20] = (void *)SetPath;
    }
    ShellLink *link = calloc(1, sizeof(ShellLink));
    if (link == NULL)
        return E_OUTOFMEMORY;
    link->vtable = shellLinkVtable;
    link->references = 1;
    int result = QueryInterface(link, iid, object);
    Release(link);
    return result;
}
