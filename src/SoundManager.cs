/*
 * A persistent single sound-effect player: Awake keeps the first instance and destroys duplicates,
 * and each public method loads one clip into the object's single AudioSource and plays it. Because
 * every call reuses that one source, a new effect cuts off whichever effect is still playing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SoundManager : MonoBehaviour {
    private static SoundManager instance = null;

    public AudioClip buttonSound;
    public AudioClip small_BTN;
    public AudioClip chamcha_CAMEOUT;
    public AudioClip EggCrack;
    public AudioClip ting;
    public AudioClip COllied_with_bowl;
    public AudioClip magic_sprinkles;
    public AudioClip ovenDOOR;
    public AudioClip MACHINE_2;
    public AudioClip MACHINE;
    public AudioClip milkDrop;


    void Awake()
    {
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

    void OnDestroy()
    {
        // Clearing the slot only for the owning instance means a duplicate destroyed in Awake
        // leaves the surviving manager registered.
        if (instance == this)
        {
            instance = null;
        }
    }
    public void JUiceDrop()
    {
        StartCoroutine(W8());
        
    }
    /// <summary>
    /// Coroutine for JUiceDrop: waits 0.5 s, then plays milkDrop; it runs on this object, so it
    /// never fires if the object is destroyed or deactivated before then.
    /// </summary>
    IEnumerator W8()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<AudioSource>().clip = milkDrop;
        GetComponent<AudioSource>().Play();
    }

    public void chamcha_CAMEOUTs()
    {
        // Looks up the AudioSource by object name; when that is this manager, the spoon sound
        // plays only while nothing else is playing, so rapid repeated calls do not restart it.
        if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = chamcha_CAMEOUT;
            GetComponent<AudioSource>().Play();
        }
        
    }

    public void button()
    {
        GetComponent<AudioSource>().clip = buttonSound;
        GetComponent<AudioSource>().Play();
    }
    public void MACHINE_sound()
    {
        GetComponent<AudioSource>().clip = MACHINE;
        GetComponent<AudioSource>().Play();
    }
    
    public void COllieds_with_bowl()
    {
        GetComponent<AudioSource>().clip = COllied_with_bowl;
        GetComponent<AudioSource>().Play();
    }

    public void magic_sprinkle()
    {
        GetComponent<AudioSource>().clip = magic_sprinkles;
        GetComponent<AudioSource>().Play();
    }
    public void oven()
    {
        GetComponent<AudioSource>().clip = ovenDOOR;
        GetComponent<AudioSource>().Play();
    }
    public void MACHINE_3()
    {
        GetComponent<AudioSource>().clip = MACHINE_2;
        GetComponent<AudioSource>().Play();
    }
    public void Small_BTNs()
    {
        GetComponent<AudioSource>().clip = small_BTN;
        GetComponent<AudioSource>().Play();
    }
    public void EggCrack_EAT()
    {
        GetComponent<AudioSource>().clip = EggCrack;
        GetComponent<AudioSource>().Play();
    }
    public void EAT_bite()
    {
        GetComponent<AudioSource>().clip = ting;
        GetComponent<AudioSource>().Play();
    }

}
