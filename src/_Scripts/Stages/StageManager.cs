public enum StageType
{
    Login,
    Game
}

/// <summary>
/// 场景阶段
/// </summary>
public class StageManager
{
    public StageType CurStageType { get; set; }
}
