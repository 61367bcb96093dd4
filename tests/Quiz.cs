// Builds the quiz scene as the game holds it, for the tests: a camera, and a GameQuizManager whose questionBoard
// holds, inactive, the challenge that a test sets up and an empty one after it. The tests run one at a time, as
// the scripts keep static state.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Quiz
{
    public static GameObject next;
    public static int fails;

    // Starts afresh with the quiz scene and runs the frames that wake it; returns the challenge, showing.
    public static GameObject Start(System.Action<GameObject> setup)
    {
        Engine.Reset();
        fails = 0;
        Engine.scenes["Fail"] = () => fails++;
        Engine.scenes["Quiz"] = () =>
        {
            new GameObject("Main Camera").AddComponent<Camera>();
            GameObject board = new GameObject("questionBoard");
            GameObject challenge = Child(board, "challenge");
            challenge.SetActive(false);
            setup(challenge);
            next = Child(board, "next");
            next.SetActive(false);
            new GameObject("GameQuizManager").AddComponent<GameQuizManager>().questionBoard = board;
        };
        SceneManager.LoadScene("Quiz");
        Engine.Frame(0);
        Engine.Frame(0);
        return GameQuizManager.instance.questionBoard.transform.GetChild(0).gameObject;
    }

    // Ends the frame, then tells whether the challenge failed (the Fail scene loaded), won (the next one shows) or neither.
    public static string Outcome()
    {
        Engine.Frame(0);
        return fails > 0 ? "fail" : next.activeSelf ? "win" : "none";
    }

    // Lets the time pass and tells the outcome, having seen none a tenth of a second before.
    public static string After(float seconds)
    {
        Engine.Frame(seconds - 0.1f);
        Assert.Equal("none", Outcome());
        Engine.Frame(0.1f);
        return Outcome();
    }

    // The host's part of a 2D trigger: target is touched by a new object with that name, tag and collider.
    public static string Touch<T>(GameObject target, string name, string tag = "Untagged") where T : Collider2D, new()
    {
        target.SendMessage("OnTriggerEnter2D", new GameObject(name) { tag = tag }.AddComponent<T>());
        return Outcome();
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }
}
