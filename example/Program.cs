// Example host: does the loader's, Unity's and the game's part for the plug-in.
using System;
using System.Reflection;
using BepInEx;
using BoplRoundTimer;
using UnityEngine;

Plugin plugin = new Plugin();
GameSessionHandler session = null;
BepInPlugin info = typeof(Plugin).GetCustomAttribute<BepInPlugin>();
Console.WriteLine("Loading [{0} {1}]", info.Name, info.Version);
Call("Awake");
// 1/32 s is exact in binary, so whole seconds add up exactly.
Time.unscaledDeltaTime = 1f / 32;
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    switch (words[0])
    {
        case "start":
            session = session ? session : new GameSessionHandler();
            session.gameInProgress = true;
            break;
        case "end" when session:
            session.gameInProgress = false;
            break;
        case "pause":
            Time.timeScale = 0f;
            break;
        case "resume":
            Time.timeScale = 1f;
            break;
        case "quit":
            UnityEngine.Object.Destroy(session);
            break;
        case "wait":
            Run(int.Parse(words[1]) * 32);
            break;
    }
    // For the plug-in's lookup to see the change.
    Run(8);
    Call("OnGUI");
}

void Run(int frames)
{
    while (frames-- > 0)
    {
        Time.unscaledTime += Time.unscaledDeltaTime;
        Call("Update");
    }
}

void Call(string name)
{
    typeof(Plugin).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
}
