using UnityEngine;
using UnityEngine.SceneManagement;

public class BuDan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Same flag ButtonLock.Update reads; passing a lock's parent name hides that lock.
    /// </summary>
    public void budan(string name)
    {
        PlayerPrefs.SetInt(name, 1);
    }
}
