// The start: builds the level as the editor would and passes each line of input to the scripts.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the gun and manager from the latest build so that Status can read them between input
/// lines; each LoadScene call replaces both.
/// </summary>
public static class Program
{
    static BulletRecoiler gun;
    static GameManager manager;

    public static void Main()
    {
        // LoadScene clears the scene and then calls this delegate, so it must be set before the
        // load or the load would invoke a null delegate.
        SceneManager.build = Build;
        SceneManager.LoadScene(0);
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            Run(line);
            System.Console.WriteLine(Status());
        }
    }

    public static void Build(int buildIndex)
    {
        Add<Camera>("camera");
        GameObject player = new("player") { tag = "Player" }, bullet = new("bullet");
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<BulletFeatures>();
        // The GameObject constructor puts every object in the scene; taking the bullet out keeps
        // it only as a template for Instantiate, so the bullet count in Status covers fired copies
        // alone.
        Object.scene.Remove(bullet);
        gun = Add<BulletRecoiler>("gun");
        gun.gameObject.AddComponent<GunAimer>();
        gun.GunPoint = gun.bulletPosition = gun.transform;
        gun.playerRB = player.AddComponent<Rigidbody2D>();
        gun.PlayerControll = player.AddComponent<PlayerControll>();
        gun.bullet = bullet;
        new GameObject("ground");
        manager = Add<GameManager>("manager");
        manager.killersObstacle = Add<KillersObstacle>("spike");
        manager.gameWin = Add<GameWin>("goal");
        manager.gameOverScren = new GameObject("screen");
        manager.gameOverScren.SetActive(false);
        manager.winOrLearn = Add<TextMeshProUGUI>("title");
        manager.againOrTry = Add<TextMeshProUGUI>("again");
        manager.button = new GameObject("next");
        Object.scene.ForEach(o => o.SendMessage("Start"));
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static GameObject Find(string name) => Object.scene.FindLast(o => o.name == name);

    /// <summary>
    /// Accepted lines are "mouse x y", "press", "frames n" or "target message [other]". With three
    /// words the message carries a Collider2D for OnTrigger names and a Collision2D otherwise, and
    /// it is dropped when other is not found. For example, "spike OnCollisionEnter2D bullet" hands
    /// spike a Collision2D of the bullet.
    /// </summary>
    public static void Run(string line)
    {
        string[] w = line.Split(' ');
        int frames = 1;
        if (w[0] == "mouse") Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]));
        else if (w[0] == "press") Input.leftButtonDown = true;
        else if (w[0] == "frames") frames = int.Parse(w[1]);
        else if (w.Length < 3 || Find(w[2]) != null) Find(w[0])?.SendMessage(w[1], w.Length < 3 ? null
            : w[1].StartsWith("OnTrigger") ? new Collider2D { gameObject = Find(w[2]) } : new Collision2D(Find(w[2])));
        for (int i = 0; i < frames; i++)
        {
            // Update goes to a snapshot because scripts may create or destroy objects mid-frame,
            // and changing the list while it is iterated would throw; a press counts only in the
            // first frame.
            Object.scene.ToList().ForEach(o => o.SendMessage("Update"));
            Input.leftButtonDown = false;
            Object.Tick(0.02f);
        }
    }

    /// <summary>
    /// Gives the gun angle and bullet count, then the player's shots, ground state and velocity (or
    /// "player gone"), plus the end-screen texts while that screen is active.
    /// </summary>
    public static string Status()
    {
        PlayerControll p = gun.PlayerControll;
        Vector2 v = gun.playerRB.linearVelocity;
        string s = $"gun {gun.transform.rotation.angle:0.#} bullets {Object.scene.Count(o => o.name == "bullet")} "
            + (Find("player") == null ? "player gone" : $"shots {p.currentShots} grounded {p.isGrounded} velocity ({v.x:0.##}, {v.y:0.##})");
        return manager.gameOverScren.activeSelf ? $"{s} | {manager.winOrLearn.text} / {manager.againOrTry.text} / button {manager.button.activeSelf}" : s;
    }
}
