/*
 * Persistent audio singleton: the first instance survives scene loads and later copies destroy
 * themselves in Awake. It swaps between background and result clips on one AudioSource and turns
 * an Escape press into an app exit through Constant.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public AudioSource audio;
    public AudioClip bgMusic;
	public AudioClip successAudio;
	public AudioClip failedAudio;

	private static MusicManager instance;
    public static MusicManager GetInstance {
        get {
            return instance;
        }
    }

	private void Awake()
    {
        // These lines run before the duplicate check, so a copy that is about to be destroyed sets
        // up its own AudioSource, not the one kept.
        audio = GetComponent<AudioSource>();
        audio.clip = bgMusic;
        
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;

        // Keeps the music and the mute flag across scene loads, such as the Game and New reloads.
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
    }

	// Update is called once per frame
	public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Constant.instance.exit();
        }
	}

	public void BGAudioPlay()
    {
        audio.clip = bgMusic;
        audio.Play();
    }


    public void audioOff()
    {
        audio.mute = true;
    }

    
    public void audioOn()
    {
        audio.mute = false;
    }

	public void SuccessAudio()
	{
		// Swapping the clip ends the background track, which only comes back when BGAudioPlay is
		// called.
		audio.Stop();
		audio.clip = successAudio;
		audio.Play();
	}

	public void FailedAudio()
	{
		audio.Stop();
		audio.clip = failedAudio;
		audio.Play();
	}


}
