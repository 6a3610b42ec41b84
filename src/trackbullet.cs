/*
 * Pooled homing bullet. Each frame it moves straight toward the Player's current position at speed
 * units per second, 3 by default, and AnimationFinish releases it.
 */
using UnityEngine;

public class trackbullet : MonoBehaviour
{
    public Transform player;

    public float speed = 3F;

    public float atk;

    void OnEnable()
    {
        // Looked up on every enable, because the pool reuses instances.
        player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        var playerPos = player.position;
        var direction = playerPos - transform.position;//方向=プレイヤーの位置-enemyの位置

        direction = direction.normalized;//方向＝方向を正規化

        transform.position = transform.position + direction * speed * Time.deltaTime;//移動
    }

    void AnimationFinish()
    {
        ObjectPool.instance.ReleaseGameObject (this.gameObject);
    }
}
