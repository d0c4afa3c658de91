/*
 * Tests the level scripts that read and write saved integers, react to colliders in the scene or
 * move objects, each on a scene built inside the test. Saved values are set through PlayerPrefs
 * before a frame and read back after it; one or more engine steps then show what a script did in
 * that time. Objects made with Box carry a collider and a tag equal to their name, so overlaps
 * between them drive the pad, trigger and counter scripts, and InScene checks removals by tag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The scripts that need nothing but the engine: the star total, pads, boss, flags and platforms.</summary>
public class GameplayTests : SceneTest
{
    /// <summary>
    /// Builds the star counter with its label and the four world-lock objects w2 to w5, returned in
    /// that order through locks.
    /// </summary>
    totalstarcounter StarCounter(out GameObject[] locks)
    {
        totalstarcounter counter = new GameObject("stars").AddComponent<totalstarcounter>();
        counter.starcounter = new GameObject("label").AddComponent<Text>();
        locks = new[] { new GameObject("w2"), new GameObject("w3"), new GameObject("w4"), new GameObject("w5") };
        counter.w2 = locks[0];
        counter.w3 = locks[1];
        counter.w4 = locks[2];
        counter.w5 = locks[3];
        return counter;
    }

    [Fact]
    public void StarTotalSumsLevelScoresAndKeepsWorldsLocked()
    {
        PlayerPrefs.SetInt("level1score", 7);
        PlayerPrefs.SetInt("level2score", 12);
        PlayerPrefs.SetInt("level3score", 20);
        PlayerPrefs.SetInt("level4score", 4);
        PlayerPrefs.SetInt("level12score", 15);
        totalstarcounter counter = StarCounter(out GameObject[] locks);
        // The locks start inactive so that seeing them active afterwards shows the counter itself
        // set them.
        foreach (GameObject w in locks)
        {
            w.SetActive(false);
        }
        Engine.Step(0.02f);
        // The five saved scores are expected to give 6 stars, stored under sc and shown on the
        // label; 6 opens no world.
        Assert.Equal(6, PlayerPrefs.GetInt("sc"));
        Assert.Equal("6", counter.starcounter.text);
        Assert.All(locks, w => Assert.True(w.activeSelf));
    }

    [Fact]
    public void WorldOpensOnlyWithStarsAndItsGateLevel()
    {
        for (int level = 1; level <= 9; level++)
        {
            PlayerPrefs.SetInt("level" + level + "score", 15);
        }
        // Nine levels at 15 but level 12 at 4: the stars alone do not open w2, so it stays active.
        PlayerPrefs.SetInt("level12score", 4);
        StarCounter(out GameObject[] locks);
        Engine.Step(0.02f);
        Assert.True(locks[0].activeSelf);

        // A new scene starts; the scores are written again and the counter and locks rebuilt.
        Engine.Reset();
        for (int level = 1; level <= 9; level++)
        {
            PlayerPrefs.SetInt("level" + level + "score", 15);
        }
        PlayerPrefs.SetInt("level12score", 5);
        StarCounter(out locks);
        Engine.Step(0.02f);
        // Nine levels at 15 total 27 stars, and with level 12 at 5 w2 opens while w3 stays locked.
        Assert.Equal(27, PlayerPrefs.GetInt("sc"));
        Assert.False(locks[0].activeSelf);
        Assert.True(locks[1].activeSelf);
    }

    [Fact]
    public void UnlimitedOpensEveryWorld()
    {
        StarCounter(out GameObject[] locks);
        Engine.Step(0.02f);
        Assert.All(locks, w => Assert.True(w.activeSelf));
        // The counter is not rebuilt, so the change on the next frame shows it reads the unlimited
        // key every frame.
        PlayerPrefs.SetInt("unlimited", 1);
        Engine.Step(0.02f);
        Assert.All(locks, w => Assert.False(w.activeSelf));
    }

    [Fact]
    public void BombOnPadPressesItPlaysItsSoundAndPushesTheBody()
    {
        GameObject pad = Box("pad", 0, 0);
        addforceonbomb press = pad.AddComponent<addforceonbomb>();
        Animator animator = pad.AddComponent<Animator>();
        press.audioSource = pad.AddComponent<AudioSource>();
        press.buttonsound = new AudioClip();
        press.m_Rigidbody2D = new GameObject("ball").AddComponent<Rigidbody2D>();
        press.x = 0;
        press.y = 50;
        // The bomb box at y 0.5 overlaps the pad at the origin, and it is not a trigger.
        Box("bomb", 0, 0.5f);
        Engine.Step(0.02f);
        Assert.Equal(1, animator.GetInteger("pressunpress"));
        Assert.Equal(new[] { press.buttonsound }, press.audioSource.played);
        // The expected 1 equals y 50 times the 0.02 s step.
        Assert.Equal(1f, press.m_Rigidbody2D.velocity.y, 4);
        // Two more 0.1 s frames are enough for the pad to show unpressed again.
        Engine.Step(0.1f, 2);
        Assert.Equal(0, animator.GetInteger("pressunpress"));
    }

    [Fact]
    public void PlayerPadsTakeThePlayerAndTheBombPadDoesNot()
    {
        Rigidbody2D ball = new GameObject("ball").AddComponent<Rigidbody2D>();
        GameObject bombPad = Box("pad", 0, 0);
        bombPad.AddComponent<Animator>();
        addforceonbomb bombOnly = bombPad.AddComponent<addforceonbomb>();
        bombOnly.m_Rigidbody2D = ball;
        // x 100 on the bomb-only pad would show up in velocity.x if a player box set it off; the
        // test expects 0.
        bombOnly.x = 100;
        GameObject playerPad = Box("pad", 10, 0);
        playerPad.AddComponent<Animator>();
        addforceonplayer player = playerPad.AddComponent<addforceonplayer>();
        player.audioSource = playerPad.AddComponent<AudioSource>();
        player.m_Rigidbody2D = ball;
        player.y = 50;
        // This pad gets no Animator or AudioSource, and the test expects it to work without them.
        addforceonplayer1 silent = Box("pad", 20, 0).AddComponent<addforceonplayer1>();
        silent.m_Rigidbody2D = ball;
        silent.y = 100;
        Box("p", 0, 0.5f);
        Box("p", 10, 0.5f);
        Box("p", 20, 0.5f);
        Engine.Step(0.02f);
        Assert.Equal(0f, ball.velocity.x);
        // 3 is 50 × 0.02 from the sounding pad plus 100 × 0.02 from the silent one.
        Assert.Equal(3f, ball.velocity.y, 4);
        Assert.Single(player.audioSource.played);
    }

    [Fact]
    public void BlueTriggerRemovesTheBlock()
    {
        bluedestroy remover = Box("remover", 0, 0).AddComponent<bluedestroy>();
        remover.block = new GameObject("block") { tag = "block" };
        // A red trigger over the remover must leave the block, so only the blue entry below is
        // shown to remove it.
        Box("red", 0, 0, trigger: true);
        Engine.Step(0.02f);
        Assert.True(InScene("block"));
        Box("blue", 0, 0, trigger: true);
        Engine.Step(0.02f);
        Assert.False(InScene("block"));
    }

    [Fact]
    public void EachBombCounterEntryAddsOne()
    {
        Box("counter", 0, 0).AddComponent<bombcounter>();
        Box("bcounter", 0, 0, trigger: true);
        Engine.Step(0.02f);
        // The first bcounter still overlaps but is not counted again, and the other tag adds
        // nothing, so the total is 2.
        Box("bcounter", 0, 0, trigger: true);
        Box("other", 0, 0, trigger: true);
        Engine.Step(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("bombcounter1"));
    }

    [Fact]
    public void BossStagesRemoveBarriersRevealEnemiesAndEndTheFight()
    {
        bosscontrollevel4 boss = new GameObject("boss") { tag = "boss" }.AddComponent<bosscontrollevel4>();
        boss.myobject = boss.gameObject;
        // Each part's tag equals its name, so InScene(name) finds it.
        GameObject Part(string name) => new GameObject(name) { tag = name };
        (boss.z2, boss.z3, boss.z4, boss.z5, boss.z6) = (Part("z2"), Part("z3"), Part("z4"), Part("z5"), Part("z6"));
        (boss.t1, boss.t2, boss.t3) = (Part("t1"), Part("t2"), Part("t3"));
        (boss.f1, boss.f2, boss.f3, boss.f4, boss.f5, boss.f6) = (Part("f1"), Part("f2"), Part("f3"), Part("f4"), Part("f5"), Part("f6"));
        // Stage 4 is expected to be handled at once: the counter is set back to 0 and these parts
        // hidden.
        PlayerPrefs.SetInt("mylagcounter", 4);
        Engine.Step(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("mylagcounter"));
        Assert.False(boss.z2.activeSelf || boss.z6.activeSelf || boss.t2.activeSelf || boss.t3.activeSelf);

        PlayerPrefs.SetInt("mylagcounter", 1);
        // After 2.9 s nothing is revealed yet; by 3.1 s z2 and z3 are shown, so the wait ends in
        // between.
        Engine.Step(0.1f, 29);
        Assert.False(InScene("f6"));
        Assert.False(boss.z2.activeSelf);
        Engine.Step(0.1f, 2);
        Assert.True(boss.z2.activeSelf && boss.z3.activeSelf);

        PlayerPrefs.SetInt("mylagcounter", 5);
        // Stage 5 removes f2 and t1 at once but shows z6 only after a later wait, within 5.1 s.
        Engine.Step(0.1f);
        Assert.False(InScene("f2") || InScene("t1"));
        Assert.True(InScene("t2") && InScene("t3"));
        Assert.False(boss.z6.activeSelf);
        Engine.Step(0.1f, 50);
        Assert.True(boss.z6.activeSelf);

        PlayerPrefs.SetInt("mylagcounter", 6);
        Engine.Step(0.1f);
        // Stage 6 saves a score of 15 for level 48 and removes f1 and the boss itself.
        Assert.Equal(15, PlayerPrefs.GetInt("level48score"));
        Assert.False(InScene("f1") || InScene("boss"));
    }

    [Fact]
    public void BossMusicFollowsMusicMute()
    {
        bosslevelsound sound = new GameObject("sound").AddComponent<bosslevelsound>();
        sound.mysoundobject = new GameObject("music");
        PlayerPrefs.SetInt("mmute", 1);
        // mmute is read each frame, so setting it back shows the music object again without
        // rebuilding anything.
        Engine.Step(0.02f);
        Assert.False(sound.mysoundobject.activeSelf);
        PlayerPrefs.SetInt("mmute", 0);
        Engine.Step(0.02f);
        Assert.True(sound.mysoundobject.activeSelf);
    }

    [Fact]
    public void FreshSaveGetsFiveLivesAndASavedCountStays()
    {
        new GameObject("lives").AddComponent<addlive>();
        // A save without totallives gets 5, while the second scene shows a saved 2 is left as it
        // is.
        Engine.Step(0.02f);
        Assert.Equal(5, PlayerPrefs.GetInt("totallives"));

        Engine.Reset();
        PlayerPrefs.SetInt("totallives", 2);
        new GameObject("lives").AddComponent<addlive>();
        Engine.Step(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("totallives"));
    }

    [Fact]
    public void CheckpointRaisesItsOwnFlag()
    {
        GameObject flag1 = new GameObject("flag1");
        flag1.AddComponent<myflag>();
        GameObject flag2 = new GameObject("flag2");
        flag2.AddComponent<myflag1>();
        Animator first = flag1.AddComponent<Animator>(), second = flag2.AddComponent<Animator>();
        PlayerPrefs.SetInt("checkpointvalue", 1);
        Engine.Step(0.02f);
        // Checkpoint 1 raises only the first flag; checkpoint 2 raises the second.
        Assert.Equal((1, 0), (first.GetInteger("fstate"), second.GetInteger("fstate")));
        PlayerPrefs.SetInt("checkpointvalue", 2);
        Engine.Step(0.02f);
        Assert.Equal(1, second.GetInteger("fstate"));
    }

    [Fact]
    public void PlatformGoesToPointBAndBackInThreeOverControlSecondsALeg()
    {
        mb platform = new GameObject("platform").AddComponent<mb>();
        platform.transform.position = new Vector3(1, 0, 0);
        platform.pointB = new Vector2(5, 0);
        platform.control = 2;
        Engine.Step(0.1f, 8);
        // A leg lasts 3 / control = 1.5 s, so after 0.8 s the platform is 0.8 / 1.5 of the way
        // from x 1 to x 5, about 3.133.
        Assert.Equal(1 + 4 * 0.8f / 1.5f, platform.transform.position.x, 3);
        Engine.Step(0.1f, 8);
        // At 1.6 s it is expected at x 5, and after 3.2 s more back at the start, x 1.
        Assert.Equal(5f, platform.transform.position.x, 3);
        Engine.Step(0.1f, 16);
        Assert.Equal(1f, platform.transform.position.x, 3);
    }

    [Fact]
    public void OpenMovesTowardItsTargetByStepAndOtherwiseHolds()
    {
        open door = new GameObject("door").AddComponent<open>();
        door.t1 = new GameObject("t1").transform;
        door.t2 = new GameObject("t2").transform;
        door.t1.position = new Vector3(0, 10, 0);
        door.t2.position = new Vector3(0, -1, 0);
        door.step = 4;
        // Values other than 1 and 2 leave the door where it is.
        door.isopen = 3;
        Engine.Step(0.02f);
        Assert.Equal(0f, door.transform.position.y);
        door.isopen = 1;
        Engine.Step(0.02f);
        // The door moves the full step of 4 in one 0.02 s frame, so step is a distance per frame.
        Assert.Equal(4f, door.transform.position.y);
        door.isopen = 2;
        // Heading for t2 at -1 from 4, the first frame reaches 0 and the second stops on -1
        // instead of going on to -4.
        Engine.Step(0.02f, 2);
        Assert.Equal(-1f, door.transform.position.y);
    }
}
