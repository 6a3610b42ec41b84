/*
 * Shows a caption for the button selected in the EventSystem as a label that rides 100 pixels
 * above the pointer. A press held still for 0.8 seconds fades the label in; a drag of 20 or more
 * or a release fades it out. The caption text is picked each frame from the selected object's
 * name, and an unknown name or no selection leaves it blank.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class button_help : MonoBehaviour
{

    public Text tex;
    /// <summary>
    /// The EventSystem is read from this object once in Start, so it must be assigned before the
    /// scene starts.
    /// </summary>
    public GameObject contents;

    private string s;
    string hontex;
    /// <summary>
    /// toumei is the label alpha, kept between 0 and 0.7023; zikan counts the seconds of the
    /// current hold.
    /// </summary>
    private float toumei;
    private float zikan;

    private EventTrigger trig;
    private EventSystem eve;
    private PointerEventData poin;
    private RectTransform rec;

    /// <summary>
    /// Stored with the same 100-pixel offset as the label, so the distance below compares like with
    /// like.
    /// </summary>
    private Vector3 past;

    private float kyori;
    private bool act;
    // Use this for initialization
    void Start()
    {
        act = false;
        zikan = 0f;
        rec = GetComponent<RectTransform>();
        eve = contents.GetComponent<EventSystem>();
        trig = GetComponent<EventTrigger>();
        toumei = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Applies last frame's alpha, so each fade step shows one frame late.
        tex.color = new Vector4(1f, 1f, 1f, toumei);
       
        if (Input.GetMouseButtonDown(0))
        {
            past = Input.mousePosition + new Vector3(0, 100, 0);
        }

        

        if (Input.GetMouseButton(0))
        {
            rec.position = Input.mousePosition + new Vector3(0, 100, 0);
            zikan += 1 * Time.deltaTime;

            // transform.position was just set to the offset pointer, so kyori is how far the
            // pointer has moved since the press.
            kyori = Vector3.Distance(past, transform.position);
        }

        // Runs before the long-press test, so a drag keeps zikan from reaching 0.8.
        if(kyori >= 20)
        {
            act = false;
            zikan = 0;
        }

        if (Input.GetMouseButtonUp(0))
        {
            act = false;
            zikan = 0;
        }



        // After this fires, act stays true even though zikan restarts; only a release or a drag
        // clears it.
        if (zikan >= 0.8f)
        {
            act = true;
            zikan = 0;
        }

        if (act)
        {
            // At 2 per second the label reaches the cap in about 0.35 seconds; one step can
            // overshoot before the clamp on the next frame.
            if (toumei >= 0.7023f)
            {
                toumei = 0.7023f;
            }
            else
            {
                toumei += 2 * Time.deltaTime;
            }
        }
        else if (!act)
        {
            if (toumei <= 0)
            {
                toumei = 0;
            }
            else
            {
                // At 5 per second a full label fades out in about 0.14 seconds.
                toumei -= 5 * Time.deltaTime;
            }
        }

        // With no selected object the name is empty, which falls through to the blank caption.
        s = eve.currentSelectedGameObject != null ? eve.currentSelectedGameObject.name : string.Empty;

        if (s == "zukan")
        {
            hontex = "データベース";
        }
        else if (s == "config")
        {
            hontex = "せってい";
        }
        else if (s == "twitter")
        {
            hontex = "つぶやく";
        }
        else if (s == "gamecenter")
        {
            hontex = "ランキング";
        }
        else if (s == "open")
        {
            hontex = "そうび";
        }
        else if (s == "title")
        {
            hontex = "タイトル";
        }
        else if (s == "start")
        {
            hontex = "ゲームかいし!";
        }
        else if(s == "creditbutton")
        {
            hontex = "クレジット";
        }
        else if(s == "tuto_button")
        {
            hontex = "せつめいしょ";
        }
        else if (s == "delete_button")
        {
            hontex = "データけす";
        }
        else if (s == "moti_button")
        {
            hontex = "sボタンはいち";
        }else if(s == "review_button")
        {
            hontex = "レビューする";
        }
        else if(s == "kyouka")
        {
            hontex = "アイテム";
        }
        else if(s == "speedbutton")
        {
            hontex = "スピードUP";
        }
        else if(s == "bariabutton")
        {
            hontex = "バリア";
        }
        else if(s == "Ebutton")
        {
            hontex = "かくせい";
        }
        else
        {
            hontex = string.Empty ;
        }

        tex.text = hontex;
    }
}
