/* Stand-in for termb.dll, the ID-card reader (a device), built to libtermb.so. The card on the
 * reader is the file named by TERMB_CARD (lines key=value, photo=path optional); none: no card. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char *keys[] = { "name", "sex", "nation", "birthday", "address", "idcode",
	"department", "startdate", "enddate", "photo" };
static char card[10][512];

static FILE *open_card(void)
{
	const char *path = getenv("TERMB_CARD");
	return path ? fopen(path, "rb") : NULL;
}

int CVR_InitComm(int port) { return 1; }

int CVR_CloseComm(void) { return 1; }

int CVR_Authenticate(void)
{
	FILE *f = open_card();
	return f && !fclose(f);
}

/* Reads the card; as readers do, its photo goes to zp.bmp in the current folder. */
int CVR_Read_Content(int active)
{
	char line[600];
	size_t n;
	FILE *f = open_card(), *in, *out;
	if (!f)
		return 0;
	memset(card, 0, sizeof card);
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		for (int i = 0; i < 10; i++)
			if (strncmp(line, keys[i], (n = strlen(keys[i]))) == 0 && line[n] == '=')
				snprintf(card[i], sizeof card[i], "%s", line + n + 1);
	}
	fclose(f);
	if (card[9][0] && (in = fopen(card[9], "rb")) && (out = fopen("zp.bmp", "wb"))) {
		while ((n = fread(line, 1, sizeof line, in)) > 0)
			fwrite(line, 1, n, out);
		fclose(out);
		fclose(in);
	}
	return 1;
}

/* Copies the field's bytes as they are, at most *length of them, and sets *length. */
static int field(int i, unsigned char *data, int *length)
{
	int n = (int)strlen(card[i]);
	*length = n < *length ? n : *length;
	memcpy(data, card[i], *length);
	return 1;
}

int GetPeopleName(unsigned char *data, int *length) { return field(0, data, length); }
int GetPeopleSex(unsigned char *data, int *length) { return field(1, data, length); }
int GetPeopleNation(unsigned char *data, int *length) { return field(2, data, length); }
int GetPeopleBirthday(unsigned char *data, int *length) { return field(3, data, length); }
int GetPeopleAddress(unsigned char *data, int *length) { return field(4, data, length); }
int GetPeopleIDCode(unsigned char *data, int *length) { return field(5, data, length); }
int GetDepartment(unsigned char *data, int *length) { return field(6, data, length); }
int GetStartDate(unsigned char *data, int *length) { return field(7, data, length); }
int GetEndDate(unsigned char *data, int *length) { return field(8, data, length); }
