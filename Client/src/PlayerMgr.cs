using System.Collections.Generic;

/// <summary>
/// A chest in one of the player's slots; CanOpenTime is in Unix milliseconds.
/// </summary>
public class ChestInfo
{
    public int Slot { get; set; }
    public bool IsInUnlockProcess { get; set; }
    public long CanOpenTime { get; set; }
}

public class Player
{
    public List<ChestInfo> ChestList { get; private set; }

    public Player()
    {
        ChestList = new List<ChestInfo>();
    }
}

/// <summary>
/// Holds the player of this device.
/// </summary>
public class PlayerMgr : IManager
{
    public Player LocalPlayer { get; private set; }

    public override void Initialize()
    {
        LocalPlayer = new Player();
    }

    public override void StartManager() { }

    public override void Shutdown() { }
}

/// <summary>
/// Holds when the mini game next changes, in Unix milliseconds: its next free play.
/// </summary>
public class MiniGameMgr : IManager
{
    public long NextChangeTime { get; set; }

    public override void Initialize() { }

    public override void StartManager() { }

    public override void Shutdown() { }
}
