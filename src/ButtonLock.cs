/*
 * Hides a lock button once the item named by its parent object is unlocked, and sends a click
 * either to the paid-unlock popup or to a rewarded video, depending on the status read from
 * Constant. The parent's name is both the PlayerPrefs key and the purchase name, so renaming the
 * parent cuts the link to saved unlocks.
 */
using UnityEngine;

public class ButtonLock : MonoBehaviour
{
    public GameObject window1;
    public GameObject window6;
    public bool isPurchase6 = false;
    // Start is called before the first frame update
    void Start()
    {
        window1 = GameObject.Find("ADCanvas").transform.Find("1元弹窗").gameObject;
        window6 = GameObject.Find("ADCanvas").transform.Find("6元弹窗").gameObject;
    }

    public void Purchase1()
    {
        if (Constant.instance.getStatus() == 0)
        {
            window1.SetActive(true);
            // Recorded so that WindowController.Purchase and OneCallback know which parent name to
            // pay for and unlock.
            WindowController.GetInstance.LockButton = this.gameObject;
        }
        else
        {
            Constant.instance.openVideo((this.gameObject.transform.parent).name);
        }
    }

    public void reward(string name)
    {
        PlayerPrefs.SetInt(name, 1);
    }

    public void Purchase6()
    {
        window6.SetActive(true);
    }

    public void Update()
    {
        isPurchase6 = WindowController.GetInstance.isPurchase6;
        // Polled every frame, so a later reward, payment or the shared isPurchase6 flag hides the
        // button without a scene reload.
        if( (PlayerPrefs.GetInt(this.transform.parent.gameObject.name) == 1) || isPurchase6)
        {
            this.gameObject.SetActive(false);
        }
    }
}
