/*
 * When destroyed, passes its own GameObject to the removeMeFromList callback, if one is set.
 */
using UnityEngine;

public class Link : MonoBehaviour {

    public System.Action<GameObject> removeMeFromList;

    public void OnDestroy() {
        if (removeMeFromList != null) {
            removeMeFromList(this.gameObject);
        }
    }
    
}
