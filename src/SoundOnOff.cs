using UnityEngine;

public class SoundOnOff : MonoBehaviour {
    public Texture2D musicOn; // audio
    public Texture2D musicOff; // silêncio
    public bool ativo; // indica se o audio esta on ou não

    private AudioSource audio; // Puxa o audio 
    /// <summary>
    /// GUITexture is an old API; both components must be on the same object.
    /// </summary>
    private GUITexture texture1; // textura no canvas da scene
    // Use this for initialization
    void Start() {
        audio = GetComponent<AudioSource>(); // pega o component audio (unity) referente ao objeto da scene
        texture1 = this.GetComponent<GUITexture>(); // pega a textura do objeto que esta no canvas 
    }

    // Update is called once per frame
    void Update() {
        // Applied every frame, so setting ativo from the inspector also takes effect.
        if (ativo) {
            audio.mute = false; // caso ativo seja true o audio funciona normalmente 
            texture1.texture = musicOn; // troca a textura para music on
        }
        else
        {
            audio.mute = true; //caso ativo seja false(OFF), o audio fica mudo e inicia a textura especifica
            texture1.texture = musicOff; 
        }
    }
    /// <summary>
    /// Needs a collider on this object for mouse clicks to reach it.
    /// </summary>
    void OnMouseDown() {
        this.ativo = !ativo; // muda o valor da variavel ativo, caso ativo seja true troca para false vice versa
    }
}
