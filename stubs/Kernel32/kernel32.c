/* Replacement of the Windows kernel32 calls the project P/Invokes (CopyFile, Get/WritePrivateProfileString) for Mono on Linux. */
/* Strings come as UTF-8 (CharSet Auto/Ansi under Mono); '\' in paths is read as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/stat.h>

static char *unix_path(const char *p)
{
    char *s = strdup(p), *c;
    for (c = s; *c; c++)
        if (*c == '\\') *c = '/';
    return s;
}

/* Copies the file with its last-write time, as Windows does; fails if the target exists and failIfExists is set. */
int CopyFile(const char *src, const char *dst, int failIfExists)
{
    char *s = unix_path(src), *d = unix_path(dst), buf[65536];
    int in = -1, out = -1, ok = 0;
    ssize_t n;
    struct stat st;
    if ((in = open(s, O_RDONLY)) < 0 || fstat(in, &st) < 0) goto end;
    if ((out = open(d, O_WRONLY | O_CREAT | O_TRUNC | (failIfExists ? O_EXCL : 0), st.st_mode & 0777)) < 0) goto end;
    while ((n = read(in, buf, sizeof buf)) > 0)
        if (write(out, buf, n) != n) goto end;
    if (n < 0) goto end;
    struct timespec t[2] = { st.st_atim, st.st_mtim };
    ok = futimens(out, t) == 0;
end:
    if (in >= 0) close(in);
    if (out >= 0 && close(out) < 0) ok = 0;
    free(s); free(d);
    return ok;
}

/* Whole file in memory, or NULL if it can't be read. */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *b;
    long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); n = ftell(f); rewind(f);
    b = malloc(n + 1);
    n = fread(b, 1, n, f); b[n] = 0;
    fclose(f);
    return b;
}

static char *trim(char *s, char *e) /* trims [s,e) in place, returns s */
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    *e = 0;
    return s;
}

/* Finds [section] key=value in text; returns the line's start/end and the value, section names and keys without case. */
static int find_key(char *text, const char *section, const char *key, char **lineStart, char **lineEnd, char **sectionEnd, char *value, size_t cap)
{
    int inSection = 0, found = 0;
    char *p = text;
    *sectionEnd = NULL;
    while (*p) {
        char *eol = p + strcspn(p, "\n"), *next = *eol ? eol + 1 : eol;
        size_t len = eol - p;
        char *line = malloc(len + 1), *t;
        memcpy(line, p, len); line[len] = 0;
        t = trim(line, line + len);
        if (*t == '[') {
            char *close = strchr(t, ']');
            if (inSection && !found) { free(line); return 0; }
            if (close) inSection = strcasecmp(trim(t + 1, close), section) == 0;
            if (inSection) *sectionEnd = next;
        } else if (inSection && *t && *t != ';') {
            char *eq = strchr(t, '=');
            *sectionEnd = next;
            if (eq && key && strcasecmp(trim(t, eq), key) == 0) {
                char *v = trim(eq + 1, eq + 1 + strlen(eq + 1));
                size_t vl = strlen(v);
                if (vl >= 2 && (v[0] == '"' || v[0] == '\'') && v[vl - 1] == v[0]) { v[vl - 1] = 0; v++; }
                snprintf(value, cap, "%s", v);
                *lineStart = p; *lineEnd = next;
                free(line);
                return 1;
            }
        }
        free(line);
        p = next;
    }
    return 0;
}

/* Copies the key's value (or the default) into retVal, cut to size-1 bytes; returns its length. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    char *path = unix_path(filePath), *text = read_all(path), *ls, *le, *se;
    char *value = malloc(65536);
    size_t n;
    if (!(text && section && find_key(text, section, key, &ls, &le, &se, value, 65536)))
        snprintf(value, 65536, "%s", def ? def : "");
    n = strlen(value);
    if (size <= 0) n = 0;
    else if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)value[n] & 0xC0) == 0x80) n--; /* don't split a UTF-8 character */
    }
    if (size > 0) { memcpy(retVal, value, n); retVal[n] = 0; }
    free(value); free(text); free(path);
    return (int)n;
}

/* Sets key=val in [section], adding the section or key when missing. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char *path = unix_path(filePath), *text = read_all(path), *ls = NULL, *le = NULL, *se = NULL, value[2];
    FILE *f;
    int found;
    if (!text) text = strdup("");
    found = section && find_key(text, section, key, &ls, &le, &se, value, sizeof value);
    if (!(f = fopen(path, "wb"))) { free(text); free(path); return 0; }
    if (found && val) {
        fwrite(text, 1, ls - text, f);
        fprintf(f, "%s=%s\r\n", key, val);
        fputs(le, f);
    } else if (key && val && se) {
        fwrite(text, 1, se - text, f);
        if (se > text && se[-1] != '\n') fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, val); fputs(se, f);
    } else if (key && val) {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, val);
    } else fputs(text, f);
    found = fclose(f) == 0;
    free(text); free(path);
    return found;
}
