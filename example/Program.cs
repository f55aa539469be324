// Does the engine's part: builds one scene of the game's objects, starts them, and runs a frame per input line.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Keyed by object name: Add replaces an entry with the same name, and Frame and Status index
    /// it directly, so a command naming an unknown object throws KeyNotFoundException.
    /// </summary>
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    GameObject Add(string name, string tag = null)
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        objects[name] = gameObject;
        return gameObject;
    }

    public Scene()
    {
        AdsManager ads = Add("AdsManager").AddComponent<AdsManager>();
        ads.admobBannerID = "banner";
        ads.admobInterstitialID = "interstitial";
        ads.unityAdID = "game";

        GameObject player = Add("Player", "Player");
        player.AddComponent<Collider>();
        player.AddComponent<Renderer>();
        player.AddComponent<ModelSelectionScript>().ModelsMaterials = new[]
        {
            new Material { name = "Yellow" }, new Material { name = "Red" }, new Material { name = "Blue" }
        };

        GameObject harvester = Add("Harvester", "Harvester");
        harvester.AddComponent<Animator>();
        // The harvester's script gets the very Collider attached to the harvester, so whatever it
        // does to that collider's enabled flag is what Status reports.
        harvester.AddComponent<Harvestrercontrol>().Machinecollider = harvester.AddComponent<Collider>();

        GameObject wheat = Add("Wheat");
        wheat.AddComponent<CapsuleCollider>();
        wheat.AddComponent<WheatCutting>();
        wheat.AddComponent<WheatParticle>();

        Add("Finish").AddComponent<LevelClearTrigger>();
        Add("GameManager").AddComponent<GameManager>();
        Add("Store").AddComponent<Store>();

        GameObject money = Add("Money");
        // The counter's MoneyText is the same Text component that Status prints after "money".
        money.AddComponent<MoneyCounter>().MoneyText = money.AddComponent<Text>();

        GameObject loadingScreen = Add("LoadingScreen");
        Menu1 menu = loadingScreen.AddComponent<Menu1>();
        // Deactivated before Start, so the status reads "loading screen False" until something
        // calls SetActive(true); the stub still sends this object its messages.
        loadingScreen.SetActive(false);
        Add("TapToContinue").AddComponent<TaptoContinue>().LoadingScreen = menu;
    }

    public void Start()
    {
        foreach (GameObject gameObject in objects.Values)
            gameObject.SendMessage("Start");
    }

    // Runs one frame for a line of input and returns the status line.
    public string Frame(string line)
    {
        // One word that names a KeyCode (case-sensitive, and a number such as 0 also parses) holds
        // that key for this frame; "wait N" sleeps N seconds so timers started by Invoke can fire;
        // two or more words send the second word as a message to the object named first, as in
        // "Store Buy1"; anything else only runs Update.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Cleared every frame, so a key counts as down only in the frame whose line named it.
        Input.keysDown.Clear();
        if (words.Length == 1 && Enum.TryParse(words[0], out KeyCode key))
            Input.keysDown.Add(key);
        else if (words.Length == 2 && words[0] == "wait")
            Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1])));
        else if (words.Length >= 2)
            objects[words[0]].SendMessage(words[1], words.Length > 2 ? Argument(words[2]) : null);

        // Update follows the input so scripts see this frame's key and message before Status reads
        // the scene.
        foreach (GameObject gameObject in objects.Values)
            gameObject.SendMessage("Update");
        return Status();
    }

    /// <summary>
    /// An object's name becomes that object's Collider, the argument trigger methods take, and is
    /// checked before bools so a name always wins; "true" or "false" in any case becomes a bool;
    /// any other word passes as a string.
    /// </summary>
    object Argument(string word)
    {
        if (objects.TryGetValue(word, out GameObject gameObject))
            return gameObject.GetComponent<Collider>();
        if (bool.TryParse(word, out bool value))
            return value;
        return word;
    }

    string Status()
    {
        // The ?. leaves the material blank while the player's Renderer has no sharedMaterial.
        GameObject harvester = objects["Harvester"];
        return "money " + objects["Money"].GetComponent<Text>().text
            + " | material " + objects["Player"].GetComponent<Renderer>().sharedMaterial?.name
            + " | harvester Stop " + harvester.GetComponent<Animator>().GetBool("Stop")
            + ", collider " + harvester.GetComponent<Collider>().enabled
            + " | wheat collider " + objects["Wheat"].GetComponent<Collider>().enabled
            + " | loading screen " + objects["LoadingScreen"].activeSelf
            + " | level cleared " + GameManager.LevelCleared;
    }
}

public static class Program
{
    public static void Main()
    {
        Scene scene = new Scene();
        scene.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(scene.Frame(line));
    }
}
