/// <summary>
/// Battle math event kinds. Complete is the only member.
/// </summary>
public enum BattleMathType {
    Complete    //战斗计算完成
}
