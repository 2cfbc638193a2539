/*
 * Drives an enemy through a NavMeshAgent and an Animation component. Each frame it either follows
 * its passive mode, walking the waypoint list from the root's AIManager or wandering to random
 * points, or chases Target once it is closer than attackRange. While chasing, it runs to the
 * target and, within the agent's stopping distance, plays the attack clip and deals Damage to the
 * target's PlayerHealth when the cooldown has run out. RemoveHealth and AddHealth keep Health
 * between 0 and MaxHealth, and at 0 Update stops the agent and destroys the whole root object.
 */
using UnityEngine;

public class AI : MonoBehaviour
{
    public _AIType AIType;

    public _BrainType BrainType;

    public Animation AIAnimation;

    public float StoppingDistanceWaypoint = 0.05f;
    public float WalkSpeed = 2f;
    public float RunSpeed = 4f;

    public int MaxHealth = 100;
    public int Health = 100;

    public int Damage = 10;
    public float AttackCooldown = 2f;
    private float gravity = 100f;

    /// <summary>
    /// Index into Waypoints; it may equal Waypoints.Length after the last waypoint, which
    /// FollowWaypoints treats as the end of the route.
    /// </summary>
    public int CurrentWaypoint;
    public Transform CurrentWaypointSelected;
    public Transform[] Waypoints;
    public bool PauseAtWaypoint;
    public float PauseAtWaypointsLength;
    /// <summary>
    /// Time.time when the current pause began; 0 means no pause is running, and FollowWaypoints
    /// relies on that to start one.
    /// </summary>
    private float WaypointPauseTime;
    public bool WaypointsLoop;

    public float StoppingDistancePlayer;
    private Vector3 WanderPosition;

    public UnityEngine.AI.NavMeshAgent _NavMesh;

    /// <summary>
    /// Seconds left before the next hit; set to AttackCooldown after a hit, counted down by
    /// AttackTimer, and CanAttack is true only at exactly 0.
    /// </summary>
    private float AttackTime;

    public float rotationSpeed;
    public Transform Target;

    public AnimationClip IdleAnimation;
    public AnimationClip IdleFightingAnimation;
    public AnimationClip WalkAnimation;
    public AnimationClip RunAnimation;
    public AnimationClip AttackAnimation;

    public Transform CharacterRootBone;

    public Rigidbody[] RagdollPieces;

    public bool forattack = false;
    public float attackRange;

    Vector3 moveDirection = Vector3.zero;

    public float maxRotSpeed = 200.0F;

    /// <summary>
    /// Angular speed that SmoothDampAngle carries from one Move call to the next; it has to persist
    /// across frames for the damping to work.
    /// </summary>
    float velocity;

     private CharacterController _controller;

    private float smoothTime = 0.1f;

    void Awake()
    {
        if (_NavMesh == null)
        {
            _NavMesh = transform.GetComponent<UnityEngine.AI.NavMeshAgent>();
        }

        // The waypoint list is taken from the AIManager on the root object, so the root must carry
        // that component when Awake runs.
        Waypoints = transform.root.GetComponent<AIManager>().Waypoints;
    }

    void Move(Transform target)
    {
        moveDirection = transform.forward;
        moveDirection *= WalkSpeed;
        moveDirection.y -= gravity * Time.deltaTime;

        Vector3 lookAngles = Quaternion.LookRotation(target.position - transform.position).eulerAngles;


        Vector3 rot = transform.rotation.eulerAngles;
        // Only yaw is smoothed toward the target, with smoothTime as the damping time and
        // maxRotSpeed as the cap; pitch and roll are left as they are.
        transform.rotation = Quaternion.Euler(rot.x, Mathf.SmoothDampAngle(rot.y, lookAngles.y, ref velocity, smoothTime, maxRotSpeed), rot.z);
    }

