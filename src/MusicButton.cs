/*
 * Keeps a pair of music on/off icons in step with MusicManager's mute flag and toggles that flag;
 * each handler is named after the icon that calls it, so MusicOn mutes and MusicOff unmutes. It
 * also passes an exit request on to Constant.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour
{
    public GameObject musicOn;
    public GameObject musicOff;
    public bool showMusic = false;
    // Start is called before the first frame update
    void Start()
    {
        // Reads the persistent manager's mute state, so the right icon shows after a scene load;
        // only one icon is activated here, so both must start inactive.
        showMusic = MusicManager.GetInstance.audio.mute;

        if (showMusic)
        {
            musicOff.SetActive(true);
            Debug.Log(showMusic.ToString() + "music off");
        }
        else
        {
            musicOn.SetActive(true);
            Debug.Log(showMusic.ToString() + "music on");
        }
    }

    public void MusicOn()
    {
        MusicManager.GetInstance.audioOff();
        musicOn.SetActive(false);
        musicOff.SetActive(true);
        Debug.Log("music off");
    }


    public void MusicOff()
    {
        MusicManager.GetInstance.audioOn();
        musicOff.SetActive(false);
        musicOn.SetActive(true);
        Debug.Log("music on");
    }

    public void exit()
    {
        Debug.Log("exit");
        Constant.instance.exit();
    }

}
