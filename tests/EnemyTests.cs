/*
 * Drives the enemy AI through a hunt by holding input axes and stepping frames, and checks its
 * patrol, pausing, wandering, attacks, click damage, gizmos and health rules. The Enemy property
 * and WalkUpToTheEnemy let each combat check start from the enemy's first blow, and the last check
 * builds its objects without loading a scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
    /// <summary>
    /// Found again on each access, so it always reads the enemy of the scene loaded last.
    /// </summary>
    static AI Enemy => Get<AI>("AI");

    /// <summary>Walks straight ahead until the enemy comes for the player, then waits for its first blow.</summary>
    static void WalkUpToTheEnemy()
    {
        Host.Axes["Vertical"] = 1;
        // Forward is held until forattack is set, then released so the player stands still for the
        // blow.
        RunUntil(() => Enemy.forattack);
        Host.Axes["Vertical"] = 0;
        Assert.Equal("Run", Enemy.AIAnimation.playing);
        RunUntil(() => Enemy.AIAnimation.playing == "Attack");
    }

    [Fact]
    public void PatrolWalksTheWaypointsInOrderAndStartsAgain()
    {
        StartHunt();
        var route = Enemy.GetWaypoints();
        var order = new List<int> { Enemy.CurrentWaypoint };
        for (int frame = 0; frame < 900; frame++)
        {
            Host.Frame();
            if (Enemy.CurrentWaypoint != order.Last())
            {
                // The index route.Length names no waypoint, so only real waypoints are checked for
                // arrival within 0.5.
                if (order.Last() < route.Length)
                {
                    Assert.True(Vector3.Distance(Enemy.transform.position, route[order.Last()].position) < 0.5f);
                }
                // Indices wrap after route.Length: with three waypoints the order is 0, 1, 2, 3,
                // then 0.
                Assert.Equal((order.Last() + 1) % (route.Length + 1), Enemy.CurrentWaypoint);
                order.Add(Enemy.CurrentWaypoint);
            }
        }
        // Skipping the starting index makes this prove the route came back round to 0.
        Assert.Contains(0, order.Skip(1));
    }

    [Fact]
    public void WithPauseAtWaypointTheEnemyIdlesThere()
    {
        StartHunt();
        Enemy.PauseAtWaypoint = true;
        Enemy.PauseAtWaypointsLength = 1;
        RunUntil(() => Enemy.AIAnimation.playing == "Idle");
        var stop = Enemy.transform.position;
        // 0.9 seconds still falls inside the one-second pause, so the enemy must not have moved.
        Host.Run(0.9f);
        Assert.Equal("Idle", Enemy.AIAnimation.playing);
        Assert.Equal(0, Vector3.Distance(stop, Enemy.transform.position), 3);
    }

    [Fact]
    public void WanderWalksToRandomPointsWithinFiftyOfTheOrigin()
    {
        StartHunt();
        // A zero attack range keeps the player out of reach, and waiting for the second arrival
        // log makes sure a randomly chosen point is measured.
        Enemy.attackRange = 0;
        Enemy.WalkSpeed = 100;
        Enemy.BrainType = _BrainType.Wander;
        RunUntil(() => Logged("Reached Wander Position") == 2);
        var at = Enemy.transform.position;
        Assert.True(new Vector3(at.x, 0, at.z).magnitude < 50 + Enemy.StoppingDistanceWaypoint);
        Assert.Equal(0, at.y);
    }

    [Fact]
    public void InRangeTheEnemyTurnsToThePlayerFollowsItAndHitsItEveryCooldownUntilItIsDead()
    {
        StartHunt();
        var health = Get<PlayerHealth>("Player");
        WalkUpToTheEnemy();
        // Each blow takes 10: 100 to 90, then 80 one cooldown later, with 0.1 seconds of slack.
        Assert.Equal(90, health.Health);
        var toPlayer = (GameObject.Find("Player").transform.position - Enemy.transform.position).normalized;
        Assert.True(Vector3.Dot(Enemy.transform.forward, toPlayer) > 0.9f);
        Host.Run(Enemy.AttackCooldown + 0.1f);
        Assert.Equal(80, health.Health);
        Host.Axes["Vertical"] = -1;
        Host.Run(0.5f);
        Host.Axes["Vertical"] = 0;
        RunUntil(() => Enemy.AIAnimation.playing == "Attack");
        // At 10 health the next blow kills, after which the dead player is no longer the target.
        health.Health = 10;
        Host.Run(2 * (Enemy.AttackCooldown + 0.1f));
        Assert.True(health.IsDead());
        Assert.Null(Enemy.GetTarget());
    }

    [Fact]
    public void AClickHitsTheEnemyInReachWhichTargetsThePlayerAndDiesAtZero()
    {
        StartHunt();
        WalkUpToTheEnemy();
        Enemy.Target = null;
        // 400, 300 is the centre of the 800 by 600 screen. The click takes the enemy from 100 to
        // 90, and a Damage of 90 then takes it to 0, so the frame end removes it.
        Host.Click(400, 300);
        Host.Frame();
        Assert.Equal(90, Enemy.Health);
        Assert.Equal("Player", Enemy.Target.name);
        Get<PlayerAttack>("Player").Damage = 90;
        Host.Click(400, 300);
        Host.Run(0.05f);
        Assert.Null(GameObject.Find("Enemy"));
    }

    [Fact]
    public void TheGizmoPassDrawsTheRouteAndThePlayerMarker()
    {
        Load("Mobile Demo Scene");
        Host.DrawGizmos();
        // Four lines and four spheres are expected, one sphere at the given point.
        Assert.Equal(4, Host.GizmoCalls.Count(c => c.StartsWith("line")));
        Assert.Equal(4, Host.GizmoCalls.Count(c => c.StartsWith("sphere")));
        Assert.Contains("sphere (0.00, 1.50, 0.00) 0.3", Host.GizmoCalls);
    }

    [Fact]
    public void DamageClampsAtZeroTheDeadStayDeadAndHealsCapAtMax()
    {
        var player = new GameObject("Player").AddComponent<PlayerHealth>();
        // 70 heals to a capped 100, while 150 damage clamps at 0 and more damage keeps it there.
        player.RemoveHealth(30);
        Assert.Equal(70, player.Health);
        player.AddHealth(50);
        Assert.Equal(100, player.Health);
        player.RemoveHealth(150);
        player.RemoveHealth(10);
        Assert.True(player.IsDead());
        Assert.Equal(0, player.Health);

        // An AI under a root carrying AIManager is built without a scene: 100 less 5 plus 10 caps
        // at 100, and a heal after death leaves 0.
        var root = new GameObject("Enemy");
        root.AddComponent<AIManager>();
        var body = new GameObject("AI");
        body.transform.SetParent(root.transform);
        var enemy = body.AddComponent<AI>();
        enemy.RemoveHealth(5);
        enemy.AddHealth(10);
        Assert.Equal(100, enemy.Health);
        enemy.RemoveHealth(200);
        enemy.AddHealth(10);
        Assert.Equal(0, enemy.Health);
    }
}
