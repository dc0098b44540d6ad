/*
 * Each frame copies this object's position into gameControl.geoBonusPosition, where geo pickup
 * bursts spawn.
 */
using UnityEngine;

public class geoBonusPosition : MonoBehaviour {

    public Vector3 myPosition;

    void Update() {
        myPosition = transform.position;
        GameObject.Find("SystemControl").GetComponent<gameControl>().geoBonusPosition = myPosition;
    }
}
