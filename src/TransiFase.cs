using UnityEngine;
using UnityEngine.SceneManagement;

public class TransiFase : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {

    }
    void OnCollisionEnter2D(Collision2D other) {
        // Ends stage 1 on contact with the player.
        if (other.gameObject.CompareTag("Player")) { // caso o player colida encerra a fase 1
            SceneManager.LoadScene("Fase2"); //carrega fase 2
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
