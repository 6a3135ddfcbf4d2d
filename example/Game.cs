// Plays the Unity engine's part: builds the scenes and runs a frame a line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    public int scene;
    public GameObject fox;

    public Game()
    {
        Input.held.Clear();
        Load(0);
    }

    /// <summary>
    /// Empties the static object list first, so objects of the previous scene stop getting
    /// messages; only indices 0 and 1 build anything. Awake and then Start reach every object only
    /// after all are built and wired, so scripts can read fields set here, such as ai.enemy.
    /// </summary>
    void Load(int index)
    {
        scene = SceneManager.loaded = index;
        GameObject.all.Clear();
        if (index == 0)
        {
            new GameObject("Intro").AddComponent<video>();
        }
        if (index == 1)
        {
            fox = new GameObject("Zorro");
            fox.AddComponent<Rigidbody>();
            fox.AddComponent<Animator>();
            fox.AddComponent<Mov>();
            fox.AddComponent<ZorroJump>();
            var eat = fox.AddComponent<comer>();
            eat.ContadorComida = fox.AddComponent<Contador>();
            eat.Life = fox.AddComponent<Life>();
            eat.Life.healthSlider = new Slider();
            var ai = new GameObject("Torreta").AddComponent<AI>();
            ai.transform.position = new(0, 0, 50);
            ai.enemy = fox;
            ai.bala = new GameObject("bala") { tag = "Ammo" };
            ai.bala.AddComponent<Rigidbody>();
            ai.cañon = ai.transform;
        }
        GameObject.all.ForEach(o => o.SendMessage("Awake"));
        GameObject.all.ForEach(o => o.SendMessage("Start"));
    }

    public void Frame(string line, float dt = 1 / 60f)
    {
        // Words naming a KeyCode are held keys, the rest are things the fox touches: "W Comida"
        // holds W and touches a new object tagged Comida.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToLookup(w => Enum.IsDefined(typeof(KeyCode), w));
        // Kept for GetKeyDown; held gets a new set below, so the two never alias.
        Input.before = Input.held;
        Input.held = words[true].Select(Enum.Parse<KeyCode>).ToHashSet();
        Time.deltaTime = dt;
        foreach (var word in words[false])
        {
            var touched = new GameObject(word) { tag = word };
            // Terreno comes as a collision, other words as triggers; fox is null in scene 0, so
            // nothing is sent.
            fox?.SendMessage(word == "Terreno" ? "OnCollisionStay" : "OnTriggerEnter", word == "Terreno" ? new Collision { gameObject = touched } : touched.AddComponent<Collider>());
        }
        // A copy is iterated because Update can create objects, such as bullets, that join the
        // list.
        GameObject.all.ToList().ForEach(o => o.SendMessage("Update"));
        // LoadScene calls made during Update apply here, after the whole frame.
        if (SceneManager.loaded != scene)
        {
            Load(SceneManager.loaded);
        }
    }

    public static void Main()
    {
        var game = new Game();
        string line;
        while (game.scene < 2 && (line = Console.ReadLine()) != null)
        {
            game.Frame(line);
            var fox = game.fox;
            // Remove both reports and consumes one pending Jump trigger, so the next line shows
            // True only for a new one.
            Console.WriteLine(game.scene != 1 ? $"scene {game.scene}: {new[] { "intro", "", "the goal", "game over" }[game.scene]}"
                : $"scene 1: fox at {fox.transform.position.x:0.00}, {fox.transform.position.z:0.00} heading {fox.transform.rotation.yaw} up {fox.GetComponent<Rigidbody>().velocity.y}"
                + $" jump {fox.GetComponent<Animator>().triggers.Remove(Animator.StringToHash("Jump"))} health {fox.GetComponent<Life>().healthSlider.value:0.00} puntuacion {fox.GetComponent<Contador>().puntuacion}");
        }
    }
}
