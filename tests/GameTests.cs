/*
 * Each test builds the example's game scene, runs frames, presses keys or invokes buttons, and
 * then checks which objects are active, which activity calls were recorded and which scene names
 * were loaded. The constructor first clears the engine, the prefs and the activity switches. The
 * stubbed activity never reports a payment, a reward or a video, so the tests call those callbacks
 * on the scripts directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job, through the example's game scene and the stand-in's frame loop; the engine's state is
// static, so the tests stay in this one class and run one at a time.
public class GameTests
{
    /// <summary>
    /// Scene names asked of the loader, in order; xUnit builds a new instance of the class for each
    /// test, so the list starts empty.
    /// </summary>
    readonly List<string> loads = new List<string>();

    public GameTests()
    {
        Engine.Reset();
        MainActivity.calls.Clear();
        MainActivity.status = 1;
        MainActivity.reward = MainActivity.jiFei = true;
        MainActivity.quitting = false;
        // Records the name and then rebuilds the game scene, so each load leaves a fresh scene to
        // query.
        Engine.sceneLoader = sceneName => { loads.Add(sceneName); Scene.Game(); };
    }

    /// <summary>
    /// The one-second frame runs every Awake and Start, so the scene's scripts are live before the
    /// test acts.
    /// </summary>
    static void Start(int status)
    {
        MainActivity.status = status;
        Scene.Game();
        Engine.Frame(1);
    }

    /// <summary>
    /// Named also finds inactive objects, but only live ones, since Destroy removes objects from
    /// the list; Click throws when the button is hidden, so each click also requires it to be
    /// shown.
    /// </summary>
    static GameObject Named(string name) => Engine.objects.First(o => o.name == name);
    static bool Shown(string name) => GameObject.Find(name) != null;
    static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();

    // What an animation shows: an outcome panel of the story, with its NextAni started.
    static NextAni Outcome(string name)
    {
        Named(name).SetActive(true);
        Engine.Frame(1);
        return Named(name).GetComponent<NextAni>();
    }

    [Fact]
    public void SplashLoadsNewOnceFourSecondsHavePassed()
    {
        Scene.Splash();
        Engine.Frame(1);
        // Time reaches 1, then 4.9, then 5 seconds; the load must come with the last frame only.
        Engine.Frame(3.9f);
        Assert.Empty(loads);
        Engine.Frame(0.1f);
        Assert.Equal(new[] { "New" }, loads);
    }

    [Fact]
    public void StoryButtonsHideTheirChoicePanelAndShowTheirOutcome()
    {
        Start(1);
        Click("kaishi");
        Assert.False(Shown("kaishiGO"));
        Assert.True(Shown("kaitou"));
        foreach (string choice in "toutouqianru dun qianyinsheng pashangshu gandiaota suoxiaoqiang yinxingjiaonang chuizi muban tiaoxiaqu daodan godown maliao".Split(' '))
        {
            // Only kaishiGO starts active, so each choice's panel is shown by hand before the
            // click, which must hide that panel and show the panel named after the choice plus GO.
            GameObject panel = Named(choice).transform.parent.gameObject;
            panel.SetActive(true);
            Click(choice);
            Assert.False(panel.activeSelf, choice);
            Assert.True(Shown(choice + "GO"), choice);
        }
    }

    [Fact]
    public void TypewriterShowsTheWordsAtItsSpeedThenTheNextPanel()
    {
        Start(1);
        Click("kaishi");
        TextShow storyText = Named("kaitou").GetComponent<TextShow>();
        // After two one-second frames the text must be the first speed characters, four here; the
        // loop below then gives one more frame for each character.
        Engine.Frame(1);
        Engine.Frame(1);
        Assert.Equal(storyText.words.Substring(0, (int)storyText.speed), storyText.uiText.text);
        for (int second = 0; second < storyText.words.Length; second++)
        {
            Engine.Frame(1);
        }
        Assert.Equal(storyText.words, storyText.uiText.text);
        Assert.False(Shown("kaitou"));
        Assert.True(Shown("kaitou5"));
    }

    [Fact]
    public void OutcomesShowTheirScreenAskAnAdAndLoadTheNextScene()
    {
        Start(1);
        NextAni lost = Outcome("toutouqianruGO"), won = Outcome("dunGO");
        MainActivity.calls.Clear();
        lost.Failed();
        Assert.True(Shown("失败"));
        Assert.True(Shown("6元弹窗"));
        won.Success();
        Assert.True(Shown("成功"));
        Assert.Equal(new[] { "openInsert(0)", "openInsert(0)" }, MainActivity.calls);
        // Makes the gift pack paid; after a frame, a failure must no longer open 6元弹窗.
        WindowController.GetInstance.SixCallback();
        Engine.Frame(1);
        lost.Failed();
        Assert.False(Shown("6元弹窗"));
        Click("success");
        Outcome("toutouqianruGO").Failed();
        Click("failed");
        Outcome("dunGO").RestartGame();
        // The success and failed buttons each load Game and RestartGame loads New; each load
        // rebuilt the scene, so Outcome finds fresh panels.
        Assert.Equal(new[] { "Game", "Game", "New" }, loads);
    }

    [Fact]
    public void MuteToggleSwapsItsButtonsAndOutlivesASceneLoad()
    {
        Start(1);
        MusicManager music = MusicManager.GetInstance;
        Click("musicOn");
        Assert.True(music.audio.mute);
        Assert.True(Shown("musicOff"));
        Assert.False(Shown("musicOn"));
        SceneManager.LoadScene("Game");
        Engine.Frame(1);
        // Scene.Game adds another MusicManager on each load, yet only the first may remain,
        // keeping its mute state and the toggle it shows.
        Assert.Single(Engine.objects, o => o.GetComponent<MusicManager>() != null);
        Assert.Same(music, MusicManager.GetInstance);
        Assert.True(music.audio.mute);
        Assert.True(Shown("musicOff"));
        Assert.False(Shown("musicOn"));
        Click("musicOff");
        Assert.False(music.audio.mute);
        Assert.True(Shown("musicOn"));
        Assert.False(Shown("musicOff"));
        music.SuccessAudio();
        Assert.Same(music.successAudio, music.audio.clip);
        music.FailedAudio();
        Assert.Same(music.failedAudio, music.audio.clip);
        // Stopped first, so isPlaying afterwards shows that BGAudioPlay started it.
        music.audio.Stop();
        music.BGAudioPlay();
        Assert.Same(music.bgMusic, music.audio.clip);
        Assert.True(music.audio.isPlaying);
    }

    [Fact]
    public void EscapeAndTheExitButtonTellTheActivityToExit()
    {
        Start(1);
        Engine.Press(KeyCode.Escape);
        Engine.Frame(1);
        Assert.True(MainActivity.quitting);
        MainActivity.quitting = false;
        Click("exit");
        Assert.True(MainActivity.quitting);
    }

    [Fact]
    public void OneYuanUnlockPaysForTheTappedLevelAndKeepsItOpen()
    {
        // Status 0 leads the lock to the 1元弹窗 popup and a payment; status 1 leads to a video in
        // the next test.
        Start(0);
        Click("lock1");
        Assert.True(Shown("1元弹窗"));
        Assert.Same(Named("lock1"), WindowController.GetInstance.LockButton);
        Click("buy1");
        Assert.Contains("pay(level1)", MainActivity.calls);
        Engine.Frame(1);
        Assert.True(Shown("lock1"));
        WindowController.GetInstance.OneCallback();
        Assert.False(Shown("lock1"));
        Assert.False(Shown("1元弹窗"));
        // The unlock must outlive the reload, because LoadScene clears objects but not
        // PlayerPrefs; lock2 is still locked, and close1 shuts its popup.
        SceneManager.LoadScene("Game");
        Engine.Frame(1);
        Assert.False(Shown("lock1"));
        Assert.True(Shown("lock2"));
        Click("lock2");
        Click("close1");
        Assert.False(Shown("1元弹窗"));
    }

    [Fact]
    public void VideoUnlockAsksForTheLevelsVideoAndOpensOnItsReward()
    {
        Start(1);
        Click("lock1");
        Assert.Contains("openVideo(level1)", MainActivity.calls);
        Assert.False(Shown("1元弹窗"));
        Engine.Frame(1);
        Assert.True(Shown("lock1"));
        Named("lock1").GetComponent<ButtonLock>().reward("level1");
        // BuDan on a fresh root object opens level2, as the reward opened level1.
        new GameObject("BuDan").AddComponent<BuDan>().budan("level2");
        Engine.Frame(1);
        Assert.False(Shown("lock1"));
        Assert.False(Shown("lock2"));
        Assert.True(Shown("lock3"));
    }

    [Fact]
    public void GiftPackPaysForLibaoAndOpensEveryLevel()
    {
        Start(1);
        Click("libao");
        Assert.True(Shown("6元弹窗"));
        Click("buy6");
        Assert.Contains("pay(libao)", MainActivity.calls);
        Engine.Frame(1);
        Assert.True(Shown("libao"));
        Assert.True(Shown("lock1"));
        WindowController.GetInstance.SixCallback();
        Assert.False(Shown("6元弹窗"));
        Engine.Frame(1);
        // After the callback and a frame, neither the gift button nor any lock may be left active.
        Assert.DoesNotContain(Engine.objects, o => o.activeInHierarchy && (o.name == "libao" || o.GetComponent<ButtonLock>() != null));
    }

    [Fact]
    public void LockLabelFollowsTheUnlockWay()
    {
        Start(0);
        Assert.Equal("1元解锁", Named("lock1").GetComponent<Text>().text);
        // The label follows the status read when the scene is built, so the reload picks up status
        // 1.
        MainActivity.status = 1;
        SceneManager.LoadScene("Game");
        Engine.Frame(1);
        Assert.Equal("立即解锁", Named("lock1").GetComponent<Text>().text);
    }

    [Fact]
    public void QDeletesTheProgressAndTheLocksComeBack()
    {
        Start(1);
        Named("lock1").GetComponent<ButtonLock>().reward("level1");
        WindowController.GetInstance.SixCallback();
        Engine.Frame(1);
        Assert.False(Shown("libao"));
        // After Q and a frame libao must be shown again, and after a reload both locks too.
        Engine.Press(KeyCode.Q);
        Engine.Frame(1);
        Assert.True(Shown("libao"));
        SceneManager.LoadScene("Game");
        Engine.Frame(1);
        Assert.True(Shown("lock1"));
        Assert.True(Shown("lock2"));
    }

    [Fact]
    public void MainScreenAsksAnAdAndBannersAndSwitchesReachTheActivity()
    {
        Start(1);
        Assert.Contains("openInsert(0)", MainActivity.calls);
        MainActivity.calls.Clear();
        Constant.instance.openBanner();
        Constant.instance.destroyBanner();
        // Each banner call follows a setScene call, 1 to open and 0 to destroy.
        Assert.Equal(new[] { "setScene(1)", "openBanner()", "setScene(0)", "destroyBanner()" }, MainActivity.calls);
        MainActivity.reward = MainActivity.jiFei = false;
        Assert.False(Constant.instance.getReward());
        Assert.False(Constant.instance.getJiFei());
    }

    [Fact]
    public void CanvasShowShowsTheCanvasAndTaizuanshi()
    {
        Start(1);
        GameObject.Find("BG").GetComponent<BGMove>().CanvasShow();
        Assert.True(Shown("BGCanvas"));
        Assert.True(Shown("taizuanshi"));
    }
}
