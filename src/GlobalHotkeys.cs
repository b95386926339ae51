/*
 * Wraps the user32 hotkey calls so one window can hold several global shortcuts. Init must run
 * first to set the window handle and create the table. Each registration gets a new id, stored
 * with its key and modifiers, and unregistering and Dispose look those ids up.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;

public class GlobalHotkeys : IDisposable
{
    /// <summary>
    /// Values combine as bit flags, so Control plus Shift is 2 | 4 = 6.
    /// </summary>
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }
    
    /// <summary>
    /// Registrations get ids counting up from this base: 21197, then 21198, and so on.
    /// </summary>
    private const int HOTKEY_ID = 21197;

    private const int WM_HOTKEY = 0x0312;
    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

    [DllImport("user32.dll", SetLastError = true)]
    public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    public void Init(IntPtr handle)
    {
        Handle = handle;
        hotKeys = new Hashtable();
    }

    public bool RegisterHotkey(Keys key, KeyModifiers mod)
    {
        object[] o = new object[] { key, mod };
        // The entry is stored before the native call, so a failed registration stays in the table
        // and Dispose still passes its id to UnregisterHotKey.
        hotKeys.Add(HOTKEY_ID + registrations, o);
        bool b = RegisterHotKey(Handle, HOTKEY_ID + registrations, mod, key);
        registrations++;
        return b;
    }

    public void UnRegisterHotkey(Keys key, KeyModifiers mod)
    {
        foreach (DictionaryEntry h in new Hashtable(hotKeys))
        {
            object[] o = ((object[])h.Value);
            if ((Keys)o[0] == key && (KeyModifiers)o[1] == mod)
            {
                UnregisterHotKey(Handle, ((int)h.Key));
                hotKeys.Remove(h.Key);
            }
        }
    }

    int registrations = 0;
    public Hashtable hotKeys;
    IntPtr Handle;

    public void Dispose()
    {
        foreach (DictionaryEntry h in hotKeys)
        {
            UnregisterHotKey(Handle, (int)h.Key);
        }
        hotKeys.Clear();
    }
}
