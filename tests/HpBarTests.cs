/*
 * Checks the health bar of resident 1: its Hp child scales to the share of health left, and
 * HpBarType decides when the bar is active.
 */
using UnityEngine;
using Xunit;

public class HpBarTests : GameTest
{
    private ResidentActor m_Actor;

    private GameObject Bar
    {
        get { return m_Actor.DisplayObject.transform.Find("ActorHpBar(Clone)").gameObject; }
    }

    [Fact]
    public void TheBarScalesToHpAndANormalOneShowsForTwoSecondsAfterAChange()
    {
        StartGame();
        m_Actor = Unit<ResidentActor>(1);
        Assert.False(Bar.activeSelf);

        m_Actor.FixHp(-50);
        // Losing 50 of 100 hp leaves half, so the Hp child's x scale is 0.5.
        Assert.Equal(0.5f, Bar.transform.Find("Hp").localScale.x);
        Assert.True(Bar.activeSelf);
        Engine.Wait(1.5f);
        Assert.True(Bar.activeSelf);
        // 1.5 s plus 0.6 s passes the two seconds that a Normal bar stays up after a change.
        Engine.Wait(0.6f);
        Assert.False(Bar.activeSelf);

        m_Actor.FixHp(-10);
        m_Actor.HpParser.Recover();
        m_Actor.HpParser.Init(m_Actor, HpBarType.Normal, m_Actor.DisplayObject.transform, Vector3.zero, Color.green);
        Assert.False(Bar.activeSelf);
        m_Actor.FixHp(10);

        // Damage beyond the hp left stops at 0 and kills the actor; healing 500 then stops at the
        // maximum of 100.
        m_Actor.FixHp(-500);
        Assert.Equal(0, m_Actor.ProVo.Hp);
        Assert.True(m_Actor.IsDead);
        m_Actor.FixHp(500);
        Assert.Equal(100, m_Actor.ProVo.Hp);
    }

    [Fact]
    public void UnFlushShowsWhileHurtAndTheOthersAsNamed()
    {
        StartGame();
        m_Actor = Unit<ResidentActor>(1);
        m_Actor.HpParser.Type = HpBarType.UnFlush;
        Assert.False(Bar.activeSelf);
        m_Actor.FixHp(-10);
        Assert.True(Bar.activeSelf);
        m_Actor.FixHp(10);
        Assert.False(Bar.activeSelf);

        m_Actor.HpParser.Type = HpBarType.AlwaysShow;
        Assert.True(Bar.activeSelf);
        m_Actor.HpParser.Type = HpBarType.AlwaysHide;
        m_Actor.FixHp(-10);
        Assert.False(Bar.activeSelf);
    }
}
