/*
 * Boots the game. Awake loads the config tables, the user file into the models, the saved language
 * and the UI. Start enters the game stage, starts the music and opens the offline reward panel
 * when a reward is due. Every frame it drives UpdateManager and TimerHeap with the frame's delta
 * time.
 */
using UnityEngine;

/// <summary>
/// 游戏入口: the scene's start object
/// </summary>
public class GameMain : MonoBehaviour
{
    public AppPlatformType AppPlatformType = AppPlatformType.Develop;

    private void Awake()
    {
        // Config comes first because models such as MapModel read config tables while loading.
        ConfigManager.Load();
        UserModel.Instance.AppPlatformType = AppPlatformType;
        Singleton<ModelManager>.Instance.InitModelCacheData();
        // UserModel is loaded by now, so the saved language is used; LaMgr writes it back, and
        // UserModel saves only on a change.
        LaMgr.LanguageType = UserModel.Instance.LanguageType;
        Singleton<UIManager>.Instance.Init();
        AdModel.Instance.InitModelCacheData();
    }

    private void Start()
    {
        Singleton<GameLogicManager>.Instance.EnterGame();
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.EntyGame);
        Singleton<AudioManager>.Instance.PlayBgm("Main");
        if (UserModel.Instance.GetReLoginRewards() != null)
        {
            Singleton<UIManager>.Instance.Open(typeof(ReLoginRewardPanel), LayerType.PopPanel, UserModel.Instance.ReLoginPassTime);
        }
    }

    private void Update()
    {
        Singleton<UpdateManager>.Instance.OnUpdate(Time.deltaTime);
        Singleton<TimerHeap>.Instance.OnUpdate(Time.deltaTime);
    }

    private void LateUpdate()
    {
        Singleton<UpdateManager>.Instance.OnLateUpdate(Time.deltaTime);
    }
}
