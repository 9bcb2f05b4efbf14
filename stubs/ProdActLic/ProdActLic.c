/* Stands in for ProdActLic.dll, the native licence library (PALIC_* entry points) that the
   activation code calls. It plays a licence server that always refuses: nothing is licensed,
   no trial days are left, no key or licence is valid and every activation fails.
   Built by ProdActLic.csproj with gcc into libProdActLic.so beside the programs. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

typedef void (*PALIC_Callback)(int *ival);

/* The failure code PALIC_GetResponseInfo reports after a validation. */
static int response_code = -1;

void PALIC_Init(unsigned char *cRegLoc, unsigned char *cVersion, unsigned char *cDKey, unsigned char *prodname)
{
    (void)cRegLoc; (void)cVersion; (void)cDKey; (void)prodname;
}

void PALIC_IntalizeDica(unsigned char *cRegLoc, unsigned char *sversion, unsigned char *scode)
{
    (void)cRegLoc; (void)sversion; (void)scode;
}

int PALIC_IsLicensed(void) { return 0; }

int PALIC_GetExpire(int *iDaysLeft, int *iExpireTime)
{
    *iDaysLeft = 0;
    *iExpireTime = 0;
    return 0;
}

int PALIC_IsValidLic(unsigned char *cLic, unsigned char *cEmail)
{
    (void)cLic; (void)cEmail;
    return 0;
}

int PALIC_IsValidKey(int ivalue)
{
    (void)ivalue;
    return 0;
}

void PALIC_ValidateInfo(PALIC_Callback callback)
{
    int ival = response_code;
    if (callback)
        callback(&ival);
}

void PALIC_GetResponseInfo(int *ierrorcode, int *ihashvalue)
{
    *ierrorcode = response_code;
    *ihashvalue = 0;
}

/* The caller's buffer holds 512 bytes: no activation codes are issued, so it gets an empty text. */
void PALIC_GetActCodes(unsigned char **ActCodes, int iactcode)
{
    (void)iactcode;
    if (ActCodes && *ActCodes)
        (*ActCodes)[0] = 0;
}

/* The caller's buffer holds 1024 bytes: the machine's host name as its system information. */
void PALIC_CollectInfo(unsigned char **bData)
{
    char host[256] = "";
    if (!bData || !*bData)
        return;
    gethostname(host, sizeof host - 1);
    snprintf((char *)*bData, 1024, "host=%s", host);
}

void PALIC_SaveActInfo(void) { }

void PALIC_SetHash(int ivalue) { (void)ivalue; }

void PALIC_SetSystemInfo(unsigned char *bData) { (void)bData; }

void PALIC_SetActData(int ierrorcode, int ihash, unsigned char *bLic)
{
    (void)ierrorcode; (void)ihash; (void)bLic;
}
