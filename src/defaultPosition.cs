/*
 * Puts the object back at a fixed world position every time it is enabled.
 */
using UnityEngine;

public class defaultPosition : MonoBehaviour {

    void OnEnable() {
        gameObject.transform.position = new Vector3(0,-730.3f,0);
    }
}
