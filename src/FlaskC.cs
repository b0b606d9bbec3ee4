/*
 * Damage flask for the local player. Turning the active state on queues a one-shot +20 to
 * ShootFlask.damagePercentage. The passive hook writes an absolute value: 25 while active, 5
 * otherwise. Switching flasks asks ShootFlask to reload its weapon data.
 */
using UnityEngine;
using UnityEngine.Networking;

public class FlaskC : NetworkBehaviour,FlaskInterface
{
    private bool iterative;
    private bool oneTime;
    private int percentageActiveDamageIncrease = 20;
    private int percentagePasiveDamageIncrease = 5;
    public float TimeDurationActive
    {
        get
        {
            return 4;
        }
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void active(bool _active)
    {
        iterative = _active;
        // oneTime is only ever raised here, so each activation grants the increase a single time.
        if(_active )
        oneTime = true;

    }
    public void activeIterative()
    {
        if (iterative&& isLocalPlayer)
        {
            // Without this flag, the +20 would be added again on every frame of the active period.
            if (oneTime)
            {
                ShootFlask shootFlask = gameObject.GetComponent<ShootFlask>();
                shootFlask.damagePercentage = shootFlask.damagePercentage+ percentageActiveDamageIncrease;
            }
            oneTime = false;
        }
    }
    public void changeFlask()
    {
        // Delegates to ShootFlask to reassign weapon settings.
        gameObject.GetComponent<ShootFlask>().SearchAndAssignInLibraryWeapon();
    }
    public void pasive()
    {
        if (isLocalPlayer)
        {
            // This is an assignment, not an addition. It replaces whatever activeIterative or
            // other code added.
            gameObject.GetComponent<ShootFlask>().damagePercentage = iterative  ? percentageActiveDamageIncrease+ percentagePasiveDamageIncrease  : percentagePasiveDamageIncrease ;
        }
    }
}
