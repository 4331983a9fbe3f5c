using UnityEngine;
using Xunit;

public class GuideTests
{
    private const string kGrid = Play.kMainScene + "HorizontalMoveContent/GridLayer/";

    // A system opened (as the guide opens them) unlocks its main scene button with the first-time effect until
    // tapped, which marks it seen on the device; the guide opening a second one does the same; closed ones stay locked.
    [Fact]
    public void OpenedSystemsButtonsUnlockAndShowTheirEffectUntilTapped()
    {
        Play.ToMainScene();
        LoginDataMG.setValue("Role", "0");
        LoginDataMG.setValue("Bag", "1");
        Transform role = GameObject.Find(kGrid + "menuItem1/ItemBtn").transform;
        Transform bag = GameObject.Find(kGrid + "menuItem2/ItemBtn").transform;

        SystemMG.Ins.OpenSystemIfOpen(MaimSceneMenuType.Role);
        Assert.False(role.Find("LockSprite").gameObject.activeSelf);
        Assert.True(role.Find("effect_xinshouyindao_2(Clone)").gameObject.activeSelf);
        Assert.True(bag.Find("LockSprite").gameObject.activeSelf);
        Assert.False(bag.Find("Effect").gameObject.activeSelf);

        NewGuideMainScene.instance.OpenMaimSceneMenusByNewGuide(MaimSceneMenuType.Bag);
        Assert.False(bag.Find("LockSprite").gameObject.activeSelf);
        Assert.True(bag.Find("Effect").gameObject.activeSelf);
        Assert.Null(bag.Find("effect_xinshouyindao_2(Clone)"));

        Play.Click(kGrid + "menuItem1/ItemBtn");
        Assert.Equal("1", LoginDataMG.getValue("Role"));
        Assert.False(role.Find("effect_xinshouyindao_2(Clone)").gameObject.activeSelf);
        Assert.False(SystemMG.Ins.GetSystemIfNewOpenAndShowFirstEffect(MaimSceneMenuType.Role));
    }

    // The training camp shows six items waiting for a hero; a tap opens the heroes from training;
    // back from them, close shuts the camp.
    [Fact]
    public void TrainingCampItemsJumpToTheHeroesAndTheCampCloses()
    {
        Play.ToMainScene();
        HeroStorage.s_entrance = 0;
        Singleton<GlobalMG>.Ins.m_MainScene.LoadNewbieTrainingDataWithSrv();
        EngineLoop.Run(1);

        Transform items = GameObject.Find("UI Root (2D)/NewbieTrainingCampPanel(Clone)/ItemLayer").transform;
        Assert.Equal(6, items.childCount);
        Assert.Equal("点击选择英雄进行训练", items.GetChild(5).GetComponent<NewbieTrainingItemLogic>().textNotice.text);
        Assert.False(items.GetChild(0).Find("Lock").gameObject.activeSelf);

        items.GetChild(0).gameObject.SendMessage("OnClick");
        Assert.Equal(HERO_STORAGE_ENTRANCE.FROM_TRAINING, HeroStorage.s_entrance);
        UiFactory.Ins.UnshowUI(UiFactory.Ins.cachePrefab[UiPrefabName.OldRolePanel]);

        Play.Click("UI Root (2D)/NewbieTrainingCampPanel(Clone)/closeBtn");
        EngineLoop.Run(1);
        Assert.Null(GameObject.Find("UI Root (2D)/NewbieTrainingCampPanel(Clone)"));
    }
}
