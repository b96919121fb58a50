/*
 * Holds the pause state in two static flags that JumpPlayer reads. Escape toggles MenueE, either
 * pausing time and showing the menu or resuming and hiding it. Play clears the pause and sets
 * StartCh. Reset clears StartCh before reloading scene 0, since static fields survive a scene
 * load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour
{
    public static GameObject Game;
    public Canvas Menu;


    public static bool MenueE ;
    public static bool StartCh ;

    void Start()
    {
        Time.timeScale = 0;
        Game = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            MenueE = !MenueE;

         if(MenueE)
         {
            Time.timeScale = 0;
            Menu.gameObject.SetActive(true);
            StartCh = false;

         }
         else
         {
            Time.timeScale = 1;
            StartCh = true;
            Menu.gameObject.SetActive(false);
         }
        }
    }

    public void Play()
    {
        Time.timeScale = 1;
        Menu.gameObject.SetActive(false);
        StartCh = true;
        MenueE = false;

    }

    public void Exit()
    {
        Application.Quit();
        StartCh = false;
    }

    public void Reset()
    {
        StartCh = false;
        SceneManager.LoadScene(0);
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.transform.tag == "Coine")
        {
            // Coins reaching this trigger are destroyed rather than only deactivated.
            Destroy(other.gameObject);
            print("eeeeeeeeeeeeee");

        }
    }
}
