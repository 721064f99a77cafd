// Test helper: starts the game through the player's scene builders in a fresh data folder, and plays typed commands.
using System;
using System.IO;
using Firebase.Database;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    /// <summary>A fresh install: new data folder (PlayerPrefs, database, sign-in), engine reset, first scene loaded.</summary>
    public static void Start(string playerName = "Player")
    {
        Environment.SetEnvironmentVariable("CRICKET_DATA", Path.Combine(Path.GetTempPath(), "cricket-tests", Guid.NewGuid().ToString("N")));
        Environment.SetEnvironmentVariable("CRICKET_PLAYER_NAME", playerName);
        Engine.LogToConsole = false;
        Engine.Reset();
        Scenes.Start();
    }

    /// <summary>Runs player commands, one a line.</summary>
    public static string Play(params string[] commands)
    {
        string shown = "";
        foreach (string c in commands) shown += Program.Run(c);
        return shown;
    }

    /// <summary>Signs in as a guest and waits for the main menu.</summary>
    public static void AsGuest()
    {
        Start();
        Play("tap signInAnonymously", "wait 3");
        Assert.Equal("MainMenu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    public static MatchDetail Detail => GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

    /// <summary>Writes career 1's profile row (Ravi Kumar, first season 2019) the way dbAccess writes rows.</summary>
    public static MatchDetail Profile(string age = "0", string country = "IND")
    {
        MatchDetail detail = Detail;
        detail.profileId = "1";
        detail.InsertInto("profile",
            new[] { "Profile_id", "firstName", "lastName", "country", "state", "battingStyle", "bowlingHand", "bowlingStyle", "role", "age", "year", "end_age", "jersyNo", "nickName" },
            new[] { "1", "Ravi", "Kumar", country, "Karnataka", "Right", "Right", "Medium", "", age, "2019", "0", "18", "RK" });
        return detail;
    }

    public static string Text(string name) =>
        Array.Find(Program.Screen().Split('\n'), l => l.StartsWith(name + ": "))?.Substring(name.Length + 2);

    /// <summary>A node of the database, read as the game's server holds it.</summary>
    public static DataSnapshot Db(string path) => FirebaseDatabase.DefaultInstance.GetReference(path).GetValueAsync().Result;
}
