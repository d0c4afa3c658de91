/*
 * Tests a chain of six links made from a prefab whose collider is 1 unit long, strung between an
 * anchor body at x 0 and a ball at x 6 and settled by one 0.02 s step before each test. Cuts come
 * from a simulated mouse drag that the CutMouse on the cutter object reads, and winding comes from
 * a ChainController whose coil speeds are changed between runs of equal steps. The assertions read
 * the chain's links list, the hinges' enabled state and connected bodies, and the summed scaled
 * widths to see which links remain and how they are joined.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A chain of six links between an anchor A at x 0 and a ball B at x 6.</summary>
public class ChainTests : SceneTest
{
    readonly Chain chain;
    readonly LineRenderer line;

    public ChainTests()
    {
        GameObject link = Engine.Prefab(new GameObject("link"));
        link.AddComponent<BoxCollider2D>().size = new Vector2(1, 0.2f);
        chain = new GameObject("chain").AddComponent<Chain>();
        chain.A = new GameObject("anchor").AddComponent<Rigidbody2D>();
        chain.B = Box("ball", 6, 0).AddComponent<Rigidbody2D>();
        chain.prefabs = new[] { link };
        // The camera sits at the origin so that Swipe's pixel coordinates map straight onto world
        // x.
        new GameObject("camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        line = new GameObject("cutter").AddComponent<LineRenderer>();
        line.gameObject.AddComponent<CutMouse>();
        // One frame lets the chain build its links before any test reads them.
        Engine.Step(0.02f);
    }

    /// <summary>Drags the mouse from (x, 1) to (x, -1) in the world, 60 pixels a unit.</summary>
    void Swipe(float x)
    {
        // With orthographicSize 5 over 600 pixels a pixel is 1/60 unit, and the centre (400, 300)
        // maps to world 0, so 400 + 60x gives world x, 360 gives y 1 and 240 gives y -1.
        Input.mousePosition = new Vector3(400 + 60 * x, 360, 0);
        // Press, move and release each take their own frame, so the script sees a button-down
        // frame, a frame with the mouse at the far end, and a button-up frame.
        Input.SetMouseButton(0, true);
        Engine.Step(0.02f);
        Input.mousePosition = new Vector3(400 + 60 * x, 240, 0);
        Engine.Step(0.02f);
        Input.SetMouseButton(0, false);
        Engine.Step(0.02f);
    }

    float Length() => chain.links.Sum(l => l.widthScaled);

    [Fact]
    public void SwipeAcrossALinkCutsTheChainInTwo()
    {
        Assert.Equal(6, chain.links.Count);
        // Link i spans x i to i + 1 and is centred at i + 0.5, so link 3 starts at 3.5.
        Assert.Equal(new Vector3(3.5f, 0, 0), chain.links[3].obj.transform.position);
        Assert.True(chain.links[0].hingle1_IsActiveAndConnectedTo(chain.A) && chain.links[5].hingle2_IsExistActiveAndConnectedTo(chain.B));
        Assert.Equal(chain.links[1].rb2D, chain.links[2].hingleJoint_1.connectedBody);
        // x 2.4 falls inside link 2, which spans 2 to 3; afterwards the old link 3 is index 2,
        // still at 3.5, with its first hinge off.
        Swipe(2.4f);
        Assert.Equal(5, chain.links.Count);
        Assert.Equal(new Vector3(2.4f, -1, 0), line.GetPosition(0));
        Assert.Equal(new[] { true, true, false, true, true }, chain.links.Select(l => l.hingleJoint_1.enabled));
        Assert.Equal(new Vector3(3.5f, 0, 0), chain.links[2].obj.transform.position);
    }

    [Fact]
    public void SwipeAcrossTheBallCutsNothing()
    {
        // x 6.3 passes beyond the last link, which ends at 6, but crosses the ball's collider.
        Swipe(6.3f);
        Assert.Equal(6, chain.links.Count);
        Assert.True(InScene("ball"));
    }

    [Fact]
    public void ControllerWindsInAndLetsOutAtEachEnd()
    {
        ChainController controller = new ChainController(chain);
        controller.coilASpeed = 2;
        // Six steps of 0.125 s at speed 2 wind in 6 × 0.125 × 2 = 1.5 units, so length 6 becomes
        // 4.5 and one link goes.
        Engine.Step(0.125f, 6);
        Assert.Equal((5, 4.5f), (chain.links.Count, Length()));
        Assert.True(chain.links[0].hingle1_IsActiveAndConnectedTo(chain.A));
        controller.coilASpeed = -2;
        // Four steps at -2 let out 1 unit, giving 5.5 over six links, with the new first link
        // rehung on the anchor.
        Engine.Step(0.125f, 4);
        Assert.Equal((6, 5.5f), (chain.links.Count, Length()));
        Assert.True(chain.links[0].hingle1_IsActiveAndConnectedTo(chain.A));
        Assert.Equal(chain.links[0].rb2D, chain.links[1].hingleJoint_1.connectedBody);

        controller.coilASpeed = 0;
        controller.coilBSpeed = 2;
        Engine.Step(0.125f, 4);
        Assert.Equal((5, 4.5f), (chain.links.Count, Length()));
        Assert.True(chain.links[4].hingle2_IsExistActiveAndConnectedTo(chain.B));
        controller.coilBSpeed = -2;
        // Three steps at -2 let out 0.75, giving 5.25, and only the new last link holds the ball.
        Engine.Step(0.125f, 3);
        Assert.Equal((6, 5.25f), (chain.links.Count, Length()));
        Assert.True(chain.links[5].hingle2_IsExistActiveAndConnectedTo(chain.B));
        Assert.False(chain.links[4].hingle2_IsExistActiveAndConnectedTo(chain.B));
    }

    [Fact]
    public void SnapOffFreesOnlyThatEnd()
    {
        ChainController controller = new ChainController(chain);
        controller.snapOffA();
        // A second snap of the same end is expected to change nothing, including the other end.
        controller.snapOffA();
        Assert.False(chain.links[0].hingle1_IsActiveAndConnectedTo(chain.A));
        Assert.True(chain.links[5].hingle2_IsExistActiveAndConnectedTo(chain.B));
        controller.snapOffB();
        Assert.False(chain.links[5].hingle2_IsExistActiveAndConnectedTo(chain.B));
    }

    [Fact]
    public void LinkPulledPastBreakDistanceComesApart()
    {
        // After one short step all hinges still hold; the longer step is expected to free both
        // joints that touch link 2, its own and link 3's.
        chain.links[2].rb2D.velocity = new Vector2(0, 50);
        Engine.Step(0.02f);
        Assert.All(chain.links, l => Assert.True(l.hingleJoint_1.enabled));
        Engine.Step(0.1f);
        Assert.Equal(new[] { true, true, false, false, true, true }, chain.links.Select(l => l.hingleJoint_1.enabled));
    }
}
