/*
 * Step component for story panels: NextShow hides this object and, if set, its parent, then
 * reveals the next panel. Failed and Success show result overlays found by name under Canvas and
 * request an interstitial through Constant; Failed also opens WindowController's sixyuan popup
 * until isPurchase6 is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class NextAni : MonoBehaviour
{
    public GameObject nextGO;
    public GameObject parentGO;

    public GameObject falied;
    public GameObject success;
    // Start is called before the first frame update
    void Start()
    {
        // The lookup happens on first activation, so both named children must exist under Canvas
        // by then.
        success = GameObject.Find("Canvas").transform.Find("成功").gameObject;
        falied = GameObject.Find("Canvas").transform.Find("失败").gameObject;
    }

    public void Failed()
    {
        falied.SetActive(true);

        if(!WindowController.GetInstance.isPurchase6)
        {
            WindowController.GetInstance.sixyuan.SetActive(true);
        }
        
        Debug.Log("失败");
		Constant.instance.openInsert(0);
	}

    public void Success()
    {
        success.SetActive(true);
        Debug.Log("成功");
		Constant.instance.openInsert(0);
	}

    public void RestartGame()
    {
        SceneManager.LoadScene("New");
    }

    public void NextShow()
    {
        // Deactivating this object does not stop the method; the remaining steps still run in the
        // same call.
        gameObject.SetActive(false);

        if(nextGO != null)
        {
            nextGO.SetActive(true);
        }
        if(parentGO != null)
        {
            parentGO.SetActive(false);
        }
    }
}
