/*
 * Drives a branching story made of panels: Start attaches a handler to every choice button, and
 * each handler hides the choice panel that holds the button and activates the object for the
 * chosen outcome. The success and failure buttons both reload the Game scene, and the first button
 * hands its step to a NextAni component. This class only ever deactivates choice panels and never
 * activates one, so each later panel has to be made visible by components on the outcome objects.
 * State lives only in the active flags of the GameObjects, so a scene reload resets the story.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonOnClick : MonoBehaviour
{
    /// <summary>
    /// Both result buttons lead to the same reload of the Game scene; see SuccessOnClick and
    /// FailedOnClick.
    /// </summary>
    public Button success;
    public GameObject successGO;
    public Button failed;
    public GameObject failedGO;
    //------第一题
    public Button kaishi;
    /// <summary>
    /// Must carry a NextAni component, because kaishiOnclick calls its NextShow and would throw
    /// without one.
    /// </summary>
    public GameObject kaishiGO;
    public Button qiangxingchuangru;
    public GameObject qiangxingchuangruGO;
    public Button toutouqianru;
    public GameObject toutouqianruGO;//透透
    /// <summary>
    /// Intro panel shared by the qiangxingchuangru and toutouqianru choices; either handler hides
    /// it.
    /// </summary>
    public GameObject kaitou5;

    /// <summary>
    /// Panel holding the dun, jian and chui buttons; each of their handlers closes it and opens the
    /// matching outcome.
    /// </summary>
    public GameObject jianchuidunGO;
    public Button dun;
    public GameObject dunGO;
    public Button jian;
    public GameObject jianGO;
    public Button chui;
    public GameObject chuiGO;
    //第三题

    public GameObject qianyinshenghechelanGO;
    public Button qianyinsheng;
    public GameObject qianyinshengGO;
    public Button chelan;
    public GameObject chelanGO;
    //第四题
    public GameObject rengshitouhepashangshuGO;
    public Button rengshitou;
    public GameObject rengshitouGO;
    public Button pashangshu;
    public GameObject pashangshuGO;

    /// <summary>
    /// Follow-up panel with three exits: rengbaoshi, chongchuqu and gandiaota.
    /// </summary>
    public GameObject rengshitouLastGO;
    public Button rengbaoshi;
    public GameObject rengbaoshiGO;
    public Button chongchuqu;
    public GameObject chongchuquGO;
    public Button gandiaota;
    public GameObject gandiaotaGO;
    //第五题选择
    public GameObject mainChoose;
    public Button tanhuangxie;
    public GameObject tanhuangxieGO;
    public Button fanzhonglimaozi;
    public GameObject fanzhonglimaoziGO;
    public Button chuansongqi;
    public GameObject chuansongqiGO;

    public Button yehuaji;
    public GameObject yehuajiGO;
    public Button xiaochuichui;
    public GameObject xiaochuichuiGO;

    public Button suoxiaoqiang;
    public GameObject suoxiaoqiangGO;

    /// <summary>
    /// Panel with four exits: yingbi, mazuiqiang, shenyingtiequan and yinxingjiaonang.
    /// </summary>
    public GameObject chuansongqixuanzequGO;
    public Button yingbi;
    public GameObject yingbiGO;
    public Button mazuiqiang;
    public GameObject mazuiqiangGO;

    public Button shenyingtiequan;
    public GameObject shenyingtiequanGO;

    public Button yinxingjiaonang;
    public GameObject yinxingjiaonangGO;

    /// <summary>
    /// Panel with two exits: jiguang and chuizi.
    /// </summary>
    public GameObject yingbijinruxuanzeGO;
    public Button jiguang;
    public GameObject jiguangGO;
    public Button chuizi;
    public GameObject chuiziGO;
    // 第六题
    public GameObject mubanjianongpaoxuanzeGO;
    public Button jianongpao;
    public GameObject jianongpaoGO;
    public Button nailao;
    public GameObject nailaoGO;

    public Button muban;
    public GameObject mubanGO;

    /// <summary>
    /// Panel with four exits: niubozi, diubaoshi, laifuqiang and tiaoxiaqu.
    /// </summary>
    public GameObject mubanLastGO;
    public Button niubozi;
    public GameObject niuboziGO;
    public Button diubaoshi;
    public GameObject diubaoshiGO;
    public Button laifuqiang;
    public GameObject laifuqiangGO;
    public Button tiaoxiaqu;
    public GameObject tiaoxiaquGO;
    //第七题
    public GameObject feijidaodanqiangGO;
    public Button feiji;
    public GameObject feijiGO;
    public Button erzhanqiang;
    public GameObject erzhanqiangGO;
    public Button daodan;
    public GameObject daodanGO;

    /// <summary>
    /// Two-way panel whose buttons are wired to goUpOnClick and goDownOnClick.
    /// </summary>
    public GameObject upanddownGO;
    public Button goup;
    public GameObject goupGO;
    public Button godown;
    public GameObject godownGO;

    /// <summary>
    /// Panel with four exits: yinhezhanshi, qiaogun, pokeman and maliao.
    /// </summary>
    public GameObject downLastGO;
    public Button yinhezhanshi;
    public GameObject yinhezhanshiGO;
    public Button qiaogun;
    public GameObject qiaogunGO;
    public Button pokeman;
    public GameObject pokemanGO;
    public Button maliao;
    public GameObject maliaoGO;
    // Start is called before the first frame update
    void Start()
    {
        // Every Button field must be assigned in the Inspector. Reading onClick from an empty one
        // throws here, and the listeners after it are then never added, so a single missing
        // reference silently disables every button registered below it.
        success.onClick.AddListener(SuccessOnClick);
        failed.onClick.AddListener(FailedOnClick);
        kaishi.onClick.AddListener(kaishiOnclick);
        qiangxingchuangru.onClick.AddListener(qiangxingchuangruOnClick);
        dun.onClick.AddListener(dunOnClick);
        jian.onClick.AddListener(jianOnClick);
        chui.onClick.AddListener(chuiOnClick);
        qianyinsheng.onClick.AddListener(qianyinshengOnClick);
        chelan.onClick.AddListener(chelanOnClick);
        rengshitou.onClick.AddListener(rengshitouOnClick);
        pashangshu.onClick.AddListener(pashangshuOnClick);
        rengbaoshi.onClick.AddListener(rengbaoshiOnClick);
        chongchuqu.onClick.AddListener(chongchuquOnClick);
        gandiaota.onClick.AddListener(gandiaotaOnClick);
        toutouqianru.onClick.AddListener(toutouqianruOnClick);
        tanhuangxie.onClick.AddListener(tanhuangxieOnClick);
        fanzhonglimaozi.onClick.AddListener(fanzhonglimaoziOnClick);
        chuansongqi.onClick.AddListener(chuansongqiOnClick);

        yehuaji.onClick.AddListener(yehuajiOnClick);
        xiaochuichui.onClick.AddListener(xiaochuichuiOnClick);
        suoxiaoqiang.onClick.AddListener(suoxiaoqiangOnClick);

        yingbi.onClick.AddListener(yingbiOnClick);
        mazuiqiang.onClick.AddListener(mazuiqiangOnClick);
        shenyingtiequan.onClick.AddListener(shenyingtiequanOnClick);
        yinxingjiaonang.onClick.AddListener(yinxingjiaonangOnClick);

        jiguang.onClick.AddListener(jiguangOnClick);
        chuizi.onClick.AddListener(chuiziOnClick);
        
        muban.onClick.AddListener(mubanOnClick);
        nailao.onClick.AddListener(nailaoOnClick);
        jianongpao.onClick.AddListener(jianongpaoOnClick);

        niubozi.onClick.AddListener(niuboziOnClick);
        diubaoshi.onClick.AddListener(diubaoshiOnClick);
        laifuqiang.onClick.AddListener(laifuqiangOnClick);
        tiaoxiaqu.onClick.AddListener(tiaoxiaquOnClick);

        feiji.onClick.AddListener(feijiOnClick);
        erzhanqiang.onClick.AddListener(erzhanqiangOnClick);
        daodan.onClick.AddListener(daodanOnClick);

        goup.onClick.AddListener(goUpOnClick);
        godown.onClick.AddListener(goDownOnClick);

        yinhezhanshi.onClick.AddListener(yinhezhanshiOnClick);
        qiaogun.onClick.AddListener(qiaogunOnClick);
        pokeman.onClick.AddListener(pokemanOnClick);
        maliao.onClick.AddListener(maliaoOnClick);
    }

    public void SuccessOnClick()
    {
        // LoadScene in single mode unloads this scene, so every panel's active flag returns to its
        // saved state. The Game scene has to be listed in the build settings for the load by name
        // to succeed.
        SceneManager.LoadScene("Game");
    }

    public void FailedOnClick()
    {
        // Same target as SuccessOnClick, so a failed run also restarts the Game scene from its
        // first panel.
        SceneManager.LoadScene("Game");

    }
    public void kaishiOnclick()
    {
        // The hide/show step is delegated here: NextShow deactivates kaishiGO itself, activates
        // its nextGO and hides its parentGO. The target therefore comes from that component's
        // fields, not from this class.
        kaishiGO.GetComponent<NextAni>().NextShow();
        
    }

    public void qiangxingchuangruOnClick()
    {
        // Same effect on kaitou5 as toutouqianruOnClick but with a different outcome; the two
        // calls run in one frame, so their order makes no visible difference.
        qiangxingchuangruGO.SetActive(true);
        kaitou5.SetActive(false);
    }

    public void dunOnClick()
    {
        // Pattern used by every choice handler below: deactivate the shared panel, then activate
        // this choice's outcome. The outcome object must not sit under that panel in the
        // hierarchy, or it stays invisible even though it is active.
        jianchuidunGO.SetActive(false);
        dunGO.SetActive(true);
    }
    public void jianOnClick()
    {
        jianchuidunGO.SetActive(false);
        jianGO.SetActive(true);
    }
    public void chuiOnClick()
    {
        jianchuidunGO.SetActive(false);
        chuiGO.SetActive(true);
    }

    public void qianyinshengOnClick()
    {
        // qianyinshenghechelanGO has to have been activated elsewhere, because no handler in this
        // class ever shows a panel.
        qianyinshenghechelanGO.SetActive(false);
        qianyinshengGO.SetActive(true);
    }
    public void chelanOnClick()
    {
        qianyinshenghechelanGO.SetActive(false);
        chelanGO.SetActive(true);
    }

    public void rengshitouOnClick()
    {
        // Like the other handlers, this hides the panel whichever of its buttons was pressed, so
        // the other button disappears with it.
        rengshitouhepashangshuGO.SetActive(false);
        rengshitouGO.SetActive(true);
    }
    public void pashangshuOnClick()
    {
        rengshitouhepashangshuGO.SetActive(false);
        pashangshuGO.SetActive(true);
    }

    public void rengbaoshiOnClick()
    {
        // rengshitouLastGO is hidden by all three of its handlers, so only the outcome object of
        // the pressed button stays on screen.
        rengshitouLastGO.SetActive(false);
        rengbaoshiGO.SetActive(true);
    }

    public void chongchuquOnClick()
    {
        rengshitouLastGO.SetActive(false);
        chongchuquGO.SetActive(true);
    }

    public void gandiaotaOnClick()
    {
        rengshitouLastGO.SetActive(false);
        gandiaotaGO.SetActive(true);
    }

    public void toutouqianruOnClick()
    {
        // Mirrors qiangxingchuangruOnClick, with kaitou5 as the shared panel.
        kaitou5.SetActive(false);
        toutouqianruGO.SetActive(true);
    }

    public void tanhuangxieOnClick()
    {
        // mainChoose is closed by six handlers; adding a choice to that panel means adding a
        // Button field, a listener in Start and a handler that follows this same pattern.
        mainChoose.SetActive(false);
        tanhuangxieGO.SetActive(true);
    }

    public void fanzhonglimaoziOnClick()
    {
        mainChoose.SetActive(false);
        fanzhonglimaoziGO.SetActive(true);
    }

    public void chuansongqiOnClick()
    {
        // Only chuansongqiGO is shown here; chuansongqixuanzequGO, the next panel in this branch,
        // is never activated by this class.
        mainChoose.SetActive(false);
        chuansongqiGO.SetActive(true);
    }

    public void yehuajiOnClick()
    {
        mainChoose.SetActive(false);
        yehuajiGO.SetActive(true);
    }

    public void xiaochuichuiOnClick()
    {
        mainChoose.SetActive(false);
        xiaochuichuiGO.SetActive(true);
    }

    public void suoxiaoqiangOnClick()
    {
        mainChoose.SetActive(false);
        suoxiaoqiangGO.SetActive(true);
    }

    public void yingbiOnClick()
    {
        // Reached only once chuansongqixuanzequGO is visible; each of its four handlers closes it.
        chuansongqixuanzequGO.SetActive(false);
        yingbiGO.SetActive(true);
    }

    public void mazuiqiangOnClick()
    {
        chuansongqixuanzequGO.SetActive(false);
        mazuiqiangGO.SetActive(true);
    }

    public void shenyingtiequanOnClick()
    {
        chuansongqixuanzequGO.SetActive(false);
        shenyingtiequanGO.SetActive(true);
    }

    public void yinxingjiaonangOnClick()
    {
        chuansongqixuanzequGO.SetActive(false);
        yinxingjiaonangGO.SetActive(true);
    }

    public void jiguangOnClick()
    {
        // yingbijinruxuanzeGO is closed by both jiguang and chuizi.
        yingbijinruxuanzeGO.SetActive(false);
        jiguangGO.SetActive(true);
    }

    public void chuiziOnClick()
    {
        yingbijinruxuanzeGO.SetActive(false);
        chuiziGO.SetActive(true);
    }

    public void jianongpaoOnClick()
    {
        // The three handlers of mubanjianongpaoxuanzeGO are registered in Start in a different
        // order from their declaration, which has no effect on behaviour.
        mubanjianongpaoxuanzeGO.SetActive(false);
        jianongpaoGO.SetActive(true);
    }

    public void mubanOnClick()
    {
        mubanjianongpaoxuanzeGO.SetActive(false);
        mubanGO.SetActive(true);
    }

    public void nailaoOnClick()
    {
        mubanjianongpaoxuanzeGO.SetActive(false);
        nailaoGO.SetActive(true);
    }

    public void niuboziOnClick()
    {
        // mubanLastGO is closed by four handlers, as in the other four-way panels.
        mubanLastGO.SetActive(false);
        niuboziGO.SetActive(true);
    }

    public void diubaoshiOnClick()
    {
        mubanLastGO.SetActive(false);
        diubaoshiGO.SetActive(true);
    }

    public void laifuqiangOnClick()
    {
        mubanLastGO.SetActive(false);
        laifuqiangGO.SetActive(true);
    }

    public void tiaoxiaquOnClick()
    {
        mubanLastGO.SetActive(false);
        tiaoxiaquGO.SetActive(true);
    }

    public void feijiOnClick()
    {
        // feijidaodanqiangGO is closed by three handlers.
        feijidaodanqiangGO.SetActive(false);
        feijiGO.SetActive(true);
    }

    public void erzhanqiangOnClick()
    {
        feijidaodanqiangGO.SetActive(false);
        erzhanqiangGO.SetActive(true);
    }

    public void daodanOnClick()
    {
        feijidaodanqiangGO.SetActive(false);
        daodanGO.SetActive(true);
    }

    public void goUpOnClick()
    {
        // goup and godown share upanddownGO; the outcomes they open, goupGO and godownGO, are not
        // used by any other handler here.
        upanddownGO.SetActive(false);
        goupGO.SetActive(true);
    }
    public void goDownOnClick()
    {
        upanddownGO.SetActive(false);
        godownGO.SetActive(true);
    }

    public void yinhezhanshiOnClick()
    {
        // Last panel in this class; each of its four handlers closes downLastGO and shows a single
        // outcome.
        downLastGO.SetActive(false);
        yinhezhanshiGO.SetActive(true);
    }

    public void qiaogunOnClick()
    {
        downLastGO.SetActive(false);
        qiaogunGO.SetActive(true);
    }

    public void pokemanOnClick()
    {
        downLastGO.SetActive(false);
        pokemanGO.SetActive(true);
    }

    public void maliaoOnClick()
    {
        downLastGO.SetActive(false);
        maliaoGO.SetActive(true);
    }
}
