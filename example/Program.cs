// The editor's part: builds level 0 and runs a frame for each line of typed keys.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// BuildLevel fills these when level 0 loads, so Play only works after Load.
    /// </summary>
    public static SnakeMovement snake;
    public static FoodSpawn spawner;
    public static Text score;

    public static void Main()
    {
        Load();
        // Each typed line is one frame of 0.02 seconds with those keys held, and the loop ends at
        // the end of input.
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Play(line));
    }

    public static void Load()
    {
        Application.levels = [BuildLevel];
        Application.LoadLevel(0);
    }

    public static string Play(string keys)
    {
        Input.held = keys;
        Application.Frame(0.02f);
        var tail = snake.tale.Skip(1).Select(piece => At(piece.transform.position));
        return $"head {At(snake.transform.position)} food {At(spawner.pos)} tail {string.Join(" ", tail)} score {score.text}";
    }

    /// <summary>
    /// Keeps x and z to one decimal and drops y, so (0, 0.5, 0.3) prints as 0.0 0.3.
    /// </summary>
    static string At(Vector3 position) => $"{position.x:0.0} {position.z:0.0}";

    static void BuildLevel()
    {
        var head = new SnakeMovement { speed = 5, rotSpeed = 180, TailPrefab = new GameObject(new TailFollow()) };
        // Instantiate clones the script shallowly, so the copy's txt still holds the same Text
        // that score points to and that Play reads.
        snake = Place("SnakeHead", 0, 0, SetField(head, "txt", score = new Text()));
        spawner = Place(null, 0, 20, SetField(new FoodSpawn(), "foodPrefab", new GameObject(new Eat())));
        // Walls run from -10 to 10 along all four sides, and each corner is placed twice.
        foreach (var side in new[] { -10, 10 })
            for (int i = -10; i <= 10; i++)
            {
                Place("Wall", side, i, new Wall());
                Place("Wall", i, side, new Wall());
            }
    }

    // As the editor sets serialized private fields.
    static T SetField<T>(T script, string name, object value)
    {
        typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        return script;
    }

    /// <summary>
    /// Returns the component of the copy put in play, not the script passed in.
    /// </summary>
    static T Place<T>(string tag, float x, float z, T script) where T : Component =>
        GameObject.Instantiate(new GameObject(script) { tag = tag }, new(x, 0.5f, z), Quaternion.identity).GetComponent<T>();
}
