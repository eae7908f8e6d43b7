using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Health : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Invoke finds DownHealth by name; renaming it silently stops the load.
        Invoke("DownHealth", 4);
    }

    void DownHealth()
    {
        SceneManager.LoadScene("New");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
