/*
 * Fires presets from the player at fixed world points and checks damage, scoring, hit sounds, the
 * ragdoll default and how each action-camera preset follows, aims and slows time. Hit fires the
 * fast preset and steps frames until the bullet object is gone, so its effects have landed.
 */
using UnityEngine;
using Xunit;

public class ShotTests : Play
{
    /// <summary>
    /// Body and Head are points on the animal, while Rock is a point expected to score nothing.
    /// </summary>
    static readonly Vector3 Body = new Vector3(-20, 1, 30), Head = new Vector3(-20, 2.5f, 31.5f), Rock = new Vector3(20, 1, 30);

    static AS_ActionCamera Camera => Get<AS_ActionCamera>("AS_ActionCamera");

    static void Hit(Vector3 target)
    {
        var bullet = Player.Shoot("AP_FastHit", target);
        RunUntil(() => !bullet);
    }

    [Fact]
    public void ABodyHitTakesTheDamageAndScoresFiveAHeadHitTripleAndTen()
    {
        StartHunt();
        var animal = Get<Status>("Animal");
        var points = Get<score>("AnimalKillnScore");
        Hit(Body);
        // A body hit takes 100 to 90 and scores 5; a head hit does triple damage, 90 to 60, and
        // adds 10 for 15.
        Assert.Equal(90, animal.Health);
        Assert.Equal(5, points.Points);
        Assert.True(Drawn("Body Shot"));
        Hit(Head);
        Assert.Equal(60, animal.Health);
        Assert.Equal(15, points.Points);
        Assert.True(Drawn("Head Shot"));
    }

    [Fact]
    public void AKilledAnimalCountsOnKillsAndIsRemoved()
    {
        StartHunt();
        // At 10 health a single body hit kills.
        Get<Status>("Animal").Health = 10;
        Hit(Body);
        Assert.Null(GameObject.Find("Animal"));
        Assert.True(Drawn("Kills : 1"));
    }

    [Fact]
    public void ARockHitPlaysOneClipWhosePitchFollowsTimeScaleDownToHalf()
    {
        StartHunt();
        Hit(Rock);
        Host.Frame();
        var sound = Get<AudioSource>("HitSound");
        Assert.Equal("impact", sound.lastPlayed.name);
        Assert.Equal(0, Get<score>("AnimalKillnScore").Points);
        // Pitch follows timeScale, 0.8 at 0.8, but stops at 0.5 when time runs at 0.2.
        Time.timeScale = 0.8f;
        Host.Frame();
        Assert.Equal(0.8f, sound.pitch);
        Time.timeScale = 0.2f;
        Host.Frame();
        Assert.Equal(0.5f, sound.pitch);
    }

    [Fact]
    public void HitSoundWithoutClipsPlaysNothing()
    {
        Load("Mobile Demo Scene");
        // With no clips, this AudioSource is expected to play nothing and keep a pitch of 1.
        var sound = new GameObject("Silent").AddComponent<AS_SoundOnHit>().GetComponent<AudioSource>();
        Host.Frame();
        Assert.Null(sound.lastPlayed);
        Assert.Equal(1, sound.pitch);
    }

    [Fact]
    public void TheRagdollLooksAtTheRootObjectByDefault()
    {
        Load("Mobile Demo Scene");
        Assert.Equal("Animal", Get<AS_RagdollReplace>("Body").LootAtObject.name);
    }

    [Fact]
    public void BulletFollowRidesBehindTheBulletAndSlowsDeeperAtEachStage()
    {
        StartHunt();
        var bullet = Player.Shoot("AP_BulletFollowPreset", Body);
        Host.Frame();
        // The first frame slows time to 0.1 and rides with the bullet; a later stage drops it to
        // 0.01, with the camera about one unit from the bullet.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Same(bullet, Camera.ObjectFollowing);
        Assert.True(Camera.Follow && Camera.InAction);
        RunUntil(() => Time.timeScale == 0.01f);
        Host.Frame();
        Assert.Equal(1, Vector3.Distance(Camera.transform.position, bullet.transform.position), 1);
        RunUntil(() => !bullet);
        Assert.False(Camera.Follow);
        Assert.Equal("Body", Camera.ObjectLookAt.name);
        // After impact the camera looks at the body, and one frame later time has eased up from
        // 0.01 without reaching 0.05.
        Host.Frame();
        Assert.InRange(Time.timeScale, 0.011f, 0.049f);
    }

    [Fact]
    public void FastHitEasesAtDetectionThenAimsAtTheImpactPoint()
    {
        StartHunt();
        var bullet = Player.Shoot("AP_FastHit", Body);
        Host.Run(0.05f);
        // Partway through, time eases between 0.51 and 0.99; after impact it holds 0.2 and the
        // camera faces the body.
        Assert.InRange(Time.timeScale, 0.51f, 0.99f);
        Assert.Null(Camera.ObjectLookAt);
        RunUntil(() => !bullet);
        Assert.Equal(0.2f, Time.timeScale);
        Assert.True(Vector3.Dot(Camera.transform.forward, (Body - Camera.transform.position).normalized) > 0.9f);
    }

    [Fact]
    public void HitSlowFollowsTheBulletInAndSlowsHardNearTheTarget()
    {
        StartHunt();
        var bullet = Player.Shoot("AP_HitSlowPreset", Body);
        // Near the target, time drops to 0.08 while the camera looks at the bullet, then settles
        // at 0.1 with nothing followed.
        RunUntil(() => Time.timeScale == 0.08f);
        Assert.Same(bullet, Camera.ObjectLookAt);
        RunUntil(() => !bullet);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Null(Camera.ObjectFollowing);
    }

    [Fact]
    public void SlowHitFollowsTheTargetWhileLookingAtTheBullet()
    {
        StartHunt();
        var bullet = Player.Shoot("AP_SlowHitPreset", Head);
        // Here the camera follows the head and looks at the bullet; after impact time settles at
        // 0.1 and the look target clears.
        RunUntil(() => Time.timeScale == 0.08f);
        Assert.Equal("Head", Camera.ObjectFollowing.name);
        Assert.Same(bullet, Camera.ObjectLookAt);
        RunUntil(() => !bullet);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Null(Camera.ObjectLookAt);
    }
}
