/*
 * Builds a small scene of game scripts on bare GameObjects and drives it from the console. Each
 * input line names a message that is sent to all five scene objects, optionally with a tagged
 * collider as its argument. After every message a status line prints the prefs, static fields,
 * level buttons, audio and track values.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ZenFulcrum.Track;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            // An optional first argument presets LevelCompleted before any script starts; a
            // non-numeric argument makes int.Parse throw before anything is built.
            PlayerPrefs.SetInt("LevelCompleted", int.Parse(args[0]));
        }

        GameObject menu = new GameObject("Menu");
        AudioSource audio = menu.AddComponent<AudioSource>();
        FillFields(menu.AddComponent<MainMenu>());
        LevelSelection selection = FillFields(menu.AddComponent<LevelSelection>());
        // FillFields fills only GameObject fields, so the six level buttons are set here; the
        // status line reads exactly six of them.
        selection.levels = Enumerable.Range(0, 6).Select(i => new Button()).ToArray();
        FillFields(menu.AddComponent<mainMenuLevelsManager>());

        GameObject piece = new GameObject("TrackPiece");
        Track track = piece.AddComponent<Track>();
        twoTracks router = piece.AddComponent<twoTracks>();
        router.LevelLoaded = 2;
        router.track = new GameObject("SecondTrack").AddComponent<Track>();

        GameObject signal = new GameObject("ColSignal") { tag = "ColSignal" };
        signal.AddComponent<CollDetection>();
        GameObject over = new GameObject("ColOver") { tag = "ColOver" };
        over.AddComponent<CollDetection>();

        GameObject opponent = new GameObject("Opponent");
        opponent.AddComponent<TrackCart>().CurrentTrack = track;
        opponent.AddComponent<oppCarController>();

        GameObject[] scene = { menu, piece, signal, over, opponent };
        // The first pass sends Start with no argument; later lines come from standard input until
        // it ends.
        string line = "Start";
        do
        {
            string[] words = line.Trim().Split(' ');
            // "OnTriggerEnter TrEngine" becomes a collider on a new object named and tagged
            // TrEngine, and every scene object receives it; a one-word line sends null, and words
            // past the second are ignored.
            object value = words.Length > 1 ? new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider>() : null;
            foreach (GameObject gameObject in scene)
            {
                gameObject.SendMessage(words[0], value);
            }
            // Lists the 1-based numbers of interactable level buttons, for example "levels: 1 2 3"
            // after Start with LevelCompleted 2.
            Console.WriteLine("levels: " + string.Join(" ", Enumerable.Range(1, 6).Where(i => selection.levels[i - 1].interactable))
                + " | Level: " + PlayerPrefs.GetInt("Level")
                + " | sound: " + (audio.enabled ? "on" : "off")
                + " | colOver: " + CollDetection.colOver + " | colSignal: " + CollDetection.colSignal
                + " | SpeedValue: " + GamePlayManager.SpeedValue
                + " | targetSpeed: " + track.acceleration.targetSpeed + " | maxForce: " + track.acceleration.maxForce
                + " | NextTrack: " + (track.NextTrack != null ? track.NextTrack.gameObject.name : "none"));
        }
        while ((line = Console.ReadLine()) != null);
    }

    /// <summary>
    /// Gives each public field typed exactly GameObject a new object named after the field, so
    /// SetActive logs read like "levelPanel shown".
    /// </summary>
    static T FillFields<T>(T script)
    {
        foreach (FieldInfo field in typeof(T).GetFields().Where(field => field.FieldType == typeof(GameObject)))
        {
            field.SetValue(script, new GameObject(field.Name));
        }
        return script;
    }
}
