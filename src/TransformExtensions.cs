using UnityEngine;

public static class TransformExtensions {

	/// <summary>
	/// 2Dオブジェクトの向きを変える
	/// </summary>
	/// <param name="self">自身</param>
	/// <param name="target">向きたい対象のオブジェクト</param>
	/// <param name="forward">target方向へ向けたいベクトル</param>
	public static void LookAt2D(this Transform self ,Transform target,Vector2 forward){

		LookAt2D (self, target.position, forward);
	}

	/// <summary>
	/// 2Dオブジェクトの向きを変える
	/// </summary>
	/// <param name="self">自身</param>
	/// <param name="target">向きたい対象のベクトル</param>
	/// <param name="forward">target方向へ向けたいベクトル</param>
	public static void LookAt2D(this Transform self ,Vector3 target,Vector2 forward){
	
		
		// Offset subtracted from the raw angle. Any forward other than up gives 0.
		float forwardDiffPoint = GetForwardDiffPoint(forward);
		

		Vector3 dir = target - self.position;
		// Atan2 measures from +x. A target directly to the right gives 0, and directly above gives
		// 90.
		float targetAngle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg	;
		self.rotation = Quaternion.AngleAxis(targetAngle - forwardDiffPoint, Vector3.forward); 
	}

	/// <summary>
	/// 自分のオブジェクトをこのベクトルが差している方向の真正面へ向昂陽とする場合に、
	/// 元々の初期回転値は、このメソッドが返すdeg角度異なる。
	/// </summary>
	/// <returns>The forward diff point.</returns>
	/// <param name="forward">Forward.</param>
	static float GetForwardDiffPoint(Vector2 forward){
		
		// Equals is exact, so a forward that is nearly but not exactly up falls through to 0.
		if (forward.Equals (Vector2.up))return -90f;
		if (forward.Equals (Vector2.right))return 0f;

		return 0f;
		
	}
}
