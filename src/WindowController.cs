/*
 * Scene singleton for the purchase popups: it records which lock button opened the single-item
 * popup, passes purchase names to Constant.pay, and on callback writes the unlock into
 * PlayerPrefs. The "libao" key is polled every frame to set isPurchase6, which ButtonLock and
 * NextAni read.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindowController : MonoBehaviour
{
    public GameObject LockButton;
    private static WindowController instance;
    public bool isPurchase6 = false;
    public static WindowController GetInstance { 
        get {
            return instance;
        } }

    public GameObject oneyuan;
    public GameObject sixyuan;
    public GameObject libao;
    //弹出窗口
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // Seeds the key with 0 so that Update reads a defined value.
        if (!PlayerPrefs.HasKey("libao"))
        {
            PlayerPrefs.SetInt("libao", 0);
        }

        Debug.Log("主界面");
		Constant.instance.openInsert(0);
	}

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Q deletes every PlayerPrefs key, all unlocks and "libao" included; GetInt then
            // returns 0, so libao shows again.
            PlayerPrefs.DeleteAll();
        }
        if (PlayerPrefs.GetInt("libao") == 1)
        {
            isPurchase6 = true;
            libao.SetActive(false);
        }
        else
        {
            isPurchase6 = false;
            libao.SetActive(true);
        }

    }

    //购买1元弹窗
    public void Purchase()
    {
        // LockButton must already have been set by ButtonLock.Purchase1, or this dereference
        // throws.
        Debug.Log(LockButton.transform.parent.name);
        Constant.instance.pay(LockButton.transform.parent.name);
        
        
    }

    public void OneCallback()
    {
        // Writes the same key that ButtonLock.Update polls, so every lock under a parent with this
        // name hides as well.
        PlayerPrefs.SetInt((this.LockButton.transform.parent).name, 1);
        this.LockButton.SetActive(false);
        oneyuan.SetActive(false);
    }

    //购买6元弹窗
    public void Purchase_Six()
    {
        Constant.instance.pay("libao");
    }

    public void SixCallback()
    {
        // On the next frame Update sets isPurchase6, which hides every ButtonLock and the libao
        // object.
        PlayerPrefs.SetInt("libao", 1);
        sixyuan.SetActive(false);
    }
    //关闭
    public void CloseWindow()
    {
        oneyuan.SetActive(false);
        sixyuan.SetActive(false);
    }
}
