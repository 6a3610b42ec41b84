using UnityEngine;
using UnityEngine.UI;

public class battey_status : MonoBehaviour
{
    private kasa_ste kas;

    public Text ste;

    // Use this for initialization
    void Start()
    {
        kas = GetComponent<kasa_ste>();
    }

    // Update is called once per frame
    void Update()
    {
        kas.KasaPower();

        // For elcpoint 75 this shows ":75%".
        ste.text = ":" + allstatics.elcpoint + "%";
    }
}
