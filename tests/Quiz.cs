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

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }
}
