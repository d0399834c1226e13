/* Stand-in for Simple MAPI (MAPI32.DLL), through which the editor opens a new mail message with the
   document attached (003 Common.Utils.MAPI). MAPISendMail hands the message to the desktop's mail client
   with xdg-email (xdg-utils): the subject, the recipients and the attached files, whose Windows paths are
   read with '/'. Without xdg-email it reports that no mail client could be reached. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2

typedef struct {
    uint32_t reserved;
    uint32_t recipClass;
    const char *name;
    const char *address;
    uint32_t entryIdSize;
    void *entryId;
} MapiRecipDesc;

typedef struct {
    uint32_t reserved;
    uint32_t flags;
    int32_t position;
    const char *path;
    const char *name;
    void *type;
} MapiFileDesc;

typedef struct {
    uint32_t reserved;
    const char *subject;
    const char *noteText;
    const char *messageType;
    const char *dateReceived;
    const char *conversationId;
    uint32_t flags;
    void *originator;
    uint32_t recipCount;
    MapiRecipDesc *recips;
    uint32_t fileCount;
    MapiFileDesc *files;
} MapiMessage;

static int on_path(const char *program)
{
    const char *path = getenv("PATH");
    char candidate[4096];
    while (path && *path) {
        const char *end = strchr(path, ':');
        size_t length = end ? (size_t)(end - path) : strlen(path);
        if (length + strlen(program) + 2 < sizeof candidate) {
            memcpy(candidate, path, length);
            candidate[length] = '/';
            strcpy(candidate + length + 1, program);
            if (access(candidate, X_OK) == 0)
                return 1;
        }
        path = end ? end + 1 : NULL;
    }
    return 0;
}

static char *unix_path(const char *path)
{
    char *copy = strdup(path);
    for (char *c = copy; *c; c++)
        if (*c == '\\')
            *c = '/';
    return copy;
}

uint32_t MAPISendMail(void *session, void *uiParam, const MapiMessage *message, uint32_t flags, uint32_t reserved)
{
    (void)session;
    (void)uiParam;
    (void)flags;
    (void)reserved;
    if (message == NULL || !on_path("xdg-email"))
        return MAPI_E_FAILURE;
    char **argv = calloc(4 + 2 * message->fileCount + message->recipCount, sizeof *argv);
    char **paths = calloc(message->fileCount + 1, sizeof *paths);
    int argc = 0;
    argv[argc++] = "xdg-email";
    if (message->subject && *message->subject) {
        argv[argc++] = "--subject";
        argv[argc++] = (char *)message->subject;
    }
    for (uint32_t i = 0; i < message->fileCount; i++) {
        argv[argc++] = "--attach";
        argv[argc++] = paths[i] = unix_path(message->files[i].path);
    }
    for (uint32_t i = 0; i < message->recipCount; i++) {
        const MapiRecipDesc *recipient = &message->recips[i];
        const char *address = recipient->address && *recipient->address ? recipient->address : recipient->name;
        if (address && *address)
            argv[argc++] = (char *)address;
    }
    /* Started from a child that ends at once, so that the mail client belongs to no one. */
    pid_t child = fork();
    if (child == 0) {
        if (fork() == 0)
            execvp("xdg-email", argv);
        _exit(0);
    }
    if (child > 0)
        waitpid(child, NULL, 0);
    for (uint32_t i = 0; i < message->fileCount; i++)
        free(paths[i]);
    free(paths);
    free(argv);
    return child > 0 ? SUCCESS_SUCCESS : MAPI_E_FAILURE;
}
