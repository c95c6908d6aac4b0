using UnityEngine;

public class tochaPlayer : MonoBehaviour {
    public Transform player;
    public Vector3 offset;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Z comes from the offset alone, not from the player.
        transform.position = new Vector3(player.position.x + offset.x, player.position.y + offset.y, offset.z);

        // Any nonzero rotation quaternion y is treated as facing the other way, which puts the
        // torch on the right side.
        if (player.rotation.y != 0f)
        {
            offset.x = 1.3f;
        }
        else
        {
            offset.x = -1.3f;
        }
    }
}
