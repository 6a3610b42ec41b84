/*
 * Death effect body. On every activation it picks its sprite from allstatics.eq_num, using the
 * same costume indices as player2. Each physics step adds pow to its vertical velocity, which
 * pushes it steadily upward when pow is positive.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class player_delete : MonoBehaviour {
    Rigidbody2D rigid2d;//剛体
    public float pow;
    public Sprite[] coss;
    SpriteRenderer spren;


	// Use this for initialization
	void OnEnable () {
        spren = GetComponent<SpriteRenderer>();
        rigid2d = GetComponent<Rigidbody2D>();
        if (allstatics.eq_num == 17)
        {
            spren.sprite = coss[2];
        }
        else if (allstatics.eq_num == 16)
        {
            spren.sprite = coss[1];
        }
        else if (allstatics.eq_num == 21)
        {
            spren.sprite = coss[3];
        }
        else if (allstatics.eq_num == 7)
        {
            spren.sprite = coss[4];
        }
        else
        {
            spren.sprite = coss[0];
        }
	}
	
	void FixedUpdate () {
        rigid2d.velocity += new Vector2(0, pow);
	}
}
