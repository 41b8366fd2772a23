// Plays Unity's part: lays out each scene in code and runs its frames.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and runs frames in the order Unity would, printing the scene
/// after every frame.
/// </summary>
public static class Program
{
    /// <summary>
    /// Holds the name of the scene whose objects are now in Object.scene; a script that changes
    /// SceneManager.scene during a frame causes a rebuild at the start of the next Frame.
    /// </summary>
    static string laidOut;

    public static void Main()
    {
        while (System.Console.ReadLine() is { } line) Frame(line.Split());
    }

    public static void Frame(params string[] keys)
    {
        if (SceneManager.scene != laidOut) Load(SceneManager.scene);
        // Keys match by exact enum name, so "D W" holds D and W, while unknown words or an empty
        // line hold nothing.
        Input.held = System.Enum.GetValues<KeyCode>().Where(k => keys.Contains(k + "")).ToHashSet();
        Send("Update");
        Send("FixedUpdate");
        // Physics runs between FixedUpdate and LateUpdate, so LateUpdate handlers see the
        // positions moved this frame.
        Physics2D.Simulate(Time.deltaTime);
        Send("LateUpdate");
        // Each object prints as name:text or name:sprite, and TrimEnd drops the colon when both
        // are null; the player's position follows, e.g. "Gems:1 Ground (3.00, 1.00)".
        System.Console.WriteLine(string.Join(" ", Object.scene.Select(g => (g.name + ":" + g.GetComponent<Text>()?.text
            + g.GetComponent<SpriteRenderer>()?.sprite?.name).TrimEnd(':'))) + " " + Object.FindObjectOfType<playercontroller>()?.transform.position);
    }

    /// <summary>
    /// ToList snapshots the scene, so an object a handler destroys still gets this message, and a
    /// new one misses it.
    /// </summary>
    static void Send(string method) => Object.scene.ToList().ForEach(g => g.SendMessage(method));

    public static void Load(string scene)
    {
        Object.scene.Clear();
        laidOut = SceneManager.scene = scene;
        if (scene == "GameOver") Add<GameOver>(scene);
        if (scene == "LevelCompleet") Add<Level_Complete>(scene);
        // Other scene names get only their end-screen object, or nothing if the name is unknown.
        if (scene != "SampleScene") return;
        var sounds = Add<AudioManager>("AudioManager");
        sounds.gameObject.AddComponent<AudioSource>();
        (sounds.pickupCollectible, sounds.doJump, sounds.openDoor, sounds.getHurt) = (new AudioClip { name = "pickup" }, new AudioClip { name = "jump" }, new AudioClip { name = "door" }, new AudioClip { name = "hurt" });
        var player = Put("Player", 0);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        var control = player.AddComponent<playercontroller>();
        (control.D_scoreText, control.K_scoreText) = (Add<Text>("Gems"), Add<Text>("Keys"));
        var follow = Add<cameraFollow>("Camera");
        (follow.target, follow.offset) = (player.transform, new Vector3(0, 1, -10));
        var ground = Put("Ground", 10, 0);
        (ground.layer, ground.transform.localScale) = (3, new Vector3(100, 1, 1));
        Put("Pit", -4).AddComponent<InstaDeathZone>();
        Put("Gem", 3).AddComponent<Gem_Collactible>();
        Put("Key", 6).AddComponent<Key_Collactable>();
        Put("KeySlot", 9).AddComponent<keySlotScript>().Door = new GameObject("Door");
        var lever = Put("Lever", 12).AddComponent<LeverScript>();
        (lever.Door1, lever.leverSpriterenderer, lever.newSprite) = (new GameObject("Door1"), lever.gameObject.AddComponent<SpriteRenderer>(), new Sprite { name = "pulled" });
        var spikes = Put("Spikes", 16).AddComponent<DeathZoneScript>();
        (spikes.spriterenderer1, spikes.spriterenderer2, spikes.spriterenderer3) = (Add<SpriteRenderer>("Heart1"), Add<SpriteRenderer>("Heart2"), Add<SpriteRenderer>("Heart3"));
        spikes.newSprite1 = spikes.newSprite2 = spikes.newSprite3 = new Sprite { name = "empty" };
        Put("Flag", 20).AddComponent<Won>();
    }

    /// <summary>
    /// Each placed object gets a 1-by-1 collider, centred by default at height 1, resting on the
    /// ground's top.
    /// </summary>
    static GameObject Put(string name, float x, float y = 1)
    {
        var box = Add<BoxCollider2D>(name);
        box.transform.position = new Vector3(x, y, 0);
        return box.gameObject;
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
}
