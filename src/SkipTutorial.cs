using UnityEngine;
using UnityEngine.SceneManagement;
//controle da cena inicial

public class SkipTutorial : MonoBehaviour {

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }
    /// <summary>
    /// This loads a scene different from the one Player3.Skip loads.
    /// </summary>
    public void Skip() {
        SceneManager.LoadScene("Fase1_parte1"); // Carrega a fase 1_parte1
    }
}
