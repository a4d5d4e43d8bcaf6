/*
 * Loads scenes by passing through an empty scene and tracks the asynchronous load. LoadScene
 * switches to the empty scene, then starts loading the target. Update watches that operation, and
 * when it is done, clears it and raises onSceneLoaded.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : IManager
{
    /// <summary>
    /// Set to the target name as soon as loading starts, so it can name a scene that is not yet
    /// loaded.
    /// </summary>
    public string CurrentScene { get; private set; } //sceneName Loaded

    public bool IsEmpty
    {
        get
        {
            return string.IsNullOrEmpty(CurrentScene);
        }
    }

    public static SceneLoader Instance = null;

    readonly string k_emptyScene = "EmptyScene";
    AsyncOperation m_loadingStatus;

    public static Action onSceneLoaded;

    private void Awake()
    {
        Instance = this;
        CurrentScene = SceneManager.GetActiveScene().name;
    }

    public void LoadScene(string sceneName)
    {

        string sceneNameCur = SceneManager.GetActiveScene().name;
        if (!string.IsNullOrEmpty(sceneNameCur))
        {
            // Any named active scene is first replaced by the empty scene, and CurrentScene stays
            // empty if no target follows.
            SceneManager.LoadScene(k_emptyScene, LoadSceneMode.Single);
            CurrentScene = string.Empty;
        }

        if (!string.IsNullOrEmpty(sceneName))
        {
            CurrentScene = sceneName;
            m_loadingStatus = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }
    }

    public bool IsSceneLoading
    {
        get
        {
            // True from LoadScene until Update sees the operation done.
            return (m_loadingStatus != null);
        }
    }

    private void Update()
    {
        if (m_loadingStatus != null && m_loadingStatus.isDone)
        {
            m_loadingStatus = null;

            if (onSceneLoaded != null)
            {
                onSceneLoaded();
            }
        }
    }

    public override void Initialize()
    {

    }

    public override void StartManager()
    {

    }

    public override void Shutdown()
    {

    }
}
