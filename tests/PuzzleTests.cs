/*
 * Tests the puzzle challenges through Quiz. Each test builds one challenge with its labels and
 * settings, then drives it by calling its public methods or by sending the messages Unity would
 * send. It reads Quiz.Outcome afterwards. Several cases set LeanLocalization.CurrentLanguage
 * first, because the expected code or keyword differs by language, and a third language is
 * expected to give neither result. Two tests play a round a second time, checking that a fresh
 * start plays the same way.
 */
using Lean.Localization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PuzzleTests
{
    /// <summary>
    /// Adds a Text child with a starting text; the dial digits start at "0".
    /// </summary>
    static Text Label(GameObject parent, string name, string text = "")
    {
        Text label = Quiz.Child(parent, name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    // Dials the first digit up past first and back down one, leaves the others at 0, and checks the code.
    static string Dial(string language, int first)
    {
        LeanLocalization.CurrentLanguage = language;
        Interativa25DBZ digit = null;
        Interativa25DBZConfere check = Quiz.Start(c =>
        {
            Interativa25DBZConfere confere = c.AddComponent<Interativa25DBZConfere>();
            digit = c.AddComponent<Interativa25DBZ>();
            // The dialed digit and the checker's numero1 are one Text, so what editaNumber writes
            // is what the checker reads for the first number.
            digit.textoParaEditar = confere.numero1 = Label(c, "digit1", "0");
            confere.numero2 = Label(c, "digit2", "0");
            confere.numero3 = Label(c, "digit3", "0");
            confere.numero4 = Label(c, "digit4", "0");
        }).GetComponent<Interativa25DBZConfere>();
        // Presses up first + 1 times, then once down. For first = 8 that is nine ups and one down,
        // ending on 8 with the others at 0, which the test below names 8000.
        for (int i = 0; i <= first; i++) digit.editaNumber(true);
        digit.editaNumber(false);
        check.conferebt();
        return Quiz.Outcome();
    }

    [Fact]
    public void Dialing8000InPortuguesWins()
    {
        Assert.Equal("win", Dial("Portugues", 8));
    }

    /// <summary>
    /// Portugues takes 8000 and English takes 9000; in Deutsch the test expects neither a fail nor
    /// a win.
    /// </summary>
    [Theory]
    [InlineData("Portugues", 9, "fail")]
    [InlineData("English", 9, "win")]
    [InlineData("English", 8, "fail")]
    [InlineData("Deutsch", 9, "none")]
    public void TheCodeDependsOnTheLanguage(string language, int first, string outcome)
    {
        Assert.Equal(outcome, Dial(language, first));
    }

    static InterativaCliqueEmOrdem[] Items(out Text question)
    {
        InterativaCliqueEmOrdem[] items = new InterativaCliqueEmOrdem[4];
        Text pergunta = null;
        Quiz.Start(c =>
        {
            pergunta = Label(c, "pergunta");
            for (int i = 0; i < 4; i++)
            {
                items[i] = Quiz.Child(c, "item" + i).AddComponent<InterativaCliqueEmOrdem>();
                // All four items write to the one shared pergunta Text.
                items[i].pergunta = pergunta;
            }
        });
        question = pergunta;
        return items;
    }

    [Fact]
    public void TappingInOrderAsksForEachNextItemAndWinsAtTheLast()
    {
        LeanLocalization.CurrentLanguage = "English";
        InterativaCliqueEmOrdem[] items = Items(out Text question);
        // The question shown after taps 1 to 3; the fourth tap wins instead of asking.
        string[] asked = { "What about Farfetch'd?", "What about Kangaskhan?", "Tauros?" };
        for (int i = 0; i < 3; i++)
        {
            items[i].confereOrdem(i + 1);
            Assert.Equal(asked[i], question.text);
        }
        Assert.Equal("none", Quiz.Outcome());
        items[3].confereOrdem(4);
        Assert.Equal("win", Quiz.Outcome());
    }

    [Fact]
    public void AWrongTapFailsAndStartsOver()
    {
        LeanLocalization.CurrentLanguage = "Portugues";
        InterativaCliqueEmOrdem[] items = Items(out Text question);
        // Tapping item 2 first is out of order and loads the Fail scene.
        items[1].confereOrdem(2);
        Assert.Equal("fail", Quiz.Outcome());
        // After the fail the order starts from 1 again, so this tap asks the first question, here
        // in Portugues.
        items[0].confereOrdem(1);
        Assert.Equal("E o Farfetch'd?", question.text);
        items[2].confereOrdem(3);
        // Tap 3 right after tap 1 skips 2; this frame handles the second Fail load, so fails
        // reaches 2.
        Engine.Frame(0);
        Assert.Equal(2, Quiz.fails);
    }

    static InterativaDragRelacione[] Targets(GameObject[] items)
    {
        // Target i gets itselfname "item" + i, the name of item i, and an inactive green check as
        // its child.
        InterativaDragRelacione[] targets = new InterativaDragRelacione[5];
        Quiz.Start(c =>
        {
            for (int i = 0; i < 5; i++)
            {
                targets[i] = Quiz.Child(c, "target" + i).AddComponent<InterativaDragRelacione>();
                targets[i].greencheck = Quiz.Child(targets[i].gameObject, "check");
                targets[i].greencheck.SetActive(false);
                targets[i].itselfname = "item" + i;
                items[i] = Quiz.Child(c, "item" + i);
                // This collider is what Drop hands to the target's OnTriggerEnter2D.
                items[i].AddComponent<BoxCollider2D>();
                items[i].AddComponent<DragAndDrop>();
            }
        });
        return targets;
    }

    static void Drop(GameObject item, InterativaDragRelacione target)
    {
        // The host's part of a 2D trigger: the item's BoxCollider2D enters the target.
        target.gameObject.SendMessage("OnTriggerEnter2D", item.GetComponent<BoxCollider2D>());
    }

    [Fact]
    public void DraggingEachItemOntoItsOwnTargetWinsAtTheFifth()
    {
        GameObject[] items = new GameObject[5];
        InterativaDragRelacione[] targets = Targets(items);
        // The camera stays at the origin, so 250, 150 pixels maps to 2.5, 1.5 at 100 pixels a
        // unit.
        Input.mousePosition = new Vector3(250, 150, 0);
        items[0].SendMessage("OnDrag");
        Assert.Equal(2.5f, items[0].transform.position.x);
        Assert.Equal(1.5f, items[0].transform.position.y);

        // A round won, then played again.
        for (int round = 0; round < 2; round++)
        {
            // Targets restarts the quiz and fills items with new objects for the second round.
            if (round > 0) targets = Targets(items);
            for (int i = 0; i < 4; i++) Drop(items[i], targets[i]);
            // A repeat drop on target 0 keeps its check shown and doesn't bring the win.
            Drop(items[0], targets[0]);
            Assert.True(targets[0].greencheck.activeSelf);
            Assert.False(targets[4].greencheck.activeSelf);
            Assert.Equal("none", Quiz.Outcome());
            Drop(items[4], targets[4]);
            Assert.Equal("win", Quiz.Outcome());
        }
    }

    [Fact]
    public void AnItemOnAnotherTargetFails()
    {
        GameObject[] items = new GameObject[5];
        InterativaDragRelacione[] targets = Targets(items);
        Drop(items[1], targets[0]);
        Assert.Equal("fail", Quiz.Outcome());
    }

    [Fact]
    public void TakingTheSeventhSphereWins()
    {
        GameObject[] spheres = new GameObject[7];
        // A round won, then played again.
        for (int round = 0; round < 2; round++)
        {
            // Quiz.Start rebuilds the scene each round and the array is refilled with new spheres.
            Quiz.Start(c =>
            {
                for (int i = 0; i < 7; i++) spheres[i] = Quiz.Child(c, "sphere" + i);
                foreach (GameObject sphere in spheres) sphere.AddComponent<InterativaEsferas>();
            });
            for (int i = 0; i < 6; i++) spheres[i].GetComponent<InterativaEsferas>().Contaedeleta();
            // A taken sphere is deactivated; the win comes only with the seventh.
            Assert.False(spheres[5].activeSelf);
            Assert.Equal("none", Quiz.Outcome());
            spheres[6].GetComponent<InterativaEsferas>().Contaedeleta();
            Assert.Equal("win", Quiz.Outcome());
        }
    }

    /// <summary>
    /// A briefcase with the key 4, 8, 1, 5 and four empty slot labels.
    /// </summary>
    static InterativaMaleta Briefcase()
    {
        return Quiz.Start(c =>
        {
            InterativaMaleta maleta = c.AddComponent<InterativaMaleta>();
            maleta.meuTexto = Label(c, "slot0");
            maleta.meuTexto1 = Label(c, "slot1");
            maleta.meuTexto2 = Label(c, "slot2");
            maleta.meuTexto3 = Label(c, "slot3");
            maleta.palavraChave = "4";
            maleta.palavraChave1 = "8";
            maleta.palavraChave2 = "1";
            maleta.palavraChave3 = "5";
        }).GetComponent<InterativaMaleta>();
    }

    [Fact]
    public void TheBriefcaseTakesItsKeysOneSlotAtATimeAndOpens()
    {
        InterativaMaleta maleta = Briefcase();
        // A key for slot 1 before slot 0 is filled leaves slot 1 empty.
        maleta.insereTecla1("8");
        Assert.Equal("", maleta.meuTexto1.text);
        maleta.insereTecla("4");
        maleta.insereTecla1("8");
        maleta.insereTecla2("1");
        Assert.Equal("none", Quiz.Outcome());
        maleta.insereTecla3("5");
        Assert.Equal("win", Quiz.Outcome());
    }

    [Fact]
    public void AWrongKeyFailsAndStartsOverFromTheFirstSlot()
    {
        InterativaMaleta maleta = Briefcase();
        maleta.insereTecla("4");
        // 9 for the second slot is wrong, so the Fail scene loads.
        maleta.insereTecla1("9");
        Assert.Equal("fail", Quiz.Outcome());
        // After the fail the expected slot is slot 0 again, so a key for slot 2 shows nothing; the
        // full code typed after it still wins.
        maleta.insereTecla2("1");
        Assert.Equal("", maleta.meuTexto2.text);
        maleta.insereTecla("4");
        maleta.insereTecla1("8");
        maleta.insereTecla2("1");
        maleta.insereTecla3("5");
        Assert.True(Quiz.next.activeSelf);
    }

    /// <summary>
    /// The keyword is SOL for Portugues and SUN for English; each letter is a separate key press.
    /// </summary>
    static string Type(string language, string word)
    {
        LeanLocalization.CurrentLanguage = language;
        InterativaTeclado keyboard = Quiz.Start(c =>
        {
            InterativaTeclado teclado = c.AddComponent<InterativaTeclado>();
            teclado.meuTexto = Label(c, "typed");
            teclado.palavraChave = "SOL";
            teclado.palavraChaveEnglish = "SUN";
        }).GetComponent<InterativaTeclado>();
        foreach (char key in word) keyboard.insereTecla(key.ToString());
        // Each key appends to meuTexto, so the label reads back the typed word.
        Assert.Equal(word, keyboard.meuTexto.text);
        keyboard.confere();
        return Quiz.Outcome();
    }

    [Fact]
    public void TypingTheKeywordWins()
    {
        Assert.Equal("win", Type("English", "SUN"));
    }

    /// <summary>
    /// In Deutsch neither keyword applies, and the test expects no outcome at all.
    /// </summary>
    [Theory]
    [InlineData("Portugues", "SOL", "win")]
    [InlineData("Portugues", "SUN", "fail")]
    [InlineData("English", "SOL", "fail")]
    [InlineData("Deutsch", "SUN", "none")]
    public void TheKeywordDependsOnTheLanguage(string language, string word, string outcome)
    {
        Assert.Equal(outcome, Type(language, word));
    }
}
