/*
 * Tests AtirarKunai. Each test builds the challenge with a Slider mira that runs to 100 and a
 * kunai object, and lets the aim sweep for a while. It then fires and gives the throw 3 s. Last,
 * it checks where the thrown kunai ended, and whether the board's next challenge showed or the
 * Fail scene loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KunaiTests
{
    // Fires after the slider has swept for the given time, then lets 3 s pass; returns the kunai thrown.
    static Transform FireAfter(float seconds)
    {
        AtirarKunai kunai = Quiz.Start(c =>
        {
            AtirarKunai k = c.AddComponent<AtirarKunai>();
            k.mira = Quiz.Child(c, "mira").AddComponent<Slider>();
            k.mira.maxValue = 100;
            k.kunai = new GameObject("kunai");
        }).GetComponent<AtirarKunai>();
        Engine.Frame(seconds);
        kunai.atirar();
        for (int i = 0; i < 30; i++) Engine.Frame(0.1f);
        // Child 0 is the mira made in the setup, so index 1 is the first child added after it.
        return kunai.transform.GetChild(1);
    }

    [Fact]
    public void FiringInTheBandHitsAndWinsOnce()
    {
        Transform thrown = FireAfter(0.4f);
        Assert.Equal(6f, thrown.position.x);
        Assert.True(Quiz.next.activeSelf);
        Assert.Equal(0, Quiz.fails);
    }

    [Fact]
    public void FiringOutsideTheBandMissesAndFailsOnce()
    {
        Transform thrown = FireAfter(0.1f);
        Assert.Equal(12f, thrown.position.x);
        Assert.False(Quiz.next.activeSelf);
        Assert.Equal(1, Quiz.fails);
    }
}