    void Start()
    {
        if (Target)
        {
            // This runs only when a Target is already assigned, and then replaces it with the
            // object named Player.
            Target = GameObject.Find("Player").transform;
            _NavMesh.speed = WalkSpeed;
        }

        if (BrainType == _BrainType.Wander)
        {
            PickNewLocation();
        }
    }
    void Update()
    {
        if (Target)
        {
            float dist = Vector3.Distance(this.transform.position, Target.transform.position);
            // forattack is recomputed from distance alone every frame, so it turns false as soon
            // as the target is beyond attackRange, and it is never set while Target is null.
            if (dist < attackRange)
            {
                forattack = true;
                Move(Target);
            }
            else
            {
                forattack = false;
            }
        }

        // Each branch sets stoppingDistance after its behaviour has already compared against it,
        // so a behaviour sees last frame's value; after switching from chase to patrol,
        // StoppingDistancePlayer applies for one frame.
        if (BrainType == _BrainType.FollowWayPoints)
        {
            if (!forattack)
            {
                FollowWaypoints();
                _NavMesh.stoppingDistance = StoppingDistanceWaypoint;
            }
            else
            {
                ChaseTarget();
                _NavMesh.stoppingDistance = StoppingDistancePlayer;
            }
        }
        else if (BrainType == _BrainType.Wander)
        {
            if (!forattack)
            {
                WanderingAI();
                _NavMesh.stoppingDistance = StoppingDistanceWaypoint;
            }
            else
            {
                ChaseTarget();
                _NavMesh.stoppingDistance = StoppingDistancePlayer;
            }
        }

        // Destroying transform.root removes the whole character, not just this object; the
        // behaviours above also return early once dead.
        if (IsDead())
        {
            StopAnimator();
            Destroy(transform.root.gameObject);
        }
    }

    void ChaseTarget()
    {
        if (IsDead())
        {
            return;
        }

        if (Target && forattack)
        {
            // The cooldown counts down only while chasing, so time spent patrolling does not
            // shorten it.
            AttackTimer();
            Vector3 distanceToTarget = Target.position - transform.position;


            if (distanceToTarget.magnitude <= _NavMesh.stoppingDistance)
            {
                Debug.Log(distanceToTarget.magnitude);
                Debug.Log("Reached Player!");

                if (AttackAnimation != null)
                {
                    AIAnimation.CrossFade(AttackAnimation.name);
                }
                else
                {
                    AIAnimation.CrossFade(IdleAnimation.name);
                }

                // Example: with AttackCooldown 2 a hit sets AttackTime to 2, so at 60 frames per
                // second about 120 chasing frames pass before CanAttack is true again.
                if (CanAttack())
                {
                    AttackTarget();
                    Debug.Log("Attacking Player!");
                }
                
                _NavMesh.Stop();
            }
            else
            {
                _NavMesh.speed = RunSpeed;
                _NavMesh.Resume();
                _NavMesh.SetDestination(Target.position);
                AIAnimation.CrossFade(RunAnimation.name);
            }
        }
    }

    void AttackTarget()
    {
        if (IsDead())
        {
            return;
        }

        // Damage goes through the target's PlayerHealth; when Target has none, only a warning is
        // logged.
        PlayerHealth ph = GetTarget().GetComponent<PlayerHealth>();

        if (ph != null)
        {
            if (!ph.IsDead())
            {
                ph.RemoveHealth(Damage);
                AttackTime = AttackCooldown;
            }
            else
            {
                // Clearing Target leaves forattack false from the next frame on, which returns the
                // AI to its passive behaviour.
                Target = null;
                Debug.Log("Removed Target [Target is Dead]");
            }
        }
        else
        {
            Debug.LogWarning("Target is null but your AI is to dumb to realise maybe you should fix this!");
        }
    }

    void AttackTimer()
    {
        // The clamp below matters because CanAttack tests for exactly 0: with 0.01 left and a
        // 0.016 frame the value becomes -0.006 and is reset to 0.
        if (AttackTime > 0)
        {
            AttackTime -= Time.deltaTime;
        }

        if (AttackTime < 0)
        {
            AttackTime = 0;
        }
    }

