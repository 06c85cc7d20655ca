/*
 * Pulses the Text's alpha from 0 to 1 and back, one second each way.
 */
using UnityEngine;
using UnityEngine.UI;

public class taxeFade : MonoBehaviour
{

    
    Text txt;
    void Start()
    {
        txt = GetComponent<Text>();
    }

    void Update()
    { txt.color = new Vector4(txt.color.r, txt.color.g, txt.color.b, Mathf.PingPong(Time.time, 1)); 
    }
}
