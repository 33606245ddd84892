/* Stand-in for the Windows API on Linux: libkernel32.so, which Mono loads for the program's
 * DllImport("kernel32") declarations. It holds only GetPrivateProfileString and
 * WritePrivateProfileString with their Windows meaning for INI files. Strings arrive as UTF-8,
 * the file is handled as bytes, and '\\' in a path is turned into '/'. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* reads the whole file; *len is 0 and the result empty when it is missing */
static char *load(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *data = malloc(1);
    *len = 0;
    if (f) {
        fseek(f, 0, SEEK_END);
        long n = ftell(f);
        fseek(f, 0, SEEK_SET);
        data = realloc(data, n + 1);
        *len = fread(data, 1, n, f);
        fclose(f);
    }
    data[*len] = 0;
    return data;
}

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

/* the line [*b, *e) without surrounding blanks and the line end */
static void trim(const char **b, const char **e)
{
    while (*b < *e && (**b == ' ' || **b == '\t')) (*b)++;
    while (*e > *b && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r')) (*e)--;
}

static int same(const char *b, const char *e, const char *name)
{
    return (size_t)(e - b) == strlen(name) && strncasecmp(b, name, e - b) == 0;
}

/* Finds key in [section]. Sets *sec_end to the end of the section's last non-blank line (or NULL
 * when the section is missing) and returns the start of the key's line, or NULL. *val and *val_end
 * get the trimmed value. */
static const char *find(const char *data, const char *section, const char *key,
                        const char **sec_end, const char **line_end, const char **val, const char **val_end)
{
    int in = 0;
    *sec_end = NULL;
    for (const char *line = data; *line; ) {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : line + strlen(line);
        const char *b = line, *e = end ? end : next;
        trim(&b, &e);
        if (b < e && *b == '[') {
            const char *nb = b + 1, *ne = e;
            if (ne > nb && ne[-1] == ']') ne--;
            trim(&nb, &ne);
            in = same(nb, ne, section);
            if (in) *sec_end = next;
        } else if (in && b < e) {
            *sec_end = next;
            const char *eq = memchr(b, '=', e - b);
            if (eq) {
                const char *kb = b, *ke = eq;
                trim(&kb, &ke);
                if (same(kb, ke, key)) {
                    *val = eq + 1;
                    *val_end = e;
                    trim(val, val_end);
                    *line_end = next;
                    return line;
                }
            }
        }
        line = next;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    size_t len;
    char *p = unix_path(path);
    char *data = load(p, &len);
    const char *sec_end, *line_end, *val = def ? def : "", *val_end = val + strlen(val);
    find(data, section, key, &sec_end, &line_end, &val, &val_end);
    int n = 0;
    if (size > 0) {
        n = val_end - val < size - 1 ? (int)(val_end - val) : size - 1;
        memcpy(buffer, val, n);
        buffer[n] = 0;
    }
    free(data);
    free(p);
    return n;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    size_t len;
    char *p = unix_path(path);
    char *data = load(p, &len);
    const char *sec_end, *line_end, *val, *val_end;
    const char *line = find(data, section, key, &sec_end, &line_end, &val, &val_end);
    FILE *f = fopen(p, "wb");
    if (f) {
        if (line) {                 /* replace the key's line */
            fwrite(data, 1, line - data, f);
            fprintf(f, "%s=%s\r\n", key, value);
            fputs(line_end, f);
        } else if (sec_end) {       /* add the key at the end of its section */
            fwrite(data, 1, sec_end - data, f);
            if (sec_end > data && sec_end[-1] != '\n') fputs("\r\n", f);
            fprintf(f, "%s=%s\r\n", key, value);
            fputs(sec_end, f);
        } else {                    /* add the section at the end of the file */
            fputs(data, f);
            if (len > 0 && data[len - 1] != '\n') fputs("\r\n", f);
            fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
        }
        fclose(f);
    }
    free(data);
    free(p);
    return f != NULL;
}
