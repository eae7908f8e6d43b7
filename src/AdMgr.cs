using UnityEngine;
using UnityEngine.UI;

public class AdMgr : MonoBehaviour
{
    public Text name;
    // Start is called before the first frame update
    void Start()
    {
        // Matches ButtonLock.Purchase1: status 0 opens the paid popup, anything else plays a
        // video.
        if (Constant.instance.getStatus() == 0)
        {
            name.text = "1元解锁";
        }
        else
        {
            name.text = "立即解锁";
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
