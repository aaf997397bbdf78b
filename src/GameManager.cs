/*
 * Runs one play session. Awake sets a static instance, and Start launches a coroutine that spawns
 * a ball every five seconds while lives remain. The Life and Score setters push each change to the
 * life icons, the three score labels and a sound. Hitting zero lives shows the game-over object
 * and an ad. The button handlers load scenes, show a tweened message, and pause or resume through
 * Time.timeScale.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
    public static GameManager instance;
	public GameObject ballPrefab;
    public GameObject[] lifeUI;
    public GameObject gameOver;
    public GameObject goal;
    public GameObject nice;
    public GameObject luck;
    public UILabel uiScore;
    public UILabel uiScore1;
    public UILabel uiScore2;
    public GameObject smoke;
    int life = 5;
    
    private int score;
    public GameObject pause;
    public int Life
    {
        get
        {
            return life;
        }
        set
        {
            life = value;
            // Expects at least five lifeUI entries; icon i stays visible only while i < life, so
            // life 3 shows icons 0 to 2.
            for(int i = 0; i < 5; i++)
            {
                lifeUI[i].SetActive(i < life);
                SoundManager.PlaySound("oop");
            }
            
            // Only an exact zero triggers game over; a negative value skips it.
            if(life == 0)
            {
                gameOver.SetActive(true);
                AdManager.ShowAds();
            }
        }
    }
    public int Score
    {
        set
        {
            score = value;
            uiScore.text = score.ToString();
            uiScore1.text = score.ToString();
            uiScore2.text = score.ToString();
            SoundManager.PlaySound("cheer");
        }
        get
        {
            return score;
        }
    }
	// Use this for initialization
    void Awake()
    {
        // Other scripts reach this manager through the static field, which holds whichever
        // instance ran Awake last.
        instance = this;
        life = 5;
        SoundManager.PlaySound("game");
    }
	void Start () {
       StartCoroutine( Shoot());
	}
    IEnumerator  Shoot()
    {
        // Life is read once per spawn, so spawning stops at the first check after it reaches zero.
        if (life > 0)
        {
            GameObject aball = Instantiate(ballPrefab, new Vector3(0, 0, -10), Quaternion.identity) as GameObject;
            aball.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
            yield return new WaitForSeconds(5.0f);
            // Each pass starts a fresh coroutine rather than looping, which chains one spawn every
            // five seconds.
            StartCoroutine(Shoot());
        }
        else
            yield return null;
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}



    public void OnMenu()
    {
        Application.LoadLevel("menu");
    }
    public void OnReplay()
    {
        Application.LoadLevel(Application.loadedLevelName);
    }
    public void OnShowText(int index)
    {
        GameObject aparent = null;
        // Any index other than 0 or 1 selects luck, and each target needs a TweenScale component.
        if (index == 0)
            aparent = goal;
        else if (index == 1)
            aparent = nice;
        else
            aparent = luck;
        aparent.SetActive(true);
        // Resetting before playing makes repeat calls restart the tween from its beginning.
        aparent.GetComponent<TweenScale>().ResetToBeginning();
        aparent.GetComponent<TweenScale>().PlayForward();
    }
    public void OnPause()
    {
        // WaitForSeconds runs on scaled time, so a zero timeScale also halts ball spawning.
        Time.timeScale = 0.0f;
        pause.SetActive(true);
    }
    public void OnPauseMenu()
    {
        // timeScale carries across scene loads, so it is restored first to keep the menu from
        // opening frozen.
        Time.timeScale = 1.0f;
        Application.LoadLevel("menu");
    }
    public void OnResume()
    {
        Time.timeScale = 1.0f;
        pause.SetActive(false);
    }

}
