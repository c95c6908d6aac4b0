using UnityEngine;
using UnityEngine.SceneManagement;

//funciona igual a TransiFase.cs
public class Vencer : MonoBehaviour {

    // Start is called before the first frame update
    void Start() {

    }
    void OnCollisionEnter2D(Collision2D other) {
        if (other.gameObject.CompareTag("Player")) {
            // Reaching this object wins the game.
            SceneManager.LoadScene("Vencer");  // acabo o jogo 
        }
    }
    // Update is called once per frame
    void Update() {

    }
}
