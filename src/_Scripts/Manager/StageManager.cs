/*
 * Stage contract: Enter by name with a completion callback, Exit, and an IsLoaded flag.
 */
using System;

public interface IStage {
    void Enter (string name, Action callback);
    void Exit ();
    bool IsLoaded { get; }
}
