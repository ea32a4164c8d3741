/* Stand-in for Windows' user32.dll: ToUnicode with a US keyboard layout. It gives the character
 * of a key, with shift respected, and none for keys that have no character. */
#include <stdint.h>
#include <string.h>

#define VK_SHIFT 0x10

static const struct { unsigned key; char plain, shifted; } keys[] = {
	{0x20, ' ', ' '}, {0xBA, ';', ':'}, {0xBB, '=', '+'}, {0xBC, ',', '<'}, {0xBD, '-', '_'},
	{0xBE, '.', '>'}, {0xBF, '/', '?'}, {0xC0, '`', '~'}, {0xDB, '[', '{'}, {0xDC, '\\', '|'},
	{0xDD, ']', '}'}, {0xDE, '\'', '"'}, {0x6A, '*', '*'}, {0x6B, '+', '+'}, {0x6D, '-', '-'},
	{0x6E, '.', '.'}, {0x6F, '/', '/'},
};

int ToUnicode(unsigned key, unsigned scanCode, const uint8_t *state, uint16_t *buffer, int size, unsigned flags)
{
	int shift = state && (state[VK_SHIFT] & 0x80);
	char c = 0;
	unsigned i;
	if (key >= 'A' && key <= 'Z') c = shift ? key : key - 'A' + 'a';
	else if (key >= '0' && key <= '9') c = shift ? ")!@#$%^&*("[key - '0'] : key;
	else if (key >= 0x60 && key <= 0x69) c = key - 0x60 + '0';
	else for (i = 0; i < sizeof keys / sizeof keys[0]; ++i)
		if (keys[i].key == key) c = shift ? keys[i].shifted : keys[i].plain;
	if (!c || size < 2) return 0;
	buffer[0] = c;
	buffer[1] = 0;
	return 1;
}
