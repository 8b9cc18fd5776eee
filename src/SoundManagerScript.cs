using UnityEngine;

/// <summary>
/// Keeps the AudioSource on its own object as the click that every button tap plays.
/// </summary>
public class SoundManagerScript : MonoBehaviour
{
    public static AudioSource buttonAudioSource;

    void Awake()
    {
        buttonAudioSource = GetComponent<AudioSource>();
    }
}
