// One test a job of ../shared/jobs.md, through the levels that the example's Engine builds, then the
// branches that the jobs rest on. The engine's state is static, so the tests run one at a time.
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each new Engine resets the scene, time, touches and PlayerPrefs, but not UnityEngine.Random,
/// which only the spawn test seeds.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own empty save folder,
    /// passed to the engine as persistentDataPath.
    /// </summary>
    private readonly string save = Directory.CreateTempSubdirectory().FullName;

    private Engine Game()
    {
        Engine engine = new Engine(save);
        engine.Load("game");
        return engine;
    }

    private static TheCode Code => Engine.Find<TheCode>();

    private static int Score
    {
        get => Engine.Find<ScoreSave>().theScore;
        set => Engine.Find<ScoreSave>().theScore = value;
    }

    /// <summary>
    /// Reads the private interv field by reflection; if the field is renamed, GetField returns null
    /// and the test throws.
    /// </summary>
    private static float Interv => (float)typeof(TheCode).GetField("interv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Code);

    private static float Alpha(Component component) => component.GetComponent<Renderer>().material.color.a;

    private static GameObject[] Clones() => GameObject.live.Where(gameObject => gameObject.name.EndsWith("(Clone)")).ToArray();

    private static void AssertPlayerAt(float x, float y)
    {
        Assert.Equal(x, Code.player.position.x, 3);
        Assert.Equal(y, Code.player.position.y, 3);
    }

    /// <summary>
    /// Writes a charge count with BinaryFormatter into the save folder; Stored reads the game's
    /// rewritten file back the same way.
    /// </summary>
    private void Store(string file, int count)
    {
        using FileStream stream = File.Create(Path.Combine(save, file));
        new BinaryFormatter().Serialize(stream, count);
    }

    private int Stored(string file)
    {
        using FileStream stream = File.OpenRead(Path.Combine(save, file));
        return (int)new BinaryFormatter().Deserialize(stream);
    }

    [Fact]
    public void MusicObjectSurvivesLevelLoads()
    {
        Engine engine = new Engine(save);
        Music music = Engine.Find<Music>();
        myBio bio = Engine.Find<myBio>();
        engine.Load("game");
        Assert.False(music.b.destroyed);
        Assert.True(bio.gameObject.destroyed);
    }

    [Fact]
    public void ScoreIsResetByTheGameLevelOnly()
    {
        Engine engine = Game();
        ScoreSave keeper = Engine.Find<ScoreSave>();
        keeper.theScore = 7;
        engine.Load("gameover");
        Assert.False(keeper.destroyed);
        Assert.Equal(7, keeper.theScore);
        engine.Load("game");
        Assert.Equal(0, keeper.theScore);
    }

    [Fact]
    public void MenuShowsCredits()
    {
        new Engine(save);
        myBio bio = Engine.Find<myBio>();
        Assert.Equal("devhome.example\ntwitter.com/devhome", bio.theWrite.text);
        Assert.Equal(16, bio.theWrite.fontSize);
        Assert.Equal(16, bio.theShare.fontSize);
    }

    [Fact]
    public void GameStartPlacesPlayerAndScore()
    {
        Game();
        // -1.40625 is half the left edge: with orthographicSize 5 a pixel is 10/1920 world units,
        // so 540 pixels are 2.8125.
        AssertPlayerAt(-1.40625f, 0);
        Assert.Equal("Score: 0", Code.scoreText.text);
        Assert.Equal(37, Code.scoreText.fontSize);
        PlayerCollide collide = Engine.Find<PlayerCollide>();
        Assert.Same(Code, collide.TheCode);
        Assert.Same(Engine.Find<ScoreSave>(), collide.ScoreSave);
    }

    [Fact]
    public void SaveFolderAndFrameRateFollowThePlatform()
    {
        Store("tenAmount.dat", 1);
        Engine engine = new Engine(save);
        // Set after the constructor, which resets the platform to Android, and before the game
        // level's Awake and Start read it.
        Application.platform = RuntimePlatform.IPhonePlayer;
        engine.Load("game");
        Assert.Equal(60, Application.targetFrameRate);
        engine.Hit("10ScoreBoost");
        Assert.True(Code.isTenFast);
        // The first boost spent the stored charge, so it is written again; the new engine also
        // sets targetFrameRate back to -1.
        Store("tenAmount.dat", 1);
        engine = new Engine(save);
        Application.platform = RuntimePlatform.LinuxPlayer;
        engine.Load("game");
        engine.Hit("10ScoreBoost");
        Assert.False(Code.isTenFast);
        Assert.Equal(-1, Application.targetFrameRate);
    }

    [Fact]
    public void TouchMovesThePlayerToTheLastTouch()
    {
        Engine engine = Game();
        engine.Touch(540, 960, TouchPhase.Began);
        engine.Frames(1);
        AssertPlayerAt(0, 0);
        // Of two moved touches the second decides: 270 and 480 pixels from the centre times
        // 10/1920 give (1.40625, 2.5).
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved }, new Touch { position = new Vector2(810, 1440), phase = TouchPhase.Moved } };
        engine.Frames(1);
        AssertPlayerAt(1.40625f, 2.5f);
    }

    [Fact]
    public void StationaryTouchLeavesThePlayer()
    {
        Engine engine = Game();
        engine.Touch(540, 960, TouchPhase.Stationary);
        engine.Frames(1);
        AssertPlayerAt(-1.40625f, 0);
    }

    [Fact]
    public void ObstacleSpawnsAtTheRightEdgeAfterTheInterval()
    {
        Engine engine = Game();
        // Seeded after the level's Start has run, so only the random draws during the frames below
        // follow seed 1.
        UnityEngine.Random.InitState(1);
        // At 1/60 s a frame, 89 frames are about 1.483 s and 91 about 1.517 s, bracketing the 1.5
        // s mark without resting on float rounding.
        engine.Frames(89);
        Assert.Empty(Clones());
        engine.Frames(2);
        GameObject clone = Assert.Single(Clones());
        Assert.Contains(clone.name, new[] { "circle(Clone)", "long(Clone)", "long2(Clone)", "spinner(Clone)", "evil(Clone)" });
        // 2.8125 is the screen's right edge in world units, so the obstacle starts out of view.
        Assert.True(clone.transform.position.x > 2.8125f);
    }

    [Fact]
    public void ObstaclesMoveAndScoreOncePassed()
    {
        Engine engine = Game();
        Code.createObs2();
        Transform log = Clones().Last().transform;
        Code.createObs5();
        Transform evil = Clones().Last().transform;
        float logX = log.position.x, evilX = evil.position.x;
        engine.Frames(16);
        // The log moves xSpeed, 0.2, each frame; the evil obstacle moves 0.08 for sixteen frames,
        // then 3 on the seventeenth.
        Assert.Equal(logX - 16 * 0.2f, log.position.x, 3);
        Assert.Equal(evilX - 16 * 0.08f, evil.position.x, 3);
        evilX = evil.position.x;
        engine.Frames(1);
        Assert.Equal(evilX - 3, evil.position.x, 3);
        engine.Frames(40);
        // After forty more frames both are destroyed and each has scored one point.
        Assert.True(log.gameObject.destroyed && evil.gameObject.destroyed);
        Assert.Equal(2, Score);
        Assert.Equal("Score: 2", Code.scoreText.text);
    }

    [Fact]
    public void EachCircleKeepsItsOwnDirection()
    {
        Game();
        Code.createObs1();
        Transform first = Clones().Last().transform;
        for (int frame = 0; frame < 20; frame++)
            Code.incDecCircle();
        Code.createObs1();
        Transform second = Clones().Last().transform;
        float last = second.localScale.x;
        bool? growing = null;
        while (!second.gameObject.destroyed)
        {
            Code.incDecCircle();
            bool nowGrowing = second.localScale.x > last;
            if (growing != null && nowGrowing != growing)
                Assert.True(last >= 2 || last <= 1, $"turned at scale {last}");
            growing = nowGrowing;
            last = second.localScale.x;
        }
        Assert.True(first.gameObject.destroyed);
        Assert.Equal(2, Score);
    }

    [Fact]
    public void DifficultyFollowsThePointsGained()
    {
        Engine engine = Game();
        // Each row sets the score and runs one frame: speed and interval change once the score
        // passes 5, 10 and 14, so 11 gives 0.25 and 1.2.
        foreach ((int score, float speed, float interv) in new[] { (5, 0.2f, 1.5f), (6, 0.2f, 1.4f), (10, 0.2f, 1.4f), (11, 0.25f, 1.2f), (14, 0.25f, 1.2f), (15, 0.3f, 1.1f) })
        {
            Score = score;
            engine.Frames(1);
            Assert.Equal(speed, Code.xSpeed);
            Assert.Equal(interv, Interv);
        }
    }

    [Fact]
    public void TenBoostSpendsAChargeIgnoresCrashesAndEndsAfterTenPoints()
    {
        Store("tenAmount.dat", 2);
        Engine engine = Game();
        // Touching the centre first moves the player to (0, 0), so the boost's end can be seen
        // moving it back to the start.
        engine.Touch(540, 960, TouchPhase.Began);
        engine.Frames(1);
        engine.Release();
        engine.Hit("10ScoreBoost");
        Assert.Equal(1, Stored("tenAmount.dat"));
        Assert.Equal(0.4f, Alpha(Code.player));
        Assert.Equal(0.4f, Alpha(Code.trail.transform));
        Assert.Equal(3f, Code.xSpeed);
        Assert.Equal(0.5f, Interv);
        engine.Hit("wall");
        Assert.Equal(1, engine.level);
        // The boost began at score 0: 9 still counts as boosted, while 10 ends it, restoring alpha
        // 1 and the start position.
        Score = 9;
        engine.Frames(1);
        Assert.True(Code.isTenFast);
        Assert.Equal(3f, Code.xSpeed);
        Score = 10;
        engine.Frames(1);
        Assert.False(Code.isTenFast);
        Assert.Equal(1f, Alpha(Code.player));
        Assert.Equal(1f, Alpha(Code.trail.transform));
        AssertPlayerAt(-1.40625f, 0);
        // The last charge starts a boost at score 10; the test expects the two logs' points over
        // five frames to reach ten gained and end it.
        engine.Hit("10ScoreBoost");
        Score = 19;
        Code.createObs2();
        Code.createObs2();
        engine.Frames(5);
        Assert.False(Code.isTenFast);
    }

    [Fact]
    public void ThirtyBoostIsFasterAndLastsThirtyPoints()
    {
        Store("thirtyAmount.dat", 1);
        Engine engine = Game();
        engine.Hit("30ScoreBoost");
        // The charge file is rewritten with one fewer; the thirty boost doubles the ten boost's
        // speed and halves its interval.
        Assert.Equal(0, Stored("thirtyAmount.dat"));
        Assert.Equal(6f, Code.xSpeed);
        Assert.Equal(0.25f, Interv);
        Score = 10;
        engine.Frames(1);
        Assert.True(Code.isThirtyFast);
        Score = 30;
        engine.Frames(1);
        Assert.False(Code.isThirtyFast);
        Assert.Equal(1f, Alpha(Code.player));
    }

    [Fact]
    public void BoostWithoutAChargeDoesNothing()
    {
        Engine engine = Game();
        engine.Hit("10ScoreBoost");
        engine.Hit("30ScoreBoost");
        Assert.False(Code.isTenFast || Code.isThirtyFast);
        Assert.Equal(1f, Alpha(Code.player));
        Assert.Equal(0.2f, Code.xSpeed);
        Assert.Empty(Directory.GetFiles(save));
    }

    [Fact]
    public void CrashStoresTimeAndScoreAndLoadsGameover()
    {
        Engine engine = Game();
        // 150 frames are 2.5 s, which the crash stores as endTime 2.
        engine.Frames(150);
        Score = 4;
        engine.Hit("wall");
        Assert.Equal(2, engine.level);
        Assert.Equal(2, PlayerPrefs.GetInt("endTime"));
        Assert.Equal(4, PlayerPrefs.GetInt("hereScore"));
        Assert.Equal(4, Score);
    }
}
