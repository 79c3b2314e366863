/*
 * Zastępnik (stand-in) funkcji RegisterHotKey i UnregisterHotKey z user32.dll systemu Windows,
 * dla uruchomienia programu pod Mono (X11). Budowany do libuser32.dll.so obok ScreenCap.exe.
 * Jak Windows prowadzi tablicę skrótów: rejestracja kończy się błędem dla zajętej pary
 * modyfikator+klawisz albo dla identyfikatora już użytego w tym oknie; wyrejestrowanie -
 * dla identyfikatora, który nie jest zarejestrowany.
 * Jak Windows przechwytuje zarejestrowane klawisze w całym systemie: własny wątek z własnym
 * połączeniem X przechwytuje je na oknie głównym ekranu (XGrabKey) i po naciśnięciu wysyła do
 * okna, które je zarejestrowało, WM_HOTKEY (wParam - identyfikator, lParam - modyfikatory
 * w młodszym słowie, kod klawisza w starszym) jako komunikat X „_SWF_PostMessageAtom”, który
 * WinForms z Mono zamienia na komunikat okna. Bez ekranu (DISPLAY) działa sama tablica.
 * Klawisze: F1-F24, A-Z, 0-9 i PrintScreen; inne są tylko w tablicy.
 */
#include <stddef.h>
#include <unistd.h>
#include <pthread.h>
#include <sys/select.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

#define MAKS_SKROTOW 256
#define WM_HOTKEY 0x0312

struct skrot
{
    void *okno;
    int id;
    unsigned int modyfikatory;
    unsigned int klawisz;
    int zajety;
};

static struct skrot skroty[MAKS_SKROTOW];
static pthread_mutex_t blokada = PTHREAD_MUTEX_INITIALIZER;
static Display *ekran;
static int potok[2];
static int uruchomiony;

static struct skrot *znajdz(void *okno, int id)
{
    for (int i = 0; i < MAKS_SKROTOW; i++)
        if (skroty[i].zajety && skroty[i].okno == okno && skroty[i].id == id)
            return &skroty[i];
    return NULL;
}

/* Kod klawisza X dla kodu wirtualnego klawisza Windows (0, gdy go nie ma). */
static KeyCode kod_x(unsigned int klawisz)
{
    KeySym symbol = NoSymbol;
    if (klawisz >= 0x70 && klawisz <= 0x87)
        symbol = XK_F1 + (klawisz - 0x70);
    else if (klawisz >= 'A' && klawisz <= 'Z')
        symbol = XK_a + (klawisz - 'A');
    else if (klawisz >= '0' && klawisz <= '9')
        symbol = XK_0 + (klawisz - '0');
    else if (klawisz == 0x2C)
        symbol = XK_Print;
    return symbol == NoSymbol ? 0 : XKeysymToKeycode(ekran, symbol);
}

/* MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8 jako maska modyfikatorów X. */
static unsigned int maska_x(unsigned int modyfikatory)
{
    return (modyfikatory & 1 ? Mod1Mask : 0) | (modyfikatory & 2 ? ControlMask : 0)
         | (modyfikatory & 4 ? ShiftMask : 0) | (modyfikatory & 8 ? Mod4Mask : 0);
}

