/*
 * Runs an aiming minigame. While nothing is in flight, Update sweeps x up to 100 and back down to
 * 0 at sliderSpeed units per second and mirrors it on the slider. atirar judges the shot once,
 * counting 40 to 60 inclusive as a hit. It spawns a kunai and switches Update to moving it toward
 * the hit point or the farther miss point. Two seconds later, finalizar reports success or failure
 * to the quiz manager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AtirarKunai : MonoBehaviour
{
    float x;
    public Slider mira;

    public float sliderSpeed = 120f;
    public float kunaiSpeed = 2f;

    public GameObject kunai;

    private bool atirando;
    private bool acertou;
    private GameObject go;
    private float t;

    private bool subindo = true;

    void Start()
    {

    }

    void Update()
    {
        if (atirando)
        {
            // Vector3.Lerp clamps t to 1, so the kunai stops at its end point after 1/kunaiSpeed
            // seconds, which is 0.5 s at the default speed of 2.
            t = t + Time.deltaTime * kunaiSpeed;
            if(acertou)
            {
                go.transform.position = Vector3.Lerp(new Vector3(-1.5f, -4, 0), new Vector3(6f, 4, 0), t);
            }
            else
            {
                go.transform.position = Vector3.Lerp(new Vector3(-1.5f, -4, 0), new Vector3(12f, 4, 0), t);
            }

        }
        else
        {
            if (subindo)
            {
                x = x + Time.deltaTime * sliderSpeed;
                if (x >= 100f)
                {
                    subindo = false;
                }

            }
            else
            {
                x = x - Time.deltaTime * sliderSpeed;
                if (x <= 0.0f)
                {
                    subindo = true;
                }
            }

            mira.value = x;
        }
    }

    public void atirar()
    {
        if (mira.value >= 40f && mira.value <= 60f)
        {
            acertou = true;
        }
        else
        {
            acertou = false;
        }
        go = Instantiate(kunai, new Vector3(-1.5f, -4, 0), new Quaternion(0, 0, 180, 0));
        go.transform.parent = this.gameObject.transform;
        atirando = true;
        StartCoroutine("finalizar");
    }

    IEnumerator finalizar()
    {
        yield return new WaitForSeconds(2);
        if (acertou)
        {
            GameQuizManager.instance.GoSuccess();
        }
        else
        {
            GameQuizManager.instance.GoFail();
        }
    }

}
