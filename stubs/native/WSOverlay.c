/* Stand-in for WSOverlay.dll, the vendor library that codes the quick access toolbar's settings in
   Qat.ini (not available). It codes them in a reversible form of its own: each byte of the text,
   up to its end (a NUL or a byte that is not printable), as two hex digits of the byte XOR 0xA5,
   then a '.' that ends the coded text. Decoding reads hex pairs up to the '.' or the first other
   character, so a value written here reads back as it was. Both return 0 when the result does not
   fit into size bytes with its NUL. */

static int is_text(unsigned char c)
{
    return c >= 0x20 && c != 0x7f;
}

static int hex_value(unsigned char c)
{
    if (c >= '0' && c <= '9')
        return c - '0';
    if (c >= 'A' && c <= 'F')
        return c - 'A' + 10;
    return -1;
}

int EncryptString(unsigned char *dst, int size, const unsigned char *src)
{
    static const char digits[] = "0123456789ABCDEF";
    int n = 0;
    for (; src != 0 && is_text(*src); src++) {
        unsigned char coded = *src ^ 0xA5;
        if (n + 3 >= size)
            return 0;
        dst[n++] = digits[coded >> 4];
        dst[n++] = digits[coded & 15];
    }
    if (n + 2 > size)
        return 0;
    dst[n++] = '.';
    dst[n] = 0;
    return 1;
}

int DecryptString(unsigned char *dst, int size, const unsigned char *src)
{
    int n = 0;
    int high, low;
    while (src != 0 && (high = hex_value(src[0])) >= 0 && (low = hex_value(src[1])) >= 0) {
        if (n + 1 >= size)
            return 0;
        dst[n++] = (unsigned char)((high << 4 | low) ^ 0xA5);
        src += 2;
    }
    if (size < 1)
        return 0;
    dst[n] = 0;
    return 1;
}
