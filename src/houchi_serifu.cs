/*
 * Shows one randomly chosen short line of text on five TextMesh objects and holds itself at the
 * player's position read in Start, raised by ypoint.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class houchi_serifu : MonoBehaviour
{
    string s;
    public TextMesh[] tex;//テキストを表示
    int dore;//数値
    Animator animator;
    public GameObject player;
    Vector3 past;
    public float ypoint;

    void Start()
    {
        animator = GetComponent(typeof(Animator)) as Animator;
        
        // An active object tagged Player must exist at Start, because its position is read right
        // after; this lookup replaces whatever the public field held.
        player = GameObject.FindGameObjectWithTag("Player");
        ypoint = 0;
        past = player.transform.position;
        // The int overload excludes 8, so dore is 1 to 7 and each of the seven lines is equally
        // likely.
        dore = UnityEngine.Random.Range(1, 8);
        if (dore <= 1)
        {
            s = "おなかすいた..";
        }
        else if (dore == 2)
        {
            s = "ふにゅう..";
        }
        else if (dore == 3)
        {
            s = "ひまだなあ..";
        }
        else if (dore == 4)
        {
            s = "みかんたべたい!";
        }
        else if (dore == 5)
        {
            s = "はやくいかなきゃ!";
        }
        else if (dore == 6)
        {
            s = "なにしてるの-?";
        }
        else if (dore == 7)
        {
            s = "ふい~";
        }
        // Writes tex[0] through tex[4], so tex needs at least five entries.
        for (int i = 0; i <= 4; i++)
        {
            tex[i].text = s;
        }
    }
    void Update()
    {
        // The position stays tied to the snapshot taken in Start, so later player movement has no
        // effect and only ypoint moves it.
        transform.position = past + new Vector3(0,ypoint,0);
    }
}
