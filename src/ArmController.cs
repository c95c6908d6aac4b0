using UnityEngine;

/// <summary>
/// Spawns a chain of branches left to right, starting from x = -6.
/// </summary>
public class ArmController : MonoBehaviour {

    public int nMax; // valor maximo de galhos
    public int nMin; // valor minimo de galhos 
    public float yMax; // valor maximo que o boneco pode subir em relação ao galho
    public float yMin; // valor minimo que o boneco pode descer em relação ao galho
    public float xMax; // distancia horizontal maxima entre os galhos
    public float xMin; // distancia horizontal minima entre os galhos
    [HideInInspector]
    public int n; // gera o valor de quatidade de prefeb que é gerado
    Vector2 randomPosition; // gerador de posição randomica dos galhos
    public GameObject arm; // galho 
    float originX = -6; //valor incial do spawn no eixo x

    // Start is called before the first frame update
    void Start() {
        // The int overload of Random.Range excludes nMax, so n is in nMin..nMax-1.
        n = Random.Range(nMin, nMax); // decide quantos galhos existiram entre o valor maxinimo e minimo
        Spawn(); // spawna os galhos
    }
    void Spawn() {
        // The <= makes n+1 branches, for example n = 3 gives 4.
        for (int i = 0; i <= n; i++) {
            randomPosition = new Vector2(originX + Random.Range(xMin, xMax), Random.Range(yMin, yMax)); // calcula a posição: originX somado ao numero randomico entre xMin e xMax, e o eixo y entre yMin e yMax
            Instantiate(arm, randomPosition, Quaternion.identity); // intanceia uma galho na posição randomPosition
            // Each X is relative to the last one, for example -6 + 2 = -4, then -4 + 1.5 = -2.5,
            // so xMin and xMax are gaps, not absolute positions.
            originX = randomPosition.x; // originX recebe a posição do eixo x de randomPosition
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
