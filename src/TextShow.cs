using UnityEngine;
using UnityEngine.UI;

public class TextShow : MonoBehaviour
{
    public GameObject parentGO;
    public GameObject nextGO;

    public Text uiText;
    //显示速度控制 值越小越快
    public float speed = 1;
    //做多显示几个字符
    private float perCharSpeed = 1.0f;
    public string words;
    private float timer = 0;//计时器
    private float timer2 = 0;//计时器
    private bool isPrint = false;//判断播放是否播放
    private int text_length = 0;//限制喷出来长度
    private string Ctext ;
    // Start is called before the first frame update
    void Start()
    {
        isPrint = true;//开始执行printText
    }

    // Update is called once per frame
    void Update()
    {
        printText();

    }

    //将uiText文本框的文本由打字机效果显示出来。
    private void printText()
    {
        try
        {
			//当isPrint为true的时候开始执行进来写代码
			if (isPrint)
            {
                // The int cast truncates perCharSpeed * timer before timer advances, so a larger
                // speed is faster: speed 2 after 1.5 s gives timer 3, three characters.
                uiText.text = words.Substring(0, (int)(perCharSpeed * timer));
                timer += Time.deltaTime * speed;

            }

        }
        //越界异常
        catch (System.Exception)
        {
            // Substring throws once the length passes words.Length, or when words is null; that
            // ends printing and calls Next once.
            printEnd();
        }

    }
    private void printEnd()//打印完了
    {
        isPrint = false;
        Next();
    }
    public void Next()
    {
        parentGO.SetActive(false);
        nextGO.SetActive(true);
    }


}
