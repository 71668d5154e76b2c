/* Stand-in for Rockey4ND.dll, the hardware licence key driver that MainForm calls through
 * DllImport("Rockey4ND.dll", EntryPoint = "Rockey"). No key can be had here, so every call
 * fails as on a machine without the key: it returns non-zero and changes nothing. The build
 * turns this file into libRockey4ND.so beside App.exe and beside the tests' output. */

unsigned short Rockey(unsigned short function, unsigned short *handle, unsigned int *lp1, unsigned int *lp2,
                      unsigned short *p1, unsigned short *p2, unsigned short *p3, unsigned short *p4,
                      unsigned char *buffer)
{
    return 1;
}
