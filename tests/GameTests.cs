/*
 * xUnit tests that play the game frame by frame through the static Engine and check both object
 * state and the printed lines. Each test instance sends Console output to its own StringWriter, so
 * "music:", "sound:", "open:" and "quit" lines can be searched after the frames run. Load picks a
 * scene and plays one frame so that the scene is built. Play runs frames with a key chosen fresh
 * each frame. Frame counts assume deltaTime 0.02, so 50 frames are one second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is shared, so the tests of this one class run one at a time.
public class GameTests
{
    readonly StringWriter screen = new StringWriter();

    public GameTests()
    {
        Console.SetOut(screen);
        // A previous test may have quit through Escape, and while quit is set the host's loop
        // would stop.
        Engine.quit = false;
        Scenes.Register();
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // LoadScene only records the name; this frame builds the scene, sends Start and runs the
        // first physics step.
        Engine.Frame();
    }

    static void Play(int frames, Func<string> key = null)
    {
        for (int i = 0; i < frames; i++)
            Engine.Frame(key?.Invoke());
    }

    static T Find<T>() => Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    static GameObject[] Walls() => GameObject.FindGameObjectsWithTag("Wall");

    /// <summary>
    /// Single throws when no owl or more than one owl is tagged, so each call also asserts that
    /// exactly one owl is live.
    /// </summary>
    static GameObject Owl() => GameObject.FindGameObjectsWithTag("Owl").Single();

    // Flaps whenever the owl falls below the view's middle, as a player holding it there would.
    static string Hold() => Owl().transform.position.y < 0 && Owl().GetComponent<Rigidbody2D>().velocity.y < 0 ? "space" : null;

    static int Score() => Owl().GetComponent<GenerateWall>().Score;

    [Fact]
    public void TitleOwlBouncesAndWrapsByItself()
    {
        Load("title screen");
        Assert.Contains("music: main theme", screen.ToString());
        var lowest = float.MaxValue;
        var wrapped = false;
        // 300 frames are six seconds of play. The wrap check compares for exactly x -10, so the
        // test expects the owl to be placed there rather than moved towards it.
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame();
            lowest = Math.Min(lowest, Owl().transform.position.y);
            wrapped |= Owl().transform.position.x == -10f;
        }
        Assert.Contains("sound: flap", screen.ToString());
        Assert.True(lowest > -3);
        Assert.True(wrapped);
    }

    [Fact]
    public void TitleTriggerIgnoresWhatIsNotTheOwl()
    {
        Load("title screen");
        // Without the tag, nothing flaps. Falling freely from y 2 over about 100 frames, y = 2 -
        // 0.003924 * n(n+1)/2 gives roughly -18, well below -5.
        Owl().tag = "Untagged";
        Play(100);
        Assert.DoesNotContain("sound: flap", screen.ToString());
        Assert.True(Find<Titlejump>().transform.position.y < -5);
    }

    [Fact]
    public void SpaceStartsTheGameAndEscapeQuitsTheTitle()
    {
        Load("title screen");
        Engine.Frame("space");
        // The extra frame is needed because a scene chosen during a frame is built only at the
        // start of the next one.
        Engine.Frame();
        Assert.NotNull(Find<OwlControler>());
        Load("title screen");
        Engine.Frame("escape");
        Assert.True(Engine.quit);
        Assert.Contains("quit", screen.ToString());
    }

    [Fact]
    public void LinkButtonsOpenTheirLinks()
    {
        Load("title screen");
        Find<Click>().OnclickFB();
        Find<Click>().OnclickWeb();
        Assert.Contains("open: https://www.facebook.com/example.page", screen.ToString());
        Assert.Contains("open: http://studio.example/", screen.ToString());
    }

    [Fact]
    public void GameSpawnsOneOwlAndWallsThatSlideAndVanish()
    {
        Load("flappy bird");
        Assert.Equal(-5f, Owl().transform.position.x);
        // The asserts pin the wall's timing. None exists 75 frames after Load, and one exists at
        // 77 having taken one step from x 10 to 9.9. After 11 steps it is at 8.9, which is 0.1 per
        // frame. It is still present after 250 steps and gone after the next.
        Play(74);
        Assert.Empty(Walls());
        Play(2);
        var wall = Walls().Single();
        Assert.Equal(9.9f, wall.transform.position.x, 3);
        Play(10);
        Assert.Equal(8.9f, wall.transform.position.x, 3);
        Play(64);
        Assert.Equal(2, Walls().Length);
        Play(175);
        Assert.Contains(wall, Walls());
        Play(1);
        Assert.DoesNotContain(wall, Walls());
        Assert.Single(GameObject.FindGameObjectsWithTag("Owl"));
    }

    [Fact]
    public void SpaceFlaps()
    {
        Load("flappy bird");
        Play(10);
        var before = Owl().transform.position.y;
        Play(10, () => "space");
        Assert.True(Owl().transform.position.y > before + 0.5f);
        Assert.Contains("sound: flap", screen.ToString());
    }

    [Fact]
    public void PassingAWallScores()
    {
        Load("flappy bird");
        // Hold keeps the owl near y 0, the middle of the gap, so it can pass the first wall alive.
        Play(250, Hold);
        Assert.False(Find<OwlControler>().Dead);
        Assert.Equal("Score: 1", Find<GenerateWall>().ScoreText.text);
        Assert.Contains("sound: coin", screen.ToString());
    }

    [Fact]
    public void OnlyALivingOwlScoresAndOnlyForWalls()
    {
        Load("flappy bird");
        // Copies of the wall carry its tag, because Instantiate copies the object's fields, so
        // none of them is found as "Wall". One point is still expected after 250 frames.
        Find<GenerateWall>().Wall.tag = "Untagged";
        Play(250, Hold);
        Assert.Equal(1, Score());

        Load("flappy bird");
        // Falling freely from y 0, the owl is near y -7.4 after these frames, below the default
        // camera's half-height of 5.
        Play(60);
        Assert.True(Find<OwlControler>().Dead);
        Owl().transform.position = new Vector2(-5, 0);
        Owl().GetComponent<Rigidbody2D>().gravityScale = 0;
        Owl().GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Play(190);
        Assert.DoesNotContain("sound: coin", screen.ToString());
        Assert.Equal(1, Score());
    }

    [Fact]
    public void WallOrEdgeKills()
    {
        Load("flappy bird");
        Play(60);
        AssertDead();

        Load("flappy bird");
        Play(76, Hold);
        Assert.False(Find<OwlControler>().Dead);
        // The lower pipe is centred 3 below the wall and is 10 tall, so it reaches 2 above the
        // owl. The next physics step then finds the two solid boxes overlapping.
        Walls().Single().transform.position = Owl().transform.position;
        Engine.Frame();
        AssertDead();
    }

    static void AssertDead()
    {
        var owl = Find<OwlControler>();
        Assert.True(owl.Dead);
        Assert.True(owl.DeadScreen.enabled);
        Assert.True(owl.Resultat.enabled);
        Assert.Equal("0", owl.Resultat.text);
        Assert.Equal("Meilleur score: 0", Find<UpdateHighscore>().HighscoreText.text);
    }

    [Fact]
    public void SpaceAfterDeathRestarts()
    {
        Load("flappy bird");
        Play(160);
        Assert.Equal(2, Walls().Length);
        // The restart is checked within this single frame. The score text is checked only after
        // one more frame.
        Engine.Frame("space");
        var owl = Find<OwlControler>();
        Assert.False(owl.Dead);
        Assert.Equal(0, Score());
        Assert.Empty(Walls());
        Assert.False(owl.DeadScreen.enabled);
        Assert.Equal(new Vector2(-5, 0), (Vector2)Owl().transform.position);
        Assert.Equal(1f, Owl().transform.rotation.w);
        Engine.Frame();
        Assert.Equal("Score: 0", Find<GenerateWall>().ScoreText.text);
    }

    [Fact]
    public void HighscoreChangesOnlyWhenBeaten()
    {
        Load("flappy bird");
        Play(250, Hold);
        // Moving the owl below the view ends this run after one point, so the best score shown
        // becomes 1. The later run that ends with 0 must leave it at 1.
        Owl().transform.position = new Vector2(-5, -6);
        Engine.Frame();
        var highscore = Find<UpdateHighscore>();
        Assert.Equal("Meilleur score: 1", highscore.HighscoreText.text);
        Engine.Frame("space");
        Play(60);
        Assert.True(Find<OwlControler>().Dead);
        Assert.Equal("0", Find<CopyScore>().Resultat.text);
        Assert.Equal("Meilleur score: 1", highscore.HighscoreText.text);
        Assert.Equal(3, highscore.Highscore);
    }

    [Fact]
    public void EscapeReturnsToTheTitle()
    {
        Load("flappy bird");
        Engine.Frame("escape");
        // Escape only chooses the title scene, and the switch happens on this next frame.
        Engine.Frame();
        Assert.NotNull(Find<Titlejump>());
        Assert.Null(Find<OwlControler>());
    }
}
