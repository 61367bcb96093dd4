/*
 * Drives each timed or click-based challenge through Quiz.Start and checks its outcome. Quiz.After
 * runs the given seconds and returns win, fail or none. Quiz.Touch simulates a collision with a
 * named, optionally tagged object. Animator.triggers lists fired triggers in order. Animated
 * builds a challenge with two child Animators stored in static fields, so each test reads the
 * animators of the challenge it built last.
 */
using UnityEngine;
using Xunit;

public class TimedChallengeTests
{
    /// <summary>
    /// Every Animated call overwrites these, so assertions always refer to the most recent
    /// challenge.
    /// </summary>
    static Animator animator, animator1;

    // A challenge whose animations are two Animators of its own children.
    static T Animated<T>(System.Action<T, GameObject, GameObject> link) where T : MonoBehaviour, new()
    {
        // The lambda adds T before handing it the two animator objects, and the T on the returned
        // challenge is what the caller drives.
        return Quiz.Start(c =>
        {
            animator = Quiz.Child(c, "animacao").AddComponent<Animator>();
            animator1 = Quiz.Child(c, "animacao1").AddComponent<Animator>();
            link(c.AddComponent<T>(), animator.gameObject, animator1.gameObject);
        }).GetComponent<T>();
    }

    [Fact]
    public void ClickingTheCubeWins()
    {
        GameObject cube = Quiz.Start(c => c.AddComponent<CuboMove>());
        // SendMessage calls OnMouseDown by name, as a click would.
        cube.SendMessage("OnMouseDown");
        Assert.Equal("win", Quiz.Outcome());
    }

    [Fact]
    public void WaitingWinsAfterTenSeconds()
    {
        Quiz.Start(c => c.AddComponent<TimeEvent>());
        Assert.Equal("win", Quiz.After(10));
    }

