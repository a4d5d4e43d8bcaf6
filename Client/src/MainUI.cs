public enum UIMainViewType
{
    view_game_play,
    view_channel,
}

public class UIGameMain
{
    public UIMainViewType CurrentView { get; private set; }

    public void SwitchMainView(UIMainViewType type)
    {
        CurrentView = type;
    }
}

public class UIFriends
{
    public bool IsDialogOpen { get; private set; }

    public void OpenDialog(object friend, string text)
    {
        IsDialogOpen = true;
    }
}

public class UIMiniGameSelect
{
    public bool IsShown { get; private set; }

    public void SwitchIn(bool show)
    {
        IsShown = show;
    }
}

/// <summary>
/// The main screen and its views, which notifications route the player to.
/// </summary>
public static class MainUI
{
    public static bool IsMainScreenOn { get; set; } = true;
    public static UIGameMain GameMain { get; } = new UIGameMain();
    public static UIFriends Friends { get; } = new UIFriends();
    public static UIMiniGameSelect MiniGameSelect { get; } = new UIMiniGameSelect();

    public static bool ScreenMainOn()
    {
        return IsMainScreenOn;
    }
}

/// <summary>
/// Calls from the UI into the game.
/// </summary>
public static class U2G
{
    public static bool IsProfileShown { get; private set; }

    /// <summary>
    /// Shows a player's profile; null shows the local player's.
    /// </summary>
    public static void ShowPlayerProfile(object player)
    {
        IsProfileShown = true;
    }
}
