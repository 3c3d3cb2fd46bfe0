/// <summary>
/// 游戏流程: entering the game stage and leaving it for the login stage
/// </summary>
public class GameLogicManager
{
    /// <summary>
    /// 进入游戏: the models' units on the map
    /// </summary>
    public void EnterGame()
    {
        RiskerModel riskerModel = RiskerModel.Instance;
        // The units are built from the models, so the models must be loaded first, as GameMain's
        // Awake does.
        foreach (long id in riskerModel.GetResidentList())
        {
            Singleton<MapManager>.Instance.AddUnit(new RiskerActor(riskerModel.GetRisker(id)));
        }
        foreach (var vo in WildEnemyModel.Instance.Enemies)
        {
            Singleton<MapManager>.Instance.AddUnit(new WildEnemyActor(vo));
        }
        Singleton<StageManager>.Instance.CurStageType = StageType.Game;
    }

    public void BackToLoginPanel()
    {
        Singleton<UIManager>.Instance.CloseAll();
        // The models are not cleared, so a later EnterGame adds the same units again from them.
        Singleton<MapManager>.Instance.Clear();
        Singleton<StageManager>.Instance.CurStageType = StageType.Login;
    }
}
