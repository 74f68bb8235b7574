/* Stand-in for Windows CE's coredll.dll: the two calls the program makes, built into libcoredll.so. */

/* The device's UI language: English (United States). */
short GetUserDefaultUILanguage(void)
{
    return 1033;
}

/* No GDI objects exist here, so there is nothing to release. */
int DeleteObject(void *object)
{
    return object != 0;
}
