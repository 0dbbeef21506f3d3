/*
 * Rewrites the label every frame as "Level " plus the stored level number.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelNumber : MonoBehaviour
{

    public Text levelText;

    private void Update() 
    {
        levelText.text = "Level " + PlayerPersistence.LevelNumber();
    }
}
