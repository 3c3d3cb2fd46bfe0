/*
 * Plays a return after time away and checks the offline reward panel: its amounts, the video and
 * close buttons, and the paid offline bonus.
 */
using Xunit;

public class ReLoginRewardPanelTests : GameTest
{
    private const long ThreeHours = 3 * 3600;

    private static UserModel User
    {
        get { return UserModel.Instance; }
    }

    [Fact]
    public void OpensAfterTimeAwayAndAWatchedAdMultipliesTheReward()
    {
        StartGame(awaySeconds: ThreeHours);
        Assert.True(UI.IsOpen(typeof(ReLoginRewardPanel)));
        Assert.Equal("You were away for >2h. Your town kept working:", TextOf("DescText"));
        Assert.Equal("Rewards build up for at most 2 hours. Watch a video for x2.", TextOf("FreeDescText"));
        Assert.Equal("The offline bonus raises 2 to 8 hours and gives x2.", TextOf("PayDescText"));
        // Three hours away count as two, and the expected 1.2K gold and 240 research mean 600 gold
        // and 120 research an hour.
        Assert.Equal("1.2K", TextOf("GoldValueText"));
        Assert.Equal("240", TextOf("ResearchValueText"));

        Click("VideoBtn");
        Assert.False(UI.IsOpen(typeof(ReLoginRewardPanel)));
        // The video doubles the reward, so 2400 gold and 480 research are added to the 500 and 50
        // that the test file starts with.
        Assert.Equal(500 + 2400, WalletModel.Instance.Gold);
        Assert.Equal(50 + 480, WalletModel.Instance.Research);
        Assert.Null(User.GetReLoginRewards());
    }

    [Fact]
    public void ClosingWritesAndSavesTheRewardsOnce()
    {
        StartGame(awaySeconds: 5400);
        // 5400 s is 1.5 h, under the cap, so closing without the video adds 900 gold.
        Assert.Equal("You were away for 1h30min. Your town kept working:", TextOf("DescText"));
        Click("CloseBtn");
        Assert.Equal(500 + 900, WalletModel.Instance.Gold);
        // A second write after the panel has closed must not add gold again.
        User.WriteReLoginRewards(2, false);
        Assert.Equal(500 + 900, WalletModel.Instance.Gold);
        Assert.Equal(500 + 900, (int)SavedFile()["WalletModel"]["Gold"]);

        ResetGame();
        StartGame(withUserFile: false);
        Assert.False(UI.IsOpen(typeof(ReLoginRewardPanel)));
    }

    [Fact]
    public void PayStoreAnswersUnpaidAndOnlyATestMakesItPay()
    {
        StartGame(awaySeconds: ThreeHours);
        Click("PayBtn");
        Click("MoreOfflineReward");
        Assert.Equal("The payment did not go through.", PopMessage);
        Assert.False(User.HasPayInfo(PayItemType.MoreOfflineReward));

        Billing.Store.AnswerPaidForTest(true);
        Click("MoreOfflineReward");
        Click("CloseBtn");
        Assert.True(User.HasPayInfo(PayItemType.MoreOfflineReward));
        Assert.Equal("Offline bonus: x2, for up to 8 hours.", TextOf("FreeDescText"));
        Assert.False(Shown("PayBtn"));
        // With the bonus, all three hours count at x2: 3 × 600 × 2 = 3600, shown as 3.6K.
        Assert.Equal("3.6K", TextOf("GoldValueText"));
    }
}
