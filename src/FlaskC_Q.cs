/*
 * Temporary damage buff for an ally hit by a damage flask. It adds 10 to Shoot.damagePercentage
 * once on start, then after three seconds reloads the weapon data and removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class FlaskC_Q : MonoBehaviour
{
    private float  timeDuration = 3;
    private int percentageActiveDamageIncrease = 10;
    // Use this for initialization
    void Start()
    {
        Shoot shoot = gameObject.GetComponent<Shoot>();
        // Applied once in Start, not per frame, so the bonus is +10 for the whole duration.
        shoot.damagePercentage = shoot.damagePercentage + percentageActiveDamageIncrease ;
        StartCoroutine(TimeDurationEffect(timeDuration));
    }

    // Update is called once per frame
    void Update()
    {
    }
    void EndEffect()
    {
        // Called before removing the component, so the weapon settings are reassigned when the
        // effect ends.
        gameObject.GetComponent<Shoot>().SearchAndAssignInLibraryWeapon();
        Destroy(this);
    }
    public IEnumerator TimeDurationEffect(float _time)
    {
        yield return new WaitForSeconds(_time);
        EndEffect();
    }
}
