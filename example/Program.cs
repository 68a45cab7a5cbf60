// Plays Unity's part. Prints the text shown; each line read presses nextKey for one frame.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        var game = new DisfavouredDecisions();
        game.nextKey = KeyCode.Return;
        game.scenarioList = new string[0];
        game.scenarioText = new TextAsset(File.ReadAllText(args[0]));
        Send(game, "Start");
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            Send(game, "Update");
            Input.keyDown = KeyCode.None;
            Send(game, "Update");
            Console.WriteLine(game.GetComponent<Text>().text);
            Input.keyDown = game.nextKey;
        }
    }

    // Start and Update are private, as Unity's messages are.
    public static void Send(MonoBehaviour behaviour, string message)
    {
        behaviour.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(behaviour, null);
    }
}
