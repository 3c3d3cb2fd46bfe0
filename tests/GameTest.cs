/*
 * Gives each test a fresh game. The constructor clears the scene and the singletons, then points
 * PERSISTENT_DATA_PATH at a new temp folder, which Dispose deletes. StartGame copies the user file
 * from Data into that folder, starts the engine for a platform and steps one frame. ResetGame can
 * also be called mid-test to restart on the file already written. The helpers find objects by path
 * through Engine and read their text, the pop message, the music state and the saved JSON.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a fresh game as the host does: a new scene, new singletons, its own user file folder.
/// </summary>
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// The Guid gives each test instance its own folder under the temp path, so one test's user
    /// file never shows up in another.
    /// </summary>
    protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());

    protected GameTest()
    {
        ResetGame();
        Directory.CreateDirectory(DataPath);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataPath);
    }

    /// <summary>As a new run of the program: an empty scene and no singletons; the user file stays.</summary>
    protected static void ResetGame()
    {
        foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
        {
            UnityEngine.Object.Destroy(root.gameObject);
        }
        // For every concrete, non-generic class with a parameterless constructor in GameMain's
        // assembly, the static s_Instance of Singleton<T> is set to null, so no instance from an
        // earlier game is left there.
        foreach (Type type in typeof(GameMain).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
        {
            typeof(Singleton<>).MakeGenericType(type).GetField("s_Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }
        // Ads play to the end and the store answers unpaid again, whatever the previous test set.
        StandIn.AdPlayer.WatchToEnd = true;
        Billing.Store.AnswerPaidForTest(false);
    }

    public void Dispose()
    {
        Directory.Delete(DataPath, true);
    }

    protected string UserFile
    {
        get { return Path.Combine(DataPath, "UserFile.json"); }
    }

    /// <summary>Starts the game on the user file of tests/Data, saved awaySeconds ago (0: no time away).</summary>
    protected void StartGame(AppPlatformType platform = AppPlatformType.Develop, bool withUserFile = true, long awaySeconds = 0)
    {
        if (withUserFile)
        {
            JObject file = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "UserFile.json")));
            // With awaySeconds 0 the save time is written as 0; otherwise it is now minus the gap,
            // so 10800 puts the last save three hours back.
            file["UserModel"]["LastSaveTime"] = awaySeconds > 0 ? DateTimeOffset.UtcNow.ToUnixTimeSeconds() - awaySeconds : 0;
            File.WriteAllText(UserFile, file.ToString());
        }
        Engine.Start(platform);
        // One frame step lets start-up run before a test looks at the scene.
        Engine.Step(Engine.FrameTime);
    }

    protected static UIManager UI
    {
        get { return Singleton<UIManager>.Instance; }
    }

    protected static T Open<T>(params object[] args) where T : class, IPanel
    {
        return UI.Open(typeof(T), LayerType.PopPanel, args) as T;
    }

    /// <summary>Clicks as the host does, then steps a frame.</summary>
    protected static void Click(string path)
    {
        Assert.True(Engine.Click(path), "no active " + path);
        Engine.Step(Engine.FrameTime);
    }

    protected static bool Shown(string path)
    {
        return Engine.Find(path) != null;
    }

    protected static string TextOf(string path)
    {
        return Engine.Find(path).GetComponent<Text>().text;
    }

    protected static Transform Pop
    {
        get { return UnityEngine.Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.gameObject.name == "PopMsg"); }
    }

    protected static string PopMessage
    {
        get
        {
            Transform pop = Pop;
            return pop != null ? pop.GetComponent<Text>().text : null;
        }
    }

    protected static bool MusicPlaying
    {
        get { return UnityEngine.Object.FindObjectsOfType<AudioSource>()[0].isPlaying; }
    }

    protected static JObject SavedFile()
    {
        return JObject.Parse(Singleton<UserCacheManager>.Instance.GetFileBytes());
    }

    protected static T Unit<T>(long id) where T : class, IUnit
    {
        return Singleton<MapManager>.Instance.GetUnit<T>(id);
    }
}
