/*
 * Fills Engine.scenes with one builder per scene name, and SceneManager.LoadScene selects a
 * builder by that name. Each builder makes its GameObjects, adds components and sets their fields
 * directly. The title builds a camera, music, a physical owl, a floor and an edge trigger that
 * both reference that owl, and a menu object. The game builds its canvas texts, a wall and an owl
 * that are kept out of the running scene, and a spawner. FollowOwl then links the canvas to the
 * owl that InitialSpawn exposes.
 */
using UnityEngine;
using UnityEngine.UI;

// The two scenes the scripts load by name, with the values the inspector would hold.
public static class Scenes
{
    /// <summary>
    /// Must run before the first frame after a LoadScene, because Engine.Frame looks up
    /// scenes[next] and an unknown name throws KeyNotFoundException. The indexer assignment
    /// overwrites, so calling this again (each test constructor does) just replaces the same two
    /// entries.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["title screen"] = TitleScreen;
        Engine.scenes["flappy bird"] = Game;
    }

    static void TitleScreen()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        var music = new GameObject("Music");
        music.AddComponent<AudioSource>().clip = new AudioClip { name = "main theme" };
        music.AddComponent<PlayMainTheme>();

        var owl = new GameObject("Owl", "Owl");
        owl.transform.position = new Vector2(-6, 2);
        owl.AddComponent<Rigidbody2D>();
        // A solid 0.5 by 0.5 box centred on the owl. Against the floor's 20 by 1 trigger at y -3,
        // Touches needs |owl.y + 3| * 2 < 1.5, so they overlap once the owl is below y -2.25.
        Box(owl, 0, 0.5f, 0.5f, false);
        owl.AddComponent<AudioSource>();
        owl.AddComponent<Titlejump>().FlapSound = new AudioClip { name = "flap" };

        var floor = new GameObject("Floor");
        floor.transform.position = new Vector2(-2, -3);
        Box(floor, 0, 20, 1, true);
        floor.AddComponent<Owltitlescreen>().owl = owl;
        var edge = new GameObject("Edge");
        edge.transform.position = new Vector2(7.5f, 0);
        // The edge's trigger covers x 7 to 8 over 20 units of height, so it overlaps the owl as
        // its box reaches x 7.
        Box(edge, 0, 1, 20, true);
        edge.AddComponent<teleport>().owl = owl;

        var menu = new GameObject("Menu");
        menu.AddComponent<StartGame>();
        menu.AddComponent<ExitGame>();
        menu.AddComponent<Click>();
    }

    static void Game()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        var canvas = new GameObject("Canvas");
        var highscore = canvas.AddComponent<UpdateHighscore>();
        canvas.AddComponent<ReturnMenu>();
        var score = new GameObject("Score").AddComponent<Text>();
        highscore.HighscoreText = new GameObject("Highscore").AddComponent<Text>();
        highscore.resultat = new GameObject("Result");
        var result = highscore.resultat.AddComponent<CopyScore>();
        result.Resultat = highscore.resultat.AddComponent<Text>();

        // Two pipes around a gap 8 high, whose middle MovingWall puts 2 below to 2 above the view's middle.
        var wall = new GameObject("Wall", "Wall", true);
        wall.transform.position = new Vector2(10, -6);
        // With gravityScale 0, Engine's physics step adds no downward speed, so the wall's
        // position changes only through its velocity.
        wall.AddComponent<Rigidbody2D>().gravityScale = 0;
        // With the wall at y -6, the lower pipe spans y -14 to -4 and the upper one y 4 to 14.
        Box(wall, -3, 1, 10, false);
        Box(wall, 15, 1, 10, false);
        wall.AddComponent<MovingWall>();
        wall.AddComponent<Destroy>();

        // One flap lifts the owl about a unit; its tall trigger spans both pipes while it is in the gap.
        var owl = new GameObject("Owl", "Owl", true);
        owl.transform.position = new Vector2(-5, 0);
        // Mass only scales AddForce (velocity += force * deltaTime / mass), so a mass of 2 halves
        // each push; gravity in Engine's physics step ignores mass.
        owl.AddComponent<Rigidbody2D>().mass = 2;
        owl.AddComponent<Animator>();
        owl.AddComponent<AudioSource>();
        Box(owl, 0, 0.5f, 0.5f, false);
        Box(owl, 0, 0.5f, 30, true);
        var walls = owl.AddComponent<GenerateWall>();
        walls.Wall = wall;
        walls.ScoreText = score;
        var control = owl.AddComponent<OwlControler>();
        control.FlapSound = new AudioClip { name = "flap" };
        control.DeathSound = new AudioClip { name = "death" };
        control.CoinSound = new AudioClip { name = "coin" };
        control.Canvas = canvas;
        control.DeadScreen = new GameObject("DeadScreen").AddComponent<SpriteRenderer>();
        control.Resultat = result.Resultat;

        var spawner = new GameObject("Spawner");
        // InitialSpawn is added before FollowOwl. Engine.Frame sends Start to an object's
        // behaviours in the order they were added, so InitialSpawn's Start runs before FollowOwl
        // reads CurrentOwl in that same frame.
        var spawn = spawner.AddComponent<InitialSpawn>();
        spawn.owl = owl;
        spawn.RespawnPoint = new GameObject("RespawnPoint");
        var follow = spawner.AddComponent<FollowOwl>();
        follow.Highscore = highscore;
        follow.Result = result;
    }

    /// <summary>
    /// Adds one axis-aligned collider. It can be shifted only vertically, by y, so an object may
    /// carry several stacked boxes, as the wall's two pipes do.
    /// </summary>
    static void Box(GameObject owner, float y, float width, float height, bool trigger)
    {
        var box = owner.AddComponent<Collider2D>();
        box.offset = new Vector2(0, y);
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
    }
}

// A scene cannot link the owl that InitialSpawn makes at run time: this points the canvas at it once it exists.
public class FollowOwl : MonoBehaviour
{
    public UpdateHighscore Highscore;
    public CopyScore Result;

    void Start()
    {
        // The chained assignment gives both fields the same owl. It is read once, so an owl that
        // replaces it later is not seen here.
        Highscore.owl = Result.Owl = GetComponent<InitialSpawn>().CurrentOwl;
    }
}
