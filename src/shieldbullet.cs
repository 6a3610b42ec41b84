/*
 * Pooled bullet that flies along -up at speed and grows from scale 4 to 8 while the game is not
 * paused. It returns to ObjectPool when it hits a "kasa".
 */
using UnityEngine;

public class shieldbullet : MonoBehaviour
{
    public float speed;

    private float dekasa;

    // Use this for initialization
    void OnEnable()
    {
        dekasa = 4f;
        GetComponent<Rigidbody2D>().velocity = transform.up * -speed;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale > 0)
        {
            // The scale is applied before the increment, so it shows 8.2 for one frame before the
            // clamp holds it at 8.
            transform.localScale = new Vector3(dekasa,dekasa, 1f);


            if (dekasa >= 8)
            {
                dekasa = 8;
            }
            else
            {
                dekasa += 0.3f;
            }
        }
    }

    void OnTriggerEnter2D (Collider2D c)
    {
        if (c.gameObject.tag == "kasa")
            ObjectPool.instance.ReleaseGameObject(this.gameObject);
    }

}
