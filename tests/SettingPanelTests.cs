/*
 * Drives the settings panel in both stages: the music and sound toggles written to the save, the
 * buttons enabled per stage, the back-to-main confirm, the save screen, the language choice and
 * the hidden log console.
 */
using UnityEngine;
using Xunit;

public class SettingPanelTests : GameTest
{
    /// <summary>
    /// A button counts as on only when its GameButton is enabled and its gray effect is not.
    /// </summary>
    private static bool IsOn(string button)
    {
        return Engine.Find(button).GetComponent<GameButton>().enabled && !Engine.Find(button).GetComponent<BtnGrayFx>().enabled;
    }

    [Fact]
    public void ShowsTheVersionAndTheTogglesSaveTheChoice()
    {
        StartGame();
        Assert.True(MusicPlaying);
        Open<SettingPanel>();
        Assert.Equal("Version: Beta " + Application.version + "(Develop)", TextOf("VersionText"));

        Click("MusicInfo");
        Click("SoundInfo");
        Assert.False(Shown("MusicSelectImg"));
        Assert.False(Shown("SoundSelectImg"));
        // Each toggle is written to the saved data at once, without a separate save.
        Assert.False((bool)SavedFile()["UserModel"]["MusicEnabled"]);
        Assert.False((bool)SavedFile()["UserModel"]["SoundEnabled"]);

        Click("MusicInfo");
        Assert.True(Shown("MusicSelectImg"));
        Assert.True((bool)SavedFile()["UserModel"]["MusicEnabled"]);
    }

    [Fact]
    public void ButtonsFollowTheStageAndBackToMainLeavesTheGame()
    {
        StartGame();
        Open<SettingPanel>();
        Assert.True(IsOn("SaveBtn") && IsOn("BackToMainBtn"));
        // In the game stage the language button is grayed, and a click on it opens nothing.
        Assert.False(IsOn("LanguageBtn"));
        Assert.Equal(Color.gray, Engine.Find("LanguageBtn").GetComponent<UnityEngine.UI.Image>().color);
        Click("LanguageBtn");
        Assert.False(UI.IsOpen(typeof(LanguagePanel)));

        Click("BackToMainBtn");
        // Cancel keeps the game stage; Sure goes to login and removes the map's units.
        Click("CancelBtn");
        Assert.Equal(StageType.Game, Singleton<StageManager>.Instance.CurStageType);
        Click("BackToMainBtn");
        Click("SureBtn");
        Assert.Equal(StageType.Login, Singleton<StageManager>.Instance.CurStageType);
        Assert.Null(Unit<ResidentActor>(1));

        Open<SettingPanel>();
        // At login the save and back buttons are off, and Save opens no save screen.
        Assert.False(IsOn("SaveBtn") || IsOn("BackToMainBtn"));
        Assert.True(IsOn("LanguageBtn"));
        Click("SaveBtn");
        Assert.False(UI.IsOpen(typeof(UserFilePanel)));
    }

    [Fact]
    public void SaveOpensTheSaveScreenWhichSavesTheUserFile()
    {
        // Without a user file there is nothing on disk until the save is confirmed.
        StartGame(withUserFile: false);
        Open<SettingPanel>();
        Click("SaveBtn");
        Assert.False(UI.IsOpen(typeof(SettingPanel)));
        Assert.Equal("Save the game?", TextOf("InfoText"));
        Assert.False(System.IO.File.Exists(UserFile));
        Click("SureBtn");
        Assert.False(UI.IsOpen(typeof(UserFilePanel)));
        Assert.Equal("Game saved.", PopMessage);
        // The pop message hangs two levels under UIRoot.
        Assert.Equal("UIRoot", Pop.parent.parent.gameObject.name);
        Engine.Open("UserFilePanel", "0");
        Assert.Equal("Save the game?", TextOf("InfoText"));
        Assert.True((long)SavedFile()["UserModel"]["LastSaveTime"] > 0);
    }

    [Fact]
    public void ChosenLanguageChangesTheTextsAndIsKept()
    {
        StartGame();
        // Language can be chosen only at login, so the test goes back there first.
        Singleton<GameLogicManager>.Instance.BackToLoginPanel();
        Open<SettingPanel>();
        Assert.Equal("Language: English", TextOf("LanguageBtnText"));
        Click("LanguageBtn");
        Assert.Equal("English", TextOf("ElmBtn0/ElmBtnText"));
        Click("ElmBtn1");

        Assert.False(UI.IsOpen(typeof(LanguagePanel)));
        Assert.Equal("语言：中文", TextOf("LanguageBtnText"));
        Assert.Equal("加载中...", LaMgr.GetLa("Loading_DefaultDesc"));
        // The choice is saved as the LanguageType number and turns the strings fetched through
        // LaMgr into Chinese.
        Assert.Equal("Chinese", ((LanguageType)(int)SavedFile()["UserModel"]["LanguageType"]).ToString());
    }

    [Fact]
    public void FourTitleClicksWithinTwoSecondsOpenTheLogConsole()
    {
        StartGame();
        Open<SettingPanel>();
        // Clicks 0.7 s apart put the fourth one 2.1 s after the first, past the two-second window,
        // so nothing opens.
        for (int i = 0; i < 3; i++)
        {
            Click("TitleText");
            Engine.Wait(0.7f);
        }
        Click("TitleText");
        Assert.False(UI.IsOpen(typeof(LogConsolePanel)));

        // Three quick clicks after that one make four within two seconds.
        Click("TitleText");
        Click("TitleText");
        Click("TitleText");
        Assert.True(UI.IsOpen(typeof(LogConsolePanel)));
        Assert.Contains("RecordEvent EntyGame", TextOf("LogText"));
    }
}
