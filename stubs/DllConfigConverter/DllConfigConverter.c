/* Stands in for the recorder-configuration converter library (DllConfigConverter.dll) that NVRSetup
   calls. EncryptNVRConfig/DecryptNVRConfig(key, infile, outfile) read the file named infile and write
   the file named outfile, each byte XORed with the key byte at its position (cycled) and with the low
   byte of 31 times its position, so decrypting undoes encrypting. Key and names are NUL-terminated.
   Returns 0 on success, -1 when a file cannot be opened. */
#include <stdio.h>
#include <string.h>

static int convert(const char *key, const char *infile, const char *outfile)
{
    size_t n = strlen(key), i;
    int c;
    FILE *in = fopen(infile, "rb"), *out;
    if (!in) return -1;
    if (!(out = fopen(outfile, "wb"))) { fclose(in); return -1; }
    for (i = 0; (c = fgetc(in)) != EOF; i++)
        fputc(c ^ (n ? (unsigned char)key[i % n] : 0) ^ (unsigned char)(i * 31), out);
    fclose(in);
    return fclose(out) == 0 ? 0 : -1;
}

int EncryptNVRConfig(const char *key, const char *infile, char *outfile) { return convert(key, infile, outfile); }

int DecryptNVRConfig(const char *key, const char *infile, char *outfile) { return convert(key, infile, outfile); }
