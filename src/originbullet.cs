/*
 * An enemy bullet driven by its Animator. In the originbullet state it turns toward the player
 * every frame, and in the hassya state it flies along its negative up axis at speed. Touching a
 * kasa-tagged collider returns it to the pool.
 */
using UnityEngine;

public class originbullet : MonoBehaviour {
    public float speed;
    public Transform player;
    Animator animator;
    private void OnEnable()
    {
        

        animator = GetComponent(typeof(Animator)) as Animator;
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }
    private void Update()
    {
        // Only one state is current on layer 0, so at most one of the two checks below acts in a
        // frame.
        AnimatorStateInfo aniInfo = animator.GetCurrentAnimatorStateInfo(0);//レイヤー0を指定します。

        if (aniInfo.IsName("Base Layer.originbullet")) //切り替えるアニメーションが切り替わっているかを調べる
        {
            Kakudochenge();
        }
        if (aniInfo.IsName("Base Layer.hassya")) //切り替えるアニメーションが切り替わっているかを調べる
        {
            Hassya();
        }
    }
    private void Kakudochenge()
    {
        transform.LookAt2D(player.transform, Vector2.up);
    }
    private void Hassya()
    {
        GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -speed;
    }
    private void Hassyawait()
    {
        animator.SetBool("wait", true);
        
    }
    private void Hassyabool()
    {
        animator.SetBool("Hassya", true);
        
    }
    void OnTriggerEnter2D (Collider2D c)
    {
        
                if (c.gameObject.tag == "kasa") 
                {
                    // Both bools are cleared before release so they are not left true on this
                    // animator when the object is used again.
                    animator.SetBool("Hassya", false);
                    animator.SetBool("wait", false);
                    ObjectPool.instance.ReleaseGameObject(gameObject);
                }
    }
}
