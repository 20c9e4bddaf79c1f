/* libwin32stub.so: stands in for the Windows API (kernel32, user32, comctl32, shell32) on this Linux
 * machine. velveTo.exe.config maps those DLLs here for Mono. It holds only what XMUtils.Utils.APIWrapper
 * declares: INI read/write and WinExec do real work; window, hot-key, drag-image and app-bar calls
 * only report success, as there are no Windows windows here. Strings arrive from Mono as UTF-8 char*;
 * string functions carry the "A" names the real DLLs export (Mono finds them for plain declarations). */
#define _GNU_SOURCE
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>

/* Windows paths reach native code unmapped (MONO_IOMAP acts only in managed code). */
static char *unix_path(const char *p) {
    char *s = strdup(p), *c;
    for (c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

/* ---- kernel32: INI files ("profile strings"), kept as bytes ---- */
static char *load(const char *path, size_t *n) {
    FILE *f = fopen(path, "rb");
    char *d = NULL; long len;
    *n = 0;
    if (!f) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (len = ftell(f)) >= 0 && (d = malloc(len + 1)) != NULL) {
        rewind(f);
        *n = fread(d, 1, len, f);
        d[*n] = 0;
    }
    fclose(f);
    return d;
}

static const char *skip_ws(const char *a, const char *e) { while (a < e && isspace((unsigned char)*a)) a++; return a; }
static const char *trim_end(const char *a, const char *e) { while (e > a && isspace((unsigned char)e[-1])) e--; return e; }
/* Section and key names compare trimmed and case-insensitively, as on Windows. */
static int match(const char *a, const char *e, const char *s) {
    a = skip_ws(a, e); e = trim_end(a, e);
    return (size_t)(e - a) == strlen(s) && strncasecmp(a, s, e - a) == 0;
}
/* Next line [*ls,*le) without its "\r\n"; *p moves past the line end. */
static int next_line(const char **p, const char *end, const char **ls, const char **le) {
    const char *nl;
    if (*p >= end) return 0;
    *ls = *p;
    nl = memchr(*p, '\n', end - *p);
    *p = nl ? nl + 1 : end;
    *le = nl ? nl : end;
    if (*le > *ls && (*le)[-1] == '\r') (*le)--;
    return 1;
}
/* "[name]" line: 1 and the name; a line holding "=": 2 and the key; otherwise 0. */
static int classify(const char *ls, const char *le, const char **na, const char **ne) {
    const char *a = skip_ws(ls, le), *c;
    if (a < le && *a == '[') {
        *na = a + 1;
        *ne = (c = memchr(a + 1, ']', le - a - 1)) ? c : le;
        return 1;
    }
    if ((c = memchr(ls, '=', le - ls)) != NULL) { *na = ls; *ne = c; return 2; }
    return 0;
}

/* Copies at most size-1 bytes (not splitting a UTF-8 character) and returns the count. */
static int copy_out(char *buf, int size, const char *v, size_t n) {
    if (size <= 0) return 0;
    if (n > (size_t)size - 1) {
        n = size - 1;
        while (n > 0 && (v[n] & 0xC0) == 0x80) n--;
    }
    memcpy(buf, v, n);
    buf[n] = 0;
    return (int)n;
}

int GetPrivateProfileStringA(const char *sec, const char *key, const char *def, char *buf, int size, const char *file) {
    char *path = unix_path(file);
    size_t n;
    char *d = load(path, &n);
    const char *p = d, *ls, *le, *na, *ne, *v = NULL, *ve = NULL;
    int in = 0, k, r;
    while (d && !v && next_line(&p, d + n, &ls, &le)) {
        k = classify(ls, le, &na, &ne);
        if (k == 1) in = match(na, ne, sec);
        else if (k == 2 && in && match(na, ne, key)) {
            v = skip_ws(ne + 1, le);
            ve = trim_end(v, le);
            if (ve - v >= 2 && (*v == '"' || *v == '\'') && ve[-1] == *v) { v++; ve--; }
        }
    }
    if (!v) {   /* missing: the default (NULL means ""), trailing blanks dropped */
        v = def ? def : "";
        ve = trim_end(v, v + strlen(v));
    }
    r = copy_out(buf, size, v, ve - v);
    free(d); free(path);
    return r;
}

/* val NULL deletes the key; file and section are made when missing. */
int64_t WritePrivateProfileStringA(const char *sec, const char *key, const char *val, const char *file) {
    char *path, *d, *ob = NULL;
    const char *p, *ls, *le, *na, *ne, *nl, *keyline = NULL, *after = NULL;
    size_t n, on = 0;
    int in = 0, seen = 0, k, ok = 1;
    FILE *out, *f;
    path = unix_path(file);
    d = load(path, &n);
    if (!d) d = strdup("");
    nl = (n && memchr(d, '\n', n) && !strstr(d, "\r\n")) ? "\n" : "\r\n";
    /* pass 1: the key's line, and the end of the section's last non-blank line */
    for (p = d; next_line(&p, d + n, &ls, &le);) {
        k = classify(ls, le, &na, &ne);
        if (k == 1) { in = !seen && match(na, ne, sec); if (in) { seen = 1; after = p; } }
        else if (in) {
            if (skip_ws(ls, le) < le) after = p;
            if (k == 2 && !keyline && match(na, ne, key)) keyline = ls;
        }
    }
    /* pass 2: copy, changing only what the call asks */
    out = open_memstream(&ob, &on);
    for (in = seen = 0, p = d; next_line(&p, d + n, &ls, &le);) {
        k = classify(ls, le, &na, &ne);
        if (k == 1) { in = !seen && match(na, ne, sec); if (in) seen = 1; }
        if (ls == keyline) {   /* the key keeps its spelling in the file */
            na = skip_ws(na, ne);
            if (val) fprintf(out, "%.*s=%s%s", (int)(trim_end(na, ne) - na), na, val, nl);
        } else {
            fwrite(ls, 1, p - ls, out);
            if (p == after && val && !keyline) {
                if (p == le) fputs(nl, out);
                fprintf(out, "%s=%s%s", key, val, nl);
            }
        }
    }
    if (!seen && val) {
        if (n && d[n - 1] != '\n') fputs(nl, out);
        fprintf(out, "[%s]%s%s=%s%s", sec, nl, key, val, nl);
    }
    fclose(out);
    if (on != n || memcmp(ob, d, n) != 0) {
        ok = (f = fopen(path, "wb")) != NULL;
        if (ok) ok = fwrite(ob, 1, on, f) == on && fclose(f) == 0;
    }
    free(ob); free(d); free(path);
    return ok;
}

/* ---- kernel32: WinExec ----
 * Like CreateProcess, no shell: the command line is split by the Windows (MSVCRT) rules and the
 * program started detached, without waiting. An unquoted program path holding spaces is tried
 * prefix by prefix, as Windows does. Backslashes in the program path become '/'.
 * Returns 33 (> 31 = started) or 2 (ERROR_FILE_NOT_FOUND) when it cannot be run. */
static char *next_arg(const char **pp) {
    const char *p = *pp;
    char *a = malloc(strlen(p) + 1), *o = a;
    int q = 0;
    size_t bs;
    for (; *p && (q || !isspace((unsigned char)*p)); p++) {
        for (bs = 0; *p == '\\'; p++) bs++;
        if (*p == '"') {
            for (; bs >= 2; bs -= 2) *o++ = '\\';
            if (bs) *o++ = '"';
            else if (q && p[1] == '"') *o++ = *++p;
            else q = !q;
            continue;
        }
        for (; bs; bs--) *o++ = '\\';
        if (!*p) break;
        if (q || !isspace((unsigned char)*p)) *o++ = *p;
        else break;
    }
    *o = 0;
    *pp = p;
    return a;
}

unsigned int WinExec(const char *cmd, unsigned int show) {
    const char *p = cmd, *e;
    char **argv = calloc(strlen(cmd) + 2, sizeof(char *)), *c;
    int argc = 0, fd[2], err = 0;
    struct stat st;
    pid_t pid;
    (void)show;
    p = skip_ws(p, p + strlen(p));
    if (*p == '"') {
        e = strchr(p + 1, '"');
        argv[argc++] = strndup(p + 1, e ? (size_t)(e - p - 1) : strlen(p + 1));
        p = e ? e + 1 : p + strlen(p);
    } else {
        for (e = p; *e && !isspace((unsigned char)*e); e++);
        argv[0] = strndup(p, e - p);
        for (const char *s = e; *e; s++) {
            if (*s && !isspace((unsigned char)*s)) continue;
            char *t = unix_path(c = strndup(p, s - p));
            free(c);
            if (stat(t, &st) == 0 && S_ISREG(st.st_mode)) { free(t); free(argv[0]); argv[0] = strndup(p, s - p); e = s; break; }
            free(t);
            if (!*s) break;
        }
        argc = 1;
        p = e;
    }
    c = argv[0]; argv[0] = unix_path(c); free(c);
    for (;;) {
        p = skip_ws(p, p + strlen(p));
        if (!*p) break;
        argv[argc++] = next_arg(&p);
    }
    if (pipe2(fd, O_CLOEXEC) != 0) return 0;
    pid = fork();
    if (pid == 0) {
        setsid();
        if (fork() == 0) {
            sigset_t all;
            sigemptyset(&all);
            sigprocmask(SIG_SETMASK, &all, NULL);
            close_range(3, fd[1] - 1, 0);   /* no handle inheritance, as WinExec */
            close_range(fd[1] + 1, ~0U, 0);
            execvp(argv[0], argv);
            err = errno;   /* tells the caller it could not start */
            if (write(fd[1], &err, sizeof err)) _exit(127);
            _exit(127);
        }
        _exit(0);
    }
    close(fd[1]);
    if (pid > 0) while (waitpid(pid, NULL, 0) < 0 && errno == EINTR);
    while (pid > 0 && read(fd[0], &err, sizeof err) < 0 && errno == EINTR);
    close(fd[0]);
    for (argc = 0; argv[argc]; argc++) free(argv[argc]);
    free(argv);
    return pid > 0 && err == 0 ? 33 : 2;
}

/* ---- user32, comctl32, shell32: no windows here, so these only let the code go on ---- */
void *FindWindowA(const char *cls, const char *win) { return NULL; }
int ShowWindowAsync(void *hwnd, int cmd) { return 1; }
int SetForegroundWindow(void *hwnd) { return 1; }
int UnregisterHotKey(void *hwnd, int id) { return 1; }
/* Same name (any case) gives the same id in 0xC000..0xFFFF, as the real atom-based call. */
unsigned int RegisterWindowMessageA(const char *s) {
    unsigned int h = 5381;
    for (; *s; s++) h = h * 33 + (unsigned char)tolower((unsigned char)*s);
    return 0xC000 + h % 0x4000;
}
void InitCommonControls(void) {}
int ImageList_BeginDrag(void *himl, int idx, int x, int y) { return 1; }
void ImageList_EndDrag(void) {}
int ImageList_DragEnter(void *hwnd, int x, int y) { return 1; }
int ImageList_DragMove(int x, int y) { return 1; }
int ImageList_DragShowNolock(int show) { return 1; }
int ImageList_DragLeave(void *hwnd) { return 1; }
/* APPBARDATA {int cbSize; void *hWnd; int uCallbackMessage, uEdge; int rc[4]; void *lParam} is left as is. */
unsigned int SHAppBarMessage(int msg, void *data) { return 1; }
