/*
 * Zastępnik (stand-in) funkcji RegisterHotKey i UnregisterHotKey z user32.dll systemu Windows,
 * dla uruchomienia programu pod Mono. Budowany do libuser32.dll.so obok ScreenCap.exe.
 * Jak Windows prowadzi tablicę skrótów: rejestracja kończy się błędem dla zajętej pary
 * modyfikator+klawisz albo dla identyfikatora już użytego w tym oknie; wyrejestrowanie -
 * dla identyfikatora, który nie jest zarejestrowany. Żaden klawisz nie wysyła tu WM_HOTKEY.
 */
#include <stddef.h>

#define MAKS_SKROTOW 256

struct skrot
{
    void *okno;
    int id;
    unsigned int modyfikatory;
    unsigned int klawisz;
    int zajety;
};

static struct skrot skroty[MAKS_SKROTOW];

static struct skrot *znajdz(void *okno, int id)
{
    for (int i = 0; i < MAKS_SKROTOW; i++)
        if (skroty[i].zajety && skroty[i].okno == okno && skroty[i].id == id)
            return &skroty[i];
    return NULL;
}

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    struct skrot *wolny = NULL;
    if (znajdz(hWnd, id) != NULL)
        return 0;
    for (int i = 0; i < MAKS_SKROTOW; i++)
    {
        if (skroty[i].zajety && skroty[i].modyfikatory == fsModifiers && skroty[i].klawisz == vk)
            return 0;
        if (!skroty[i].zajety && wolny == NULL)
            wolny = &skroty[i];
    }
    if (wolny == NULL)
        return 0;
    wolny->okno = hWnd;
    wolny->id = id;
    wolny->modyfikatory = fsModifiers;
    wolny->klawisz = vk;
    wolny->zajety = 1;
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    struct skrot *s = znajdz(hWnd, id);
    if (s == NULL)
        return 0;
    s->zajety = 0;
    return 1;
}
