/*
 * Stand-in for TagPrint_DLL.dll, the tag printer maker's native library, which can't be had.
 * It exports the functions that 003_TagPrintXWSS/src/WrapperTagPrintX.cs imports and talks to
 * the printer as a plain TCP peer. Return codes are WrapperTagPrintX.ResultType values.
 */
#include <netdb.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

enum { ERR_Success = 0, ERR_Timeout = 101, ERR_PortClosed = 102, ERR_FormFileNotFound = 103 };

static char *printIP, *printPort, *formFileFolder, *fileName, *tagData;
static int sock = -1;

static int keep(char **field, const char *value)
{
    free(*field);
    *field = value ? strdup(value) : NULL;
    return ERR_Success;
}

static int sendBytes(const char *data, size_t length)
{
    while (sock >= 0 && length > 0) {
        ssize_t sent = send(sock, data, length, MSG_NOSIGNAL);
        if (sent <= 0)
            break;
        data += sent;
        length -= (size_t)sent;
    }
    return sock >= 0 && length == 0 ? ERR_Success : ERR_PortClosed;
}

int setPrintIP(const char *strIP) { return keep(&printIP, strIP); }
int setPrintPort(const char *strPrintPort) { return keep(&printPort, strPrintPort); }
int SetFormFileFolder(const char *strPath) { return keep(&formFileFolder, strPath); }
int setFileName(const char *strFileName) { return keep(&fileName, strFileName); }
int setTagDts(const char *strTagData) { return keep(&tagData, strTagData); }
int SetLabelType(int iLabelType) { return ERR_Success; }

int ClosePort(void)
{
    if (sock >= 0)
        close(sock);
    sock = -1;
    return ERR_Success;
}

int SetUp(void)
{
    struct addrinfo hints = { 0 }, *found;
    hints.ai_socktype = SOCK_STREAM;
    ClosePort();
    if (getaddrinfo(printIP, printPort, &hints, &found) != 0)
        return ERR_PortClosed;
    sock = socket(found->ai_family, found->ai_socktype, found->ai_protocol);
    if (sock >= 0 && connect(sock, found->ai_addr, found->ai_addrlen) != 0)
        ClosePort();
    freeaddrinfo(found);
    return sock >= 0 ? ERR_Success : ERR_PortClosed;
}

int IsOpened(void) { return sock >= 0; }

int SendStr(const char *strSend) { return sendBytes(strSend, strlen(strSend)); }
int SendForm(const char *strFormData) { return sendBytes(strFormData, strlen(strFormData)); }

int TagPrint(char *strResult)
{
    char path[4096], *form;
    long length;
    int result;
    FILE *file;
    snprintf(path, sizeof path, "%s/%s", formFileFolder ? formFileFolder : "", fileName ? fileName : "");
    if ((file = fopen(path, "rb")) == NULL)
        return ERR_FormFileNotFound;
    fseek(file, 0, SEEK_END);
    length = ftell(file);
    rewind(file);
    form = malloc((size_t)length + 1);
    length = (long)fread(form, 1, (size_t)length, file);
    fclose(file);
    result = sendBytes(form, (size_t)length);
    free(form);
    if (result == ERR_Success && tagData)
        result = sendBytes(tagData, strlen(tagData));
    if (result == ERR_Success)
        strcpy(strResult, "OK");
    return result;
}

int ReadResponse(char *sResponse)
{
    struct pollfd ready = { sock, POLLIN, 0 };
    ssize_t received;
    if (poll(&ready, 1, 3000) <= 0 || (received = recv(sock, sResponse, 1023, 0)) <= 0)
        return ERR_Timeout;
    sResponse[received] = '\0';
    return ERR_Success;
}

int ClearForm(void)
{
    keep(&fileName, NULL);
    return keep(&tagData, NULL);
}
