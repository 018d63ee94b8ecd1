// Does the Unity engine's part: builds the scene, then sends the ship one message a line.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Play splits a line at its first space only, so "OnCollisionEnter SpaceShip U1" names this
    /// ship.
    /// </summary>
    private GameObject ship = new("SpaceShip U1");
    private GameObject sparksLeft = new("Sparks"), sparksRight = new("Sparks");
    /// <summary>
    /// The timer object is not attached to the ship; ToString only reads its anchored x position.
    /// </summary>
    private Image timer = new GameObject("CurrentTimer").AddComponent<Image>();
    private Text orbs = new GameObject("Orbs").AddComponent<Text>();

    /// <summary>
    /// All components are added and their private fields filled before Awake, then Start, go to
    /// every component, so both already see this wiring.
    /// </summary>
    public Scene()
    {
        sparksLeft.SetActive(false);
        sparksRight.SetActive(false);
        orbs.text = "0";
        var sound = ship.AddComponent<AudioSource>();
        Set(ship.AddComponent<GamePlayController>(), "orbCountText", orbs);
        var crash = ship.AddComponent<Crash>();
        Set(crash, "crashFXLeft", sparksLeft);
        Set(crash, "crashFXRight", sparksRight);
        Set(crash, "MinTimerRange", 20);
        Set(crash, "MaxTimerRange", 30);
        crash.SFXsource = sound;
        Set(ship.AddComponent<OrbCounterUpdate>(), "SFXSource", sound);
        var gun = ship.AddComponent<ShootProjectile>();
        gun.particlePrefab = new GameObject("Shot").AddComponent<Rigidbody>();
        gun.Firepoint = new Transform();
        ship.AddComponent<PlayerControl>();
        ship.SendMessage("Awake");
        ship.SendMessage("Start");
    }

    /// <summary>
    /// GetField finds only non-public instance fields declared on the script's own type; any other
    /// name gives null, and SetValue then throws.
    /// </summary>
    private static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    public void Play(string line)
    {
        // "OnTriggerEnter Orb" sends a collider named and tagged Orb, and "Update 0.5" sends null
        // with deltaTime 0.5; a one-word line names itself.
        string[] words = line.Split(' ', 2);
        string name = words[^1];
        object value = words[0] switch
        {
            "OnTriggerEnter" => new GameObject(name) { tag = name }.AddComponent<Collider>(),
            "OnCollisionEnter" => new Collision { contacts = [new ContactPoint { thisCollider = new GameObject(name).AddComponent<Collider>() }] },
            _ => null
        };
        // Every line resets the key and deltaTime; a failed parse, as in "Update Space", leaves
        // deltaTime at 0.
        Input.key = name == "Space" ? KeyCode.Space : KeyCode.None;
        float.TryParse(name, out Time.deltaTime);
        ship.SendMessage(words[0], value);
    }

    public override string ToString() =>
        $"timer {timer.rectTransform.anchoredPosition.x:0}, orbs {orbs.text}, sparks {sparksLeft.activeSelf}/{sparksRight.activeSelf}, running {PlayerControl.gameStarted}, shot {GameObject.Find("Shot(Clone)")?.GetComponent<Rigidbody>().force.y}";

    private static void Main()
    {
        var scene = new Scene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            scene.Play(line);
            Console.WriteLine(scene);
        }
    }
}
