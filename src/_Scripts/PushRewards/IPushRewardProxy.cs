/*
 * Video proxy whose PlayVideo reports a bool and an object through a callback.
 */
using System;

public interface IPushRewardProxy
{
    void Init();
    void PlayVideo(Action<bool, object> callback, string sid, object args);
    bool IsPlaying { get; }
    void Destroy();
}
