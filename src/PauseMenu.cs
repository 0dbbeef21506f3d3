/*
 * Escape toggles a pause overlay in any scene past build index 0, and time is frozen through
 * Time.timeScale while a static flag tracks the state; button handlers resume, pause, return to
 * the "Menu" scene or quit, each first playing a click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every PauseMenu and readable elsewhere without a reference.
    /// </summary>
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;
    public GameObject gameMenuUI;
    public string ButtonSFXOnClick = string.Empty;

    // Update is called once per frame
    void Update()
    {
        // Build index 0 is excluded, so Escape does nothing in that scene.
        if (SceneManager.GetActiveScene().buildIndex > 0 && Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Resume ();

            }
            else
            {
                Pause ();
            }
        }
    }
    public void Resume()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }
    public void Pause()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }
    public void LoadMenu()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        // Time.timeScale is global and outlives scene loads, so it is reset to 1 before leaving.
        Time.timeScale = 1f;
        GameIsPaused = false;
        loadingMenu();
        Debug.Log("loading menu...");
    }
    void loadingMenu()
    {
        pauseMenuUI.SetActive(false);
        SceneManager.LoadScene("Menu");
        gameMenuUI.SetActive(true);
    }

    public void QuitGame()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);
        Debug.Log("Quitting game...");
        Application.Quit();
    }

}
