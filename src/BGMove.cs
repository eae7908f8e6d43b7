using UnityEngine;

public class BGMove : MonoBehaviour
{
    public GameObject Canvas;
    public GameObject taizuanshi;
    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Turns both objects on together; nothing here ever hides them again.
    /// </summary>
    public void CanvasShow()
    {
        Canvas.SetActive(true);
        taizuanshi.SetActive(true);
    }
}
