/*
 * Wraps a Chain and passes coil speed reads and writes, plus the two snap-off calls, straight
 * through to it. It keeps no state beyond that reference.
 */
using UnityEngine;

public class ChainController {

    private Chain chain;

    /// <summary>
    /// The reference is stored as given, and every member dereferences it, so a null chain fails
    /// only when first used.
    /// </summary>
    public ChainController(Chain chain) {
        this.chain = chain;
    }

    public float coilASpeed {
        get {
            return chain.coilASpeed;
        }
        set {
            chain.coilASpeed = value;
        }
    }

    public float coilBSpeed {
        get {
            return chain.coilBSpeed;
        }
        set {
            chain.coilBSpeed = value;
        }
    }

    public void snapOffA() {
        chain.snapOffA();
    }

    public void snapOffB() {
        chain.snapOffB();
    }


}
