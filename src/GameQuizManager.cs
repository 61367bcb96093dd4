using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Persistent singleton that steps through the children of questionBoard, one active at a time.
/// </summary>
public class GameQuizManager : MonoBehaviour
{
    #region Define variables

    public static GameQuizManager instance;
    /// <summary>
    /// Starts at -1 so the first NextQuestion shows child 0.
    /// </summary>
    private int questionIndex = -1;

    public GameObject questionBoard;

    #endregion


    /// <summary>
    /// Singleton setup.
    /// </summary>
    void Awake ()
	{
        
        if (instance == null)
        {
            instance = this;
            
        }
        else if (instance != this)
        {
            // A duplicate destroys its own object and makes nothing persistent.
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);

        // questionBoard must survive scene loads too, or a return from the Fail scene would lose
        // the question order.
        DontDestroyOnLoad(questionBoard);
    }


	public void Start ()
	{
        NextQuestion();

    }

    public void GoFail()
    {
        // Failing loads the Fail scene; questionIndex is kept, so the current challenge is not
        // advanced.
        SceneManager.LoadScene("Fail");

    }

    public void GoSuccess()
    {
        NextQuestion();
    }

    /// <summary>
    /// Shows the next child of questionBoard.
    /// Ends the quiz if no questions remain.
    /// </summary>
    /// 
    private void NextQuestion()
    {
        // Hides every child first so exactly one question is visible afterwards.
        hideQuestion();
        questionIndex++;
      
        //if theres a questionBoard child to be shown:
        if (questionIndex < questionBoard.transform.childCount) //if the current index is lower than the number of childs inside questionBoard:
        {
            Transform question = questionBoard.transform.GetChild(questionIndex); //current question in ChildOrder.
            question.gameObject.SetActive(true);
        }

        else
        {
            // Reached once questionIndex equals childCount; with zero children the first call
            // lands here.
            EndQuiz();
        }
    }


    private void EndQuiz()
    {
    }


    //desativa os outros childs menos o que vai ser ativado:
    private void hideQuestion()
    {
        for (int a = 0; a < questionBoard.transform.childCount; a++)
        {
            Transform question = questionBoard.transform.GetChild(a);
            question.gameObject.SetActive(false);
        }
    }

    public void GoOtherScene(string nomeScene)
    {
        SceneManager.LoadScene(nomeScene);
    }
}
