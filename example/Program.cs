// The start: does Unity's part for one round of the quiz. It builds the scenes that the scripts expect, runs the
// frames and hands on the player's input; after each step it prints what the game shows.
using GoogleMobileAds.Api;
using Lean.Localization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// GetTranslation in the Lean stub matches this name exactly against each translation's Language.
LeanLocalization.CurrentLanguage = "English";
// Set by the scene builders below; restart stays null until the Fail scene is built, which is why
// Step reads it only in that scene.
GameObject board = null, restart = null;

GameObject Child(GameObject parent, string name)
{
    GameObject child = new GameObject(name);
    child.transform.parent = parent.transform;
    return child;
}

// Challenges start inactive under the board; Showing takes the first active one, in creation
// order.
GameObject Challenge(string name)
{
    GameObject challenge = Child(board, name);
    challenge.SetActive(false);
    return challenge;
}

// A builder runs only when Frame handles a LoadScene, so the scene exists after the first frame of
// the next Step, not on LoadScene itself.
Engine.scenes["Quiz"] = () =>
{
    new GameObject("Main Camera").AddComponent<Camera>();
    board = new GameObject("questionBoard");
    Challenge("Cube").AddComponent<CuboMove>();
    GameObject briefcase = Challenge("Briefcase");
    InterativaMaleta maleta = briefcase.AddComponent<InterativaMaleta>();
    maleta.meuTexto = briefcase.AddComponent<Text>();
    maleta.meuTexto1 = Child(briefcase, "Slot1").AddComponent<Text>();
    maleta.meuTexto2 = Child(briefcase, "Slot2").AddComponent<Text>();
    maleta.meuTexto3 = Child(briefcase, "Slot3").AddComponent<Text>();
    // The key 4, 8, 1, 5 is the one entered in the four slots near the end.
    maleta.palavraChave = "4";
    maleta.palavraChave1 = "8";
    maleta.palavraChave2 = "1";
    maleta.palavraChave3 = "5";
    Challenge("Wait").AddComponent<TimeEvent>();
    // questionBoard can be set after AddComponent because Awake and Start wait for the next Frame.
    new GameObject("GameQuizManager").AddComponent<GameQuizManager>().questionBoard = board;
};

Engine.scenes["Fail"] = () =>
{
    new GameObject("Ads").AddComponent<Ads>();
    new GameObject("MostraAd").AddComponent<MostraAd>();
    restart = new GameObject("Restart");
    restart.SetActive(false);
    restart.AddComponent<ChangeSceneOutSide>();
    FailAfterSeconds failAfterSeconds = new GameObject("FailAfterSeconds").AddComponent<FailAfterSeconds>();
    failAfterSeconds.recomecarButton = restart;
    failAfterSeconds.escondeOuMostra = true;
};

// The challenge showing, on the board that the quiz keeps across scenes.
GameObject Showing()
{
    Transform questions = GameQuizManager.instance.questionBoard.transform;
    for (int i = 0; i < questions.childCount; i++)
    {
        if (questions.GetChild(i).gameObject.activeSelf) return questions.GetChild(i).gameObject;
    }
    return null;
}

void Step(string step, float seconds)
{
    // Runs 0.1 s frames while t is under seconds: 0.2 gives two frames, at t 0 and at t 0.1.
    for (float t = 0; t < seconds; t += 0.1f) Engine.Frame(0.1f);
    GameObject showing = Showing();
    string line = step + ": scene " + Engine.activeScene + ", showing " + (showing == null ? "none" : showing.name);
    if (Engine.activeScene == "Fail")
    {
        // shown counts every ad shown since the start, across all InterstitialAd objects.
        line += ", restart button " + (restart.activeSelf ? "shown" : "hidden") + ", ads shown " + InterstitialAd.shown;
    }
    System.Console.WriteLine(line);
}

SceneManager.LoadScene("Quiz");
Step("start", 0.2f);
Showing().SendMessage("OnMouseDown");
Step("click the cube", 0.2f);
Showing().GetComponent<InterativaMaleta>().insereTecla("7");
Step("wrong key in the briefcase", 0.2f);
Step("2 s later", 2f);
// The method is called directly, so it runs whether or not the restart object is active.
restart.GetComponent<ChangeSceneOutSide>().changeScene("Quiz");
Step("press restart", 0.2f);
InterativaMaleta briefcase = Showing().GetComponent<InterativaMaleta>();
briefcase.insereTecla("4");
briefcase.insereTecla1("8");
briefcase.insereTecla2("1");
briefcase.insereTecla3("5");
Step("enter 4815 in the briefcase", 0.2f);
Step("wait 10 s", 10f);
