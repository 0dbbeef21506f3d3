/*
 * Pause-menu button handlers: LoadMenu plays a click sound, hides both pause panels, restores
 * normal time and schedules the Menu scene load; QuitGame exits the application.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PauseUI : MonoBehaviour
{
    public static bool GameIsPaused = false; //setter for the pauseUI being triggered
    public GameObject pauseMenuUI;
    public GameObject gameMenuUI;
    
    
    public GameObject pauseUI;
    
    
    public string ButtonSFXOnClick = String.Empty;
    
    
    public void LoadMenu()
    {
        GlobalAudioPlayer.PlaySFX(ButtonSFXOnClick);

        pauseMenuUI.SetActive(false);
        pauseUI.SetActive(false);    
        
        // Invoke looks the method up by its string name, so renaming loadingMenu breaks this; its
        // scaled delay only elapses because timeScale is reset below.
        Invoke("loadingMenu", .2f);
        
 
        Time.timeScale = 1f;
        PauseMenu.GameIsPaused = false;
        
        Debug.Log("loading menu...");
        

    }
    void loadingMenu()
    {
        SceneManager.LoadScene("Menu");
    }
     
    public void QuitGame()
    {
        Debug.Log("Quitting game...");
        Application.Quit();
    }
}
