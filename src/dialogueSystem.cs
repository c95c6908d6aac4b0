/*
 * Runs a numbered dialogue sequence. Each Space press while the panel is showing advances
 * numberTalk, and Update maps the current step either to a line of text or to a walking phase.
 * Start freezes the player. At steps 3 and 5 the panel hides and the player moves at speed 3 until
 * its y reaches a threshold. Step 7 releases the player with the panel hidden and no return.
 */
using UnityEngine;
using UnityEngine.UI;

public class dialogueSystem : MonoBehaviour {

    public Text talk;
    public GameObject player;
    public GameObject canvas;

    private Player3 vel;
    public int numberTalk;
    /// <summary>
    /// Gates dialogo, so Space presses made while the panel is hidden during a walk cannot skip
    /// steps. At step 7 it stays false, so numberTalk stops there.
    /// </summary>
    bool canvasActive = true;
    

	void Start () {
        vel = player.GetComponent<Player3>();
        vel.velocidade = 0f;
    }
	
	void Update () {
        // Input is read before the step checks, so a step reached this frame takes effect in the
        // same frame.
        dialogo();
        if (numberTalk == 0)
        {
            talk.text = "Você: Acabo de chegar na casa do meu\nfalecido avô...";
        }
        if (numberTalk == 1)
        {
            talk.text = "Você: Nada poderia estar mais estranho...";
        }
        if (numberTalk == 2)
        {
            talk.text = "Você: Acho que darei uma olhada.";
        }
        if (numberTalk == 3)
        {
            vel.velocidade = 3;
            canvas.SetActive(false);
            canvasActive = false;
        }
        // This must follow the step-3 block. While y is at least -1.6, that block hides the panel
        // each frame and this one shows it again with speed 0, so the last write wins.
        if(player.transform.position.y >= -1.6f && numberTalk == 3)
        {
            vel.velocidade = 0;
            canvas.SetActive(true);
            canvasActive = true;
        }
        // The text is set even while the panel is hidden, so it is ready when the panel reappears.
        if (numberTalk == 3)
        {
            talk.text = "Você: Essa é a sua biblioteca.";
        }
        if (numberTalk == 4)
        {
            talk.text = "Você: Garanto que só haverá alguns\nlivros velhos.";
        }
        if (numberTalk == 5)
        {
            vel.velocidade = 3;
            canvas.SetActive(false);
            canvasActive = false;
        }
        if(player.transform.position.y >= 4 && numberTalk == 5)
        {
            vel.velocidade = 0;
            canvas.SetActive(true);
            canvasActive = true;
        }
        if (numberTalk == 5)
        {
            talk.text = "Você: Uma caixa.";
        }
        if (numberTalk == 6)
        {
            talk.text = "Você: Tão estranha...vou me aproximar.";
        }
        if (numberTalk == 7)
        {
            vel.velocidade = 3;
            canvas.SetActive(false);
            canvasActive = false;
        }
    }

    void dialogo()
    {
        if (Input.GetKeyDown(KeyCode.Space) && canvasActive == true)
        {
            numberTalk++;
        }
    }

}
