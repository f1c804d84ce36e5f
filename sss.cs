/*
 * Runs a tap-the-target game. Each frame, Update reads the saved best score, advances a countdown
 * and raycasts the first touch. A newly begun touch on a collider tagged "asd" plays sounds and an
 * animation, moves this object to a random spot, raises the score and shortens the countdown by
 * tier. When the countdown runs out, the object is moved aside and the game pauses by setting
 * Time.timeScale and the listener volume to zero. OnGUI draws the countdown bar and, while paused,
 * the best score with buttons to reload the scene or quit.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class sss : MonoBehaviour
{
    public GameObject aaa;
    public GUIText statustxt;
    public Texture top;
    public Texture top1;
    public Texture top2;
    public Texture top3;
    public Texture top4;
    public GameObject plane;
    private int puan;
    public AudioClip sou;
    public AudioClip sou1;
    public int ing;
    public string mainMenuSceneName;
    public Font pauseMenuFont;
    private bool showGraphicsDropDown;
    /// <summary>
    /// Seconds allowed between scoring taps before the game pauses; it is lowered as the score
    /// rises and set to 99999 on pause.
    /// </summary>
    public float timerMax = 5;
    /// <summary>
    /// Seconds since the last scoring tap; each scoring tap resets it to 0, and it is compared with
    /// timerMax.
    /// </summary>
    public float timer;
    private bool pauseEnabled;
    public float tabsize;
    public int sonpuan;
    public Vector2 pos = new Vector2(20, 40);
    public Vector2 size = new Vector2(60, 20);
    public int geneltoplam;
    /// <summary>
    /// Time.timeScale is global and keeps its value across scene loads, so a restart from the
    /// paused menu needs it set back to 1 here.
    /// </summary>
    public virtual void Start()
    {
        pauseEnabled = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Screen.showCursor = false;
        statustxt.text = "Puan : 0";
    }

    public virtual void Update()
    {
        // The best score is reread from PlayerPrefs every frame, so a value saved on a tap below is
        // seen on the next frame.
        geneltoplam = PlayerPrefs.GetInt("geneltoplam");
        Debug.Log(geneltoplam);
        timer += Time.deltaTime;
        if (timer >= timerMax)
        {
            // Moves this object to a fixed spot outside the x and y ranges that scoring taps place
            // it in.
            transform.position = new Vector3(100, 100, 0.4f);
            if (pauseEnabled)
            {
                pauseEnabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 5;
                Screen.showCursor = false;
            }
            else if (!(pauseEnabled))
            {
                pauseEnabled = true;
                AudioListener.volume = 0;
                Time.timeScale = 0;
                Screen.showCursor = true;
                // Time.deltaTime is 0 while timeScale is 0, so timer stops growing; the large
                // timerMax also keeps this branch from firing again before the scene is reloaded.
                timerMax = 99999;
            }
        }
        statustxt.text = "Score : " + puan;
        Ray ray;
        RaycastHit hit;
        if (Input.touchCount > 0)
        {
            ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            hit = new RaycastHit();
            // Only the first touch is cast, but once it hits, every touch that began this frame
            // scores.
            if (Physics.Raycast(ray, out hit) && hit.collider.tag == "asd")
            {
                foreach (var touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        timer = 0;
                        this.audio.PlayOneShot(sou);
                        // puan has not been incremented yet, so sou1 plays when this tap matches
                        // or beats the record; with no saved record GetInt returns 0 and every tap
                        // plays it.
                        if (puan >= geneltoplam) this.audio.PlayOneShot(sou1);
                        aaa.animation.Play("isik1");
                        int xPos;
                        // The float is truncated toward zero, so x lands on -2 to 6, with 0 coming
                        // from the whole span -0.99 to 0.99 and so about twice as often; the int
                        // overload excludes its maximum, so y is -7 to 5.
                        xPos = (int)UnityEngine.Random.Range(-2.05f, 6);
                        int yPos;
                        yPos = UnityEngine.Random.Range(-7, 6);
                        transform.position = new Vector3(xPos, yPos, 0.4f);
                        puan++;
                        // Tiers are checked after the increment: the tap that brings puan to 40
                        // sets texture top1 and a 2-second limit, and from 250 on the limit stays
                        // 0.3 seconds.
                        if (puan >= 20 && puan <= 39)
                        {
                            plane.renderer.material.mainTexture = this.top;
                            timerMax = 3;
                        }
                        else if (puan >= 40 && puan <= 59)
                        {
                            plane.renderer.material.mainTexture = this.top1;
                            timerMax = 2;
                        }
                        if (puan >= 60 && puan <= 79)
                        {
                            plane.renderer.material.mainTexture = this.top2;
                            timerMax = 1.5f;
                        }
                        if (puan >= 80 && puan <= 99)
                        {
                            plane.renderer.material.mainTexture = this.top3;
                            timerMax = 1.2f;
                        }
                        if (puan >= 100 && puan <= 149)
                        {
                            plane.renderer.material.mainTexture = this.top4;
                            timerMax = 0.8f;
                        }
                        if (puan >= 150 && puan <= 249)
                        {
                            plane.renderer.material.mainTexture = this.top2;
                            timerMax = 0.5f;
                        }
                        if (puan >= 250)
                        {
                            plane.renderer.material.mainTexture = this.top1;
                            timerMax = 0.3f;
                        }
                        // Saved only when strictly higher, so tying the record writes nothing.
                        if (puan > geneltoplam) PlayerPrefs.SetInt("geneltoplam", puan);
                    }
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        // Width is half the screen times timer/timerMax: on an 800-pixel screen with timerMax 2
        // and timer 1 it is 400 / 2 = 200 pixels; at timer 0 the float division gives infinity and
        // the width 0.
        GUI.Box(new Rect(10, 10, Screen.width / 2 / (timerMax / timer), 40), "///////////////////////////////////////////////////////7");
        // Drawn after the fill, this empty half-width box frames the full length of the bar.
        GUI.Box(new Rect(10, 10, Screen.width / 2, 40), string.Empty);
        GUI.skin.box.font = pauseMenuFont;
        GUI.skin.button.font = pauseMenuFont;
        if (pauseEnabled)
        {
            GUI.Box(new Rect(Screen.width / 2 - 170, Screen.height / 2 - 200, 300, 400), "BEST : " + geneltoplam);
            if (GUI.Button(new Rect(Screen.width / 2 - 170, Screen.height / 2 - 100, 300, 100), "NEW GAME"))
            {
                // Reloading the scene resets puan and the other fields to their scene values, and
                // Start then restores timeScale and volume.
                Application.LoadLevel("sss");
                timer = 0;
                timerMax = 3;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 170, Screen.height / 2 + 100, 300, 100), "QUIT")) Application.Quit();
        }
    }

    public virtual void Main()
    {
    }
}
