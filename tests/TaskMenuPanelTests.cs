/*
 * Shows the task in progress in the task menu and checks that it moves on to the next task once
 * task 1 gets its progress.
 */
using Xunit;

public class TaskMenuPanelTests : GameTest
{
    [Fact]
    public void ShowsTheTaskInProgressAndFollowsUpdates()
    {
        StartGame();
        Open<TaskMenuPanel>();
        Assert.Equal("First home", TextOf("NameText"));
        Assert.Equal("Build a home for your residents.", TextOf("DescText"));

        TaskModel.Instance.AddProgress(1, 1);
        Assert.Equal("Growing town", TextOf("NameText"));
    }
}
