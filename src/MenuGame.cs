/*
 * Runs the game menu: new game, continue and back play the click sound and hide or show the menu
 * panel, quit exits, and each frame the saved ActiveScene value decides whether continue is
 * offered.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuGame : MonoBehaviour
{
    
    public string ButtonSFXOnClick = string.Empty;

    //Grabs GameObjects
    public GameObject ContinueButton;
    public GameObject ContinueLabel;
    public GameObject gameMenuUI;

    public void NewGame()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        // Wipes all saved keys, ActiveScene included, so Update then hides the continue button.
        PlayerPrefs.DeleteAll();
        gameMenuUI.SetActive(false);
        Debug.Log("New Game...");
    }
    public void ContinueGame()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        Debug.Log("Continue...");
        gameMenuUI.SetActive(false);
    }
    public void QuitGame()
    {
        Application.Quit();
        Debug.Log("Quitting...");
    }

    // Update is called once per frame
    void Update()
    {
        // GetInt returns 0 for a missing key, so a fresh save shows only the label.
        if (PlayerPrefs.GetInt("ActiveScene") > 0)
        {
            ContinueButton.SetActive(true);
            ContinueLabel.SetActive(false);
        }
        else
        {
            ContinueButton.SetActive(false);
            ContinueLabel.SetActive(true);
        }
    }

    public void BackButton()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        gameMenuUI.SetActive(true);
    }

}
