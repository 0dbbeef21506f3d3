/*
 * Keeps one Unity Ads component alive across scene loads, initializes the ads SDK in test mode at
 * start, and shows the default ad only when the SDK reports one ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsController : MonoBehaviour
{
    private static UnityAdsController instance;
    public static UnityAdsController Instance
    {
        get { return instance; }
    }
    #region LifeCycle
    /// <summary>
    /// Khởi tạo
    /// </summary>
    public void Awake()
    {
        // A later copy destroys itself and returns before overwriting instance, so the first one
        // survives.
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        instance = this;
    }
    #endregion

    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID", true);
    }

    public static void showNormalAd()
    {
        // When no ad is ready, nothing is shown and the caller gets no signal.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            Debug.Log("Show video Unity Ads");
        }
    }

    public bool IsLoaded()
    {
        return Advertisement.IsReady();
    }
}
