/*
 * Checks BattleResultPanel opened for actors 1 and 2 with a reward list, factor 2 and the
 * explore-reward ad stage. The panel shows the scaled rewards, and closing credits them times the
 * factor. Gold and research go to the wallet, actor gold and exp go to the listed actors, and the
 * totals reach the saved user model. On PC there is no video and the factor is one; on Android a
 * cancelled ad drops the factor to one.
 */
using System.Collections.Generic;
using jsonDataLo;
using Xunit;

public class BattleResultPanelTests : GameTest
{
    private static RewardList Rewards(bool withResearch = true)
    {
        var rewards = new List<RewardLo>
        {
            new RewardLo { Type = RewardType.Gold, Amount = 100 },
            new RewardLo { Type = RewardType.ActorGold, Amount = 20 },
            new RewardLo { Type = RewardType.ActorExp, Amount = 10 }
        };
        if (withResearch)
        {
            rewards.Add(new RewardLo { Type = RewardType.Research, Amount = 30 });
        }
        return new RewardList(rewards);
    }

    private static void OpenPanel(RewardList rewards)
    {
        Open<BattleResultPanel>(new List<long> { 1, 2 }, rewards, 2f, AdStageType.ExploreReward);
    }

    private static int Gold
    {
        get { return WalletModel.Instance.Gold; }
    }

    [Fact]
    public void ShowsTheRewardsAndClosingWritesThemTimesTheFactor()
    {
        StartGame();
        OpenPanel(Rewards());
        // Actor gold 20, actor exp 10 and research 30 are each doubled, showing +40, +20 and +60.
        Assert.Equal("+40", TextOf("GoldValueText"));
        Assert.Equal("+20", TextOf("ExpValueText"));
        Assert.Equal("+60", TextOf("ResearchValueText"));
        Assert.Equal("Watch a video for x2 rewards.", TextOf("DescText"));
        Assert.True(Shown("VideoImage"));

        Click("CloseBtn");
        // Wallet gold rises by 100 × 2 = 200 to 700, and research rises by 60.
        Assert.Equal(700, Gold);
        Assert.Equal(110, WalletModel.Instance.Research);
        Assert.Equal(80, Unit<ResidentActor>(1).ResidentVo.Gold);
        Assert.Equal(25, Unit<ResidentActor>(1).ResidentVo.Exp);
        Assert.Equal(160, Unit<ResidentActor>(2).ResidentVo.Gold);
        // Actor 3 is not in the list, so its gold shows that only listed actors are paid.
        Assert.Equal(10, Unit<ResidentActor>(3).ResidentVo.Gold);
        Assert.Contains("Gold +200", PopMessage);
        Singleton<ModelManager>.Instance.SaveModelCacheData();
        // The saved OtherIncome and OtherResearchReward record the doubled 200 and 60.
        Assert.Equal(200, (float)SavedFile()["UserModel"]["OtherIncome"]);
        Assert.Equal(60, (float)SavedFile()["UserModel"]["OtherResearchReward"]);
    }

    [Fact]
    public void OnPcThereIsNoVideoAndTheFactorIsOne()
    {
        StartGame(AppPlatformType.PC);
        OpenPanel(Rewards(false));
        // Without a research reward the Research row is hidden.
        Assert.False(Shown("Research"));
        Assert.Equal("Collect your rewards.", TextOf("DescText"));
        Assert.False(Shown("VideoImage") || Shown("LoadingGo"));
        Assert.True(Shown("GetRewardText"));
        // On PC the video button collects the rewards and closes the panel.
        Click("VideoBtn");
        Assert.False(UI.IsOpen(typeof(BattleResultPanel)));
        // 600 is the same starting gold plus 100 × 1.
        Assert.Equal(600, Gold);
    }

    [Fact]
    public void AWatchedAdKeepsTheFactorACancelledOneMakesItOne()
    {
        StartGame(AppPlatformType.Android_EN);
        OpenPanel(Rewards());
        Assert.True(Shown("LoadingGo"));
        Engine.Wait(1.2f);
        Assert.True(Shown("VideoImage"));
        Click("VideoBtn");
        Engine.Wait(3.2f);
        Assert.False(UI.IsOpen(typeof(BattleResultPanel)));
        Assert.Equal(700, Gold);

        // 1.2 s reloads the ad for the second panel.
        Engine.Wait(1.2f);
        StandIn.AdPlayer.WatchToEnd = false;
        OpenPanel(Rewards());
        Click("VideoBtn");
        Engine.Wait(3.2f);
        Assert.False(UI.IsOpen(typeof(BattleResultPanel)));
        // Gold rises by only 100 from 700, so the cancelled ad made the factor one.
        Assert.Equal(800, Gold);
    }
}
