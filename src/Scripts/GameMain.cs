using UnityEngine;

/// <summary>
/// 游戏入口: the scene's start object
/// </summary>
public class GameMain : MonoBehaviour
{
    public AppPlatformType AppPlatformType = AppPlatformType.Develop;

    private void Awake()
    {
        ConfigManager.Load();
        Model<UserModel, UserModelEventType>.Instance.AppPlatformType = AppPlatformType;
        Singleton<ModelManager>.Instance.InitModelCacheData();
        LaMgr.LanguageType = Model<UserModel, UserModelEventType>.Instance.LanguageType;
        Singleton<UIManager>.Instance.Init();
        Model<AdModel, AdModelEventType>.Instance.InitModelCacheData();
    }

    private void Start()
    {
        Singleton<GameLogicManager>.Instance.EnterGame();
        Model<NetRecordModel, NetRecordModelEventType>.Instance.RecordEvent(AnalyzeEventType.EntyGame);
        Singleton<AudioManager>.Instance.PlayBgm("Main");
        if (Model<UserModel, UserModelEventType>.Instance.GetReLoginRewards() != null)
        {
            Singleton<UIManager>.Instance.Open(typeof(ReLoginRewardPanel), LayerType.PopPanel, Model<UserModel, UserModelEventType>.Instance.ReLoginPassTime);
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
