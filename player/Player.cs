/*
 * Runs one game session from the console. The constructor resets the shared Engine, Input and GUI
 * state, loads a scene and runs one frame. Main then reads commands until the game quits or input
 * ends. Run turns each command into changes to Input.touches, Input.held or GUI.click around fixed
 * 0.02 s frames. Screen then prints a text snapshot of the engine's objects and the last frame's
 * GUI draws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Does Unity's part for one run: builds a scene, runs frames of 0.02 s, feeds typed input and
/// prints the screen (shared/DESIGN.md, "The player").
/// </summary>
public class Player
{
    /// <summary>
    /// One frame is 0.02 s of unscaled time, so "wait 1" runs 50 frames.
    /// </summary>
    const float FrameLength = 0.02f;

    public Player(string scene)
    {
        // Reset comes before Load, so the new scene starts at time 0 with no saved prefs or
        // leftover input.
        Engine.Reset();
        Engine.build = Scenes.Build;
        Engine.Load(scene);
        // The first frame sends Start and OnGUI, so the first Screen already shows what the menu
        // or level draws.
        Frame();
    }

    public void Frame() => Engine.Frame(FrameLength);

    /// <summary>Runs one command: tap X Y, hold NAME, release NAME or wait SECONDS.</summary>
    public void Run(string line)
    {
        // A line that is empty after splitting, or a command missing its argument, throws
        // IndexOutOfRangeException; Main catches it and prints the usage line.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "tap": Tap(Number(words[1]), Number(words[2])); break;
            // A name counts as newly pressed only if it was not already held, and only for the one
            // frame that follows.
            case "hold": if (Input.held.Add(words[1])) Input.pressed.Add(words[1]); Frame(); Input.pressed.Clear(); break;
            case "release": Input.held.Remove(words[1]); Frame(); break;
            case "wait": Wait(Number(words[1])); break;
            default: throw new FormatException();
        }
    }

    /// <summary>A touch that begins in one frame and ends, as a click, in the next; then a frame without touches.</summary>
    public void Tap(float x, float y)
    {
        var position = new Vector2(x, y);
        Input.touches = new[] { new Touch { position = position, phase = TouchPhase.Began } };
        Frame();
        Input.touches = new[] { new Touch { position = position, phase = TouchPhase.Ended } };
        // GUI coordinates have their origin at the top left, unlike touches, so y is flipped. With
        // a screen 720 pixels high, a tap at y 100 clicks at GUI y 620.
        GUI.click = new Vector2(x, UnityEngine.Screen.height - y);
        Frame();
        Input.touches = new Touch[0];
        GUI.click = null;
        Frame();
    }

    public void Wait(float seconds)
    {
        // The quotient is rounded to 3 decimals before Ceiling, so float error such as 5.0000001
        // does not add an extra frame. For example, 0.03 s gives 1.5, which rounds up to 2 frames;
        // 0 or less runs no frames.
        for (int i = (int)Math.Ceiling(Math.Round(seconds / FrameLength, 3)); i > 0; i--)
            Frame();
    }

    /// <summary>The screen in the line forms of shared/DESIGN.md; sounds are printed once.</summary>
    public string Screen()
    {
        var screen = new StringBuilder($"level {Engine.level}\n");
        // GUI.drawn holds the draws from the last frame's OnGUI, which the engine clears and
        // refills each frame.
        foreach (var (kind, rect, text) in GUI.drawn)
            screen.Append($"{kind} {Pixels(rect)} {text}\n");
        foreach (var o in Engine.objects)
            if (o.GetComponent<GUIText>() is GUIText label && label.enabled)
                screen.Append($"text {o.name}: {label.text}\n");
        foreach (var o in Engine.objects)
            if (o.GetComponent<GUITexture>() is GUITexture picture && picture.enabled)
                screen.Append($"guitexture {o.name} {Pixels(picture.pixelInset)}\n");
        foreach (var o in Engine.objects)
            if (o.GetComponent<Camera>() is Camera camera && camera.enabled && camera != Camera.main)
                screen.Append($"camera {o.name} {Pixels(camera.pixelRect)} fov {camera.fieldOfView.ToString(CultureInfo.InvariantCulture)}\n");
        foreach (var sound in Engine.sounds)
            screen.Append($"sound {sound}\n");
        // Clearing the sounds here is what makes each one print once.
        Engine.sounds.Clear();
        var main = Camera.main;
        foreach (var o in Engine.objects.Where(o => main != null && o.GetComponent<Collider>() != null))
        {
            var point = main.WorldToScreenPoint(o.transform.position);
            // Only objects in front of the camera are listed. In the zombie levels the Player
            // object carries both the camera and a collider, so its own point has z 0 and is
            // skipped.
            if (point.z > 0)
                screen.Append($"object {o.name} {o.tag} {Pixel(point.x)} {Pixel(point.y)}\n");
        }
        if (Engine.quit) screen.Append("quit\n");
        return screen.ToString();
    }

    static string Pixels(Rect r) => $"{Pixel(r.x)} {Pixel(r.y)} {Pixel(r.width)} {Pixel(r.height)}";

    /// <summary>
    /// Math.Round rounds halves to even, so 2.5 prints as 2 and 3.5 as 4.
    /// </summary>
    static int Pixel(float v) => (int)Math.Round(v);

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under every locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static void Main(string[] args)
    {
        var player = new Player(args.Length > 0 ? args[0] : "Zombiemenu");
        Console.Write(player.Screen());
        string line;
        // The loop stops once a script sets Engine.quit, even if more input remains.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            try
            {
                player.Run(line);
                Console.Write(player.Screen());
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("commands: tap X Y, hold NAME, release NAME, wait SECONDS");
            }
        }
    }
}
