/*
 * Makes the camera follow the player in 2D. Each frame it publishes Mathf.Floor(y + 0.3) as
 * allstatics.takasa, so y 2.8 gives 3. Each physics step it keeps z at -10, clamps x to the range
 * -1 to 1, and places y 1 unit above the player, so the view only climbs.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;


public class camerasys : MonoBehaviour
{
    public GameObject player;



    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {
        //高さを取得
        allstatics.takasa = Mathf.Floor(transform.position.y + 0.3f);

       


    }




    void FixedUpdate()
    {
        //0より下に行かないようにする
        if (transform.position.y <0)
        {
            // Lifts the camera back to y 0; the x set here is overwritten by the branches below in
            // the same step.
            transform.position = new Vector3(
              player.transform.position.x,0, -10);
        }
       
        // A normal step leaves y at the player's previous y plus 1, so any fall makes this true
        // and holds the height. Example: the player at 4.5 puts the camera at 5.5; a fall to 4.4
        // gives 4.4 < 4.5, and y stays 5.5.
        if (player.transform.position.y < transform.position.y - 1)
        {
            if (player.transform.position.x <= -1)
            {
                transform.position = new Vector3(
                -1, transform.position.y, -10);
            }

            else if (player.transform.position.x >= 1)
            {
                transform.position = new Vector3(
                    1, transform.position.y, -10);
            }
            else
            {
                transform.position = new Vector3(
          player.transform.position.x, transform.position.y, -10);
            }
        }
      

        else if (player.transform.position.x <= -1)
        {
            transform.position = new Vector3(
                -1, player.transform.position.y + 1, -10);
        }

        else if (player.transform.position.x >= 1)
        {
            transform.position = new Vector3(
                1, player.transform.position.y + 1, -10);
        }

        else
        {

            transform.position = new Vector3(
 player.transform.position.x, player.transform.position.y + 1, -10);
        }
       
    }


}
