/*
 * A small Unity game in which the player follows a finger while obstacles spawn at the mirrored
 * camera edge and slide toward decreasing x. TheCode spawns and moves the obstacles each frame. It
 * adds one point to the shared ScoreSave whenever an obstacle passes camPos.x, and then destroys
 * it. PlayerCollide sends boost pickups to TheCode's speedUp methods, and any other contact
 * outside a boost saves the time and score to PlayerPrefs and loads the "gameover" scene. A boost
 * spends one count kept in a binary file and speeds everything up until the score gained since it
 * began reaches 10 or 30.
 */
using System;

[Serializable]
public class Music : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Object that Awake marks to outlive scene loads.
    /// </summary>
    public UnityEngine.GameObject b;
    
    public Music() :  base()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Awake()
    {
        // The object in b is kept alive, not this component's own object unless b is that object.
        UnityEngine.Object.DontDestroyOnLoad(this.b);
    }
    
    public virtual void Main()
    {
    }
}
[Serializable]
public class PlayerCollide : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject ScoreSaveObj;
    
    public ScoreSave ScoreSave;
    
    public TheCode TheCode;
    
    public PlayerCollide() :  base()
    {
    }
    
    public virtual void Start()
    {
        // Both lookups go by object name, so objects called "ScoreSave" and "coding" must exist in
        // the scene when Start runs; the string form of GetComponent returns a plain Component,
        // hence the casts.
        this.ScoreSaveObj = UnityEngine.GameObject.Find("ScoreSave");
        this.ScoreSave = ((ScoreSave)(this.ScoreSaveObj.GetComponent("ScoreSave")));
        this.TheCode = ((TheCode)(UnityEngine.GameObject.Find("coding").GetComponent("TheCode")));
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter2D(UnityEngine.Collision2D col)
    {
        // Pickups are recognised only by exact object name, so a renamed or instantiated copy such
        // as "10ScoreBoost(Clone)" would fall through to the obstacle branch.
        if(col.gameObject.name.Equals("10ScoreBoost"))
        {
            this.TheCode.speedUp10();
        }
        else
        {
            if(col.gameObject.name.Equals("30ScoreBoost"))
            {
                this.TheCode.speedUp30();
            }
            else
            {
                // When this line is reached the two name checks already hold, so the boost flags
                // decide: while either flag is set, hitting anything does nothing.
                if((((!col.gameObject.name.Equals("10ScoreBoost") && !col.gameObject.name.Equals("30ScoreBoost")) && !this.TheCode.isTenFast) && !this.TheCode.isThirtyFast))
                {
                    UnityEngine.Debug.Log(col.gameObject.name);
                    // Time.time counts seconds since the application started, truncated here to
                    // whole seconds.
                    UnityEngine.PlayerPrefs.SetInt("endTime", ((int)(UnityEngine.Time.time)));
                    // The score is copied to PlayerPrefs before the scene changes, so the gameover
                    // scene can read it under "hereScore".
                    UnityEngine.PlayerPrefs.SetInt("hereScore", this.ScoreSave.theScore);
                    UnityEngine.Application.LoadLevel("gameover");
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
[Serializable]
public class ScoreSave : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Running score that TheCode's movers raise by one per obstacle passed; PlayerCollide and
    /// TheCode both hold this same component.
    /// </summary>
    public int theScore;
    
    public ScoreSave() :  base()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Awake()
    {
        // Keeping this component alive across loads is what lets the score carry into later
        // scenes.
        UnityEngine.Object.DontDestroyOnLoad(this);
    }
    
    public virtual void OnLevelWasLoaded(int level)
    {
        // Only loading scene index 1 clears the score; every other load keeps it.
        if((level == 1))
        {
            this.theScore = 0;
        }
    }
    
    public virtual void Main()
    {
    }
}
[Serializable]
public class TheCode : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Player transform, moved by touch and by the boost start and end logic.
    /// </summary>
    public UnityEngine.Transform player;
    
    /// <summary>
    /// Prefab cloned by createObs2; longObs2 below is cloned by createObs3.
    /// </summary>
    public UnityEngine.Transform longObs;
    
    public UnityEngine.Transform longObs2;
    
    /// <summary>
    /// Prefab for createObs1; its clones grow and shrink in incDecCircle.
    /// </summary>
    public UnityEngine.Transform cirlceObs;
    
    /// <summary>
    /// Prefab for createObs4; evilObs is the prefab for createObs5.
    /// </summary>
    public UnityEngine.Transform spinObs;
    
    public UnityEngine.Transform evilObs;
    
    public UnityEngine.Transform bgCity;
    
    public UnityEngine.GUIText scoreText;
    
    /// <summary>
    /// Amount added to or removed from a circle's x and y scale every frame.
    /// </summary>
    public float circleIncreaseRate;
    
    /// <summary>
    /// World units per frame that moveObs, spinObsTac and incDecCircle subtract from x; moveEvil
    /// uses its own speeds instead.
    /// </summary>
    public float xSpeed;
    
    public ScoreSave ScoreSave;
    
    public UnityEngine.GameObject ScoreSaveObj;
    
    public UnityEngine.GameObject trail;
    
    /// <summary>
    /// Screen-to-world conversion of the camera position, made once in Start; its x is the line
    /// obstacles must pass to score, and its negation is roughly where they spawn.
    /// </summary>
    private UnityEngine.Vector3 camPos;
    
    /// <summary>
    /// Time.time of the last spawn; Update compares it with interv.
    /// </summary>
    private float objCreateTime;
    
    /// <summary>
    /// Holds createObs2 and createObs3 clones. Every list here only grows in this class, so index i
    /// of circleIncrease stays matched to circle i, and index i of evilMoveSpeed to evil obstacle
    /// i.
    /// </summary>
    private UnityScript.Lang.Array objects;
    
    /// <summary>
    /// Written by every createObs method just before it positions its clone.
    /// </summary>
    private UnityEngine.Vector3 obsSize;
    
    private UnityScript.Lang.Array circleObs;
    
    private UnityScript.Lang.Array circleIncrease;
    
    private UnityScript.Lang.Array objectSpin;
    
    private UnityScript.Lang.Array evilObsT;
    
    /// <summary>
    /// Seconds between spawns; the constructor starts it at 1.5 and Update and the speedUp methods
    /// change it.
    /// </summary>
    private float interv;
    
    private UnityScript.Lang.Array evilMoveSpeed;
    
    /// <summary>
    /// When true, Start leaves the player where it is and both speedUp methods run even with no
    /// counts left.
    /// </summary>
    private bool TheBug;
    
    /// <summary>
    /// Boost counts read from tenAmount.dat and thirtyAmount.dat in Start.
    /// </summary>
    private int tenAmount;
    
    private int thirtyAmount;
    
    /// <summary>
    /// Public so PlayerCollide can ignore collisions while a boost runs.
    /// </summary>
    public bool isTenFast;
    
    public bool isThirtyFast;
    
    /// <summary>
    /// Score when the last boost began. It stays 0 until a boost is used, so before that the speed
    /// tiers in Update follow the total score.
    /// </summary>
    private int scoreBeforeStart;
    
    /// <summary>
    /// Set only on Android and iPhone; loadAmount and the speedUp methods build file paths from it.
    /// </summary>
    private object savePath;
    
    public TheCode() :  base()
    {
        this.objects = new UnityScript.Lang.Array();
        this.circleObs = new UnityScript.Lang.Array();
        this.circleIncrease = new UnityScript.Lang.Array();
        this.objectSpin = new UnityScript.Lang.Array();
        this.evilObsT = new UnityScript.Lang.Array();
        this.interv = 1.5f;
        this.evilMoveSpeed = new UnityScript.Lang.Array();
    }
    
    public virtual void Start()
    {
        this.updateTheme();
        // Frame rate matters because every speed here is in units per frame, not per second.
        if((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android))
        {
            this.savePath = UnityEngine.Application.persistentDataPath;
        }
        else
        {
            if((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer))
            {
                UnityEngine.Application.targetFrameRate = 60;
                // On iPhone a fixed part of the data path is replaced so the files go in a
                // different folder.
                this.savePath = UnityEngine.Application.persistentDataPath.Replace("polygonstrike.app/Data", "Documents");
            }
        }
        // Counts are loaded before any pickup can call speedUp10 or speedUp30.
        this.tenAmount = this.loadAmount("/tenAmount.dat");
        this.thirtyAmount = this.loadAmount("/thirtyAmount.dat");
        this.ScoreSaveObj = UnityEngine.GameObject.Find("ScoreSave");
        this.ScoreSave = ((ScoreSave)(this.ScoreSaveObj.GetComponent("ScoreSave")));
        this.camPos = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Camera.main.transform.localPosition.x, UnityEngine.Camera.main.transform.localPosition.y, 0));
        if(!this.TheBug)
        {
            UnityEngine.Vector3 startPosition = this.player.position;
            // Places the player halfway between the world origin and camPos.x; with camPos.x at
            // -8, the player starts at x -4, y 0.
            startPosition.x = (this.camPos.x / 2);
            startPosition.y = 0;
            this.player.position = startPosition;
        }
        this.scoreText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Score: ", this.ScoreSave.theScore.ToString());
        // Font size is 3.5% of screen width, so a 1080-pixel-wide screen gives size 37.
        this.scoreText.fontSize = ((int)((UnityEngine.Screen.width * 0.035f)));
    }
    
    public virtual void updateTheme()
    {
    }
    
    /// <summary>
    /// Reads back a boost count that speedUp10 or speedUp30 wrote under savePath. No file, no charge.
    /// </summary>
    public virtual int loadAmount(string fileName)
    {
        // The file names passed in start with "/", so they join straight onto savePath.
        string path = Boo.Lang.Runtime.RuntimeServices.op_Addition(this.savePath, fileName);
        if(!System.IO.File.Exists(path))
        {
            return 0;
        }
        System.IO.FileStream file = System.IO.File.Open(path, System.IO.FileMode.Open);
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // The file must hold a boxed int, which is what the speedUp methods serialize.
        int amount = ((int)(formatter.Deserialize(file)));
        file.Close();
        return amount;
    }
    
    public virtual void Update()
    {
        // Clears the z component of the player's rotation quaternion every frame, before any
        // movement runs.
        UnityEngine.Quaternion playerRotation = this.player.rotation;
        playerRotation.z = 0;
        this.player.rotation = playerRotation;
        // A boost ends once the score gained since it started reaches 10 (or 30 below). Obstacles
        // that pass in the same frame can carry the count past that value.
        if((this.isTenFast && ((this.ScoreSave.theScore - this.scoreBeforeStart) >= 10)))
        {
            // Ending a boost makes the player and trail opaque again and moves the player back to
            // its Start position. xSpeed and interv are not reset here, because the flags are now
            // false and the tier block at the end of Update resets them in this same frame.
            this.isTenFast = false;
            UnityEngine.Color playerColor = this.player.GetComponent<UnityEngine.Renderer>().material.color;
            playerColor.a = 1f;
            this.player.GetComponent<UnityEngine.Renderer>().material.color = playerColor;
            UnityEngine.Color trailColor = this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color;
            trailColor.a = 1f;
            this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color = trailColor;
            UnityEngine.Quaternion resetRotation = this.player.rotation;
            resetRotation.z = 0;
            this.player.rotation = resetRotation;
            UnityEngine.Vector3 resetPosition = this.player.position;
            resetPosition.x = (this.camPos.x / 2);
            resetPosition.y = 0;
            this.player.position = resetPosition;
        }
        else
        {
            // Same ending as the 10-point boost; the else means only one boost can end in a single
            // frame.
            if((this.isThirtyFast && ((this.ScoreSave.theScore - this.scoreBeforeStart) >= 30)))
            {
                this.isThirtyFast = false;
                UnityEngine.Color playerColor = this.player.GetComponent<UnityEngine.Renderer>().material.color;
                playerColor.a = 1f;
                this.player.GetComponent<UnityEngine.Renderer>().material.color = playerColor;
                UnityEngine.Color trailColor = this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color;
                trailColor.a = 1f;
                this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color = trailColor;
                UnityEngine.Quaternion resetRotation = this.player.rotation;
                resetRotation.z = 0;
                this.player.rotation = resetRotation;
                UnityEngine.Vector3 resetPosition = this.player.position;
                resetPosition.x = (this.camPos.x / 2);
                resetPosition.y = 0;
                this.player.position = resetPosition;
            }
        }
        if((UnityEngine.Input.touchCount > 0))
        {
            // With several fingers down, only the last touch in the list steers.
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch((UnityEngine.Input.touchCount - 1));
            // A finger held still (Stationary) leaves the player where it is.
            if(((touch.phase == UnityEngine.TouchPhase.Began) || (touch.phase == UnityEngine.TouchPhase.Moved)))
            {
                // Only x and y are copied, so the player keeps its own z.
                UnityEngine.Vector3 touchPosition = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(touch.position.x, touch.position.y, 0));
                UnityEngine.Vector3 playerPosition = this.player.position;
                playerPosition.x = touchPosition.x;
                playerPosition.y = touchPosition.y;
                this.player.position = playerPosition;
            }
        }
        // Spawns when more than interv seconds have passed. objCreateTime starts at 0 and
        // Time.time counts from application start, so after a scene reload the first frame spawns
        // at once.
        if((!((UnityEngine.Time.time - this.objCreateTime) <= this.interv)))
        {
            this.theDecide();
        }
        // Each mover scores and destroys its own group, with its own margin past camPos.x: 2.5 for
        // objects, 4 for spin, 2 for circles and 1.5 for evil obstacles.
        this.moveObs();
        this.spinObsTac();
        this.incDecCircle();
        this.moveEvil();
        // Outside a boost, the points gained since scoreBeforeStart choose the tier: 0 to 5 gives
        // 0.2 and 1.5 s, 6 to 10 gives 0.2 and 1.4 s, 11 to 14 gives 0.25 and 1.2 s, and 15 or
        // more gives 0.3 and 1.1 s. A score of 12 with no boost yet used gives 0.25 and 1.2 s.
        if((!this.isTenFast && !this.isThirtyFast))
        {
            int scoreGained = (this.ScoreSave.theScore - this.scoreBeforeStart);
            if(((scoreGained > 5) && (scoreGained < 11))) {
                this.xSpeed = 0.2f;
                this.interv = 1.4f;
            } else {
                if(((scoreGained > 10) && (scoreGained < 15))) {
                    this.xSpeed = 0.25f;
                    this.interv = 1.2f;
                } else {
                    if((scoreGained > 14)) {
                        this.xSpeed = 0.3f;
                        this.interv = 1.1f;
                    }
                    else
                    {
                        this.xSpeed = 0.2f;
                        this.interv = 1.5f;
                    }
                }
            }
        }
    }
    
    public virtual void theDecide()
    {
        // Range with int arguments excludes 5, so choices are 0 to 4, each with a 1 in 5 chance.
        int choice = UnityEngine.Random.Range(0, 5);
        if((choice == 0))
        {
            this.createObs1();
            this.objCreateTime = UnityEngine.Time.time;
        }
        else
        {
            if((choice == 1))
            {
                this.createObs2();
                this.objCreateTime = UnityEngine.Time.time;
            }
            else
            {
                if((choice == 2))
                {
                    this.createObs3();
                    this.objCreateTime = UnityEngine.Time.time;
                }
                else
                {
                    if((choice == 3))
                    {
                        // Choices 3 and 4 spawn only with a 1 in 2 or 1 in 3 chance and otherwise
                        // call theDecide again. A call spawns with chance 23/30, so the final odds
                        // are 6/23 each for createObs1 to createObs3, 3/23 for createObs4 and 2/23
                        // for createObs5.
                        if((UnityEngine.Random.Range(0, 2) == 0))
                        {
                            this.createObs4();
                            // objCreateTime is set only where something spawns.
                            this.objCreateTime = UnityEngine.Time.time;
                        }
                        else
                        {
                            this.theDecide();
                        }
                    }
                    else
                    {
                        if((choice == 4))
                        {
                            if((UnityEngine.Random.Range(0, 3) == 0))
                            {
                                this.createObs5();
                                this.objCreateTime = UnityEngine.Time.time;
                            }
                            else
                            {
                                this.theDecide();
                            }
                        }
                    }
                }
            }
        }
    }
    
    public virtual void moveEvil()
    {
        for (int index = 0; (index < this.evilObsT.length); ++index)
        {
            if((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.evilObsT[index], null) != true))
            {
                object item = this.evilObsT[index];
                if(!(item is UnityEngine.Transform))
                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.Transform));
                UnityEngine.Transform obstacle = ((UnityEngine.Transform)(item));
                // An evil obstacle creeps at its starting 0.08 per frame until x drops below
                // -camPos.x/1.5, then moves 3 per frame. With camPos.x at -9 it spawns at 10,
                // crosses 6 after 50 frames, then speeds up.
                if((obstacle.position.x < (((this.camPos.x * -1)) / 1.5f))) {
                    this.evilMoveSpeed[index] = 3;
                }
                // Boost speed changes never reach this group, since it reads its own list rather
                // than xSpeed.
                float moveSpeed = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.evilMoveSpeed[index]);
                UnityEngine.Vector3 position = obstacle.position;
                position.x = (position.x - moveSpeed);
                obstacle.position = position;
                if((((obstacle.position.x + obstacle.localScale.x) + 1.5f) < this.camPos.x))
                {
                    this.ScoreSave.theScore = (this.ScoreSave.theScore + 1);
                    this.scoreText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Score: ", this.ScoreSave.theScore.ToString());
                    UnityEngine.Object.Destroy(obstacle.gameObject);
                }
            }
        }
    }
    
    public virtual void spinObsTac()
    {
        for (int index = 0; (index < this.objectSpin.length); ++index)
        {
            if((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.objectSpin[index], null) != true))
            {
                object item = this.objectSpin[index];
                if(!(item is UnityEngine.Transform))
                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.Transform));
                UnityEngine.Transform obstacle = ((UnityEngine.Transform)(item));
                UnityEngine.Vector3 position = obstacle.position;
                position.x = (position.x - this.xSpeed);
                obstacle.position = position;
                // Spin obstacles need a 4-unit margin past camPos.x before they score.
                if((((obstacle.position.x + obstacle.localScale.x) + 4) < this.camPos.x))
                {
                    this.ScoreSave.theScore = (this.ScoreSave.theScore + 1);
                    this.scoreText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Score: ", this.ScoreSave.theScore.ToString());
                    UnityEngine.Object.Destroy(obstacle.gameObject);
                }
            }
        }
    }
    
    public virtual void moveObs()
    {
        for (int index = 0; (index < this.objects.length); ++index)
        {
            if((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.objects[index], null) != true))
            {
                object item = this.objects[index];
                if(!(item is UnityEngine.Transform))
                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.Transform));
                UnityEngine.Transform obstacle = ((UnityEngine.Transform)(item));
                UnityEngine.Vector3 position = obstacle.position;
                position.x = (position.x - this.xSpeed);
                obstacle.position = position;
                if((((obstacle.position.x + obstacle.localScale.x) + 2.5f) < this.camPos.x))
                {
                    // Destroying the object leaves its entry in objects; the check above guards
                    // later frames.
                    this.ScoreSave.theScore = (this.ScoreSave.theScore + 1);
                    this.scoreText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Score: ", this.ScoreSave.theScore.ToString());
                    UnityEngine.Object.Destroy(obstacle.gameObject);
                }
            }
        }
    }
    
    public virtual void incDecCircle()
    {
        for (int index = 0; (index < this.circleObs.length); ++index)
        {
            if((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.circleObs[index], null) != true))
            {
                object item = this.circleObs[index];
                if(!(item is UnityEngine.Transform))
                    item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(UnityEngine.Transform));
                UnityEngine.Transform circle = ((UnityEngine.Transform)(item));
                UnityEngine.Vector3 position = circle.position;
                position.x = (position.x - this.xSpeed);
                circle.position = position;
                UnityEngine.Vector3 scale = circle.localScale;
                // Each circle keeps its own grow or shrink flag at the same index in
                // circleIncrease.
                if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(this.circleIncrease[index], true))
                {
                    scale.x = (scale.x + this.circleIncreaseRate);
                    scale.y = (scale.y + this.circleIncreaseRate);
                }
                else
                {
                    scale.x = (scale.x - this.circleIncreaseRate);
                    scale.y = (scale.y - this.circleIncreaseRate);
                }
                circle.localScale = scale;
                // Only the x scale is tested; y changes by the same amount. With rate 0.05, a
                // scale of 1.95 grows to 2.0 and the circle starts to shrink; at 1.0 or below it
                // grows again.
                if((circle.localScale.x >= 2f))
                {
                    this.circleIncrease[index] = false;
                }
                else
                {
                    if((circle.localScale.x <= 1f))
                    {
                        this.circleIncrease[index] = true;
                    }
                }
                // Scoring uses the current, changing scale, so a circle that is growing scores
                // slightly later.
                if((((circle.position.x + circle.localScale.x) + 2) < this.camPos.x))
                {
                    this.ScoreSave.theScore = (this.ScoreSave.theScore + 1);
                    this.scoreText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("Score: ", this.ScoreSave.theScore.ToString());
                    UnityEngine.Object.Destroy(circle.gameObject);
                }
            }
        }
    }
    
    public virtual void createObs1()
    {
        UnityEngine.Transform obstacle = UnityEngine.Object.Instantiate<UnityEngine.Transform>(this.cirlceObs);
        // The prefab's scale is converted as if it were a screen point, and the result serves as
        // the clone's size in the lines below.
        this.obsSize = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(obstacle.localScale.x, obstacle.localScale.y, 0));
        obstacle.position = (this.camPos * -1);
        UnityEngine.Vector3 position = obstacle.position;
        position.z = 0;
        // Starts at the negated camera point, then moves left by half the size and up by the full
        // size. One of six offsets, picked evenly, is then subtracted from y.
        position.x = (position.x - (this.obsSize.x / 2));
        position.y = (position.y + this.obsSize.y);
        float[] offsets = new float[]{-4f, 3f, -2.5f, 1f, 1.8f, -2f};
        int offsetIndex = UnityEngine.Random.Range(0, 6);
        position.y = (position.y - offsets[offsetIndex]);
        obstacle.position = position;
        this.circleObs.Add(obstacle);
        // New circles always start by growing.
        this.circleIncrease.Add(true);
    }
    
    public virtual void createObs2()
    {
        UnityEngine.Transform obstacle = UnityEngine.Object.Instantiate<UnityEngine.Transform>(this.longObs);
        this.obsSize = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(obstacle.localScale.x, obstacle.localScale.y, 0));
        obstacle.position = (this.camPos * -1);
        UnityEngine.Vector3 position = obstacle.position;
        position.z = 0;
        position.x = (position.x - (this.obsSize.x / 2));
        float[] offsets = new float[]{4f, 3f, -2.5f, 1f, 1.8f, -2f};
        int offsetIndex = UnityEngine.Random.Range(0, 6);
        // y comes from the negated camera y minus an offset; with camPos.y at -5 and offset 3, y
        // is 2.
        position.y = ((this.camPos.y * -1) - offsets[offsetIndex]);
        obstacle.position = position;
        this.objects.Add(obstacle);
    }
    
    public virtual void createObs3()
    {
        UnityEngine.Transform obstacle = UnityEngine.Object.Instantiate<UnityEngine.Transform>(this.longObs2);
        this.obsSize = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(obstacle.localScale.x, obstacle.localScale.y, 0));
        obstacle.position = this.camPos;
        UnityEngine.Vector3 position = obstacle.position;
        position.z = 0;
        // Mirrors createObs2: x is set the same way, but y is camPos.y plus an offset instead of
        // its negation minus one.
        position.x = ((this.camPos.x * -1) - (this.obsSize.x / 2));
        float[] offsets = new float[]{4f, 3f, -2.5f, 1f, 1.8f, -2f};
        int offsetIndex = UnityEngine.Random.Range(0, 6);
        position.y = (this.camPos.y + offsets[offsetIndex]);
        obstacle.position = position;
        this.objects.Add(obstacle);
    }
    
    public virtual void createObs4()
    {
        UnityEngine.Transform obstacle = UnityEngine.Object.Instantiate<UnityEngine.Transform>(this.spinObs);
        this.obsSize = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(obstacle.localScale.x, obstacle.localScale.y, 0));
        obstacle.position = this.camPos;
        UnityEngine.Vector3 position = obstacle.position;
        position.z = 0;
        // Unlike the other spawns there is no random offset, so every spin obstacle starts at the
        // same height.
        position.x = ((this.camPos.x * -1) - (this.obsSize.x / 1.5f));
        position.y = ((this.camPos.y * -1) + this.obsSize.y);
        obstacle.position = position;
        this.objectSpin.Add(obstacle);
    }
    
    public virtual void createObs5()
    {
        UnityEngine.Transform obstacle = UnityEngine.Object.Instantiate<UnityEngine.Transform>(this.evilObs);
        this.obsSize = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(obstacle.localScale.x, obstacle.localScale.y, 0));
        obstacle.position = this.camPos;
        UnityEngine.Vector3 position = obstacle.position;
        position.z = 0;
        // Dividing by 0.9 puts these further out than the others: with camPos.x at -9 they start
        // at x 10.
        position.x = ((this.camPos.x * -1) / 0.9f);
        float[] offsets = new float[]{4f, 3f, -2.5f, 1f, 1.8f, -2f};
        int offsetIndex = UnityEngine.Random.Range(0, 6);
        position.y = (((this.camPos.y * -1) + this.obsSize.y) + offsets[offsetIndex]);
        obstacle.position = position;
        this.evilObsT.Add(obstacle);
        // Starting speed, stored at the same index as the obstacle it belongs to.
        this.evilMoveSpeed.Add(0.08f);
    }
    
    public virtual void speedUp10()
    {
        if(((this.tenAmount > 0) || this.TheBug))
        {
            // The lowered count is written at once, and File.Create replaces the old file. When
            // TheBug lets this run at 0, the count goes to -1 and that is saved.
            this.tenAmount = (this.tenAmount - 1);
            System.IO.FileStream file = System.IO.File.Create(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.savePath, "/tenAmount.dat"));
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(file, this.tenAmount);
            file.Close();
            UnityEngine.Color playerColor = this.player.GetComponent<UnityEngine.Renderer>().material.color;
            // Alpha 0.4 shows the boost is running; Update sets it back to 1 when the boost ends.
            playerColor.a = 0.4f;
            this.player.GetComponent<UnityEngine.Renderer>().material.color = playerColor;
            UnityEngine.Color trailColor = this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color;
            trailColor.a = 0.4f;
            this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color = trailColor;
            // Recording the score here lets Update end the boost once 10 more points are gained.
            // While it runs, obstacles move at 3 units per frame and spawn every 0.5 s.
            this.scoreBeforeStart = this.ScoreSave.theScore;
            this.isTenFast = true;
            this.xSpeed = 3f;
            this.interv = 0.5f;
        }
    }
    
    public virtual void speedUp30()
    {
        if(((this.thirtyAmount > 0) || this.TheBug))
        {
            this.thirtyAmount = (this.thirtyAmount - 1);
            System.IO.FileStream file = System.IO.File.Create(Boo.Lang.Runtime.RuntimeServices.op_Addition(this.savePath, "/thirtyAmount.dat"));
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(file, this.thirtyAmount);
            file.Close();
            // Setting scoreBeforeStart again means any boost picked up during another restarts the
            // count from the current score.
            this.scoreBeforeStart = this.ScoreSave.theScore;
            UnityEngine.Color playerColor = this.player.GetComponent<UnityEngine.Renderer>().material.color;
            playerColor.a = 0.4f;
            this.player.GetComponent<UnityEngine.Renderer>().material.color = playerColor;
            UnityEngine.Color trailColor = this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color;
            trailColor.a = 0.4f;
            this.trail.GetComponent<UnityEngine.TrailRenderer>().material.color = trailColor;
            // Twice the 10-point boost's speed (6 per frame) and half its interval (0.25 s), held
            // until 30 points are gained.
            this.isThirtyFast = true;
            this.xSpeed = 6f;
            this.interv = 0.25f;
        }
    }
    
    public virtual void Main()
    {
    }
}
[Serializable]
public class myBio : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIText theWrite;
    
    public UnityEngine.GUIText theShare;
    
    public myBio() :  base()
    {
    }
    
    public virtual void Start()
    {
        this.theWrite.text = "devhome.example" + "\n" + "twitter.com/devhome";
        // Both labels use 1.5% of screen width, so a 1080-pixel-wide screen gives size 16;
        // theShare's text is not set here.
        this.theWrite.fontSize = ((int)((UnityEngine.Screen.width * 0.015f)));
        this.theShare.fontSize = ((int)((UnityEngine.Screen.width * 0.015f)));
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
