using UnityEngine;

public class negibullet : MonoBehaviour {

	public float speed;
	
	//キャラクター
	public Transform player;
	
	//アニメーションを管理するAnimatorを保管する変数
	private Animator animator;
	
	private p_beamAct acti;
	
	void OnEnable(){
		acti = GetComponent<p_beamAct>();
		
		animator = GetComponent(typeof(Animator)) as Animator;
		
		// The target is whichever object tagged enemy is found when the bullet is enabled; with no
		// enemy there is no target and the bullet keeps its heading.
		this.player = GameObject.FindGameObjectWithTag("enemy")?.transform;
	}
	
	void Update(){
		//ブーメランは登場時と通常時を切り替える
		
		//アニメーションのState情報を変数に取得しています
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		
		
		//Animationの名前を取得してStateInfoの中に保管されるのでそれを比較して
		//特定のアニメーションの時を処理しています
		if(stateInfo.IsName("Base Layer.originbullet")){
			// While in the origin state, the bullet keeps turning to face its target, if it has one.
			Kakudochenge();
		}
		// While in the fire state, the bullet's velocity along local down is set every frame.
		if(stateInfo.IsName("Base Layer.hassya")){
			Hassya();
		}
	}
	
	//ブーメランの登場時に向きを整える。
	void Kakudochenge(){
		if (player != null) transform.LookAt2D(player.transform, Vector2.up);
	}
	
	//ブーメランを待機状態から発射する。
	void Hassya(){
		GetComponent<Rigidbody2D>().velocity = transform.up.normalized * -speed;
	}
	
	//待機アニメーションへ移行
	void Hassyawait(){
		animator.SetBool("wait" , true);
	}
	
	//発射アニメーションへ移行
	void Hassyabool(){
		animator.SetBool("Hassya" , true);
	}
	
	
	void  OnTriggerEnter2D ( Collider2D c  ){
		if (c.gameObject.tag == "enemy"){
			acti.BeamEnemyInfo ();
				// Both animator flags are reset before release, so a reused bullet starts from its
				// entry state.
				animator.SetBool("Hassya" , false);
				animator.SetBool("wait" , false);
			ObjectPool.instance.ReleaseGameObject(gameObject);
		}
	}
}
