using UnityEngine;

/// <summary>
/// A manager that GameEngine adds to its object: every manager is initialized, then every one is
/// started, and each is shut down when the game ends.
/// </summary>
public abstract class IManager : MonoBehaviour
{
    public abstract void Initialize();

    public abstract void StartManager();

    public abstract void Shutdown();
}
