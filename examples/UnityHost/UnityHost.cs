// Short host for the Unity scripts of UnityScripts: it does the Unity player's part for one scene
// (creates the objects and components, sends Start, then Update and LateUpdate each frame, and the
// trigger and collision messages, and presses Escape for the pause menu) against the UnityEngine stand-in,
// with the sensor stand-in on port 8888 of the address SocketInput connects to: the first address of this
// machine's own name (Mono gives an address of this machine's network interface, not 127.0.0.1), so the
// run stays on this machine.
using System;
using System.Linq;
using System.Net;
using Sensor8888;
using UnityEngine;
using UnityEngine.UI;

public static class UnityHost
{
    public static GameObject[] Scene;

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static JumpPlayer CreateScene()
    {
        var player = new GameObject("Player");
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody>();
        var jump = player.AddComponent<JumpPlayer>();
        jump.MCu = player.AddComponent<SocketInput>();
        jump.ScoreText = Add<Text>("ScoreText");
        jump.TextScore = Add<Text>("TextScore");
        jump.Menue = Add<Image>("EndMenu");
        jump.Menue.gameObject.SetActive(false);
        var manager = Add<Manager>("Manager");
        manager.Menu = Add<Canvas>("Menu");
        var coin = new GameObject("Coin") { tag = "Coine" };
        coin.AddComponent<Collider>();
        coin.AddComponent<CoinMove>();
        Scene = new[] { player, manager.gameObject, coin, new GameObject("Wall") { tag = "Wall" } };
        foreach (var g in Scene) g.SendMessage("Start");
        return jump;
    }

    // Each frame: Update on every active object, then LateUpdate; keys pressed for a frame are down in it only.
    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            foreach (var message in new[] { "Update", "LateUpdate" })
                foreach (var g in Scene.Where(g => g.activeSelf)) g.SendMessage(message);
            Input.EndFrame();
        }
    }

    public static IPAddress SensorAddress => Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];

    public static (float moved, float stopped, JumpPlayer player) Run()
    {
        using (var sensor = new Sensor(SensorAddress))
        {
            var jump = CreateScene();
            Manager.Game.GetComponent<Manager>().Play(); // the menu's Play button
            sensor.Reply = "1";
            Frames(5);
            float moved = jump.transform.position.x;
            sensor.Reply = "0";
            Frames(5);
            float stopped = jump.transform.position.x;
            var coin = Scene[2];
            jump.gameObject.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
            jump.gameObject.SendMessage("OnCollisionEnter", new Collision(Scene[3]));
            Frames(1);
            Input.Press(KeyCode.Escape); // the pause menu
            Frames(1);
            return (moved, stopped, jump);
        }
    }

    static void Main()
    {
        Console.WriteLine("SocketInput connects to " + SensorAddress + ":8888");
        var (moved, stopped, jump) = Run();
        Console.WriteLine($"sensor 1: player x {moved:F2}; sensor 0: player x {stopped:F2}, now {jump.transform.position.x:F2}, timeScale {Time.timeScale}");
        Console.WriteLine($"{jump.ScoreText.text}; coin shown {Scene[2].activeSelf}; end menu shown {jump.Menue.gameObject.activeSelf}");
        Console.WriteLine($"after Escape: pause menu shown {Manager.Game.GetComponent<Manager>().Menu.gameObject.activeSelf}");
    }
}
