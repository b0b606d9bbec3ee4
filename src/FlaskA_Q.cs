/*
 * Timed heal component that a thrown flask attaches to a hit ally. It heals every frame for three
 * seconds, then removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class FlaskA_Q : MonoBehaviour
{
    private float timeDuration = 3;
    private int percentageHealing = 50;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(TimeDurationEffect(timeDuration));
    }

    // Update is called once per frame
    void Update()
    {
        Effect();
    }
    void Effect()
    {
        // Same spreading as the player flask: 50 percent over 3 seconds is about 16.7 per second,
        // scaled by the frame time.
        float quantityHealing = 100 * percentageHealing * Time.deltaTime / (100* timeDuration);
        GetComponent<Health>().HealLife(quantityHealing);
    }
    void EndEffect()
    {
        // Removes only this component. The healed object stays.
        Destroy(this);
    }
    public IEnumerator TimeDurationEffect(float _time)
    {
        yield return new WaitForSeconds(_time);
        EndEffect();
    }
}
