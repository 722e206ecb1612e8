/* Stand-in for termb.dll, the ID-card reader's library (a device), built to libtermb.so.
 * The card on the reader is the file named by TERMB_CARD: lines key=value with name, sex, nation,
 * birthday, address, idcode, department, startdate, enddate and an optional photo=path. No variable
 * or no file means no card. Only the entries the program calls. */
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
	if (!f)
		return 0;
	fclose(f);
	return 1;
}

/* Reads the card's fields and, as readers do, writes its photo to zp.bmp in the current folder. */
int CVR_Read_Content(int active)
{
	char line[600];
	FILE *f = open_card();
	if (!f)
		return 0;
	memset(card, 0, sizeof card);
	while (fgets(line, sizeof line, f)) {
		char *value = strchr(line, '=');
		if (!value)
			continue;
		*value++ = 0;
		value[strcspn(value, "\r\n")] = 0;
		for (int i = 0; i < 10; i++)
			if (strcmp(line, keys[i]) == 0)
				snprintf(card[i], sizeof card[i], "%s", value);
	}
	fclose(f);
	if (card[9][0]) {
		FILE *in = fopen(card[9], "rb"), *out = in ? fopen("zp.bmp", "wb") : NULL;
		size_t n;
		while (out && (n = fread(line, 1, sizeof line, in)) > 0)
			fwrite(line, 1, n, out);
		if (out)
			fclose(out);
		if (in)
			fclose(in);
	}
	return 1;
}

/* Copies the field's bytes as they are, at most *length of them, and sets *length. */
static int field(int i, unsigned char *data, int *length)
{
	int n = (int)strlen(card[i]);
	if (n > *length)
		n = *length;
	memcpy(data, card[i], n);
	*length = n;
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
