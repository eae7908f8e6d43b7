// The Unity host's part: builds the objects that the game's scenes would hold and wires their fields and buttons.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    // Each story button sits on the panel that its click hides, the success and failure buttons on their screens.
    const string Panels = "成功:success 失败:failed kaishiGO:kaishi kaitou5:qiangxingchuangru,toutouqianru jianchuidunGO:dun,jian,chui"
        + " qianyinshenghechelanGO:qianyinsheng,chelan rengshitouhepashangshuGO:rengshitou,pashangshu"
        + " rengshitouLastGO:rengbaoshi,chongchuqu,gandiaota mainChoose:tanhuangxie,fanzhonglimaozi,chuansongqi,yehuaji,xiaochuichui,suoxiaoqiang"
        + " chuansongqixuanzequGO:yingbi,mazuiqiang,shenyingtiequan,yinxingjiaonang yingbijinruxuanzeGO:jiguang,chuizi"
        + " mubanjianongpaoxuanzeGO:jianongpao,nailao,muban mubanLastGO:niubozi,diubaoshi,laifuqiang,tiaoxiaqu"
        + " feijidaodanqiangGO:feiji,erzhanqiang,daodan upanddownGO:goup,godown downLastGO:yinhezhanshi,qiaogun,pokeman,maliao";

    /// <summary>
    /// Creates an object under parent, or at the root when parent is null; active sets only its own
    /// flag, so a child of an inactive parent stays hidden either way.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// A Make whose added Button runs onClick when clicked.
    /// </summary>
    static GameObject Tap(string name, GameObject parent, Action onClick, bool active = true)
    {
        GameObject button = Make(name, parent, active);
        button.AddComponent<Button>().onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// The splash scene holds just one root object, which carries Health.
    /// </summary>
    public static void Splash() => Make("Health").AddComponent<Health>();

    /// <summary>
    /// Builds every root of the game scene anew; scene loaders call it after LoadScene has
    /// destroyed the roots that are not kept.
    /// </summary>
    public static void Game()
    {
        Make("Constant").AddComponent<Constant>();
        GameObject music = Make("MusicManager");
        music.AddComponent<AudioSource>();
        MusicManager musicManager = music.AddComponent<MusicManager>();
        musicManager.bgMusic = new AudioClip { name = "bgMusic" };
        musicManager.successAudio = new AudioClip { name = "successAudio" };
        musicManager.failedAudio = new AudioClip { name = "failedAudio" };
        MusicButton musicButton = Make("MusicButton").AddComponent<MusicButton>();
        // Both toggles start inactive under MusicButton, while exit starts active.
        musicButton.musicOn = Tap("musicOn", musicButton.gameObject, musicButton.MusicOn, false);
        musicButton.musicOff = Tap("musicOff", musicButton.gameObject, musicButton.MusicOff, false);
        Tap("exit", musicButton.gameObject, musicButton.exit);

        GameObject adCanvas = Make("ADCanvas");
        WindowController windows = adCanvas.AddComponent<WindowController>();
        // The two popups start inactive under ADCanvas, and each holds its own buy and close
        // buttons.
        windows.oneyuan = Make("1元弹窗", adCanvas, false);
        windows.sixyuan = Make("6元弹窗", adCanvas, false);
        Tap("buy1", windows.oneyuan, windows.Purchase);
        Tap("close1", windows.oneyuan, windows.CloseWindow);
        Tap("buy6", windows.sixyuan, windows.Purchase_Six);
        Tap("close6", windows.sixyuan, windows.CloseWindow);
        // A level's name is its saved key and the product paid for; its lock covers it until then.
        GameObject levels = Make("levels");
        ButtonLock firstLock = null;
        // Builds levels/level1/lock1 through levels/level3/lock3; each lock gets a ButtonLock, a
        // Button that calls its Purchase1, and a Text that is handed to its AdMgr's name member.
        for (int i = 1; i <= 3; i++)
        {
            GameObject lockButton = Make("lock" + i, Make("level" + i, levels));
            ButtonLock buttonLock = lockButton.AddComponent<ButtonLock>();
            lockButton.AddComponent<Button>().onClick.AddListener(buttonLock.Purchase1);
            lockButton.AddComponent<AdMgr>().name = lockButton.AddComponent<Text>();
            // Keeps the first lock's ButtonLock, so the root libao button calls lock1's Purchase6.
            firstLock = firstLock ?? buttonLock;
        }
        windows.libao = Tap("libao", null, firstLock.Purchase6);

        GameObject canvas = Make("Canvas");
        // The success and failure screens must exist before the button loop below, which puts the
        // success and failed buttons on them.
        Make("成功", canvas, false);
        Make("失败", canvas, false);
        ButtonOnClick story = canvas.AddComponent<ButtonOnClick>();
        // Each public GameObject field of ButtonOnClick becomes a Canvas child of the same name
        // with a NextAni, active only for kaishiGO, and is assigned to that field.
        FieldInfo[] fields = typeof(ButtonOnClick).GetFields();
        foreach (FieldInfo field in fields.Where(field => field.FieldType == typeof(GameObject)))
        {
            GameObject panel = Make(field.Name, canvas, field.Name == "kaishiGO");
            panel.AddComponent<NextAni>();
            field.SetValue(story, panel);
        }
        foreach (FieldInfo field in fields.Where(field => field.FieldType == typeof(Button)))
        {
            // Finds the group that lists this button: for dun, jianchuidunGO:dun,jian,chui splits
            // into jianchuidunGO, dun, jian, chui; Skip(1) leaves the buttons, and the part before
            // the colon names the panel. A button missing from Panels makes First throw, and a
            // panel not under Canvas makes Find return null and .gameObject throw.
            string panel = Panels.Split(' ').First(group => group.Split(':', ',').Skip(1).Contains(field.Name)).Split(':')[0];
            field.SetValue(story, Make(field.Name, canvas.transform.Find(panel).gameObject).AddComponent<Button>());
        }
        // The typewriter text starts hidden; kaishiGO's NextAni leads to it, and it leads on to
        // kaitou5.
        TextShow storyText = Make("kaitou", canvas, false).AddComponent<TextShow>();
        storyText.uiText = storyText.gameObject.AddComponent<Text>();
        storyText.words = "深夜，你独自来到了守卫森严的宝石馆门前。";
        storyText.speed = 4;
        storyText.parentGO = storyText.gameObject;
        storyText.nextGO = story.kaitou5;
        story.kaishiGO.GetComponent<NextAni>().nextGO = storyText.gameObject;

        // The background's Canvas and taizuanshi children both start inactive.
        BGMove background = Make("BG").AddComponent<BGMove>();
        background.Canvas = Make("BGCanvas", background.gameObject, false);
        background.taizuanshi = Make("taizuanshi", background.gameObject, false);
    }
}
