/*
 * Tests the shortcut wrapper on real window handles, using a second bound instance to show whether
 * a shortcut is freed or held, and checking ids and counts in the hotKeys table.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using M = GlobalHotkeys.KeyModifiers;

public class GlobalHotkeysTests
{
    /// <summary>
    /// Gives each test a wrapper whose Init has already run on a new form's handle.
    /// </summary>
    static GlobalHotkeys Bound()
    {
        var hotkeys = new GlobalHotkeys();
        hotkeys.Init(new Form().Handle);
        return hotkeys;
    }

    [Fact]
    public void RegisterStoresEachShortcutUnderANewId()
    {
        var g = Bound();
        Assert.True(g.RegisterHotkey(Keys.H, M.Control | M.Shift));
        Assert.True(g.RegisterHotkey(Keys.F1, M.Alt));
        // Ids follow registration order, so the first shortcut gets 21197 and the next gets 21198.
        Assert.Equal(new[] { 21197, 21198 }, g.hotKeys.Keys.Cast<int>().OrderBy(id => id));
        g.Dispose();
    }

    [Fact]
    public void UnRegisterFreesTheShortcut()
    {
        var g = Bound();
        var other = Bound();
        g.RegisterHotkey(Keys.H, M.Alt);
        g.UnRegisterHotkey(Keys.H, M.Alt);
        Assert.True(other.RegisterHotkey(Keys.H, M.Alt));
        other.Dispose();
    }

    [Fact]
    public void DisposeFreesEveryShortcut()
    {
        var g = Bound();
        var other = Bound();
        g.RegisterHotkey(Keys.H, M.Alt);
        g.RegisterHotkey(Keys.F1, M.Alt);
        g.Dispose();
        Assert.Empty(g.hotKeys);
        Assert.True(other.RegisterHotkey(Keys.H, M.Alt) && other.RegisterHotkey(Keys.F1, M.Alt));
        other.Dispose();
    }

    [Fact]
    public void RefusedAndUnmatchedShortcutsKeepTheTable()
    {
        var g = Bound();
        var other = Bound();
        other.RegisterHotkey(Keys.F1, M.Alt);
        Assert.False(g.RegisterHotkey(Keys.F1, M.Alt));
        Assert.True(g.RegisterHotkey(Keys.H, M.Alt));
        Assert.False(g.RegisterHotkey(Keys.H, M.Alt));
        g.UnRegisterHotkey(Keys.Space, M.Alt);
        // Three entries remain because both refused attempts are still stored and the unmatched
        // Space removal takes nothing out.
        Assert.Equal(3, g.hotKeys.Count);
        g.UnRegisterHotkey(Keys.H, M.Alt);
        // Removing Alt+H drops both Alt+H entries and leaves only 21197, the refused Alt+F1.
        Assert.Equal(new[] { 21197 }, g.hotKeys.Keys.Cast<int>());
        g.Dispose();
        other.Dispose();
    }
}
