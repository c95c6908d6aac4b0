using UnityEngine;

//o nome desse cript é relevante, nesse caso é CameraPlayer
public class CameraPlayer : MonoBehaviour {
    public Transform player; // quem a camera vai seguir
    public Vector3 offset; // posição da camera

    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Z is taken from offset alone, not from the player, so the camera keeps its own depth and
        // stays in front of the 2D scene.
        transform.position = new Vector3(player.position.x + offset.x, player.position.y + offset.y, offset.z); //atualiza a posição da camera
    }
}
