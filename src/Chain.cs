using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A chain of links hanging between body A and body B. Start lays the links; each frame the coil
/// speeds wind it in or let it out at each end, and neighbours pulled past breakDistance come apart.
/// </summary>
public class Chain : MonoBehaviour {

    public Rigidbody2D A;
    public Rigidbody2D B;
    /// <summary>
    /// Link prefabs; with several, they take turns along the chain.
    /// </summary>
    public GameObject[] prefabs;
    public RigidBody2DSettings settings = new RigidBody2DSettings();
    /// <summary>
    /// Links per second: positive winds the chain in at that end, negative lets it out.
    /// </summary>
    public float coilASpeed;
    public float coilBSpeed;
    public List<LinkInfo> links = new List<LinkInfo>();

    /// <summary>
    /// Lays as many links from A to B as the distance holds at the links' widths.
    /// </summary>
    void Start() {
        Vector3 a = A.transform.position;
        Vector3 toB = B.transform.position - a;
        float covered = 0;
        int id = 0;
        while (covered + widthOf(id) <= toB.magnitude + 1e-4f) {
            LinkInfo prev = links.Count > 0 ? links[links.Count - 1] : null;
            links.Add(makeLink(id, a + toB.normalized * (covered + widthOf(id) / 2), 1, prev));
            covered += widthOf(id);
            id = links[links.Count - 1].prefabIdNext;
        }
        if (links.Count > 0) {
            joinB(links[links.Count - 1]);
        }
    }

    void Update() {
        coil(true, coilASpeed * Time.deltaTime);
        coil(false, coilBSpeed * Time.deltaTime);
        for (int i = 1; i < links.Count; i++) {
            Vector3 apart = links[i].obj.transform.position - links[i - 1].obj.transform.position;
            if (apart.sqrMagnitude > settings.breakDistanceSqrt) {
                links[i].hingleJoint_1.enabled = false;
            }
        }
    }

    public void snapOffA() {
        if (links.Count > 0 && links[0].hingle1_IsActiveAndConnectedTo(A)) {
            links[0].hingleJoint_1.enabled = false;
        }
    }

    public void snapOffB() {
        if (links.Count > 0 && links[links.Count - 1].hingle2_IsExistActiveAndConnectedTo(B)) {
            links[links.Count - 1].hingleJoint_2.enabled = false;
        }
    }

    /// <summary>
    /// Cuts the chain at a link: the link is destroyed, and its chain drops it and lets go of it.
    /// Any object that is not a link is left alone.
    /// </summary>
    public static void CutMe(GameObject obj) {
        if (obj.GetComponent<Link>() != null) {
            Destroy(obj);
        }
    }

    float widthOf(int prefabId) {
        return prefabs[prefabId].GetComponent<BoxCollider2D>().size.x;
    }

    /// <summary>
    /// Shrinks or grows the end link by delta of its width. A link shrunk to nothing goes and the
    /// next one takes its place at the end body; one grown to full size brings a new link in.
    /// </summary>
    void coil(bool atA, float delta) {
        if (links.Count == 0 || delta == 0) {
            return;
        }
        LinkInfo end = atA ? links[0] : links[links.Count - 1];
        Vector3 scale = end.obj.transform.localScale;
        float sX = scale.x - delta;
        if (sX <= 0) {
            end.obj.GetComponent<Link>().removeMeFromList = null;
            links.Remove(end);
            Destroy(end.obj);
            if (links.Count > 0 && atA) {
                links[0].hingleJoint_1.enabled &= end.hingle1_IsActiveAndConnectedTo(A);
                links[0].hingleJoint_1.connectedBody = A;
                links[0].hingleJoint_1.connectedAnchor = new Vector2();
            }
            if (links.Count > 0 && !atA && end.hingleJoint_1.enabled && end.hingle2_IsExistActiveAndConnectedTo(B)) {
                joinB(links[links.Count - 1]);
            }
            coil(atA, -sX);
        } else if (sX >= 1) {
            end.updateScaleAndScaleProps(1, scale.y);
            if (atA) {
                LinkInfo added = makeLink(end.prefabIdPrev, end.obj.transform.position, sX - 1, null);
                added.hingleJoint_1.enabled = end.hingleJoint_1.enabled;
                end.hingleJoint_1.enabled = true;
                end.hingleJoint_1.connectedBody = added.rb2D;
                end.hingleJoint_1.connectedAnchor = new Vector2(added.rightBorder, 0);
                links.Insert(0, added);
            } else {
                LinkInfo added = makeLink(end.prefabIdNext, end.obj.transform.position, sX - 1, end);
                if (end.hingle2_IsExistActiveAndConnectedTo(B)) {
                    Destroy(end.hingleJoint_2);
                    end.hingleJoint_2 = null;
                    joinB(added);
                }
                links.Add(added);
            }
        } else {
            end.updateScaleAndScaleProps(sX, scale.y);
        }
    }

    /// <summary>
    /// A new link from the prefab, with the settings on its body and its first joint held by the
    /// link before it, or by A where there is none.
    /// </summary>
    LinkInfo makeLink(int prefabId, Vector3 position, float sX, LinkInfo prev) {
        GameObject prefab = prefabs[prefabId];
        LinkInfo info = new LinkInfo();
        info.obj = Instantiate(prefab);
        info.obj.transform.position = position;
        info.width = widthOf(prefabId);
        info.widthHalf = info.width / 2;
        info.leftBorder = -info.widthHalf;
        info.rightBorder = info.widthHalf;
        info.updateScaleAndScaleProps(sX, prefab.transform.localScale.y);
        info.prefabId = prefabId;
        info.prefabIdNext = (prefabId + 1) % prefabs.Length;
        info.prefabIdPrev = (prefabId + prefabs.Length - 1) % prefabs.Length;

        info.rb2D = info.obj.GetComponent<Rigidbody2D>();
        if (info.rb2D == null) {
            info.rb2D = info.obj.AddComponent<Rigidbody2D>();
        }
        info.rb2D.mass = settings.mass;
        info.rb2D.drag = settings.linearDrag;
        info.rb2D.angularDrag = settings.angularDrag;
        info.rb2D.gravityScale = settings.grav;

        info.hingleJoint_1 = info.obj.AddComponent<HingeJoint2D>();
        info.hingleJoint_1.anchor = new Vector2(info.leftBorder, 0);
        info.hingleJoint_1.connectedBody = prev != null ? prev.rb2D : A;
        info.hingleJoint_1.connectedAnchor = new Vector2(prev != null ? prev.rightBorder : 0, 0);

        Link link = info.obj.GetComponent<Link>();
        if (link == null) {
            link = info.obj.AddComponent<Link>();
        }
        link.removeMeFromList = removeMeFromList;
        return info;
    }

    void joinB(LinkInfo last) {
        last.hingleJoint_2 = last.obj.AddComponent<HingeJoint2D>();
        last.hingleJoint_2.anchor = new Vector2(last.rightBorder, 0);
        last.hingleJoint_2.connectedBody = B;
    }

    /// <summary>
    /// A destroyed link leaves the list, and the link after it lets go, so the chain is in two pieces.
    /// </summary>
    void removeMeFromList(GameObject obj) {
        int i = links.FindIndex(l => l.obj == obj);
        if (i < 0) {
            return;
        }
        links.RemoveAt(i);
        if (i < links.Count) {
            links[i].hingleJoint_1.enabled = false;
        }
    }
}