/* Przechwytuje na nowo klawisze z tablicy, także z CapsLock (Lock) i NumLock (Mod2). */
static void przechwyc(Window glowne)
{
    static const unsigned int blokady[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
    XUngrabKey(ekran, AnyKey, AnyModifier, glowne);
    for (int i = 0; i < MAKS_SKROTOW; i++)
    {
        KeyCode kod = skroty[i].zajety ? kod_x(skroty[i].klawisz) : 0;
        for (int j = 0; kod != 0 && j < 4; j++)
            XGrabKey(ekran, kod, maska_x(skroty[i].modyfikatory) | blokady[j], glowne, False, GrabModeAsync, GrabModeAsync);
    }
}

static void wyslij_wm_hotkey(XKeyEvent *zdarzenie, Atom post_message)
{
    unsigned int maska = zdarzenie->state & (Mod1Mask | ControlMask | ShiftMask | Mod4Mask);
    for (int i = 0; i < MAKS_SKROTOW; i++)
    {
        if (!skroty[i].zajety || kod_x(skroty[i].klawisz) != zdarzenie->keycode || maska_x(skroty[i].modyfikatory) != maska)
            continue;
        XEvent komunikat = { 0 };
        komunikat.xclient.type = ClientMessage;
        komunikat.xclient.window = (Window)skroty[i].okno;
        komunikat.xclient.message_type = post_message;
        komunikat.xclient.format = 32;
        komunikat.xclient.data.l[0] = (long)skroty[i].okno;
        komunikat.xclient.data.l[1] = WM_HOTKEY;
        komunikat.xclient.data.l[2] = skroty[i].id;
        komunikat.xclient.data.l[3] = (long)((skroty[i].klawisz << 16) | (skroty[i].modyfikatory & 0xFFFF));
        XSendEvent(ekran, komunikat.xclient.window, False, 0, &komunikat);
    }
}

/* Wątek połączenia X: przechwytuje klawisze po zmianie tablicy (bajt w potoku) i obsługuje ich naciśnięcia. */
static void *nasluchuj(void *argument)
{
    Window glowne = DefaultRootWindow(ekran);
    Atom post_message = XInternAtom(ekran, "_SWF_PostMessageAtom", False);
    int polaczenie = ConnectionNumber(ekran);
    char bajty[64];
    (void)argument;
    for (;;)
    {
        fd_set gotowe;
        struct timeval zaraz = { 0, 0 };
        FD_ZERO(&gotowe);
        FD_SET(polaczenie, &gotowe);
        FD_SET(potok[0], &gotowe);
        XFlush(ekran);
        /* Zdarzenia już odczytane z połączenia czekają w kolejce Xlib: wtedy select nie czeka. */
        if (select((polaczenie > potok[0] ? polaczenie : potok[0]) + 1, &gotowe, NULL, NULL, XPending(ekran) > 0 ? &zaraz : NULL) < 0)
            continue;
        pthread_mutex_lock(&blokada);
        if (FD_ISSET(potok[0], &gotowe) && read(potok[0], bajty, sizeof bajty) > 0)
            przechwyc(glowne);
        while (XPending(ekran) > 0)
        {
            XEvent zdarzenie;
            XNextEvent(ekran, &zdarzenie);
            if (zdarzenie.type == KeyPress)
                wyslij_wm_hotkey(&zdarzenie.xkey, post_message);
        }
        pthread_mutex_unlock(&blokada);
    }
    return NULL;
}

/* Po zmianie tablicy: uruchamia przy pierwszej wątek (gdy jest ekran) i każe mu przechwycić klawisze na nowo. */
static void zmieniona_tablica(void)
{
    if (!uruchomiony)
    {
        pthread_t watek;
        uruchomiony = 1;
        ekran = XOpenDisplay(NULL);
        if (ekran == NULL || pipe(potok) != 0 || pthread_create(&watek, NULL, nasluchuj, NULL) != 0)
            ekran = NULL;
    }
    if (ekran != NULL)
        (void)!write(potok[1], "", 1);
}

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    struct skrot *wolny = NULL;
    pthread_mutex_lock(&blokada);
    if (znajdz(hWnd, id) != NULL)
        goto odmowa;
    for (int i = 0; i < MAKS_SKROTOW; i++)
    {
        if (skroty[i].zajety && skroty[i].modyfikatory == fsModifiers && skroty[i].klawisz == vk)
            goto odmowa;
        if (!skroty[i].zajety && wolny == NULL)
            wolny = &skroty[i];
    }
    if (wolny == NULL)
        goto odmowa;
    wolny->okno = hWnd;
    wolny->id = id;
    wolny->modyfikatory = fsModifiers;
    wolny->klawisz = vk;
    wolny->zajety = 1;
    pthread_mutex_unlock(&blokada);
    zmieniona_tablica();
    return 1;
odmowa:
    pthread_mutex_unlock(&blokada);
    return 0;
}

int UnregisterHotKey(void *hWnd, int id)
{
    pthread_mutex_lock(&blokada);
    struct skrot *s = znajdz(hWnd, id);
    if (s != NULL)
        s->zajety = 0;
    pthread_mutex_unlock(&blokada);
    if (s == NULL)
        return 0;
    zmieniona_tablica();
    return 1;
}
