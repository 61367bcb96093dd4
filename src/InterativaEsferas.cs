using UnityEngine;

/// <summary>
/// Seven spheres hidden in total win; the static count is never reset.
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
        }
    }
}
