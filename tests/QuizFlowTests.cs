/*
 * Tests the quiz flow through Quiz.Start and Quiz.next. The built challenge is shown while the
 * next one stays hidden until a success. A failure loads the Fail scene without advancing. Scene
 * changes take effect only after an Engine.Frame. Returning to the Quiz scene after a failure
 * keeps the challenge that failed.
 */
using UnityEngine;
using Xunit;

public class QuizFlowTests
{
    [Fact]
    public void ChallengesShowOneAtATimeAndGoFailLoadsFail()
    {
        GameObject challenge = Quiz.Start(c => c.AddComponent<basebehaviour>());
        Assert.True(challenge.activeSelf);
        Assert.False(Quiz.next.activeSelf);

        challenge.GetComponent<basebehaviour>().GoSuccess();
        Assert.False(challenge.activeSelf);
        Assert.True(Quiz.next.activeSelf);

        basebehaviour last = Quiz.next.AddComponent<basebehaviour>();
        last.GoFail();
        // The Fail scene is read only after a frame runs, since the load is not checked before
        // one.
        Engine.Frame(0);
        Assert.Equal("Fail", Engine.activeScene);
        // Failing does not advance, so the last challenge stays active and can be won afterwards.
        Assert.True(Quiz.next.activeSelf);

        last.GoSuccess();
        // A success on the last challenge leaves both it and the first hidden.
        Assert.False(challenge.activeSelf);
        Assert.False(Quiz.next.activeSelf);
    }

    [Fact]
    public void ChangeSceneLoadsTheSceneNamed()
    {
        GameObject challenge = Quiz.Start(c => c.AddComponent<baseChangeScene>());
        challenge.GetComponent<baseChangeScene>().changeScene("Menu");
        Engine.Frame(0);
        Assert.Equal("Menu", Engine.activeScene);

        challenge.AddComponent<ChangeSceneOutSide>().changeScene("Credits");
        Engine.Frame(0);
        Assert.Equal("Credits", Engine.activeScene);
    }

    [Fact]
    public void RestartFromFailKeepsTheChallengeThatFailed()
    {
        GameObject built = null;
        // Each run of the setup lambda reassigns built, and the assertions below show it ends up a
        // different object from challenge after the reload.
        GameObject challenge = Quiz.Start(c => built = c.AddComponent<basebehaviour>().gameObject), next = Quiz.next;
        challenge.GetComponent<basebehaviour>().GoFail();
        Engine.Frame(0);
        challenge.AddComponent<ChangeSceneOutSide>().changeScene("Quiz");
        Engine.Frame(0);
        Engine.Frame(0);

        Assert.Equal("Quiz", Engine.activeScene);
        Assert.True(challenge.activeSelf);
        Assert.False(built.activeSelf);
        // The reloaded scene's board, whose manager destroyed itself, goes with its scene.
        challenge.GetComponent<basebehaviour>().GoFail();
        Engine.Frame(0);
        // Unity's overloaded == treats a destroyed object as null; a plain reference check such as
        // Assert.Null would not see that.
        Assert.True(built == null);
        challenge.GetComponent<basebehaviour>().GoSuccess();
        // Success still advances to the next challenge captured before the failure.
        Assert.True(next.activeSelf);
    }
}
