/* 替身 Stand-in for the Windows API kernel32.dll: only GetPrivateProfileString, which
   src/CAILV/Program.cs uses to read Version.ini. Mono loads it as libkernel32.so beside the exe. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* 去掉前後空白（含 \r\n）*/
static char* Trim(char* s)
{
    char* e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

int GetPrivateProfileString(const char* section, const char* key, const char* def, char* retVal, int size, const char* filePath)
{
    char sPath[4096], sLine[4096], *s, *p;
    const char* sValue = def ? def : "";
    int bInSection = 0, iLen;
    FILE* fp;

    snprintf(sPath, sizeof(sPath), "%s", filePath ? filePath : "");
    for (p = sPath; *p; p++) if (*p == '\\') *p = '/';   /* Windows 路徑 \ 換成 / */

    if ((fp = fopen(sPath, "r")) != NULL && section && key) {
        while (fgets(sLine, sizeof(sLine), fp)) {
            s = Trim(strncmp(sLine, "\xEF\xBB\xBF", 3) == 0 ? sLine + 3 : sLine);   /* 略過 UTF-8 BOM */
            if (*s == '[' && (p = strchr(s, ']')) != NULL) {          /* [區段] */
                *p = '\0';
                bInSection = strcasecmp(Trim(s + 1), section) == 0;
            } else if (bInSection && *s != ';' && (p = strchr(s, '=')) != NULL) {   /* 鍵=值 */
                *p = '\0';
                if (strcasecmp(Trim(s), key) == 0) { sValue = Trim(p + 1); break; }
            }
        }
    }
    /* 複製值（或預設值），最多 size-1 個字元 */
    iLen = (int)strlen(sValue);
    if (iLen > size - 1) iLen = size > 0 ? size - 1 : 0;
    if (size > 0) { memcpy(retVal, sValue, iLen); retVal[iLen] = '\0'; }
    if (fp) fclose(fp);
    return iLen;
}
