/*
 * Plugin loader contract whose Load reports through a callback, with a separate Stop call.
 */
using System;

public interface IPluginLoader {
    void Load (Action callback);
    void Stop ();
}
