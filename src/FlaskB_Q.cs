/*
 * Temporary +50% speed component added to an ally hit by a speed flask. It holds the boost every
 * frame for three seconds, then restores the base speed and removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class FlaskB_Q : MonoBehaviour
{
    private float defaultSpeed ;
    private float timeDuration = 3;
    private int percentageActiveSprint = 50;
    // Use this for initialization
    void Start()
    {
        // GetComponent returns the first FlaskB_Q on the object. If that is an earlier,
        // still-running instance, its base speed is reused, so a stacked copy does not record the
        // already boosted speed as its base.
        FlaskB_Q first = GetComponent<FlaskB_Q>();
        defaultSpeed = first != this ? first.defaultSpeed : gameObject.GetComponent<PlayerMove>().speed ;
        StartCoroutine(TimeDurationEffect(timeDuration));
    }

    // Update is called once per frame
    void Update()
    {
        Effect();
    }
    void Effect()
    {
        gameObject.GetComponent<PlayerMove>().speed = defaultSpeed * percentageActiveSprint / 100 + defaultSpeed;
    }
    void EndEffect()
    {
        // Reset before destroying. Otherwise the last boosted value would remain.
        gameObject.GetComponent<PlayerMove>().speed = defaultSpeed;
        Destroy(this);
    }
    public IEnumerator TimeDurationEffect(float _time)
    {
        yield return new WaitForSeconds(_time);
        EndEffect();
    }
}
