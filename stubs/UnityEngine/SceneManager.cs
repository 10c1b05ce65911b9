// Stands in for the Unity engine: scene loads, and the frame a host runs.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Action<string> builder;
    public static string activeScene;
    static string pending;

    public static void LoadScene(string name)
    {
        pending = name;
    }

    public static void RunFrame()
    {
        List<MonoBehaviour> scripts = GameObject.Every<MonoBehaviour>();
        List<MonoBehaviour> fresh = scripts.FindAll(s => !s.started);
        // Awake runs at the next frame here, unlike Unity, which calls it when the object is
        // created.
        fresh.ForEach(s => s.Call("Awake"));
        fresh.ForEach(s => { s.started = true; s.Call("Start"); });
        foreach (Rigidbody2D rb in GameObject.Every<Rigidbody2D>()) {
            BoxCollider2D self = rb.GetComponent<BoxCollider2D>();
            bool standing = GameObject.Every<BoxCollider2D>().Any(c => c != self && !c.isTrigger && self.IsTouching(c));
            rb.velocity.y = standing ? Math.Max(rb.velocity.y, 0) : rb.velocity.y - 9.81f * Time.deltaTime;
            rb.position = new Vector2(rb.position.x + rb.velocity.x * Time.deltaTime, rb.position.y + rb.velocity.y * Time.deltaTime);
        }
        scripts.ForEach(s => s.Call("Update"));
        if (pending is string scene) {
            GameObject.all.Clear();
            (activeScene, pending) = (scene, null);
            builder(scene);
        }
    }
}
