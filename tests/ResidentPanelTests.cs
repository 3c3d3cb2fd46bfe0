/*
 * Checks the resident list: one row per resident with its sex icon and stats, the See sign that
 * swaps to the actor panel, and column headers that sort the rows.
 */
using System.Linq;
using Xunit;

public class ResidentPanelTests : GameTest
{
    [Fact]
    public void RowsShowEachResidentAndSeeOpensTheActor()
    {
        StartGame();
        Open<ResidentPanel>();
        Assert.True(Shown("ActorItem0/SexFemale"));
        Assert.False(Shown("ActorItem0/SexMale"));
        Assert.True(Shown("ActorItem1/SexMale"));
        Assert.Equal(new[] { "Alice", "3", "80", "90", "70", "60", "50" },
            new[] { "Name", "Level", "Energy", "Health", "Satiation", "Recreation", "Happiness" }.Select(name => TextOf("ActorItem0/" + name + "Text")));

        Click("ActorItem1/SeeSign");
        Assert.False(UI.IsOpen(typeof(ResidentPanel)));
        Assert.True(UI.IsOpen(typeof(ActorPanel)));
        Assert.Equal("Bob", TextOf("NameText"));
        Assert.Equal("1", TextOf("LevelText"));
    }

    /// <summary>
    /// Reads the names in the first three rows, top down, to see the order.
    /// </summary>
    private static string[] AbilityNames()
    {
        return Enumerable.Range(0, 3).Select(i => TextOf("ActorInfo" + i + "/NameText")).ToArray();
    }

    [Fact]
    public void AHeaderSortsUpThenDownAndResetsTheOthers()
    {
        StartGame();
        Open<ResidentPanel>();
        Assert.Equal(new[] { "Alice", "3", "12", "30", "25", "8", "40", "Idle" },
            new[] { "Name", "Level", "BattleAbility", "ExploreAbility", "WorkAbility", "ResearchAbility", "Gold", "State" }.Select(name => TextOf("ActorInfo0/" + name + "Text")));

        Click("LevelTitle");
        // The first click sorts ascending, so Bob (level 1) comes before Alice (level 3).
        Assert.Equal(new[] { "Bob", "Alice", "Carl" }, AbilityNames());
        Assert.True(Shown("LevelTitle/SortArrow"));
        // A second click on the same header turns the order round.
        Click("LevelTitle");
        Assert.Equal(new[] { "Carl", "Alice", "Bob" }, AbilityNames());

        // Another header sorts ascending by its own column and drops the level arrow; Carl has the
        // least gold and Bob the most.
        Click("GoldTitle");
        Assert.Equal(new[] { "Carl", "Alice", "Bob" }, AbilityNames());
        Assert.False(Shown("LevelTitle/SortArrow"));
        Click("GoldTitle");
        Assert.Equal(new[] { "Bob", "Alice", "Carl" }, AbilityNames());
    }
}
