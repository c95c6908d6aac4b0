using UnityEngine;
using UnityEngine.SceneManagement;
//controle de cena para "inicio do jogo"
public class StartGame : MonoBehaviour {

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Space)) {
            SceneManager.LoadScene("Tutorial"); // carrega a cena "Tutorial"
        }
    }
}
