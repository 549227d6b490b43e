/* Stand-in for the Windows network redirector (mpr.dll WNet*) and logon (advapi32.dll LogonUser,
   ImpersonateLoggedOnUser), as WindowsNetwork (Pelrimex.Common) calls them. A share
   \\server\share is the folder /server/share; an account is a "user password" line of the file
   ACCOUNTS (stubs/WindowsNetwork/accounts, compiled in). Connections are held by this process. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef struct {
	uint32_t dwScope, dwType, dwDisplayType, dwUsage;
	char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCE;

typedef struct conn { char *remote, *user; struct conn *next; } conn;
typedef struct { conn *next; } enumh;

static conn *conns;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* True when ACCOUNTS holds the user (any case) with this password. */
static int account(const char *user, const char *password)
{
	char u[256], p[256];
	int ok = 0;
	FILE *f = fopen(ACCOUNTS, "r");
	if (!f)
		return 0;
	while (!ok && fscanf(f, "%255s %255s", u, p) == 2)
		ok = !strcasecmp(u, user ? user : "") && !strcmp(p, password ? password : "");
	fclose(f);
	return ok;
}

static int isdir(const char *path)
{
	struct stat st;
	return !stat(path, &st) && S_ISDIR(st.st_mode);
}

uint32_t WNetAddConnection2(NETRESOURCE *res, const char *password, const char *user, uint32_t flags)
{
	char path[4096], *p, *share;
	conn *c;
	uint32_t err = 0;
	if (!res->lpRemoteName || strncmp(res->lpRemoteName, "\\\\", 2))
		return 67; /* ERROR_BAD_NET_NAME */
	snprintf(path, sizeof path, "/%s", res->lpRemoteName + 2);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	share = strchr(path + 1, '/');
	if (share)
		*share = 0;
	if (!isdir(path))
		return 53; /* ERROR_BAD_NETPATH: no such server */
	if (share)
		*share = '/';
	if (!share || !isdir(path))
		return 67; /* ERROR_BAD_NET_NAME: no such share */
	if (!account(user, password))
		return 1326; /* ERROR_LOGON_FAILURE */
	pthread_mutex_lock(&lock);
	for (c = conns; c && strcasecmp(c->remote, res->lpRemoteName); c = c->next);
	if (c && strcasecmp(c->user, user ? user : ""))
		err = 1219; /* ERROR_SESSION_CREDENTIAL_CONFLICT */
	else if (!c) {
		c = malloc(sizeof *c);
		c->remote = strdup(res->lpRemoteName);
		c->user = strdup(user ? user : "");
		c->next = conns;
		conns = c;
	}
	pthread_mutex_unlock(&lock);
	return err;
}

uint32_t WNetCancelConnection2(const char *name, uint32_t flags, int force)
{
	conn **c, *gone;
	uint32_t err = 2250; /* ERROR_NOT_CONNECTED */
	pthread_mutex_lock(&lock);
	for (c = &conns; *c; c = &(*c)->next)
		if (name && !strcasecmp((*c)->remote, name)) {
			gone = *c;
			*c = gone->next;
			free(gone->remote);
			free(gone->user);
			free(gone);
			err = 0;
			break;
		}
	pthread_mutex_unlock(&lock);
	return err;
}

/* Only the connections of this process (RESOURCE_CONNECTED) are listed; they are copied at open. */
uint32_t WNetOpenEnum(uint32_t scope, uint32_t type, uint32_t usage, NETRESOURCE *res, void **handle)
{
	enumh *h;
	conn *c, **tail;
	if (scope != 1)
		return 87; /* ERROR_INVALID_PARAMETER */
	h = calloc(1, sizeof *h);
	tail = &h->next;
	pthread_mutex_lock(&lock);
	for (c = conns; c; c = c->next) {
		*tail = calloc(1, sizeof **tail);
		(*tail)->remote = strdup(c->remote);
		tail = &(*tail)->next;
	}
	pthread_mutex_unlock(&lock);
	*handle = h;
	return 0;
}

/* Writes up to *count entries into buf, their names after the structures, as Windows does. */
uint32_t WNetEnumResource(void *handle, uint32_t *count, void *buf, uint32_t *size)
{
	enumh *h = handle;
	NETRESOURCE *r = buf;
	char *end = (char *)buf + *size;
	uint32_t n = 0;
	size_t len;
	conn *c;
	if (!h->next)
		return 259; /* ERROR_NO_MORE_ITEMS */
	while ((c = h->next) && n < *count) {
		len = strlen(c->remote) + 1;
		if ((char *)(r + n + 1) + len > end)
			break;
		end -= len;
		memcpy(end, c->remote, len);
		memset(r + n, 0, sizeof *r);
		r[n].dwScope = 1;
		r[n].dwType = 1;
		r[n].dwDisplayType = 3;
		r[n].dwUsage = 1;
		r[n].lpRemoteName = end;
		n++;
		h->next = c->next;
		free(c->remote);
		free(c);
	}
	if (!n) {
		*size = sizeof *r + strlen(h->next->remote) + 1;
		return 234; /* ERROR_MORE_DATA */
	}
	*count = n;
	return 0;
}

uint32_t WNetCloseEnum(void *handle)
{
	enumh *h = handle;
	conn *c;
	while ((c = h->next)) {
		h->next = c->next;
		free(c->remote);
		free(c);
	}
	free(h);
	return 0;
}

/* A token names the user. LOGON32_LOGON_NEW_CREDENTIALS (9) keeps the credentials for outbound
   connections without checking them, as Windows does; other logon types check ACCOUNTS. */
int LogonUser(const char *user, const char *domain, const char *password, uint32_t type, uint32_t provider, void **token)
{
	*token = NULL;
	if (type != 9 && !account(user, password))
		return 0;
	*token = strdup(user ? user : "");
	return 1;
}

/* The process keeps its own rights: any token LogonUser made is accepted. */
int ImpersonateLoggedOnUser(void *token)
{
	return token != NULL;
}
