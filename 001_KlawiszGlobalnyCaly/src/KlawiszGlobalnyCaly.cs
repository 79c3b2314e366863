using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KlawiszGlobalnyCaly
{
    public class GlobalHotkey_caly : IDisposable
    {
        private readonly IntPtr hWnd_caly;
        private bool registered_caly;

        public Modifiers_caly Modifier_caly { get; private set; }
        public int Key_caly { get; private set; }
        public int Id_caly { get; private set; }

        public GlobalHotkey_caly(Modifiers_caly modifier, Keys key, IWin32Window window, bool registerImmediatelyCaly = false)
        {
            if (window == null) throw new ArgumentNullException("window", "Nie udało się odnaleźć okna do zarejestrowania hotkeya.");
            Modifier_caly = modifier;
            Key_caly = (int)key;
            hWnd_caly = window.Handle;
            // Set after the modifier, key and handle because GetHashCode reads all three.
            Id_caly = this.GetHashCode();

            if (registerImmediatelyCaly)
            {
                Register_caly();
            }
        }

        public void Register_caly()
        {
            if (!NativeMethods_caly.RegisterHotKey(hWnd_caly, Id_caly, (int)Modifier_caly, Key_caly))
            {
                throw new GlobalHotkeyException_caly("Nie udało się zarejestrować skrótu klawiszowego pełnego zrzutu. Upewnij się, że inna aplikacja nie koliduje z tą, lub zmień w opcjach klawisz na inny.");
            }
            // Set only after a successful call, so a failed registration is never unregistered
            // later.
            registered_caly = true;
        }

        public void Unregister_caly()
        {
            // Makes repeated Unregister_caly and Dispose calls do nothing once the shortcut is
            // released.
            if (!registered_caly) return;
            if (!NativeMethods_caly.UnregisterHotKey(hWnd_caly, Id_caly))
            {
                throw new GlobalHotkeyException_caly("Nie udało się odbindować hotkeya do pełnego zrzutu.");
            }
            registered_caly = false;
        }

        public void Dispose()
        {
            Unregister_caly();
            GC.SuppressFinalize(this);
        }

        ~GlobalHotkey_caly()
        {
            // Runs on the finalizer thread, often after the window is gone, where the unregister can
            // fail; an exception thrown from here would end the whole process, so it is dropped.
            try
            {
                Unregister_caly();
            }
            catch (GlobalHotkeyException_caly)
            {
            }
        }

        public sealed override int GetHashCode()
        {
            // The id passed to RegisterHotKey is this value, so two instances with the same
            // modifier, key and window get the same id. ToInt32 throws OverflowException if the
            // handle does not fit in 32 bits.
            return (int)Modifier_caly ^ Key_caly ^ hWnd_caly.ToInt32();
        }
    }

    public class HotkeyInfo_caly
    {
        public Keys Key_caly { get; private set; }
        public Modifiers_caly Modifiers_caly { get; private set; }

        private HotkeyInfo_caly(IntPtr lParam)
        {
            int lParamInt_caly = lParam.ToInt32();
            // For WM_HOTKEY the high word of lParam holds the virtual key and the low word holds
            // the modifiers, e.g. 0x00410002 gives key 0x41 with Ctrl.
            Key_caly = (Keys)((lParamInt_caly >> 16) & 0xFFFF);
            Modifiers_caly = (Modifiers_caly)(lParamInt_caly & 0xFFFF);
        }

        public static HotkeyInfo_caly GetFromMessage(Message m)
        {
            if (IsHotkeyMessage(m))
                return new HotkeyInfo_caly(m.LParam);
            // Callers get null for any message that is not a hotkey message.
            return null;
        }

        public static bool IsHotkeyMessage(Message m)
        {
            // Same value as Win32_caly.WM_HOTKEY_MSG_ID.
            return (m.Msg == 0x0312);
        }
    }

    /// <summary>
    /// Enum for key modifiers Control, Alt, Windows, and Shift, for the hot key. You can combine these in any way.
    /// </summary>
    [Flags]
    public enum Modifiers_caly
    {
        /// <summary>
        /// Values are the native modifier flags, passed to RegisterHotKey by a plain cast.
        /// </summary>
        NoMod = 0x0000,
        Alt = 0x0001,
        Ctrl = 0x0002,
        Shift = 0x0004,
        Win = 0x0008,
    }

    /// <summary>
    /// Collection of native interop methods for handling hot key recognition
    /// </summary>
    internal static class NativeMethods_caly
    {
        [DllImport("user32.dll")]
        internal static extern bool RegisterHotKey(IntPtr hWnd_caly, int id_caly, int fsModifiers, int vk);
        [DllImport("user32.dll")]
        internal static extern bool UnregisterHotKey(IntPtr hWnd_caly, int id_caly);
    }

    public static class Win32_caly
    {
        /// <summary>
        /// The WM_HOTKEY message is posted when a user presses a hot key registered by the RegisterHotKey function.
        /// The message is placed at the top of the message queue associated with the thread that registered the hot key.
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/ms646279(v=vs.85).aspx
        /// </summary>
        public const int WM_HOTKEY_MSG_ID = 0x0312;
    }
}
