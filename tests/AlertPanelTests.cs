/*
 * Checks AlertPanel by kind: which buttons each kind shows, the info text and its alignment, and
 * the price on the pay button. It also checks the video loading indicator, which gives way to the
 * video image once an ad loads. Sure and cancel must each run their own handler once and close the
 * panel. The video button with no cached ad keeps the panel open.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AlertPanelTests : GameTest
{
    private static bool[] Buttons()
    {
        // Order is Cancel, Sure, Video, Pay, matching the expected arrays.
        return new[] { Shown("CancelBtn"), Shown("SureBtn"), Shown("VideoBtn"), Shown("PayBtn") };
    }

    [Fact]
    public void EachKindShowsItsButtonsAndTheInfo()
    {
        StartGame(AppPlatformType.Android_EN);
        AlertPanel.Alert(AlertPanelType.Alert, "hello", TextAnchor.UpperLeft);
        Assert.Equal(new[] { false, true, false, false }, Buttons());
        Assert.Equal("hello", TextOf("InfoText"));
        Assert.Equal(TextAnchor.UpperLeft, Engine.Find("InfoText").GetComponent<Text>().alignment);

        AlertPanel.Alert(AlertPanelType.YesOrNo, "sure?");
        Assert.Equal(new[] { true, true, false, false }, Buttons());
        // With no anchor passed, the alignment is middle centre again, though the reused panel was
        // upper left.
        Assert.Equal(TextAnchor.MiddleCenter, Engine.Find("InfoText").GetComponent<Text>().alignment);

        AlertPanel.Alert(AlertPanelType.Pay, "buy?", "$0.99");
        Assert.Equal(new[] { true, false, false, true }, Buttons());
        Assert.Equal("$0.99", TextOf("PayBtnText"));

        AlertPanel.Alert(AlertPanelType.Video, "watch?");
        Assert.Equal(new[] { false, false, true, false }, Buttons());
        Assert.True(Shown("LoadingGo"));
        // 1.2 s lets the Android ad load, so the loading indicator gives way to the video image.
        Engine.Wait(1.2f);
        Assert.False(Shown("LoadingGo"));
        Assert.True(Shown("VideoImage"));
    }

    [Fact]
    public void SureAndCancelEachRunTheirHandlerOnceAndClose()
    {
        StartGame();
        int sure = 0, cancel = 0;
        var alert = AlertPanel.Alert(AlertPanelType.YesOrNo, "sure?");
        alert.AddSureHandler(args => sure++);
        alert.AddCancelHandler(args => cancel++);
        Click("SureBtn");
        Assert.False(UI.IsOpen(typeof(AlertPanel)));
        Assert.Equal(1, sure);
        Assert.Equal(0, cancel);

        alert = AlertPanel.Alert(AlertPanelType.YesOrNo, "sure?");
        alert.AddCancelHandler(args => cancel++);
        // A click on BackgroundArea cancels and closes, like CancelBtn, and the sure count stays
        // 1.
        Click("BackgroundArea");
        Assert.False(UI.IsOpen(typeof(AlertPanel)));
        Assert.Equal(1, sure);
        Assert.Equal(1, cancel);
    }

    [Fact]
    public void VideoWithoutACachedAdAsksForOneInstead()
    {
        StartGame(AppPlatformType.Android_EN);
        int sure = 0;
        AlertPanel.Alert(AlertPanelType.Video, "watch?").AddSureHandler(args => sure++);
        // No ad is cached yet, so the click neither closes the panel nor runs sure.
        Click("VideoBtn");
        Assert.True(UI.IsOpen(typeof(AlertPanel)));
        Assert.Equal(0, sure);

        Engine.Wait(1.2f);
        Click("VideoBtn");
        Assert.False(UI.IsOpen(typeof(AlertPanel)));
        Assert.Equal(1, sure);
    }
}
