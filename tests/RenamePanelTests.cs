/*
 * Renames residents from RenamePanel: on PC the Sure button checks the name and renames at once,
 * while elsewhere a watched video does it.
 */
using Xunit;

public class RenamePanelTests : GameTest
{
    [Fact]
    public void EmptyOrLongNamesAreRefusedAndOnPcAGoodOneRenamesAtOnce()
    {
        StartGame(AppPlatformType.PC);
        Open<RenamePanel>(1L);
        Assert.Equal("Alice", Engine.Find("InputField").GetComponent<UnityEngine.UI.InputField>().text);
        Assert.Equal("Alice", TextOf("DefaultText"));

        Engine.Type("InputField", "");
        Click("SureBtn");
        Assert.Equal("The name cannot be empty.", PopMessage);
        // Fifteen characters, one over the 14 allowed, are refused, and the panel stays open with
        // the old name.
        Engine.Type("InputField", "Alexandrinaxxxx");
        Click("SureBtn");
        Assert.Equal("A name has at most 14 characters.", PopMessage);
        Assert.Equal("Alice", Unit<RiskerActor>(1).Name);
        Assert.True(UI.IsOpen(typeof(RenamePanel)));

        Engine.Type("InputField", "Alexandrinaxxx");
        Click("SureBtn");
        Assert.False(UI.IsOpen(typeof(RenamePanel)));
        Assert.Equal("Alexandrinaxxx", Unit<RiskerActor>(1).Name);
        // Saving the models puts the new name in the RiskerModel store under id 1.
        Singleton<ModelManager>.Instance.SaveModelCacheData();
        Assert.Equal("Alexandrinaxxx", (string)SavedFile()["RiskerModel"]["Store"]["1"]["Name"]);
    }

    [Fact]
    public void ElsewhereTheNameChangesOnlyAfterTheAd()
    {
        StartGame(AppPlatformType.Android_EN);
        Open<RenamePanel>(2L);
        // Outside PC there is no Sure button.
        Assert.False(Shown("SureBtn"));
        Engine.Type("InputField", "Bobby");
        Click("VideoBtn");
        Assert.Equal("Watch a video to rename Bob to <color=#00FF00>Bobby</color>?", TextOf("InfoText"));
        Assert.Equal("Bob", Unit<RiskerActor>(2).Name);

        // The second VideoBtn click plays the ad behind a loading mask; the name changes only when
        // the ad ends, some seconds later.
        Engine.Wait(1.2f);
        Click("VideoBtn");
        Assert.True(UI.IsOpen(typeof(LoadingMaskPanel)));
        Assert.Equal("Bob", Unit<RiskerActor>(2).Name);
        Engine.Wait(3.2f);
        Assert.Equal("Bobby", Unit<RiskerActor>(2).Name);
    }
}
