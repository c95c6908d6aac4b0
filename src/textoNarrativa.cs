/*
 * Shows a two-page narrative panel when an object tagged Player enters this trigger. Direita and
 * Esquerda flip between the second and first pages by rewriting both Text fields. Exit hides the
 * panel and restores speed 3.
 */
using UnityEngine.UI;
using UnityEngine;

public class textoNarrativa : MonoBehaviour {
    public Text narrativa1;
    public Text narrativa2;

    public string pag1;
    public string pag2;
    public string pag3;
    public string pag4;

    public GameObject narrativa;
    public GameObject player;

	// Use this for initialization
	void Start () {
        // The first page is captured from whatever the Text fields hold at start, so Esquerda can
        // restore it after Direita has overwritten them.
        pag1 = narrativa1.text;
        pag2 = narrativa2.text;
        pag3 = "Epitemeu, seu noivo, que recebeu a caixa e, levado pela curiosidade, abriu-a.";
        pag4 = "Nisso, toda a negatividade saíra da caixa deixando Epitemeu louco, doente e amaldiçoado.";
	}
	
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            narrativa.SetActive(true);
        }
    }

    /// <summary>
    /// Holds the player still while the narrative panel is shown; after Exit its speed stands.
    /// </summary>
    void Update()
    {
        if (narrativa.activeSelf)
        {
            player.GetComponent<Player3>().velocidade = 0f;
        }
    }

    public void Direita()
    {
        narrativa1.text = pag3;
        narrativa2.text = pag4;
    }

    public void Esquerda()
    {
        narrativa1.text = pag1;
        narrativa2.text = pag2;
    }

    public void Exit()
    {
        player.GetComponent<Player3>().velocidade = 3;
        narrativa.SetActive(false);
    }
}
