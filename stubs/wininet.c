/* Stand-in for wininet.dll, WinINet's cookie store, built to libwininet.so: cookies in memory by
 * host. InternetSetCookie gets UTF-8 (Mono's CharSet.Auto), InternetGetCookieExW UTF-16. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

static char hosts[64][256], names[64][256], values[64][1024];
static int count;

static void host_of(const char *url, char *host)
{
	const char *start = strstr(url, "://");
	start = start ? start + 3 : url;
	snprintf(host, 256, "%.*s", (int)strcspn(start, ":/"), start);
}

/* Stores name=value (data up to any ';') for the URL's host, replacing that name. */
int InternetSetCookie(const char *url, const char *name, const char *data)
{
	char host[256];
	int i = 0;
	host_of(url, host);
	while (i < count && (strcmp(hosts[i], host) || strcmp(names[i], name)))
		i++;
	if (i == 64)
		return 0;
	count += i == count;
	snprintf(hosts[i], 256, "%s", host);
	snprintf(names[i], 256, "%s", name);
	snprintf(values[i], 1024, "%.*s", (int)strcspn(data, ";"), data);
	return 1;
}

/* "a=1; b=2" for the URL's host; *size counts characters with the terminator, and a call without
 * a buffer only sets it. No cookie for the host: 0. */
int InternetGetCookieExW(const uint16_t *url, const uint16_t *name, uint16_t *data, uint32_t *size,
	uint32_t flags, void *reserved)
{
	char narrow[2048], host[256], all[8192] = "";
	size_t i, n;
	for (i = 0; url[i] && i < sizeof narrow - 1; i++)
		narrow[i] = (char)url[i];
	narrow[i] = 0;
	host_of(narrow, host);
	for (int c = 0; c < count; c++)
		if (strcmp(hosts[c], host) == 0) {
			n = strlen(all);
			snprintf(all + n, sizeof all - n, "%s%s=%s", n ? "; " : "", names[c], values[c]);
		}
	n = strlen(all);
	if (n == 0 || (data && *size <= n))
		return 0;
	for (i = 0; data && i <= n; i++)
		data[i] = (unsigned char)all[i];
	*size = (uint32_t)(n + 1);
	return 1;
}
