// Plays Unity's part for src/Test: builds each scene in code, runs a frame a typed line and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs src/Test scripts without Unity: it rebuilds a scene's objects whenever a scene loads, and
/// then runs one frame per line typed on standard input.
/// </summary>
static class Program
{
    static List<GameObject> objects;

    /// <summary>
    /// Creates an object with the given tag and position. It records the object in the current
    /// scene's list, so Find, the frame loop and the printout can all see it.
    /// </summary>
    static GameObject Make(string tag = "Untagged", float x = 0, float y = 0)
    {
        var o = new GameObject { tag = tag };
        o.transform.position = new Vector3(x, y);
        objects.Add(o);
        return o;
    }

    static Text Label(string text)
    {
        var t = Make().AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Returns the first matching component in the current scene, or null. The filter `c =&gt; c`
    /// uses Object's conversion to bool to skip objects without one.
    /// </summary>
    static T Find<T>() where T : Component => objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c);

    static string At(Component c) => $"({c.transform.position.x:F2}, {c.transform.position.y:F2})";

    /// <summary>
    /// Build index 0 is the menu scene; any other index builds the level scene.
    /// </summary>
    static void Build(Scene scene)
    {
        // Build replaces the list instead of clearing it, so the frame loop can tell that a scene
        // was loaded.
        objects = new();
        if (scene.buildIndex == 0)
        {
            var menu = Make().AddComponent<MenuBtn>();
            menu.aud_sou = menu.gameObject.AddComponent<AudioSource>();
            menu.aud_clip = new AudioClip { length = 0.05f };
            menu.btn = Make().AddComponent<Button>();
            menu.text1 = Label("Loading");
        }
        else
        {
            var hero = Make("Player");
            var movement = hero.AddComponent<Movement>();
            movement.speed = 15000;
            movement.jumpSpeed = 100;
            hero.AddComponent<Rigidbody2D>();
            hero.AddComponent<Animator>();
            hero.AddComponent<AudioSource>();
            var kill = hero.AddComponent<Kill>();
            kill.coll_hero = hero.AddComponent<CircleCollider2D>();
            kill.hero = movement;
            kill.kill_sound = new AudioClip();
            kill.wasted_text = Label("WASTED");
            kill.space_text = Label("Press space");
            // The camera starts one unit above the hero and follows the hero's transform.
            Make(y: 1).AddComponent<CompleteCameraController>().target = hero.transform;
            Make("floor");
            // The "win" object sits at x = 10, and the DistanceCal on it measures against the
            // hero's transform.
            movement.distance = Make("win", 10).AddComponent<DistanceCal>();
            movement.distance.player = hero.transform;
            Make().AddComponent<Points>().boy_text = Label("Sign");
        }
        // Start is sent only after every object is created, so all the references set above exist
        // when the scripts start.
        foreach (var o in objects) { o.SendMessage("Start"); }
    }

    static void Main()
    {
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene(0);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // The words "right" and "left" give axis values of 1 and -1. Any other line gives 0.
            Input.horizontal = line == "right" ? 1 : line == "left" ? -1 : 0;
            Input.down = line == "space" ? KeyCode.Space : null;
            var menu = Find<MenuBtn>();
            var hero = Find<Kill>();
            switch (line)
            {
                case "start" when menu && menu.btn.enabled: menu.StartLvl(); break;
                case "quit" when menu: menu.QuitApp(); break;
                // A "floor" or "win" line tells the hero it collided with the first object
                // carrying that tag.
                case "floor" or "win" when hero: hero.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = objects.First(o => o.tag == line) }); break;
                case "in" or "out" when hero: Find<Points>().gameObject.SendMessage(line == "in" ? "OnTriggerEnter2D" : "OnTriggerExit2D", hero.coll_hero); break;
            }
            // Each pass sends FixedUpdate and then Update to one scene's objects. If a script
            // loads a scene during a pass, objects becomes a new list, so the loop runs again on
            // the new scene. The input is cleared after the first pass, so the new scene never
            // sees the typed key.
            for (List<GameObject> frame = null; frame != objects; Input.down = null, Input.horizontal = 0)
            {
                frame = objects;
                foreach (var method in new[] { "FixedUpdate", "Update" })
                {
                    foreach (var o in frame) { o.SendMessage(method); }
                }
            }
            // Time moves forward by one step per typed line, after the frame has run. Sounds
            // started during the frame therefore measure their end from the time before this step.
            Time.time += Time.deltaTime;
            hero = Find<Kill>();
            var level = hero ? $" hero {At(hero)} camera {At(Find<CompleteCameraController>())} distance {Find<DistanceCal>().dis:F2}" : "";
            var shown = objects.Select(o => o.GetComponent<Text>()).Where(t => t && t.enabled).Select(t => t.text);
            Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex}{level} shown: {string.Join(" | ", shown)}");
        }
    }
}
