/// <summary>
/// 标记接口: a handler that UpdateManager ticks (IUpdate, ILateUpdate and the IForce kinds)
/// </summary>
public interface IMonoHandler
{
}
