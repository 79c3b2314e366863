namespace KlawiszGlobalnyRegion
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Hotkey exception
    /// </summary>
    public class GlobalHotkeyException : Exception
    {
        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="message">Hotkey exception message</param>
        public GlobalHotkeyException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Win32 NativeMethods
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Adding hotkey to specified window (returns 0 if failed)
        /// </summary>
        /// <param name="hWnd">Window handle</param>
        /// <param name="id">Hotkey id</param>
        /// <param name="fsModifiers">Modifier keys</param>
        /// <param name="vk">Key</param>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool RegisterHotKey(
            System.IntPtr hWnd,
            int id,
            int fsModifiers,
            int vk);

        /// <summary>
        /// Deleting hotkey from specified window (returns 0 if failed)
        /// </summary>
        /// <param name="hWnd">Window handle</param>
        /// <param name="id">Hotkey id</param>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        internal static extern bool UnregisterHotKey(
            System.IntPtr hWnd,
            int id);
    }

    /// <summary>
    /// Win32 constants
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// Registers constant for message sent by operating system when hotkey is pressed
        /// </summary>
        public const int WM_HOTKEY_MSG_ID = 0x0312;
    }

    /// <summary>
    /// Class for getting info from WndProc(ref Message m) function
    /// </summary>
    public class HotkeyInfo
    {
        /// <summary>
        /// Hotkey pressed
        /// </summary>
        public Keys Key
        {
            get;
            private set;
        }

        /// <summary>
        /// Modifiers pressed
        /// </summary>
        public Modifiers Modifiers
        {
            get;
            private set;
        }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="lParam">IntPtr from Windows API, taken from parameter in WndProc(ref Message m)</param>
        private HotkeyInfo(IntPtr lParam)
        {
            // For WM_HOTKEY the high word of lParam holds the virtual key and the low word the
            // modifier flags. For example, Ctrl+F2 arrives as 0x00710002, giving Key 0x71 (F2) and
            // Modifiers 0x0002 (Ctrl).
            int lParamValue = (int)lParam;
            this.Key = (Keys)((lParamValue >> 16) & 0xFFFF);
            this.Modifiers = (Modifiers)(lParamValue & 0xFFFF);
        }

        /// <summary>
        /// Gets information from message sent by window procedure
        /// </summary>
        /// <param name="m">Message sent by window procedure</param>
        /// <returns>If message is hotkey message method returns <see cref="HotkeyInfo"/>,
        /// if message is not hotkey message method returns null</returns>
        public static HotkeyInfo GetFromMessage(Message m)
        {
            // The method stays null for any message other than WM_HOTKEY, so callers must check
            // for null before reading Key or Modifiers.
            HotkeyInfo hki = null;
            if (IsHotkeyMessage(m))
            {
                hki = new HotkeyInfo(m.LParam);
            }
            return hki;
        }

        /// <summary>
        /// Checks if message from Windows API is hotkey Message
        /// </summary>
        /// <param name="m">Message sent by window procedure</param>
        /// <returns>If message is hotkey message method returns true, otherwise false</returns>
        public static bool IsHotkeyMessage(Message m)
        {
            return (m.Msg == Win32.WM_HOTKEY_MSG_ID);
        }
    }

    /// <summary>
    /// Enum of modifiers (key triggers) that can combined into single enum
    /// </summary>
    [Flags]
    public enum Modifiers : int
    {
        /// <summary>
        /// 0x0000: No modifiers
        /// </summary>
        NoMod = 0x0000,
        /// <summary>
        /// 0x0001: Alt
        /// </summary>
        Alt = 0x0001,
        /// <summary>
        /// 0x0002: Control
        /// </summary>
        Ctrl = 0x0002,
        /// <summary>
        /// 0x0004: Shift
        /// </summary>
        Shift = 0x0004,
        /// <summary>
        /// 0x0008: Window
        /// </summary>
        Win = 0x0008
    }

    /// <summary>
    /// Class that makes you able to register global hotkeys for specified window
    /// </summary>
    public class GlobalHotkey : IDisposable
    {
        /// <summary>
        /// Modifiers used in hotkey (Control, Alt, Shift, Win or combination off them)
        /// </summary>
        public Modifiers Modifier { get; private set; }
        /// <summary>
        /// Key used in hotkey (F2, F8, P, T, etc.)
        /// </summary>
        public int Key { get; private set; }
        /// <summary>
        /// Id for easier identification of hotkey
        /// </summary>
        public int Id { get; private set; }

        private readonly IntPtr hWnd;
        private bool registered = false;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="modifier">Hotkey modifiers (Control, Alt, Shift, Win or combination of them)</param>
        /// <param name="key">Hotkey (F2, F8, P, T, etc.)</param>
        /// <param name="window">Window handle</param>
        /// <param name="registerImmediately"><see cref="Register"/> method is called immediately if true</param>
        public GlobalHotkey(Modifiers modifier, Keys key, IWin32Window window, bool registerImmediately = false)
        {
            if (window == null)
            {
                // This check runs before any field is assigned, so no handle is read from a null
                // window.
                throw new ArgumentNullException("window", "Nie udało się odnaleźć okna do zarejestrowania hotkeya regionu.");
            }
            this.Modifier = modifier;
            // The key is stored as its raw virtual-key code and passed unchanged as vk.
            this.Key = (int)key;
            this.hWnd = window.Handle;
            // This must run after Modifier, Key and hWnd are set, because the hash is derived from
            // them. Two instances with the same combination and window therefore get the same Id.
            this.Id = this.GetHashCode();
            if (registerImmediately)
            {
                this.Register();
            }
        }

        /// <summary>
        /// Adds hotkey to specified window (listens for hotkey and windows procedure returns <see cref="Win32.WM_HOTKEY_MSG_ID"/> message)
        /// </summary>
        public void Register()
        {
            // The call returns false when the combination cannot be registered, for example when
            // it is already taken.
            if (!NativeMethods.RegisterHotKey(this.hWnd, this.Id, (int)this.Modifier, this.Key))
            {
                throw new GlobalHotkeyException("Nie udało się zarejestrować skrótu klawiszowego regionu. Upewnij się, że inna aplikacja nie koliduje z tą, lub zmień w opcjach klawisz na inny.");
            }
            // The flag is set only after the system accepts the registration, so Unregister never
            // calls the API for a hotkey that was never added.
            this.registered = true;
        }

        /// <summary>
        /// Removes hotkey from specified window (does nothing if hotkey is not registered)
        /// </summary>
        public void Unregister()
        {
            // This early return makes repeated Dispose calls, and a finalizer running after
            // Unregister, a no-op.
            if (!this.registered)
            {
                return;
            }
            if (!NativeMethods.UnregisterHotKey(this.hWnd, this.Id))
            {
                throw new GlobalHotkeyException("Nie udało się odbindować skrótu klawiszowego regionu.");
            }
            // The flag is cleared only on success, so a failed attempt leaves it set and a later
            // call retries.
            this.registered = false;
        }

        /// <summary>
        /// Implementation of IDisposable interface
        /// Unregisters hotkey and tells GC to skip this objectss finalizator
        /// </summary>
        public void Dispose()
        {
            this.Unregister();
            // This is reached only if Unregister did not throw. After a failed unregistration the
            // finalizer stays active and tries again.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Class destructor that unregisters hotkey
        /// </summary>
        ~GlobalHotkey()
        {
            // Runs on the finalizer thread, often after the window is gone, where the unregister can
            // fail; an exception thrown from here would end the whole process, so it is dropped.
            try
            {
                this.Unregister();
            }
            catch (GlobalHotkeyException)
            {
            }
        }

        /// <summary>
        /// Unique hash for possible collections of hotkeys
        /// </summary>
        /// <returns>Hash code for this object</returns>
        public sealed override int GetHashCode()
        {
            // XOR of the three values. For example, Ctrl (0x2), F2 (0x71) and handle 0x1000 give
            // 0x1073. Equal inputs always give equal ids, and different inputs can also collide.
            return (int)this.Modifier ^ this.Key ^ this.hWnd.ToInt32();
        }
    }
}
