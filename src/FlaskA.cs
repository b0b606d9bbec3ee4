/*
 * Drives the healing flask on a networked player. While its active state is on, the local player
 * heals a share of health each frame through a server command. Passively, it heals a tenth of any
 * new damage the ShootFlask component has recorded. Both healing paths run on the server, so the
 * values computed here go through commands.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FlaskA : NetworkBehaviour, FlaskInterface
{
    /// <summary>
    /// Set only by active(). It gates the per-frame heal in activeIterative.
    /// </summary>
    private bool iterative;
    /// <summary>
    /// Snapshot of ShootFlask.DamageAcumulate from the last passive heal. Only the growth since
    /// this snapshot is healed.
    /// </summary>
    public float damageAcumulate;
    private int percentageHealing = 50;
    private int percentageStealHeal = 10;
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
        if (isLocalPlayer && iterative)
        {
           
           
            // The heal is spread so that a full active period totals percentageHealing. At 50
            // percent over 3 seconds with a 0.02 s frame, 100*50*0.02/(100*3) gives about 0.333
            // per frame.
            float quantityHealing = 100 * percentageHealing * Time.deltaTime / (100 * TimeDurationActive);

            CmdactiveIterative(gameObject, quantityHealing);
            Debug.Log("ActiveA");
        }
    }
    public void pasive()
    {
        if (isLocalPlayer && damageAcumulate != GetComponent<ShootFlask>().DamageAcumulate)
        {
            float damageDealt = GetComponent<ShootFlask>().DamageAcumulate - damageAcumulate;
            // For example, damage growing from 200 to 240 gives damageDealt 40, which heals
            // 40*10/100 = 4.
            float quantityLifeStealHeal = damageDealt * percentageStealHeal / 100;
            Cmdpasive(gameObject, quantityLifeStealHeal);
            // Resync after sending, so the same damage is never healed twice.
            damageAcumulate = GetComponent<ShootFlask>().DamageAcumulate;
        }
    }
    /// <summary>
    /// Runs on the server for the owning player's object. It heals the object this component sits
    /// on.
    /// </summary>
    [Command]
    void CmdactiveIterative ( GameObject _player, float _quantityHealing)
    {
        gameObject.GetComponent<Health>().HealLife(_quantityHealing);
    }
    [Command]
    void Cmdpasive(GameObject _player, float _quantityHealing)
    {
        gameObject.GetComponent<Health>().HealLife(_quantityHealing);
    }
    public void changeFlask()
    {

    }
}
