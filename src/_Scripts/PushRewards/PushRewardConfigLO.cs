/*
 * Declares an empty class, PushRewardConfigLO, inside the Player namespace.
 */
namespace Player
{
    public class PushRewardConfigLO
    {
    }
}
