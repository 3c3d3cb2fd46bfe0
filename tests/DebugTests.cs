/*
 * Checks the debug tools. The login panel opens DebugPanel only for the full password. The five
 * debug buttons add gold and research, unlock map parts one at a time, create wild enemies with hp
 * bars, copy the saved user file to the clipboard, and raise each actor's level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DebugTests : GameTest
{
    [Fact]
    public void OnlyThePasswordOpensTheDebugPanel()
    {
        StartGame();
        Open<DebugLoginPanel>();
        Assert.Equal("", Engine.Find("InputField").GetComponent<UnityEngine.UI.InputField>().text);
        Engine.Type("InputField", "678678");
        Click("LoginBtn");
        // A wrong entry closes the login panel without opening DebugPanel.
        Assert.False(UI.IsOpen(typeof(DebugLoginPanel)));
        Assert.False(UI.IsOpen(typeof(DebugPanel)));

        Open<DebugLoginPanel>();
        // The field must read empty again after the failed login.
        Assert.Equal("", Engine.Find("InputField").GetComponent<UnityEngine.UI.InputField>().text);
        Engine.Type("InputField", "678678gogo");
        Click("LoginBtn");
        Assert.True(UI.IsOpen(typeof(DebugPanel)));
        Assert.Equal(new[] { "加金币加科技", "解锁地块", "创建野怪", "复制存档", "角色升级" },
            Enumerable.Range(0, 5).Select(i => TextOf("ElmBtn" + i + "/ElmBtnText")));
    }

    [Fact]
    public void GoldResearchAndLevelButtons()
    {
        StartGame();
        Open<DebugPanel>();
        Click("ElmBtn0");
        Assert.Equal(10500, WalletModel.Instance.Gold);
        // Gold rises from 500 and research from 50, each by 10000.
        Assert.Equal(10050, WalletModel.Instance.Research);

        Click("ElmBtn4");
        // Actors 1 to 3 each gain one level; for example, actor 3 reaches 6.
        Assert.Equal(new[] { 4, 2, 6 }, new long[] { 1, 2, 3 }.Select(id => Unit<ResidentActor>(id).Level));
        Assert.Equal("所有角色等级+1", PopMessage);
    }

    [Fact]
    public void UnlockEnablesOneLockedPartAtATime()
    {
        StartGame();
        int changes = 0;
        MapModel.Instance.AddEventListener(MapModelEventType.MapPartChange, (target, args) => changes++);
        Open<DebugPanel>();
        Click("ElmBtn1");
        // One unlock fires one MapPartChange, and the saved file already counts two enabled parts.
        Assert.Equal(1, changes);
        Assert.Equal(2, MapModel.Instance.MapVo.MapParts.Count(part => part.Type == MapPartType.Enabled));
        Assert.Equal(2, SavedFile()["MapModel"]["MapParts"].Count(part => (int)part["Type"] == (int)MapPartType.Enabled));

        Click("ElmBtn1");
        Click("ElmBtn1");
        // Two unlocks enable all three parts, so the third click fires no event.
        Assert.Equal(2, changes);
        Assert.All(MapModel.Instance.MapVo.MapParts, part => Assert.Equal(MapPartType.Enabled, part.Type));
        var parts = MapModel.Instance.MapVo.MapParts;
        // RandomSort keeps one key per object, so swapping the arguments flips the sign on every
        // call.
        for (int i = 0; i < 20; i++)
        {
            Assert.Equal(RandomUtils.RandomSort(parts[1], parts[2]), -RandomUtils.RandomSort(parts[2], parts[1]));
        }
    }

    [Fact]
    public void WildEnemiesOfTheDayAppearWithHpBars()
    {
        StartGame();
        Open<DebugPanel>();
        Click("ElmBtn2");
        var slime = Unit<WildEnemyActor>(1000000);
        var wolf = Unit<WildEnemyActor>(1000001);
        Assert.Equal("Slime", slime.Name);
        Assert.Equal(80, slime.ProVo.HpMax);
        Assert.Equal(130, wolf.ProVo.HpMax);
        Assert.Equal(13, wolf.ProVo.Atk);
        Assert.True(wolf.DisplayObject.transform.Find("ActorHpBar(Clone)").gameObject.activeInHierarchy);
    }

    [Fact]
    public void CopyPutsTheSavedUserFileOnTheClipboard()
    {
        StartGame();
        Open<DebugPanel>();
        Click("ElmBtn0");
        Click("ElmBtn3");
        // The clipboard holds exactly the user file bytes, which include the 10500 gold from the
        // first button.
        Assert.Equal(Singleton<UserCacheManager>.Instance.GetFileBytes(), GUIUtility.systemCopyBuffer);
        Assert.Equal(10500, (int)SavedFile()["WalletModel"]["Gold"]);
        Assert.Equal("存档已复制到剪贴板.", PopMessage);
    }
}
