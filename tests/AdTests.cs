/*
 * Checks how AdModel answers PlayVideo on each platform. Develop and PC reward at once, and a
 * bought SkipAd rewards without an ad. The Android proxies load in about a second, then play for
 * about three with the game paused and music off, and load again afterwards. Waits of 1.2 and 3.2
 * seconds lie just past the ad player's 1 s load and 3 s play.
 */
using System.Linq;
using Xunit;

public class AdTests : GameTest
{
    /// <summary>
    /// Null until the callback answers; Play resets it, so each assertion sees only the newest
    /// answer.
    /// </summary>
    private bool? m_Result;

    private static AdModel Ads
    {
        get { return AdModel.Instance; }
    }

    private void Play()
    {
        m_Result = null;
        Ads.PlayVideo((result, args) => m_Result = result, AdStageType.Rename);
    }

    [Theory]
    [InlineData(AppPlatformType.Develop)]
    [InlineData(AppPlatformType.PC)]
    public void DevelopAndPcRewardWithoutAnAd(AppPlatformType platform)
    {
        StartGame(platform);
        // These platforms report a cached ad without loading one.
        Assert.True(Ads.HasCache());
        Play();
        Assert.True(m_Result);
    }

    [Fact]
    public void ABoughtSkipAdRewardsWithoutAnAd()
    {
        StartGame(AppPlatformType.Android_EN);
        // No Android ad has loaded yet, so this play answers false.
        Play();
        Assert.False(m_Result);
        UserModel.Instance.AddPayInfo(PayItemType.SkipAd);
        Play();
        Assert.True(m_Result);
    }

    [Theory]
    [InlineData(AppPlatformType.Android_EN)]
    [InlineData(AppPlatformType.Android_CN)]
    public void TheNetworkAdLoadsPlaysRewardsClosesAndLoadsAgain(AppPlatformType platform)
    {
        StartGame(platform, withUserFile: false);
        Play();
        // The first play finds no cached ad and answers false at once, and the load finishes about
        // a second later.
        Assert.False(m_Result);
        Assert.False(Ads.HasCache());
        Engine.Wait(1.2f);
        Assert.True(Ads.HasCache());

        Play();
        // One frame in, the ad is playing: there is no answer yet, the loading mask shows, time is
        // paused and music is off.
        Engine.Step(Engine.FrameTime);
        Assert.Null(m_Result);
        Assert.Equal("Loading...", Engine.Find("DescText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Singleton<UpdateManager>.Instance.IsPause);
        Assert.False(MusicPlaying);

        // 3.2 s passes the 3 s play, so the reward arrives, the mask closes, and time and music
        // resume.
        Engine.Wait(3.2f);
        Assert.True(m_Result);
        Assert.False(UI.IsOpen(typeof(LoadingMaskPanel)));
        Assert.False(Singleton<UpdateManager>.Instance.IsPause);
        Assert.True(MusicPlaying);
        // Another 1.2 s lets the next ad load after the finished one.
        Engine.Wait(1.2f);
        Assert.True(Ads.HasCache());
    }

    [Theory]
    [InlineData(AppPlatformType.Android_EN)]
    [InlineData(AppPlatformType.Android_CN)]
    public void AnAdClosedEarlyGivesNoReward(AppPlatformType platform)
    {
        StartGame(platform);
        Ads.PreLoadAd();
        Engine.Wait(1.2f);
        // Play time halves to 1.5 s and ends without reward, yet the mask and pause are still
        // undone.
        StandIn.AdPlayer.WatchToEnd = false;
        Play();
        Engine.Wait(3.2f);
        Assert.False(m_Result);
        Assert.False(UI.IsOpen(typeof(LoadingMaskPanel)));
        Assert.False(Singleton<UpdateManager>.Instance.IsPause);
    }

    [Fact]
    public void AnAdThatCannotLoadAnswersThePlayOnce()
    {
        StartGame(AppPlatformType.Android_EN);
        // With the Stage of the Android_EN config emptied, the callback must run exactly once
        // within 1.2 s.
        Player.AdProxyConfigLO.Dictionary.Values.First(item => item.PlatformType == AppPlatformType.Android_EN).Stage = "";
        int answers = 0;
        Ads.PlayVideo((result, args) => answers++, AdStageType.Rename);
        Engine.Wait(1.2f);
        Assert.Equal(1, answers);
    }

    [Theory]
    [InlineData(AppPlatformType.Android_EN)]
    [InlineData(AppPlatformType.Android_CN)]
    public void APlayAskedWhileAnAdShowsLeavesThatAdToFinish(AppPlatformType platform)
    {
        StartGame(platform);
        var lo = Player.AdProxyConfigLO.Dictionary.Values.First(item => item.PlatformType == platform);
        // The proxy is built from its config's Parser type and driven directly, without AdModel.
        var proxy = (IAdProxy)Singleton<SystemManager>.Instance.GetInstance(lo.Parser);
        proxy.Init(lo);
        bool completed = false;
        proxy.AddEventListener(AdProxyEventType.Complete, (target, args) => completed = true);
        proxy.PreLoadAd();
        Engine.Wait(1.2f);
        proxy.TryToPlayVideo(AdStageType.Rename);
        // The second request comes while the first is starting; one frame later one ad is playing,
        // and it completes after the wait.
        proxy.TryToPlayVideo(AdStageType.Rename);
        Engine.Step(Engine.FrameTime);
        Assert.True(proxy.IsPlaying);
        Engine.Wait(3.2f);
        Assert.True(completed);
        Assert.False(UI.IsOpen(typeof(LoadingMaskPanel)));
        Assert.False(Singleton<UpdateManager>.Instance.IsPause);
    }

    [Fact]
    public void IosUsesTheDefaultProxy()
    {
        StartGame(AppPlatformType.IOS_EN);
        Ads.PreLoadAd();
        Engine.Wait(2.2f);
        Assert.True(Ads.HasCache());
        Play();
        Engine.Step(Engine.FrameTime);
        // The reward comes a frame after the play, and the cached ad is used up.
        Assert.True(m_Result);
        Assert.False(Ads.HasCache());
    }
}
