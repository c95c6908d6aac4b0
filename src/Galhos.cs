using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Faze de cima
//Esse script é usado na fase 2 que tem alguns troncos secos caido no chão causando dano no player e esse troncos tem umas ramificações secas em cima pra cair 
//nome do script não é tão importante, nesse caso é Galhos
public class Galhos : MonoBehaviour { 

    public GameObject galhos; // nesse caso eu acho que são os galhos que decem
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Every entry restarts the drop and schedules a hide 5 s later; with overlapping entries, the
    /// earliest timer hides it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) { // caso o trigger entre em contato com o player
        if (other.gameObject.CompareTag("Player")) {
            galhos.SetActive(true); // ativa o objeto referenciado
            StartCoroutine(Off()); // inicia a co-roteina
        }
    }
    IEnumerator Off() { // co-roteina que despawna os galhos 
        yield return new WaitForSeconds(5f);
        galhos.SetActive(false);
    }
}
