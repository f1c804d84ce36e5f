/*
 * Drives whole scenes through a Player that taps, holds and releases named buttons, lets scaled
 * time pass and reads back each frame as text. The tests then check the engine's object list,
 * current level, quit flag, PlayerPrefs and component fields. Each test starts its scene with new
 * Player, and a later new Player in the same test begins again from the named scene, which the
 * menu and level loops use. Screen text is matched as exact substrings, spacing included, so any
 * change to label formats or pixel rectangles must be copied here.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world, as Unity's is: tests run one at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// The screen position the tests tap to fire; the reload button sits at 1020,120 and the scope
    /// button at 120,120.
    /// </summary>
    const float FireX = 1160, FireY = 120;

    /// <summary>
    /// Returns the first live object with that exact name, or null, so tests can assert that a
    /// destroyed object is gone.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    static int Count(string name) => Engine.objects.Count(o => o.name == name);

    /// <summary>
    /// The menu's box and buttons are centred at x 515 (390 + 250 / 2). Taps use screen pixels with
    /// the origin at the bottom-left, while the rectangles are listed top-down. So y 385 becomes
    /// 720 - 385 = 335, inside the first button's 300..370, and y 265 becomes 455, inside QUIT's
    /// 420..490. The tap at x 700 misses both buttons, so the level must not change.
    /// </summary>
    static void AssertMenu(string scene, string title, string button, string next)
    {
        var player = new Player(scene);
        Assert.Contains($"box 390 240 250 250 {title}\nbutton 390 300 250 70 {button}\nbutton 390 420 250 70 QUIT\n", player.Screen());
        player.Tap(700, 385);
        Assert.StartsWith($"level {scene}\n", player.Screen());
        player.Tap(515, 385);
        Assert.StartsWith($"level {next}\n", player.Screen());
        new Player(scene).Tap(515, 265);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Rocks_spawn_one_of_each_after_a_second_then_every_three()
    {
        var player = new Player("rocks");
        // Spawns come at 1, 4 and 7 seconds, so none exist at 0.9 s and three of each exist by 7.5
        // s.
        player.Wait(0.9f);
        Assert.Equal(0, Count("Rock1(Clone)"));
        player.Wait(6.6f);
        Assert.Equal(3, Count("Rock1(Clone)"));
        Assert.Equal(3, Count("Rock2(Clone)"));
    }

    [Fact]
    public void Gun_fires_once_a_press_of_Fire1_and_a_tap_but_not_while_reloading()
    {
        var player = new Player("rocks");
        // Holding Fire1 across frames must count as a single press, giving one bullet.
        player.Run("hold Fire1");
        player.Wait(0.1f);
        player.Run("release Fire1");
        Assert.Equal(1, Count("Bullet(Clone)"));
        // The bullet must start ahead of the camera along z.
        Assert.True(Find("Bullet(Clone)").transform.position.z > 2);
        // A tap away from the fire position must not shoot.
        player.Tap(1000, FireY);
        Assert.Equal(1, Count("Bullet(Clone)"));
        player.Tap(FireX, FireY);
        Assert.Equal(2, Count("Bullet(Clone)"));
        // Starting the Reload animation by hand must block both the tap and Fire1.
        Find("ReloadObject").animation.Play("Reload");
        player.Tap(FireX, FireY);
        player.Run("hold Fire1");
        Assert.Equal(2, Count("Bullet(Clone)"));
    }

    [Fact]
    public void Bullet_is_gone_after_its_timeout_and_detached_children_stay()
    {
        var player = new Player("rocks");
        var prefab = Find("Gun").GetComponent<shoot1>().Bullet;
        var detaching = (GameObject)Object.Instantiate(prefab);
        detaching.GetComponent<timedout>().detachChildren = true;
        new GameObject("stays").transform.parent = detaching.transform;
        new GameObject("goes").transform.parent = ((GameObject)Object.Instantiate(prefab)).transform;
        // The timeout falls between 0.9 s and 1.1 s. Only the child of the clone with
        // detachChildren set outlives its bullet.
        player.Wait(0.9f);
        Assert.Equal(2, Count("Bullet(Clone)"));
        player.Wait(0.2f);
        Assert.Equal(0, Count("Bullet(Clone)"));
        Assert.NotNull(Find("stays"));
        Assert.Null(Find("goes"));
    }

    [Fact]
    public void Zoom_shows_the_scope_while_mouse1_is_held()
    {
        var player = new Player("rocks");
        player.Run("hold mouse1");
        // Both rectangles are centred on the 1280 by 720 screen: 486 + 308 / 2 = 640 and 206 + 308
        // / 2 = 360, and likewise 542 + 98 and 262 + 98.
        Assert.Contains("drawtexture 486 206 308 308 scope\n", player.Screen());
        Assert.Contains("camera ScopeCam 542 262 196 196 fov 60\n", player.Screen());
        player.Run("release mouse1");
        Assert.DoesNotContain("scope", player.Screen());
        Assert.DoesNotContain("ScopeCam", player.Screen());
    }

    [Fact]
    public void Main_menu_starts_Zombie1_or_quits() => AssertMenu("Zombiemenu", "MAIN MENU", "NEW GAME", "Zombie1");

    [Fact]
    public void Fire_takes_a_round_and_two_hits_kill_the_nearest_zombie()
    {
        var player = new Player("Zombie1");
        var shooter = Find("Player").GetComponent<ShooterController>();
        player.Tap(FireX, FireY);
        var screen = player.Screen();
        Assert.Contains("text AmmoLabel: Ammo : 9 / 10\n", screen);
        Assert.Contains("sound shoot\n", screen);
        Assert.True(Find("Reload").animation.IsPlaying("sekme"));
        // One shot leaves Health at 50 and Health1 at 100.
        Assert.Equal((50f, 100f), (shooter.Health, shooter.Health1));
        // A second tap straight after the first changes neither Health nor ammo; only after
        // waiting 0.5 s does the next shot set the animator flag and add a kill.
        player.Tap(FireX, FireY);
        Assert.Equal((50f, 9), (shooter.Health, shooter.AmmoCount));
        player.Wait(0.5f);
        player.Tap(FireX, FireY);
        Assert.True(Find("plane").GetComponent<Animator>().GetBool("\u00f6lme"));
        Assert.Equal(1, shooter.KillCount);
        player.Wait(0.9f);
        Assert.Null(Find("plane"));
        // Firing with one round left refills the clip. The full label has two spaces after the
        // colon and must match exactly.
        shooter.AmmoCount = 1;
        player.Tap(FireX, FireY);
        Assert.Contains("text AmmoLabel: Ammo :  10 / 10\n", player.Screen());
    }

    [Fact]
    public void Reload_refills_and_blocks_fire_while_it_plays()
    {
        var player = new Player("Zombie1");
        player.Tap(FireX, FireY);
        player.Wait(0.5f);
        // Tapping the reload button refills to 10, and a shot while it plays neither spends a
        // round nor deals damage.
        player.Tap(1020, 120);
        Assert.Contains("text AmmoLabel: Ammo :  10 / 10\n", player.Screen());
        player.Tap(FireX, FireY);
        Assert.Contains("text AmmoLabel: Ammo :  10 / 10\n", player.Screen());
        Assert.Equal(50f, Find("Player").GetComponent<ShooterController>().Health);
    }

    [Fact]
    public void Scope_button_turns_the_scope_on_and_off_in_turn()
    {
        var player = new Player("Zombie1");
        player.Tap(120, 120);
        Assert.Contains("drawtexture 486 206 308 308 scope\n", player.Screen());
        Assert.Contains("camera ScopeCam 542 262 196 196 fov 15\n", player.Screen());
        player.Tap(120, 120);
        Assert.DoesNotContain("ScopeCam", player.Screen());
    }

    [Fact]
    public void Overlay_and_messages_clear_and_each_level_ends_at_its_kill_count()
    {
        var player = new Player("Zombie1");
        Assert.Contains("text TopMessageLabel: Zombies are coming!\n", player.Screen());
        player.Wait(2);
        // After 2 s both message labels are emptied, and the overlay is gone after a further 3.1
        // s.
        Assert.Contains("text TopMessageLabel: \ntext BottomMessageLabel: \n", player.Screen());
        Assert.Contains("guitexture HudOverlay", player.Screen());
        player.Wait(3.1f);
        Assert.DoesNotContain("HudOverlay", player.Screen());
        var levels = new[] { ("Zombie1", 9, "nextlevel"), ("Zombie2", 25, "nextlevel1"), ("Zombie3", 46, "nextlevel2"), ("Zombie4", 72, "nextlevel3"), ("Zombie5", 103, "nextlevel4") };
        foreach (var (level, kills, next) in levels)
        {
            player = new Player(level);
            var shooter = Find("Player").GetComponent<ShooterController>();
            Assert.Equal(level == "Zombie1", player.Screen().Contains("HudOverlay"));
            // Each shot waits 0.5 s so it is not ignored. The 200-shot cap makes a level that
            // never ends fail its assert instead of looping forever.
            for (int shot = 0; shot < 200 && Engine.level == level; shot++)
            {
                player.Tap(FireX, FireY);
                player.Wait(0.5f);
            }
            Assert.Equal((next, kills), (Engine.level, shooter.KillCount));
        }
    }

    [Fact]
    public void Level_screens_go_on_to_their_own_level()
    {
        for (int n = 0; n < 4; n++)
            AssertMenu("nextlevel" + (n == 0 ? "" : n.ToString()), "WELL DONE", "NEXT LEVEL", "Zombie" + (n + 2));
    }

    [Fact]
    public void Congratulations_start_a_new_game() => AssertMenu("nextlevel4", "YOU ARE SURViVER", "NEW GAME", "Zombie1");

    [Fact]
    public void A_zombie_that_reaches_the_player_kills_and_returns_to_the_menu()
    {
        var player = new Player("Zombie1");
        // The zombie reaches the player between 17.9 s and 18.1 s. The menu loads 2 s after the
        // message appears.
        player.Wait(17.9f);
        Assert.Contains("text dead: \n", player.Screen());
        player.Wait(0.2f);
        Assert.Contains("text dead: dead!!\n", player.Screen());
        player.Wait(2);
        Assert.Equal("Zombiemenu", Engine.level);
    }

    [Fact]
    public void Tap_game_scores_saves_the_best_and_pauses_when_time_runs_out()
    {
        var player = new Player("sss");
        // A tap at the screen centre scores 1 and stores it as the best under the key geneltoplam.
        player.Tap(640, 360);
        var screen = player.Screen();
        Assert.Contains("text statustxt: Score : 1\nsound sou\nsound sou1\n", screen);
        Assert.True(Find("aaa").animation.IsPlaying("isik1"));
        Assert.True(Find("Target").GetComponent<sss>().timer < 0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("geneltoplam"));
        // After 5 s the game pauses with timeScale 0 and shows the best score. The tap at 620,410
        // maps to y 310 inside NEW GAME (260..360), which resets the score and unpauses.
        player.Wait(5);
        Assert.Contains("box 470 160 300 400 BEST : 1\nbutton 470 260 300 100 NEW GAME\nbutton 470 460 300 100 QUIT\n", player.Screen());
        Assert.Equal(0, Time.timeScale);
        player.Tap(620, 410);
        Assert.Contains("text statustxt: Score : 0\n", player.Screen());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Tap_game_difficulty_steps_at_each_band()
    {
        var player = new Player("sss");
        var game = Find("Target").GetComponent<sss>();
        var bands = new Dictionary<int, (string, float)>
        {
            [19] = (null, 5), [20] = ("top", 3), [40] = ("top1", 2), [60] = ("top2", 1.5f), [80] = ("top3", 1.2f),
            [100] = ("top4", 0.8f), [150] = ("top2", 0.5f), [250] = ("top1", 0.3f),
        };
        for (int score = 1; score <= 250; score++)
        {
            // Each tap hits the target's current projected screen point. At each listed score the
            // plane's texture name and timerMax must equal the band's pair, with no texture before
            // 20.
            var target = Camera.main.WorldToScreenPoint(game.transform.position);
            player.Tap(target.x, target.y);
            if (bands.TryGetValue(score, out var band))
                Assert.Equal(band, (Find("plane").renderer.material.mainTexture?.name, game.timerMax));
        }
    }

    [Fact]
    public void Tap_game_keeps_a_best_score_that_is_not_beaten()
    {
        var player = new Player("sss");
        // With a stored best of 5, a score of 1 leaves it at 5. Only sou plays, so sou1 comes only
        // with a new best.
        PlayerPrefs.SetInt("geneltoplam", 5);
        player.Tap(640, 360);
        Assert.Contains("Score : 1\nsound sou\nobject", player.Screen());
        Assert.Equal(5, PlayerPrefs.GetInt("geneltoplam"));
    }
}
