/*
 * Checks UIManager. A closed panel is hidden, keeps its typed text, and comes back as the same
 * object with the same view. The game stays paused while any pausing panel is open. A forced timer
 * runs while the game is paused, and a removed one never runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FrameworkTests : GameTest
{
    [Fact]
    public void ClosedPanelKeepsItsStateAndIsReused()
    {
        StartGame();
        var panel = Open<DebugLoginPanel>();
        GameObject view = panel.DisplayObject;
        Engine.Type("InputField", "typed");
        UI.Close(typeof(DebugLoginPanel));

        Assert.False(UI.IsOpen(typeof(DebugLoginPanel)));
        // Close hides the view rather than destroying it, since isDestroy defaults to false.
        Assert.False(view.activeSelf);
        Assert.Equal("typed", new OpLogicBase(view).GetComponent<InputField>("InputField").text);
        Assert.Same(panel, Open<DebugLoginPanel>());
        Assert.Same(view, panel.DisplayObject);
    }

    [Fact]
    public void PausingPanelsPauseTheGameUntilTheLastOneCloses()
    {
        StartGame();
        Open<TaskMenuPanel>();
        Assert.False(Singleton<UpdateManager>.Instance.IsPause);
        Open<SettingPanel>();
        Open<LogConsolePanel>();
        Assert.True(Singleton<UpdateManager>.Instance.IsPause);

        UI.Close(typeof(SettingPanel));
        // LogConsolePanel still pauses time, so IsPauseTime keeps the pause after SettingPanel
        // closes.
        Assert.True(Singleton<UpdateManager>.Instance.IsPause);
        UI.Close(typeof(LogConsolePanel));
        Assert.False(Singleton<UpdateManager>.Instance.IsPause);
    }

    [Fact]
    public void ForceTimerRunsWhilePausedAndRemovedOneNever()
    {
        StartGame();
        Open<SettingPanel>();
        int ran = 0, removed = 0;
        Singleton<TimerHeap>.Instance.CallLaterForce(0.5f, () => ran++);
        uint id = Singleton<TimerHeap>.Instance.CallLaterForce(0.5f, () => removed++);
        Singleton<TimerHeap>.Instance.RemoveTimer(id);

        Engine.Wait(0.4f);
        Assert.Equal(0, ran);
        // The 0.5 s timers fall due between the 0.4 s and 1.4 s marks, and SettingPanel keeps the
        // game paused throughout.
        Engine.Wait(1);
        Assert.Equal(1, ran);
        Assert.Equal(0, removed);
    }
}
