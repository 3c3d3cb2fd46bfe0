/// <summary>
/// Fires from a sponsor id at a target unit, with an AoE flag and integer damage.
/// </summary>
public interface IBullet
{
    void Fire (long sponsor, IUnit target, bool isAoe, int damage);
}
