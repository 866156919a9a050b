/*
 * Keeps one music player alive across scene loads and lets other code pause, resume or advance its
 * AudioSource through the songs array.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public AudioClip[] songs;
    public int currentSong;
    private static MusicManager instance = null;

    void Awake()
    {
        // The first instance to wake claims the static slot; later copies, for example from
        // reloading the scene that holds one, are destroyed at once.
        if (instance)
            DestroyImmediate(gameObject);
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }


    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void pauseMusic()
    {
        gameObject.GetComponent<AudioSource>().enabled = false;
    }

    public void resumeMusic()
    {
        gameObject.GetComponent<AudioSource>().enabled = true;
    }

    public void changeMusic()
    {
        GetComponent<AudioSource>().Stop();
        // Advances round-robin: with three songs, index 0 goes to 1, then 2, then wraps back to 0.
        if (currentSong < songs.Length - 1)
            currentSong += 1;
        else
            currentSong = 0;
        GetComponent<AudioSource>().clip = songs[currentSong];
        GetComponent<AudioSource>().Play();
    }
}
