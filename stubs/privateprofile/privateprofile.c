/* Replacement for two functions of KERNEL32.DLL that Mono lacks: GetPrivateProfileStringW and
 * WritePrivateProfileStringW. Form1 keeps its settings file through them; the program's
 * config file routes the two calls here with a Mono dllmap. It reads and writes a real .ini file
 * (UTF-8 on disk, UTF-16 at the interface). Only what Form1 calls is here. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t wchar16;

static char *to_utf8(const wchar16 *s)
{
    if (s == NULL) return NULL;
    size_t n = 0;
    while (s[n]) n++;
    size_t inleft = n * 2, outleft = n * 4 + 1;
    char *out = calloc(outleft, 1), *in = (char *)s, *o = out;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &inleft, &o, &outleft);
    iconv_close(cd);
    return out;
}

/* Copies the UTF-8 text of len bytes into buf as UTF-16, at most max characters; returns the count. */
static int to_utf16(const char *text, size_t len, wchar16 *buf, int max)
{
    size_t inleft = len, outleft = (size_t)max * 2;
    char *in = (char *)text, *o = (char *)buf;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    iconv(cd, &in, &inleft, &o, &outleft);
    iconv_close(cd);
    return (int)((o - (char *)buf) / 2);
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && strchr(" \t\r\n", e[-1])) e--;
    *e = '\0';
    return s;
}

/* Reads the file as lines; the count goes to *count. A missing file gives no lines. */
static char **read_lines(const char *path, int *count)
{
    char **lines = NULL, buf[4096];
    *count = 0;
    FILE *f = fopen(path, "r");
    if (f == NULL) return NULL;
    while (fgets(buf, sizeof buf, f)) {
        lines = realloc(lines, sizeof(char *) * (*count + 1));
        buf[strcspn(buf, "\r\n")] = '\0';
        lines[(*count)++] = strdup(buf);
    }
    fclose(f);
    return lines;
}

/* The section named in a "[name]" line, or NULL; the line is changed. */
static char *section_of(char *line)
{
    char *t = trim(line);
    if (*t != '[' || strchr(t, ']') == NULL) return NULL;
    *strchr(t, ']') = '\0';
    return trim(t + 1);
}

/* The trimmed key of a "key=value" line, or NULL; the value goes to *value. The line is changed. */
static char *key_of(char *line, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL) return NULL;
    *eq = '\0';
    *value = trim(eq + 1);
    return trim(line);
}

static char *path_of(const wchar16 *file)
{
    char *path = to_utf8(file);
    for (char *p = path; *p; p++)
        if (*p == '\\') *p = '/';
    return path;
}

int GetPrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *def,
                             wchar16 *ret, int size, const wchar16 *file)
{
    char *path = path_of(file), *sect = to_utf8(app), *want = to_utf8(key);
    char *keys = calloc(1, 1), *value = NULL;
    size_t keyslen = 0;
    int count, in = 0, n;
    char **lines = read_lines(path, &count);
    for (int i = 0; i < count; i++) {
        char *line = strdup(lines[i]), *name = section_of(line), *k, *v;
        if (name != NULL) in = strcasecmp(name, sect) == 0;
        else if (in && (k = key_of(lines[i], &v)) != NULL) {
            if (want == NULL) {
                keys = realloc(keys, keyslen + strlen(k) + 1);
                memcpy(keys + keyslen, k, strlen(k) + 1);
                keyslen += strlen(k) + 1;
            } else if (value == NULL && strcasecmp(k, want) == 0) {
                value = strdup(v);
            }
        }
        free(line);
        free(lines[i]);
    }
    free(lines);
    if (want == NULL) {
        /* Every key name ends in a null, and one more null follows the last. */
        n = keyslen > 0 ? to_utf16(keys, keyslen, ret, size - 1) : 0;
        ret[n] = 0;
        if (n == 0 && size > 1) ret[1] = 0;
    } else {
        if (value == NULL) value = def != NULL ? to_utf8(def) : strdup("");
        n = to_utf16(value, strlen(value), ret, size - 1);
        ret[n] = 0;
    }
    free(path); free(sect); free(want); free(keys); free(value);
    return n;
}

int WritePrivateProfileStringW(const wchar16 *app, const wchar16 *key, const wchar16 *string,
                               const wchar16 *file)
{
    char *path = path_of(file), *sect = to_utf8(app), *want = to_utf8(key), *value = to_utf8(string);
    int count, in = 0, found = -1, last = -1, replace = -1;
    char **lines = read_lines(path, &count);
    for (int i = 0; i < count && replace < 0; i++) {
        char *line = strdup(lines[i]), *name = section_of(line), *k, *v;
        if (name != NULL) {
            in = strcasecmp(name, sect) == 0;
            if (in && found < 0) found = last = i;
        } else if (in) {
            if (*trim(line) != '\0') last = i;
            if ((k = key_of(line, &v)) != NULL && strcasecmp(k, want) == 0) replace = i;
        }
        free(line);
    }
    FILE *f = fopen(path, "w");
    if (f == NULL) return 0;
    for (int i = 0; i < count; i++) {
        if (i == replace) fprintf(f, "%s=%s\n", want, value);
        else fprintf(f, "%s\n", lines[i]);
        if (replace < 0 && i == last) fprintf(f, "%s=%s\n", want, value);
        free(lines[i]);
    }
    if (found < 0) fprintf(f, "[%s]\n%s=%s\n", sect, want, value);
    fclose(f);
    free(lines); free(path); free(sect); free(want); free(value);
    return 1;
}
