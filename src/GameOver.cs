using UnityEngine;
using UnityEngine.SceneManagement;

//Nome irrelevente, Esse script é utilizado para o funcionamento da cena "GameOver"

public class GameOver : MonoBehaviour {
    public bool FadeOut; // indica se o objeto esta fazendo fade out ou fade in

    /// <summary>
    /// 1 is fully opaque.
    /// </summary>
    float Transparence; //Valor inicial da do objeto.color.a
    public float Step = 0.1f; // valor somado ou subtraido de Transparence a cada frame

    void Start() {
        Transparence = 1; //valor inciado em Transparence
    }

    void Update() {
        // The alpha is applied before the clamp and step, so the canvas always shows the previous
        // frame's value, which was clamped on that frame.
        GetComponent<CanvasGroup>().alpha = Transparence; // object.color.a = Transparence
        Transparence = Mathf.Clamp(Transparence, 0, 1); //"cap" do valor de Transparence entre o valor 0 e 1

        if (FadeOut) {
            // The step is per frame, not time-scaled: at 0.1 a full fade takes about 10 frames.
            Transparence += Step; //caso esteja fazendo Fade out o alpha aumenta
        }
        else {
            Transparence -= Step; // caso não esteja fazendo Fade out o alpha diminui
        }
        if (Input.GetKeyDown(KeyCode.Space)) {
            SceneManager.LoadScene("CenaInicial"); // Retorna o usuario para a cena inicial
        }
    }
}
