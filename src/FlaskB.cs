/*
 * Speed flask for the local player. It records the base speed once and always derives boosts from
 * that base, so boosts replace each other instead of compounding. The active state gives +50%, the
 * passive +10%, and switching flasks restores the base.
 */
using UnityEngine;
using UnityEngine.Networking;

public class FlaskB : NetworkBehaviour, FlaskInterface
{
    private bool iterative;
    private float defaultSpeed;

    private int percentageActiveSprint = 50;
    private int percentagePasiveSprint = 10;
    public float TimeDurationActive
    {
        get
        {
            return 3;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Captured once at start. Later speed changes made elsewhere are not reflected in this
        // base.
        defaultSpeed = gameObject.GetComponent<PlayerMove>().speed;
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void active(bool active)
    {
        iterative = active;
    }
    public void activeIterative()
    {
        if (iterative&& isLocalPlayer)
        {
            // For example, a base of 6 gives 6*50/100 + 6 = 9.
            gameObject.GetComponent<PlayerMove>().speed =defaultSpeed * percentageActiveSprint /100 + defaultSpeed ;
        }
    }
    public void changeFlask()
    {
        // Restores the recorded base, undoing either boost.
        gameObject.GetComponent<PlayerMove>().speed = defaultSpeed;
    }
    public void pasive()
    {
        if (isLocalPlayer )
        {
            // For example, a base of 6 gives 6*10/100 + 6 = 6.6. This overwrites any active boost
            // that was written earlier.
            gameObject.GetComponent<PlayerMove>().speed = defaultSpeed * percentagePasiveSprint / 100 + defaultSpeed;
            Debug.Log(gameObject.GetComponent<PlayerMove>().speed);
        }
    }
}
