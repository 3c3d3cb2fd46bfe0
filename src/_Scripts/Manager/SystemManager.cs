using System;

/// <summary>
/// 系统管理: makes an instance from a class name
/// </summary>
public class SystemManager
{
    public object GetInstance(string className)
    {
        return Activator.CreateInstance(Type.GetType(className));
    }
}
