using UnityEngine;

public class backcircle : MonoBehaviour {
    float dekasa;
    float spin;
    float nowtime;
    // Use this for initialization
    void OnEnable ()
    {
        // Scale starts at 0, jumps to 2 on the first frames, then shrinks by 1 each frame after
        // 9.5 seconds until it is 0.
        dekasa = 0;
        spin = 0;
        nowtime = 0;
    }
	
	// Update is called once per frame
	void Update () 
	{
        nowtime += Time.deltaTime;
        transform.Rotate (new Vector3 (0, 0, 10) * Time.deltaTime,Space.World);
        transform.localScale = new Vector3 (dekasa, dekasa, 1);

        if(dekasa < 1.5f && nowtime <= 9.5f)
        {
            dekasa += 1;
        }
        else if(nowtime > 9.5f && dekasa > 0)
        {
            dekasa -= 1;
        }
    }
}
