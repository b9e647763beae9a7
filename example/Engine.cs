// The engine's part, which Unity does for the scripts: it builds the objects that the levels would
// hold, loads levels, runs frames and hands the scripts touches and collisions. Program's input loop
// and the tests both drive it.
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps only the loaded level's index; the scene itself is the UnityEngine classes' static state,
/// which any engine shares.
/// </summary>
public class Engine
{
    // The build list.
    public static readonly string[] Levels = { "menu", "game", "gameover" };
    public int level;

    /// <summary>
    /// Resets the static state the scripts read, then loads the menu, so each engine starts with an
    /// empty scene, time zero, no touches and no saved ints.
    /// </summary>
    public Engine(string saveFolder)
    {
        GameObject.live.Clear();
        Time.time = 0;
        Input.touches = new Touch[0];
        PlayerPrefs.DeleteAll();
        Screen.width = 1080;
        Screen.height = 1920;
        Application.platform = RuntimePlatform.Android;
        Application.persistentDataPath = saveFolder;
        Application.targetFrameRate = -1;
        Load("menu");
    }

    /// <summary>
    /// Walks objects in creation order, so of two components of one type the older wins; prefabs
    /// and destroyed objects are not in live.
    /// </summary>
    public static T Find<T>() => GameObject.live.SelectMany(gameObject => gameObject.components).OfType<T>().FirstOrDefault();

    /// <summary>
    /// An array snapshot, so scripts may create or destroy objects while Call walks it.
    /// </summary>
    private static MonoBehaviour[] Behaviours() => GameObject.live.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToArray();

    // Unity calls these by name: the scripts' methods are not overrides.
    private static void Call(MonoBehaviour[] behaviours, string method, params object[] args)
    {
        // GetMethod by name finds public methods only, and a missing method is skipped.
        foreach (MonoBehaviour behaviour in behaviours)
            behaviour.GetType().GetMethod(method)?.Invoke(behaviour, args);
    }

    public void Load(string name)
    {
        int index = System.Array.IndexOf(Levels, name);
        if (index < 0)
            throw new System.ArgumentException("no level " + name);
        // ToArray is needed because Destroy removes each object from live during the loop.
        foreach (GameObject gameObject in GameObject.live.Where(gameObject => !gameObject.kept).ToArray())
            Object.Destroy(gameObject);
        // Taken after the destruction and before the new objects exist, so it holds just the kept
        // behaviours.
        MonoBehaviour[] stayed = Behaviours();
        level = index;
        if (index == 0)
        {
            new GameObject("ScoreSave").AddComponent<ScoreSave>();
            GameObject music = new GameObject("Music");
            music.AddComponent<Music>().b = music;
            myBio bio = new GameObject("Bio").AddComponent<myBio>();
            bio.theWrite = new GameObject("Write").AddComponent<GUIText>();
            bio.theShare = new GameObject("Share").AddComponent<GUIText>();
        }
        else if (index == 1)
        {
            // With the camera at x and y zero, screen pixel (540, 960) maps to world (0, 0).
            Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            GameObject player = new GameObject("Player");
            player.AddComponent<Renderer>();
            player.AddComponent<PlayerCollide>();
            TheCode code = new GameObject("coding").AddComponent<TheCode>();
            code.player = player.transform;
            code.trail = new GameObject("Trail");
            code.trail.AddComponent<TrailRenderer>();
            code.scoreText = new GameObject("Score").AddComponent<GUIText>();
            code.cirlceObs = Prefab("circle");
            code.longObs = Prefab("long");
            code.longObs2 = Prefab("long2");
            code.spinObs = Prefab("spinner");
            code.evilObs = Prefab("evil");
            code.xSpeed = 0.2f;
            code.circleIncreaseRate = 0.05f;
        }
        // Survivors get OnLevelWasLoaded with the index; new behaviours get Awake, all before any
        // Start.
        Call(stayed, "OnLevelWasLoaded", index);
        MonoBehaviour[] fresh = Behaviours().Except(stayed).ToArray();
        Call(fresh, "Awake");
        Call(fresh, "Start");
    }

    // A prefab is an object outside the level: Find does not return it.
    private static Transform Prefab(string name)
    {
        // The constructor added it to live; removing it keeps it out of Load's destruction,
        // Behaviours and State's clone count.
        GameObject prefab = new GameObject(name);
        GameObject.live.Remove(prefab);
        return prefab.transform;
    }

    // A level asked for with Application.LoadLevel is loaded at the end of the frame.
    private void LoadAsked()
    {
        // Cleared before loading, so a level asked for during the new level's Awake or Start waits
        // for the next frame or hit.
        string name = Application.levelToLoad;
        Application.levelToLoad = null;
        if (name != null)
            Load(name);
    }

    public void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
        {
            // Each frame adds 1/60 s before Update, so 90 frames make 1.5 s; an asked-for level
            // loads only after every Update has run.
            Time.time += 1f / 60;
            Call(Behaviours(), "Update");
            LoadAsked();
        }
    }

    // The touch is held until the next touch or release.
    public void Touch(float x, float y, TouchPhase phase)
    {
        // The phase is held too: a Began touch still reads Began on later frames.
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
    }

    public void Release()
    {
        Input.touches = new Touch[0];
    }

    // The player touches an object named name.
    public void Hit(string name)
    {
        (Find<PlayerCollide>() ?? throw new System.InvalidOperationException("no player in this level")).OnCollisionEnter2D(new Collision2D { gameObject = new GameObject(name) });
        // Loading here lets a crash reach gameover without a frame; the hit object stays live
        // until the next load destroys it.
        LoadAsked();
    }

    public string State()
    {
        string state = $"level={Levels[level]} time={Time.time:0.00} score={Find<ScoreSave>()?.theScore}";
        TheCode code = Find<TheCode>();
        if (code != null)
        {
            string boost = code.isTenFast ? "10" : code.isThirtyFast ? "30" : "none";
            // Counts objects named with Instantiate's (Clone) suffix.
            int clones = GameObject.live.Count(gameObject => gameObject.name.EndsWith("(Clone)"));
            state += $" player=({code.player.position.x:0.00},{code.player.position.y:0.00}) alpha={code.player.GetComponent<Renderer>().material.color.a}"
                + $" text=\"{code.scoreText.text}\" xSpeed={code.xSpeed} boost={boost} obstacles={clones}";
        }
        myBio bio = Find<myBio>();
        if (bio != null)
            state += $" credits=\"{bio.theWrite.text.Replace("\n", "\\n")}\" fontSizes={bio.theWrite.fontSize}/{bio.theShare.fontSize}";
        foreach (string key in new[] { "endTime", "hereScore" }.Where(PlayerPrefs.HasKey))
            state += $" {key}={PlayerPrefs.GetInt(key)}";
        Music music = Find<Music>();
        return state + " music=" + (music != null && !music.b.destroyed ? "alive" : "gone");
    }
}
