/// <summary>
/// Item categories. Null is pinned at 99, so default(ItemType) is Weapon, not Null, and All is 12.
/// </summary>
public enum ItemType
{
    Weapon,
    Hat,
    Coat,
    Glove,
    Shoe,
    Necklace,
    Ring,
    Energy,
    Health,
    Satiation,
    Recreation,
    Other,
    All,
    Null = 99
}
