using UnityEngine;
using UnityEngine.UI;

public class NewButtonOnClick : MonoBehaviour
{
    
    public GameObject parent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Either target may be null; a null one is just skipped.
    /// </summary>
    public void OnClick(GameObject nextGo)
    {
        if(parent != null)
        {
            parent.SetActive(false);
        }

        if(nextGo != null)
        {
            nextGo.SetActive(true);
        }
    }


}
