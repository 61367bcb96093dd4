using UnityEngine;

/// <summary>
/// Seven spheres hidden in total win; the static count is reset on the win.
/// </summary>
public class InterativaEsferas : MonoBehaviour {

    private static int contador = 0;

    public void Contaedeleta()
    {
        contador++;
        Debug.Log(contador);
        this.gameObject.SetActive(false);

        if (contador==7)
        {
            GameQuizManager.instance.GoSuccess();
            contador = 0;
        }
    }
}
