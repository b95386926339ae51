/*
 * Shows a window that registers two system-wide shortcuts when it loads, lists whether each
 * registration succeeded, and releases them when the window closes.
 */
using System.Windows.Forms;
using M = GlobalHotkeys.KeyModifiers;

static class Program
{
    static void Main()
    {
        var form = new Form();
        var hotkeys = new GlobalHotkeys();
        form.Load += (s, e) =>
        {
            // Init gets the window handle before any shortcut is registered.
            hotkeys.Init(form.Handle);
            form.Controls.Add(new Label { AutoSize = true, Text =
                "Ctrl+Shift+H: " + hotkeys.RegisterHotkey(Keys.H, M.Control | M.Shift) +
                "\nAlt+F1: " + hotkeys.RegisterHotkey(Keys.F1, M.Alt) });
        };
        form.FormClosing += (s, e) => hotkeys.Dispose();
        Application.Run(form);
    }
}
