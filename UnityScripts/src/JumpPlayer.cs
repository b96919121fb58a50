/*
 * Advances the player in small steps while the socket input reads 1 or Space is pressed, and sets
 * Time.timeScale to 0 when the input reads 0, so time-scaled movement and the animator run only
 * while input is active. LateUpdate copies SocketInput.Input into Jump, so Update acts on the
 * previous frame's value. Coin triggers raise the score, and a score of 300 or a wall collision
 * shows the menu with the score.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JumpPlayer : MonoBehaviour
{
    public int Jump;
    public int Score;
    private int stepCount;
    public GameObject Coine ;
    float Timer;
    public List<Transform> Pos;
    public Text ScoreText;
    public List<GameObject> CoineList = new List<GameObject>();
    public Image Menue;
    public AudioClip coinSound;
    public Text TextScore;
    public SocketInput MCu;

    void Start()
    {
        this.GetComponent<Animator>().enabled = false;
        Time.timeScale = 0;
    }

    void LateUpdate()
    {
        Jump = MCu.Input;
    }

    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so Space works even before Play or while the menu is open.
        if (Jump == 1 && Manager.StartCh && !Manager.MenueE || Input.GetKeyDown(KeyCode.Space))
        {
            stepCount += 1;
            transform.position += transform.right /20;

            this.GetComponent<Animator>().enabled = true;
            Time.timeScale = 1;
        }
        else if (Jump == 0)
        {
           // Any Jump value other than 0 or 1 leaves the time scale as it was.
           Time.timeScale = 0;
            this.GetComponent<Animator>().enabled = false;
        }

        Timer += Time.deltaTime;
      


        ScoreText.text = "Score : " + Score.ToString();

 if (Score >= 300)
        {
            Menue.gameObject.SetActive(true);
            Time.timeScale = 0;
            TextScore.text = Score.ToString();
        }

     


    }


    private void OnTriggerEnter(Collider other)
    {
        if(other.transform.tag == "Coine")
        {
            other.gameObject.SetActive(false);
            Score += 1;
            AudioSource.PlayClipAtPoint(coinSound, other.transform.position);
            CoineList.Add(other.gameObject);


        }
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "Wall")
        {
            
            Menue.gameObject.SetActive(true);
             TextScore.text = Score.ToString();


        }

        if(collision.transform.tag == "Star")
        {
            Destroy(collision.gameObject);
            GetComponent<Rigidbody>().AddForce((transform.up + transform.right) * 11 ,ForceMode.Impulse); 
        }
    }

}
