// Does the Unity host's part: builds the scenes and runs the frames.
using UnityEngine;
using UnityEngine.SceneManagement;

public class Program
{
    /// <summary>
    /// Called by RunFrame after it clears all objects: Menu gets only a SceneController,
    /// GameLocation gets the level, and any other name, such as SignText1 or GameWon in the tests,
    /// gets only an Exit object bound to Escape.
    /// </summary>
    public static void Build(string scene)
    {
        if (scene == "Menu") {
            Add<SceneController>("Menu", 0, 0);
        }
        else if (scene != "GameLocation") {
            Add<ExitScene>("Exit", 0, 0).escape = KeyCode.Escape;
        }
        else {
            MoveThePlayer move = Add<MoveThePlayer>("ThePlayer", 0, 10, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(BoxCollider2D));
            (move.left, move.right, move.up, move.speed, move.time) = (KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, 5, 60);
            // A 70 by 1 collider centered at (20, -0.5) has its top at y 0 and spans x -15 to 55.
            Add<BoxCollider2D>("Ground", 20, -0.5f, typeof(Ground)).size = new(70, 1);
            Add<CollectObject>("Coin1", 5, 0.5f, typeof(SpriteRenderer), typeof(BoxCollider2D));
            Add<CollectObject>("Coin2", 10, 2, typeof(SpriteRenderer), typeof(BoxCollider2D));
            Add<ReadSign>("Sign", -5, 0.5f, typeof(BoxCollider2D)).picture = Add<ActionPicture>("Picture", -5, 2, typeof(SpriteRenderer));
            Add<WinGame>("Goal", 25, 0.5f, typeof(BoxCollider2D)).numCollectibles = 2;
            FollowPlayer follow = Add<FollowPlayer>("Camera", 0, 0, typeof(Camera));
            // Assigning z in place compiles only because Transform.position is a field, not a
            // property.
            follow.transform.position.z = -10;
            (follow.target, follow.CameraDistance) = (move.gameObject, 100);
        }
    }

    static T Add<T>(string name, float x, float y, params Type[] others)
    {
        GameObject added = new(name, [.. others, typeof(T)]);
        added.transform.position = new Vector2(x, y);
        // Only Ground and ThePlayer stay solid; RunFrame counts only non-trigger colliders as
        // footing, so the coins, sign and goal never hold the player up.
        added.GetComponent<BoxCollider2D>()?.isTrigger = name is not ("Ground" or "ThePlayer");
        return added.GetComponent<T>();
    }

    /// <summary>
    /// LoadScene only records the name, so the scene is built at the end of this RunFrame and its
    /// scripts get Awake and Start on the next frame.
    /// </summary>
    public static void Start(string scene)
    {
        SceneManager.builder = Build;
        SceneManager.LoadScene(scene);
        SceneManager.RunFrame();
    }

    public static void Main()
    {
        Start("Menu");
        for (string line; (line = Console.ReadLine()) != null;) {
            Console.WriteLine(Frame(line));
        }
    }

    public static string Frame(string line)
    {
        // Every other word must name a KeyCode, e.g. "LeftArrow UpArrow", or Enum.Parse throws;
        // the held set is replaced each frame.
        Input.held = [.. line.Split().Except(["click", ""]).Select(Enum.Parse<KeyCode>)];
        if (line.Contains("click")) {
            GameObject.Every<SceneController>().ForEach(c => c.StartGame());
        }
        SceneManager.RunFrame();
        string text = SceneManager.activeScene + " objects " + MoveThePlayer.objectCount;
        foreach (GameObject o in GameObject.all) {
            string shown = o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite ? (sprite.enabled ? $" {sprite.color.r},{sprite.color.g},{sprite.color.b}" : " hidden") : "";
            text += $" | {o.name} ({o.transform.position.x:0.0}, {o.transform.position.y:0.0}){shown}{(o.GetComponent<Camera>() is Camera c ? " size " + c.orthographicSize : "")}";
        }
        return text;
    }
}
