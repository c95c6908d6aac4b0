using UnityEngine;

//Faze de cima
public class RakeArm : MonoBehaviour {
    public float velocity;
    public float hightMax;
    public float hightMin;
    bool up; // indica se o braço esta subindo ou descendo 

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

        // Ping-pongs between hightMin and hightMax; the flags are updated after the move, so it
        // can overshoot by one frame's step.
        if (up) { // indica se o braço esta subindo ou descendo
            if (transform.position.y < hightMax) { // indica o alcance maximo que o braço vai longe
                transform.Translate(Vector2.up * velocity * Time.deltaTime);
            }
        }
        if (!up) {
            if (transform.position.y > hightMin) {
                transform.Translate(Vector2.down * velocity * Time.deltaTime);
            }
        }

        // indica a inversão do valor bool up dependendo da posição do objeto
        if (transform.position.y >= hightMax) {
            up = false;
        }
        if (transform.position.y <= hightMin) {
            up = true;
        }
    }
}
