using UnityEngine;

//Usado na fase 1 a fase de baixo
public class Tocha : MonoBehaviour {
    public Light luz; // referencia da luz (component unity) na ponta da tocha
    public GameObject tocha; // referencia da outra script 

    // Start is called before the first frame update
    void Start() {
        luz.range = 2.5f; // indica quão longe a luz vai chegar
    }

    // Update is called once per frame
    void Update() {
        // Per frame, not time-scaled: 1.8 / 0.001 = 1800 frames until it resets.
        luz.range -= 0.001f; // diminui a variavel luz.range 
        if (luz.range <= 0.7f) { // quando a variavel acima chegar no valor de luz.range <=0.7f 
            // The range is reset before the torch is disabled, so the next activation starts at
            // full light.
            luz.range = 2.5f; // troca esse valor de volta para "resetar a tocha"
            tocha.SetActive(false); // desativa o game object associado a variavel que é igual ao potencial tocha.
        }
    }
}