    void WanderingAI()
    {
        if (IsDead())
        {
            return;
        }

        _NavMesh.speed = WalkSpeed;
        _NavMesh.Resume();
        _NavMesh.SetDestination(WanderPosition);
        AIAnimation.CrossFade(WalkAnimation.name);

        if ((WanderPosition - transform.position).magnitude < _NavMesh.stoppingDistance)
        {
            Debug.Log("Reached Wander Position");
            PickNewLocation();
            // This idle crossfade lasts only until the next frame, when the walk clip is
            // crossfaded again toward the new point.
            AIAnimation.CrossFade(IdleAnimation.name);
        }

        // Picks a new point when the agent has no path once it is computed, for example when the
        // random point cannot be reached.
        if (!_NavMesh.pathPending && !_NavMesh.hasPath)
        {
            PickNewLocation();
        }
    }

    void PickNewLocation()
    {
        // The sphere is not offset by the agent's position, so the point lies within 50 units of
        // the world origin, e.g. (0.4, -0.2, 0.6) gives (20, y, 30) with y the agent's own height.
        WanderPosition = Random.insideUnitSphere * 50;
        WanderPosition.y = transform.position.y;
    }

    public void FollowWaypoints()
    {
        if (IsDead())
        {
            return;
        }

        // Past the end of the array the AI restarts at 0 when WaypointsLoop is set; otherwise it
        // issues no new destination.
        if (CurrentWaypoint < Waypoints.Length)
        {
            Vector3 nextWaypointPosition = Waypoints[CurrentWaypoint].position;
            CurrentWaypointSelected = Waypoints[CurrentWaypoint];

            if ((nextWaypointPosition - transform.position).magnitude < _NavMesh.stoppingDistance)
            {
                if (PauseAtWaypoint)
                {
                    if (WaypointPauseTime == 0)
                    {
                        WaypointPauseTime = Time.time;
                       
                    }
                    if ((Time.time - WaypointPauseTime) >= PauseAtWaypointsLength)
                    {
                        // The next waypoint is random over the whole array and can repeat the
                        // current one; the int Range excludes Waypoints.Length, so the index stays
                        // valid.
                        CurrentWaypoint = Random.Range(0, Waypoints.Length);
                        WaypointPauseTime = 0;
                    }

                    AIAnimation.CrossFade(IdleAnimation.name);
                }
                else
                {
                    // Without pausing, the route is walked in order: with 3 waypoints the index
                    // goes 0, 1, 2, then 3, which ends the route or is reset to 0 when looping.
                    CurrentWaypoint++;
                }
            }
            else
            {
                AIAnimation.CrossFade(WalkAnimation.name);
                _NavMesh.Resume();
                _NavMesh.SetDestination(nextWaypointPosition);
                _NavMesh.speed = WalkSpeed;
            }
        }
        else if (WaypointsLoop)
        {
            CurrentWaypoint = 0;
        }
    }

    public void SetTarget(Transform Target)
    {        
        this.Target = Target;
        // Lets the agent turn the body again when a target is set from outside, as PlayerAttack
        // does on a hit.
        _NavMesh.updateRotation = true;
    }

    public void RemoveHealth(int Amount)
    {
        if (IsDead())
        {
            return;
        }

        Health -= Amount;

        // IsDead checks for exactly 0, so 5 health minus 10 damage is stored as 0, not -5.
        if (Health <= 0)
        {
            Health = 0;
        }
    }

    public void AddHealth(int Amount)
    {
        if (IsDead())
        {
            return;
        }

        if (HasMaxHealth())
        {
            return;
        }

        Health += Amount;

        // With MaxHealth 100, 95 health plus 10 is stored as 100, which keeps HasMaxHealth's
        // equality test working.
        if (Health >= MaxHealth)
        {
            Health = MaxHealth;
        }
    }

    void StopAnimator()
    {
        AIAnimation.enabled = false;
        _NavMesh.Stop();

    }

    public _AIType GetAIType()
    {
        return AIType;
    }

    public _BrainType GetBrainType()
    {
        return BrainType;
    }

    public int GetDamage()
    {
        return Damage;
    }

    public bool HasMaxHealth()
    {
        return Health == MaxHealth;
    }

    public bool CanAttack()
    {
        return AttackTime == 0;
    }

    public bool IsDead()
    {
        return Health == 0;
    }

    public int GetHealth()
    {
        return Health;
    }

    public Transform[] GetWaypoints()
    {
        return Waypoints;
    }

    public Transform GetTarget()
    {
        return Target;
    }

    public bool HasTarget()
    {
        return Target != null;
    }
}
