using UnityEngine;
using UnityEngine.SceneManagement;
//controla a ativação das "mãos" do rake

public class TheRakeHands : MonoBehaviour {
    public Transform rakeHands;

    /// <summary>
    /// Shows the hands the first time the player enters; nothing here hides them again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        if (other.gameObject.CompareTag("Player")) { // indica o contato do objeto com o player
            rakeHands.gameObject.SetActive(true); // ativa as "mãos" do rake
        }
    }


}
