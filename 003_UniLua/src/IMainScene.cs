/// <summary>
/// Main scene contract made up of OnMenuItem_*_Clicked handlers and loaders for items, log and mail
/// messages and training data from the server. SetMainSceneLocalPosition takes an x offset and a
/// UITweener.OnFinished callback, and SetMainSceneBoxCanDrag takes a bool for dragging.
/// </summary>
public interface IMainScene
{
    void ShowMainScene();
    void HeroAnimationDataRedeay();
    void LoadAllItemsWithSrv(int num);
    void UpdateOutFightHeroData();
    void LoadLogMessageWithSrv(int num);
    void LoadEmailMessageWithSrv();
    void LoadNewbieTrainingDataWithSrv();
    void OpenOutFightHeroGrid(int index);
    void OnMenuItem_Level_Clicked();
    void OnMenuItem_RoleSystem_Clicked();
    void OnMenuItem_Gem_Clicked();
    void OnMenuItem_Shop_Clicked();
    void OnMenuItem_Guild_Clicked();
    void OnMenuItem_Blacksmith_Clicked();
    void OnMenuItem_Friend_Clicked();
    void OnMenuItem_Risk_Clicked();
    void OnMenuItem_Rank_Clicked();
    void OnMenuItem_Log_Clicked();
    void OnMenuItem_Achievement_Clicked();
    void OnMenuItem_Settting_Clicked();
    void OnTransferBtnClicked();
    void OnMenuItem_Quest_Clicked();
    void SetMainSceneLocalPosition(float _MoveX, UITweener.OnFinished _CallBack);
    void SetMainSceneBoxCanDrag(bool canDrag);
}
