/*
 * Loads a JSON text asset from Resources by scene name and parses it into SceneData, returning
 * null when no such asset exists; the asset is unloaded after parsing.
 */
using UnityEngine;

public class SceneDataLoader
{
    public SceneDataLoader()
    {

    }

    public static SceneData LoadData(string sceneName)
    {
        SceneData ret = null;
        TextAsset jsonText = Resources.Load(sceneName) as TextAsset;
        if (jsonText != null)
        {
            ret = (SceneData)JsonUtility.FromJson(jsonText.text, typeof(SceneData));
        }
        Resources.UnloadAsset(jsonText);

        return ret;
    }
}
