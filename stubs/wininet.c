/* Stand-in for wininet.dll, WinINet's cookie store, built to libwininet.so: cookies kept in memory
 * by host. InternetSetCookie gets UTF-8 strings (Mono's CharSet.Auto), InternetGetCookieExW UTF-16.
 * Only the entries the program calls. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define MAX_COOKIES 64

static struct { char host[256], name[256], value[1024]; } cookies[MAX_COOKIES];
static int count;

/* The host part of an URL: between "://" and the next ':' or '/'. */
static void host_of(const char *url, char *host)
{
	const char *start = strstr(url, "://");
	start = start ? start + 3 : url;
	size_t n = strcspn(start, ":/");
	if (n > 255)
		n = 255;
	memcpy(host, start, n);
	host[n] = 0;
}

/* Stores name=value (the part of data before any ';') for the URL's host, replacing that name. */
int InternetSetCookie(const char *url, const char *name, const char *data)
{
	char host[256], pair[1280];
	int i;
	host_of(url, host);
	if (name)
		snprintf(pair, sizeof pair, "%s=%s", name, data);
	else
		snprintf(pair, sizeof pair, "%s", data);
	pair[strcspn(pair, ";")] = 0;
	char *eq = strchr(pair, '=');
	if (!eq)
		return 0;
	*eq = 0;
	for (i = 0; i < count; i++)
		if (strcmp(cookies[i].host, host) == 0 && strcmp(cookies[i].name, pair) == 0)
			break;
	if (i == MAX_COOKIES)
		return 0;
	if (i == count)
		count++;
	snprintf(cookies[i].host, sizeof cookies[i].host, "%s", host);
	snprintf(cookies[i].name, sizeof cookies[i].name, "%s", pair);
	snprintf(cookies[i].value, sizeof cookies[i].value, "%s", eq + 1);
	return 1;
}

/* "a=1; b=2" for the URL's host, as UTF-16. *size counts characters with the terminator; without a
 * buffer only *size is set. No cookie for the host: returns 0. */
int InternetGetCookieExW(const uint16_t *url, const uint16_t *name, uint16_t *data, uint32_t *size,
	uint32_t flags, void *reserved)
{
	char narrow[2048], host[256], all[8192] = "";
	size_t i, n;
	for (i = 0; url[i] && i < sizeof narrow - 1; i++)
		narrow[i] = url[i] < 128 ? (char)url[i] : '?';
	narrow[i] = 0;
	host_of(narrow, host);
	for (int c = 0; c < count; c++) {
		if (strcmp(cookies[c].host, host) != 0)
			continue;
		n = strlen(all);
		snprintf(all + n, sizeof all - n, "%s%s=%s", n ? "; " : "", cookies[c].name, cookies[c].value);
	}
	n = strlen(all);
	if (n == 0)
		return 0;
	if (data) {
		if (*size < n + 1)
			return 0;
		/* Cookie text is ASCII, so each byte is one UTF-16 unit. */
		for (i = 0; i <= n; i++)
			data[i] = (unsigned char)all[i];
	}
	*size = (uint32_t)(n + 1);
	return 1;
}
