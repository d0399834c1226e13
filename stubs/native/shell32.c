/* Stand-in for the Windows shell's SHOpenFolderAndSelectItems and ILFindLastID (shell32.dll): it opens the
   folder in the desktop's file manager (xdg-open; a file manager can't be told here which items to select).
   An ID list is a path in UTF-16, as the ole32 stand-in's shell link makes it: the folder itself when items
   are given, else an item whose folder is opened. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

/* The last item of an ID list: the part of the path after its last separator. */
const uint16_t *ILFindLastID(const uint16_t *idList)
{
    const uint16_t *last = idList;
    for (const uint16_t *c = idList; c != NULL && *c; c++)
        if (*c == '\\' || *c == '/')
            last = c + 1;
    return last;
}

int SHOpenFolderAndSelectItems(const uint16_t *idList, uint32_t count, void **items, uint32_t flags)
{
    (void)items;
    (void)flags;
    if (idList == NULL)
        return 0;
    size_t length = 0;
    while (idList[length])
        length++;
    char *folder = malloc(length * 3 + 2);
    size_t out = 0;
    for (size_t i = 0; i < length; i++) {
        uint32_t c = idList[i];
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            folder[out++] = (char)c;
        } else if (c < 0x800) {
            folder[out++] = (char)(0xC0 | (c >> 6));
            folder[out++] = (char)(0x80 | (c & 0x3F));
        } else {
            folder[out++] = (char)(0xE0 | (c >> 12));
            folder[out++] = (char)(0x80 | ((c >> 6) & 0x3F));
            folder[out++] = (char)(0x80 | (c & 0x3F));
        }
    }
    folder[out] = 0;
    char *slash = strrchr(folder, '/');
    if (count == 0 && slash != NULL && slash != folder)
        *slash = 0;
    /* Started from a child that ends at once, so that the file manager belongs to no one. */
    pid_t child = fork();
    if (child == 0) {
        if (fork() == 0) {
            execlp("xdg-open", "xdg-open", folder, (char *)NULL);
        }
        _exit(0);
    }
    if (child > 0)
        waitpid(child, NULL, 0);
    free(folder);
    return 0;
}
