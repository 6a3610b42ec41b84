/*
 * A shield that sits on the Player-tagged object, blocks five enemy bullets and then returns to
 * the pool. Each block feeds timegage, combo and the combo timer the same way LBbaria's bullet
 * case does.
 */
using UnityEngine;

public class barias : MonoBehaviour {
    public GameObject kasako;
    public GameObject breaking;
    int hp;
    public SpriteRenderer ima;
    // Use this for initialization
    void OnEnable ()
    {
        hp = 5;
        ima = GetComponent<SpriteRenderer> ();
        kasako = GameObject.FindWithTag("Player");
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The blue channel tracks remaining hp: 5 gives 1.0 and 1 gives 0.2.
        ima.color = new Vector4 ( 0f , 1f , (0.2f) * hp , 1f );
        transform.position = kasako.transform.position;

        if(hp <= 0)
        {
            // OnEnable resets hp to 5, so a reused instance starts whole.
            ObjectPool.instance.ReleaseGameObject (gameObject);
        }
    }
    void OnTriggerEnter2D (Collider2D c)
    {
        // 衝突したオブジェクトが
        if (c.gameObject.tag == "enemybullet") 
        {
            ObjectPool.instance.ReleaseGameObject(c.gameObject);
            ObjectPool.instance.GetGameObject (breaking, c.transform.position, transform.rotation);

            allstatics.timegage += 0.1f * allstatics.LBefic + 0.1f * Mathf.Round(allstatics.combo * 0.1f);
            allstatics.combo += 0.2f;
            allstatics.ctime = 5f;
            hp--;
        }
    }
}
