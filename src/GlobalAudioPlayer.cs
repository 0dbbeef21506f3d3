/*
 * Keeps one sound-effect player across scene loads: the first instance persists and later copies
 * destroy themselves, and static PlaySFX plays every clip with the given name.
 */
using UnityEngine;

public class GlobalAudioPlayer : MonoBehaviour
{
    private static GlobalAudioPlayer instance;

    public AudioClip[] clips;
    public AudioSource audioSource;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    public static void PlaySFX(string name)
    {
        foreach (AudioClip clip in instance.clips)
        {
            if (clip.name == name)
            {
                instance.audioSource.PlayOneShot(clip);
            }
        }
    }
}
