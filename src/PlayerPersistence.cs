using UnityEngine;
using UnityEngine.SceneManagement;

public static class PlayerPersistence
{
    // Scene 0 is the menu, so the active scene's build index is the level; MenuGame reads it back as ActiveScene.
    public static int LevelNumber()
    {
        int level = SceneManager.GetActiveScene().buildIndex;
        PlayerPrefs.SetInt("ActiveScene", level);
        return level;
    }
}
