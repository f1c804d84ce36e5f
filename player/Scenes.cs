/*
 * Turns a scene name into objects and components. Engine.Load calls Build through Engine.build
 * while Engine.loading is set, so AddComponent wakes no script until the whole scene exists. The
 * levels, the tap game and the rock shooter share helpers for the main camera, a disabled scope
 * camera, screen pictures and labels. Set fills fields by name through reflection, which lets the
 * zombie loop reach its numbered fields.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds each scene in code with the game's own classes, their fields set as the editor would
/// have set them (shared/DESIGN.md, "Its scenes"). Textures, fonts and clips are blank
/// placeholders with names.
/// </summary>
public static class Scenes
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "Zombiemenu": Menu<menu1>(); break;
            case "nextlevel": Menu<nextlevel>(); break;
            case "nextlevel1": Menu<nextlevel1>(); break;
            case "nextlevel2": Menu<nextlevel2>(); break;
            case "nextlevel3": Menu<nextlevel3>(); break;
            // The name nextlevel4 builds the congrat menu.
            case "nextlevel4": Menu<congrat>(); break;
            case "Zombie1": Zombies(0, 9); break;
            // For example, Zombie2 starts the kill count at 10 and places 15 zombies.
            case "Zombie2": Zombies(10, 15); break;
            case "Zombie3": Zombies(26, 20); break;
            case "Zombie4": Zombies(47, 25); break;
            case "Zombie5": Zombies(73, 30); break;
            case "sss": Taps(); break;
            case "rocks": Rocks(); break;
            default: throw new ArgumentException("no scene named " + name);
        }
    }

    static void Menu<T>() where T : MonoBehaviour, new()
    {
        // Set needs a public field named pauseMenuFont on each menu class; without one, GetField
        // gives null and Set throws a NullReferenceException.
        Set(new GameObject("Menu").AddComponent<T>(), "pauseMenuFont", new Font { name = "font" });
    }

    /// <summary>A level that starts at kills with count zombies on the centre line, walking in.</summary>
    static void Zombies(int kills, int count)
    {
        // The MainCamera tag set by this helper is what Camera.main searches for, so this object
        // becomes the view that Screen projects through.
        var player = MainCamera("Player", new Vector3(0, 0, 0));
        player.AddComponent<AudioSource>();
        player.AddComponent<Collider>();
        var shooter = player.AddComponent<ShooterController>();
        var death = player.AddComponent<ölmemiz>();
        shooter.KillCount = kills;
        // These rects are screen pixels with the origin at the bottom left, so the fire and reload
        // buttons sit at the lower right and the scope button at the lower left.
        shooter.FireButton = Picture("FireButton", new Rect(1100, 60, 120, 120));
        shooter.ReloadButton = Picture("ReloadButton", new Rect(960, 60, 120, 120));
        shooter.ScopeButton = Picture("ScopeButton", new Rect(60, 60, 120, 120));
        shooter.HudOverlay = Picture("HudOverlay", new Rect(0, 0, 1280, 720));
        shooter.AmmoLabel = Label("AmmoLabel", "");
        shooter.TopMessageLabel = Label("TopMessageLabel", "Zombies are coming!");
        shooter.BottomMessageLabel = Label("BottomMessageLabel", "Shoot them all");
        death.dead = Label("dead", "");
        shooter.reload = new GameObject("Reload");
        var clips = shooter.reload.AddComponent<Animation>().clips;
        // Clip lengths are in seconds, and Animation.IsPlaying reports true until that time has
        // passed.
        clips["sekme"] = 0.5f;
        clips["relaod3"] = 1.5f;
        shooter.shoot = new AudioClip { name = "shoot" };
        shooter.scopeCam = ScopeCam();
        shooter.texScope = new Texture { name = "scope" };
        for (int i = 0; i < 36; i++)
        {
            // The first index has no suffix, so i 0 gives "plane" and "asd", and i 3 gives
            // "plane3" and "asd3". Every playerTag field from 0 to 35 is set even when fewer
            // zombies exist, and the loop caps a level at 36 zombies.
            string n = i == 0 ? "" : i.ToString();
            Set(death, "playerTag" + n, "asd" + n);
            if (i >= count) continue;
            var zombie = new GameObject("plane" + n) { tag = "asd" + n };
            // Zombies stand 3 units apart from z 10. The first one walks 0.5 units a second, so
            // its unit box overlaps the player's box once z drops below 1, after about 18 s or 900
            // frames.
            zombie.transform.position = new Vector3(0, 0, 10 + 3 * i);
            zombie.AddComponent<Collider>();
            // Walk reads the Animator in Update, which first runs in a later frame, so adding the
            // Animator after Walk is fine.
            zombie.AddComponent<Walk>();
            Set(shooter, "plane" + n, zombie);
            Set(shooter, "anim" + n, zombie.AddComponent<Animator>());
        }
    }

    /// <summary>The tap game: a target in front of the camera and the textures of its difficulty steps.</summary>
    static void Taps()
    {
        // The camera sits 10 units behind the target, so Screen projects the target near the
        // centre of the screen.
        MainCamera("Main Camera", new Vector3(0, 0, -10));
        var target = new GameObject("Target") { tag = "asd" };
        target.transform.position = new Vector3(0, 0, 0.4f);
        target.AddComponent<AudioSource>();
        target.AddComponent<Collider>();
        var game = target.AddComponent<sss>();
        game.aaa = new GameObject("aaa");
        game.aaa.AddComponent<Animation>().clips["isik1"] = 0.5f;
        game.plane = new GameObject("plane");
        game.plane.AddComponent<Renderer>();
        game.top = new Texture { name = "top" };
        game.top1 = new Texture { name = "top1" };
        game.top2 = new Texture { name = "top2" };
        game.top3 = new Texture { name = "top3" };
        game.top4 = new Texture { name = "top4" };
        game.sou = new AudioClip { name = "sou" };
        game.sou1 = new AudioClip { name = "sou1" };
        game.statustxt = Label("statustxt", "");
        game.pauseMenuFont = new Font { name = "font" };
    }

    /// <summary>The rock shooter: rocks spawned in view, a gun that fires bullets forward, and a scope.</summary>
    static void Rocks()
    {
        var camera = MainCamera("Main Camera", new Vector3(0, 0, 0)).AddComponent<zoom>();
        camera.scopeCam = ScopeCam();
        camera.texScope = new Texture { name = "scope" };
        // The gun's script lives on a screen picture placed like the fire button.
        var gun = Picture("Gun", new Rect(1100, 60, 120, 120)).gameObject.AddComponent<shoot1>();
        gun.SpawnPoint = new GameObject("SpawnPoint").transform;
        gun.SpawnPoint.position = new Vector3(0, 0, 2);
        gun.ReloadObject = new GameObject("ReloadObject");
        gun.ReloadObject.AddComponent<Animation>().clips["Reload"] = 1;
        // Passing true keeps the bullet out of the scene as a prefab; only clones made by
        // Instantiate take part in frames and physics.
        gun.Bullet = new GameObject("Bullet", true);
        gun.Bullet.AddComponent<Rigidbody>();
        gun.Bullet.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        gun.Bullet.AddComponent<timedout>();
        var spawner = new GameObject("Spawner");
        // Both rocks are prefabs placed 2 units either side of the centre line, 10 units ahead.
        spawner.AddComponent<RockSpawner>().rock1 = Rock("Rock1", -2);
        spawner.AddComponent<AltRockSpawner>().rock2 = Rock("Rock2", 2);
    }

    static GameObject Rock(string name, float x)
    {
        var rock = new GameObject(name, true);
        rock.transform.position = new Vector3(x, 0, 10);
        rock.AddComponent<Collider>();
        return rock;
    }

    static GameObject MainCamera(string name, Vector3 position)
    {
        var camera = new GameObject(name) { tag = "MainCamera" };
        camera.transform.position = position;
        camera.AddComponent<Camera>();
        return camera;
    }

    static Camera ScopeCam()
    {
        var camera = new GameObject("ScopeCam").AddComponent<Camera>();
        // Disabled, the scope camera is skipped by Screen until a script enables it; it has no
        // MainCamera tag, so Camera.main never picks it.
        camera.enabled = false;
        return camera;
    }

    static GUITexture Picture(string name, Rect pixelInset)
    {
        var picture = new GameObject(name).AddComponent<GUITexture>();
        picture.pixelInset = pixelInset;
        return picture;
    }

    static GUIText Label(string name, string text)
    {
        var label = new GameObject(name).AddComponent<GUIText>();
        label.text = text;
        return label;
    }

    /// <summary>Sets a serialized field by name, as the editor does for numbered fields.</summary>
    static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);
}

/// <summary>Stands in for a zombie's walk animation: 0.5 units a second toward the player until it dies.</summary>
public class Walk : MonoBehaviour
{
    /// <summary>
    /// At 0.02 s per frame a zombie moves 0.01 units toward -z. It stops once the checked Animator
    /// bool is true; a bool never set reads false. An object without an Animator would throw here.
    /// </summary>
    void Update()
    {
        if (!GetComponent<Animator>().GetBool("\u00f6lme"))
            transform.position = transform.position - Vector3.forward * (0.5f * Time.deltaTime);
    }
}