    [Fact]
    public void RunningTenSecondsWinsAndAnObstacleFails()
    {
        Quiz.Start(c => c.AddComponent<InterativaRunningNaru>());
        Assert.Equal("win", Quiz.After(10));
        GameObject runner = Quiz.Start(c => c.AddComponent<InterativaRunningNaru>());
        // The last argument gives the touching object's tag; a rock tagged Obstaculo makes the run
        // fail.
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(runner, "rock", "Obstaculo"));
    }

    [Fact]
    public void DodgingSixSecondsWinsAndAShipOrAPowerFails()
    {
        Quiz.Start(c => c.AddComponent<gohanpoder>());
        Assert.Equal("win", Quiz.After(6));
        GameObject gohan = Quiz.Start(c => c.AddComponent<gohanpoder>());
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(gohan, "ship", "naves"));
        GameObject hit = Quiz.Start(c => c.AddComponent<HitPoderGohan>());
        Assert.Equal("fail", Quiz.Touch<PolygonCollider2D>(hit, "blast", "poder"));
    }

    [Fact]
    public void ArcherFailsWithFewPressesAndWinsEightSecondsAfterTheTwentyFifth()
    {
        Arqueiro archer = Animated<Arqueiro>((a, anim, anim1) => a.animacao = anim);
        // Ten presses are below the 25 needed, so after 7 s the archer fails.
        for (int i = 0; i < 10; i++) archer.confereOrdem(0);
        Assert.Equal("fail", Quiz.After(7));
        // The retry, on the challenge the quiz kept, starts over.
        for (int i = 0; i < 15; i++) archer.confereOrdem(0);
        Assert.Empty(animator.triggers);

        // A round won, then played again.
        for (int round = 0; round < 2; round++)
        {
            // A fresh challenge each round: 25 presses fire goFlash once, and the win follows 8 s
            // later in both rounds.
            archer = Animated<Arqueiro>((a, anim, anim1) => a.animacao = anim);
            for (int i = 0; i < 25; i++) archer.confereOrdem(0);
            Assert.Equal(new[] { "goFlash" }, animator.triggers);
            Assert.Equal("win", Quiz.After(8));
        }
    }

    [Fact]
    public void PowerStruggleLosesWithFewPressesAndWinsWithTwentyFive()
    {
        Animated<gokucell>((g, anim, anim1) => g.animacao = anim);
        // With no presses, 7 s reaches the time limit and fires perdeu; the fail follows 1.5 s
        // after it.
        Engine.Frame(7);
        Assert.Equal(new[] { "perdeu" }, animator.triggers);
        Assert.Equal("fail", Quiz.After(1.5f));

        for (int round = 0; round < 2; round++)
        {
            gokucell goku = Animated<gokucell>((g, anim, anim1) => g.animacao = anim);
            // 25 presses within the limit fire ganhou once instead of perdeu.
            for (int i = 0; i < 25; i++) goku.confereOrdem(0);
            Assert.Equal(new[] { "ganhou" }, animator.triggers);
            Assert.Equal("win", Quiz.After(1.5f));
        }
    }

    [Fact]
    public void ThirtyClicksPutTheFireOutAndWinASecondLater()
    {
        apagafogo fire = Animated<apagafogo>((a, anim, anim1) => { a.animacao = anim; a.animacao1 = anim1; });
        // Clicking starts at 24.5 s, half a second before the 25 s failure that
        // TheFireFailsAtTwentyFiveSeconds shows.
        Engine.Frame(24.5f);
        for (int click = 1; click <= 30; click++)
        {
            fire.OnMouseDown();
            Assert.Equal(click, animator.triggers.Count);
            // animator1 fires only on every tenth click: click / 10 stays 0 up to click 9, then
            // reaches 1, 2 and 3 at clicks 10, 20 and 30.
            Assert.Equal(click / 10, animator1.triggers.Count);
        }
        // Each tenth click fires a different trigger, in this order.
        Assert.Equal(new[] { "dispara", "dispara1", "dispara2" }, animator1.triggers);
        Assert.Equal("win", Quiz.After(1));
        // The 25 s frame runs past the fire's limit; zero fails shows nothing is counted after the
        // win.
        Engine.Frame(25);
        Assert.Equal(0, Quiz.fails);
    }

    [Fact]
    public void TheFireFailsAtTwentyFiveSeconds()
    {
        // One click is far short of thirty, so the 25 s limit fails.
        Animated<apagafogo>((a, anim, anim1) => { a.animacao = anim; a.animacao1 = anim1; }).OnMouseDown();
        Assert.Equal("fail", Quiz.After(25));
    }

    [Fact]
    public void ParachuteOpenedInTimeWinsTwoSecondsLater()
    {
        paraquedas parachute = Animated<paraquedas>((p, anim, anim1) => { p.animacao = anim; p.animacao1 = anim1; });
        // Opening at 7 s is before the 8 s limit.
        Engine.Frame(7);
        parachute.OnMouseDown();
        Assert.Equal(new[] { "salvou" }, animator.triggers);
        Assert.Equal(new[] { "parado" }, animator1.triggers);
        Assert.Equal("win", Quiz.After(2));
        // Eight more seconds run past the limit; zero fails shows no fail is counted after the
        // win.
        Engine.Frame(8);
        Assert.Equal(0, Quiz.fails);
    }

    [Fact]
    public void ParachuteNotOpenedFailsAtEightSeconds()
    {
        Animated<paraquedas>((p, anim, anim1) => { p.animacao = anim; p.animacao1 = anim1; });
        Assert.Equal("fail", Quiz.After(8));
    }

    /// <summary>
    /// Four blades on one challenge, each with its own fail time: blade0 at 2 s, blade1 at 3 s,
    /// blade2 at 4 s, blade3 at 5 s.
    /// </summary>
    static GameObject[] Blades()
    {
        GameObject[] blades = new GameObject[4];
        Quiz.Start(c =>
        {
            for (int i = 0; i < 4; i++)
            {
                blades[i] = Quiz.Child(c, "blade" + i);
                blades[i].AddComponent<InterativaLaminas>().tempoParaFail = 2 + i;
            }
        });
        return blades;
    }

    [Fact]
    public void ClickingEveryBladeInTimeWinsAtTheFourth()
    {
        GameObject[] blades = Blades();
        for (int i = 0; i < 3; i++) blades[i].SendMessage("OnMouseDown");
        // Three clicks out of four leave the outcome open.
        Assert.Equal("none", Quiz.Outcome());
        blades[3].SendMessage("OnMouseDown");
        Assert.Equal("win", Quiz.Outcome());
    }

    [Fact]
    public void ABladeLeftUnclickedFailsAtItsTime()
    {
        GameObject[] blades = Blades();
        for (int i = 0; i < 3; i++) blades[i].SendMessage("OnMouseDown");
        // Only blade3 is left, and After(5) reaches exactly its 5 s limit.
        Assert.Equal("fail", Quiz.After(5));
    }
}
