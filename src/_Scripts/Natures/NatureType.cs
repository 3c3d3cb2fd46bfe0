/// <summary>
/// Nature fix kinds covering idea, added idea, property and reward. FixIdea is zero.
/// </summary>
public enum NatureFixType {
    FixIdea,
    AddIdea,
    FixPro,
    FixReward
}
