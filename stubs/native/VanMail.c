/* Stand-in for VanMail.dll, the SMTP mail client that the feedback reporter sends its report with
   (006 FeedbackToGARNOVO: Login, SetAddress, RemoveAllAffix, AddAffixPath, SetMail, Send). Its strings
   come as BSTRs (UTF-16). The mail goes out through libcurl: Login opens and authenticates a session with
   the server to check the account, Send sends the text with the attached files as one MIME message. */
#include <curl/curl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static char *server, *user, *password, *from, *to, *subject, *content;
static int port;
static char **affixes;
static int affixCount;

/* A UTF-16 string as a new UTF-8 string. */
static char *utf8(const uint16_t *text)
{
    size_t length = 0;
    while (text && text[length])
        length++;
    char *result = malloc(length * 3 + 1), *out = result;
    for (size_t i = 0; i < length; i++) {
        uint32_t c = text[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < length && text[i + 1] >= 0xDC00 && text[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
        if (c < 0x80) {
            *out++ = (char)c;
        } else if (c < 0x800) {
            *out++ = (char)(0xC0 | (c >> 6));
            *out++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *out++ = (char)(0xE0 | (c >> 12));
            *out++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        } else {
            *out++ = (char)(0xF0 | (c >> 18));
            *out++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *out++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *out++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *out = 0;
    return result;
}

static void set(char **field, const uint16_t *value)
{
    free(*field);
    *field = utf8(value);
}

static CURL *open_session(void)
{
    char url[1024];
    CURL *curl = curl_easy_init();
    snprintf(url, sizeof url, "smtp://%s:%d", server ? server : "", port);
    curl_easy_setopt(curl, CURLOPT_URL, url);
    if (user && *user) {
        curl_easy_setopt(curl, CURLOPT_USERNAME, user);
        curl_easy_setopt(curl, CURLOPT_PASSWORD, password ? password : "");
    }
    return curl;
}

int Login(const uint16_t *mailServer, const uint16_t *userName, const uint16_t *pwd, int nPort)
{
    set(&server, mailServer);
    set(&user, userName);
    set(&password, pwd);
    port = nPort;
    CURL *curl = open_session();
    curl_easy_setopt(curl, CURLOPT_CONNECT_ONLY, 1L);
    CURLcode result = curl_easy_perform(curl);
    curl_easy_cleanup(curl);
    return result == CURLE_OK ? 0 : -1;
}

void SetAddress(const uint16_t *userMail, const uint16_t *garnovoMail)
{
    set(&from, userMail);
    set(&to, garnovoMail);
}

void RemoveAllAffix(void)
{
    for (int i = 0; i < affixCount; i++)
        free(affixes[i]);
    free(affixes);
    affixes = NULL;
    affixCount = 0;
}

/* The path is a Windows path, as the program gives it; here its separators become '/'. */
int AddAffixPath(const uint16_t *affixPath)
{
    char *path = utf8(affixPath);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (access(path, R_OK) != 0) {
        free(path);
        return 0;
    }
    affixes = realloc(affixes, (affixCount + 1) * sizeof *affixes);
    affixes[affixCount++] = path;
    return 1;
}

void SetMail(const uint16_t *mailSubject, const uint16_t *mailContent)
{
    set(&subject, mailSubject);
    set(&content, mailContent);
}

static struct curl_slist *append(struct curl_slist *list, const char *format, const char *value)
{
    char *line = malloc(strlen(format) + strlen(value) + 1);
    sprintf(line, format, value);
    list = curl_slist_append(list, line);
    free(line);
    return list;
}

int Send(void)
{
    CURL *curl = open_session();
    struct curl_slist *recipients = append(NULL, "<%s>", to ? to : "");
    struct curl_slist *headers = append(NULL, "Subject: %s", subject ? subject : "");
    headers = append(headers, "From: <%s>", from ? from : "");
    headers = append(headers, "To: <%s>", to ? to : "");
    curl_mime *mime = curl_mime_init(curl);
    curl_mimepart *part = curl_mime_addpart(mime);
    curl_mime_data(part, content ? content : "", CURL_ZERO_TERMINATED);
    curl_mime_type(part, "text/plain; charset=utf-8");
    for (int i = 0; i < affixCount; i++) {
        part = curl_mime_addpart(mime);
        curl_mime_filedata(part, affixes[i]);
        curl_mime_encoder(part, "base64");
    }
    char *sender = malloc(strlen(from ? from : "") + 3);
    sprintf(sender, "<%s>", from ? from : "");
    curl_easy_setopt(curl, CURLOPT_MAIL_FROM, sender);
    curl_easy_setopt(curl, CURLOPT_MAIL_RCPT, recipients);
    curl_easy_setopt(curl, CURLOPT_HTTPHEADER, headers);
    curl_easy_setopt(curl, CURLOPT_MIMEPOST, mime);
    CURLcode result = curl_easy_perform(curl);
    curl_easy_cleanup(curl);
    curl_mime_free(mime);
    curl_slist_free_all(recipients);
    curl_slist_free_all(headers);
    free(sender);
    return result == CURLE_OK ? 0 : -1;
}
