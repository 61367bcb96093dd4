/*
 * Checks collision- and input-driven challenges. Quiz.Touch takes a 2D collider type, simulates
 * touching an object of the given name and optional tag, and returns the outcome. Mazes, ships and
 * the arrow win or fail by what they touch. The cyclops tests pair a marker child that records
 * touches with a button that shoots. The last tests cover hover movement, a tutorial shown after
 * repeated errors, and a timed spawner.
 */
using UnityEngine;
using Xunit;

public class TriggerTests
{
    /// <summary>
    /// Each call builds a new challenge holding only T, so consecutive Touch calls never share
    /// state.
    /// </summary>
    static GameObject Start<T>() where T : MonoBehaviour, new()
    {
        return Quiz.Start(c => c.AddComponent<T>());
    }

    [Fact]
    public void MazesWinAtTheGoal()
    {
        Assert.Equal("win", Quiz.Touch<PolygonCollider2D>(Start<InterativaLabirinto>(), "goal"));
        Assert.Equal("win", Quiz.Touch<BoxCollider2D>(Start<InterativaLabirinto1>(), "goal"));
        Assert.Equal("win", Quiz.Touch<PolygonCollider2D>(Start<InterativaLabirintoComAnimacao>(), "goal"));
    }

    [Fact]
    public void MazesFailOnAnObstacleOrTheAnimation()
    {
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(Start<InterativaLabirinto>(), "wall", "Obstaculo"));
        Assert.Equal("fail", Quiz.Touch<BoxCollider2D>(Start<InterativaLabirinto1>(), "wall", "Obstaculo"));
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(Start<InterativaLabirintoComAnimacao>(), "wall", "Obstaculo"));
        // InterativaLabirintoComAnimacao also fails on an object named Animacao, with no tag
        // needed.
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(Start<InterativaLabirintoComAnimacao>(), "Animacao"));
    }

    [Fact]
    public void ShipsWinAtTheSphereAndFailOnAnObstacle()
    {
        Assert.Equal("win", Quiz.Touch<PolygonCollider2D>(Start<InterativaNave>(), "Esfera"));
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(Start<InterativaNave>(), "rock", "Obstaculo"));
        Assert.Equal("win", Quiz.Touch<PolygonCollider2D>(Start<Naveesfera>(), "esfera"));
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(Start<Naveesfera>(), "ship", "naves"));
    }

    [Fact]
    public void TheArrowWinsOnTheMarkAndFailsOnAMiss()
    {
        Assert.Equal("win", Quiz.Touch<BoxCollider2D>(Start<arcoScript>(), "certo"));
        Assert.Equal("fail", Quiz.Touch<BoxCollider2D>(Start<arcoScript>(), "ground", "arcomiss"));
    }

    /// <summary>
    /// Filled by Cyclops so tests can touch the marker and read the cyclops triggers.
    /// </summary>
    static GameObject marker;
    static Animator cyclops;

    static btciclope Cyclops()
    {
        return Quiz.Start(c =>
        {
            marker = Quiz.Child(c, "marker");
            marker.AddComponent<ciclopscript>();
            cyclops = Quiz.Child(c, "cyclops").AddComponent<Animator>();
            // btciclope is given the cyclops GameObject, not the Animator, as animacao.
            c.AddComponent<btciclope>().animacao = cyclops.gameObject;
        }).GetComponent<btciclope>();
    }

    [Fact]
    public void ShootingWhenTheMarkerIsRightWinsASecondLater()
    {
        btciclope button = Cyclops();
        // The marker first touches right, the state a winning shot needs.
        Quiz.Touch<BoxCollider2D>(marker, "right");
        button.shoot(marker);
        Assert.Equal(new[] { "dispara" }, cyclops.triggers);
        Assert.Equal("win", Quiz.After(1));
    }

    [Fact]
    public void ShootingAfterAMissOrTheBallReachingTheHouseFails()
    {
        btciclope button = Cyclops();
        Quiz.Touch<BoxCollider2D>(marker, "right");
        // A miss-tagged touch after right makes the shot fail at once without firing dispara.
        Quiz.Touch<BoxCollider2D>(marker, "left", "miss");
        button.shoot(marker);
        Assert.Equal("fail", Quiz.Outcome());
        Assert.Empty(cyclops.triggers);

        GameObject ball = Start<ciclopeballcolider>();
        // A tree touch leaves the outcome none; only the house fails.
        Assert.Equal("none", Quiz.Touch<PolygonCollider2D>(ball, "tree"));
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(ball, "house"));
    }

    [Fact]
    public void HoveringTheButtonsMovesIronManSideways()
    {
        GameObject ironMan = null, right = null, left = null;
        Quiz.Start(c =>
        {
            GameObject sky = Quiz.Child(c, "sky");
            // ironMan is a child of sky, so its starting world x is sky's 100.
            sky.transform.position = new Vector3(100, 0, 0);
            ironMan = Quiz.Child(sky, "ironMan");
            right = Quiz.Child(c, "btright");
            left = Quiz.Child(c, "btleft");
            foreach (GameObject button in new[] { right, left })
            {
                // Both buttons get the same component and speed; only the object it sits on
                // differs between them.
                MoveIronManDireita move = button.AddComponent<MoveIronManDireita>();
                move.ironMan = ironMan;
                move.botao = button;
                move.velocidade = 5;
            }
        });
        // Each hover moves ironMan by velocidade 5: three right hovers take x from 100 to 115, and
        // one left hover brings it back to 110; y is -55 after either button.
        for (int i = 0; i < 3; i++) right.SendMessage("OnMouseOver");
        Assert.Equal(115f, ironMan.transform.position.x);
        Assert.Equal(-55f, ironMan.transform.position.y);
        left.SendMessage("OnMouseOver");
        Assert.Equal(110f, ironMan.transform.position.x);
        Assert.Equal(-55f, ironMan.transform.position.y);
    }

    [Fact]
    public void TheFourthErrorShowsTheTutorialAndTheCountStartsOver()
    {
        GameObject tutorial = null;
        PegadinhaComTutorial trick = Quiz.Start(c =>
        {
            tutorial = Quiz.Child(c, "tutorial");
            tutorial.SetActive(false);
            c.AddComponent<PegadinhaComTutorial>().tutorial = tutorial;
        }).GetComponent<PegadinhaComTutorial>();
        for (int error = 1; error <= 5; error++)
        {
            trick.GoFaileTutorial();
            Engine.Frame(0);
            // Fails count 1, 2, 3. The fourth error shows the tutorial and resets the count, so
            // fails is 3 then, and the fifth makes 4 with the tutorial still shown.
            Assert.Equal(error < 4 ? error : error - 1, Quiz.fails);
            Assert.Equal(error >= 4, tutorial.activeSelf);
        }
    }

    [Fact]
    public void TheSpawnerAddsACopyAsItsChildEveryHalfSecond()
    {
        GameObject spawner = Quiz.Start(c =>
        {
            c.transform.position = new Vector3(4, 0, 0);
            // The spawner sits at x = 4 and clones the rock object.
            c.AddComponent<Teste>().go = new GameObject("rock");
        });
        // 0.3 s is under the half-second period, so nothing spawns; at 0.6 s one copy exists.
        Engine.Frame(0.3f);
        Assert.Equal(0, spawner.transform.childCount);
        Engine.Frame(0.3f);
        Assert.Equal(1, spawner.transform.childCount);
        Transform rock = spawner.transform.GetChild(0);
        Assert.Equal("rock(Clone)", rock.name);
        Assert.Equal(4f, rock.position.x);
        // The copy keeps the spawner's x, and its y may be either -3 or -1, so both are accepted.
        Assert.Contains(rock.position.y, new[] { -3f, -1f });
        // Another 0.6 s brings the total to 1.2 s, past the 0.5 s and 1.0 s marks, giving two
        // children.
        Engine.Frame(0.6f);
        Assert.Equal(2, spawner.transform.childCount);
    }
}
