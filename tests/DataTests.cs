/*
 * Checks that Clone copies nested objects and lists rather than sharing them. It also checks that
 * wallet, map, wild enemies, actor level and name, task progress and the sound setting come back
 * after a save and a reset.
 */
using System.Collections.Generic;
using Xunit;

public class DataTests : GameTest
{
    [Fact]
    public void CloneIsADeepCopy()
    {
        var vo = new RiskerVo { Id = 7, Name = "Ann", Sex = Gender.FEMALE, AssignWorks = new List<long> { 3 } };
        vo.ProVo.Hp = 40;
        // Changing the copy's ProVo and list must leave the original's 40 Hp and one-entry list
        // untouched.
        var copy = vo.Clone<RiskerVo>();
        copy.ProVo.Hp = 1;
        copy.AssignWorks.Add(4);

        Assert.Equal("Ann", copy.Name);
        Assert.Equal(Gender.FEMALE, copy.Sex);
        Assert.Equal(40, vo.ProVo.Hp);
        Assert.Equal(new List<long> { 3 }, vo.AssignWorks);
    }

    [Fact]
    public void WhatIsSavedComesBackAtTheNextStart()
    {
        StartGame();
        Open<DebugPanel>();
        Click("ElmBtn0");
        Click("ElmBtn1");
        Click("ElmBtn2");
        Click("ElmBtn4");
        Unit<RiskerActor>(3).Name = "Carla";
        TaskModel.Instance.AddProgress(1, 1);
        UserModel.Instance.SoundEnabled = false;
        Singleton<ModelManager>.Instance.SaveModelCacheData();

        // The values asserted below are those set by the debug clicks and edits before the save.
        ResetGame();
        StartGame(withUserFile: false);
        Assert.Equal(10500, WalletModel.Instance.Gold);
        Assert.Equal(2, MapModel.Instance.MapVo.MapParts.FindAll(part => part.Type == MapPartType.Enabled).Count);
        Assert.NotNull(Unit<WildEnemyActor>(1000001));
        Assert.Equal(6, Unit<RiskerActor>(3).Level);
        Assert.Equal("Carla", Unit<RiskerActor>(3).Name);
        Assert.Equal("Growing town", TaskModel.Instance.GetAnyProgressTask().Lo.Name);
        Assert.False(UserModel.Instance.SoundEnabled);
    }
}
