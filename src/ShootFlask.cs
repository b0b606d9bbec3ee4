/*
 * Flask launcher built on the Shoot weapon. On fire input with the cooldown elapsed, it replays
 * the shoot animation and computes the camera's pitch relative to the body. It then asks the
 * server to spawn a flask from one of two alternating muzzles, with a velocity aimed up by Angle
 * plus that pitch. After each throw it rotates the active weapon entry through variants numbered 1
 * to 3 and reloads the weapon settings, so the next throw uses the next flask type.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class ShootFlask : Shoot
{
    public Transform SpawnBulletSecondary;
    /// <summary>
    /// Alternates every throw. It selects muzzle index 1 or 0 and the "Matraz" animation value.
    /// </summary>
    private bool binarySpawnFlask;
    public Transform spwanFlask;
    public float Angle = 30;
    /// <summary>
    /// Digit suffix of the currently equipped flask variant. It cycles 1→2→3→1 in changeFlask.
    /// </summary>
    private int incrementalNameFlask = 1;
    /// <summary>
    /// True when no animation-cancel coroutine is pending. It keeps at most one timer running from
    /// ShooterFlask.
    /// </summary>
    private bool cancelAnimationShoot = true;
    bool disparar ;



    public override void shootFire(bool _silenced)
    {
        if (!_silenced)
            if (charger())
            {

                // Reload takes priority over firing in the same frame. It resets counterBullet to
                // numberBullets and calls charger() again.
                if (Input.GetKeyDown(KeyCode.R) && rechargeable)
                {
                    counterBullet = numberBullets;
                    charger();
                }
                else if (Input.GetButtonDown("Fire1") && Time.time > nextFire)
                {
                    // Clearing and then setting the bool retriggers the shoot animation when it is
                    // already playing.
                    if (disparar)
                    {
                        disparar = false;
                        anim.SetBool("Disparar", disparar);
                    }
                    disparar = true;
                    anim.SetBool("Disparar", disparar);
                    // Next allowed shot time. With cadency 0.5, a shot at t=10 blocks Fire1 until
                    // t>10.5.
                    nextFire = Time.time + cadency;
                    anim.SetFloat("SpeedDispRetroceso", 10);

                    ShooterFlask();
                    // Counts each throw toward the charger limit, and the canvas is refreshed
                    // afterward.
                    counterBullet++;

                    ChangeCanvasWeapon();

                }
            }
    }
    /// <summary>
    /// Clears the "Disparar" animation bool after _time seconds. cancelAnimationShoot stays false
    /// during the wait so ShooterFlask does not start another timer.
    /// </summary>
    IEnumerator cancelAnimation(float _time)
    {
        cancelAnimationShoot = false;
        if (!disparar)
        {
            cancelAnimationShoot = true;
        }
        yield return new WaitForSeconds(_time);
        // Skipped if the flag was set back to true at the start because no shot was in progress.
        if(!cancelAnimationShoot)
        {
            anim.SetBool("Disparar", false);
        }
        cancelAnimationShoot = true;
    }
    void ShooterFlask()
    {
        float angle;
        // Its y sign tells whether the camera looks above or below the body's forward direction,
        // and that picks the sign of the angle.
        Vector3 forwardDifference = (objectWeapons.Cam.transform.forward - gameObject.transform.forward);
       
        // Both branches compute acos(dot/(|a||b|)), the angle between camera and body forward.
        // Dividing by Deg2Rad converts it to degrees. For example, a camera pitched 20° up gives
        // +20, and 20° down gives -20.
        if (forwardDifference.y >= 0)
        {
            angle = Mathf.Acos(((objectWeapons.Cam.transform.forward.x * gameObject.transform.forward.x) + (objectWeapons.Cam.transform.forward.y * gameObject.transform.forward.y) + (objectWeapons.Cam.transform.forward.z * gameObject.transform.forward.z)) / ((objectWeapons.Cam.transform.forward.magnitude) * (gameObject.transform.forward.magnitude))) / Mathf.Deg2Rad;
        }
        else
        {
            angle = -Mathf.Acos(((objectWeapons.Cam.transform.forward.x *gameObject.transform.forward.x )+(objectWeapons.Cam.transform.forward.y*gameObject.transform.forward.y)+ (objectWeapons.Cam.transform.forward.z * gameObject.transform.forward.z)) / ((objectWeapons.Cam.transform.forward.magnitude)*( gameObject.transform.forward.magnitude) ))/Mathf.Deg2Rad;

        }
 
        if (binarySpawnFlask)
        {
            anim.SetInteger("Matraz", 1);
            // Launch direction in camera space is (0, sin, cos) of Angle+angle, scaled by
            // speedBullet. With Angle 30, angle 0 and speed 10, that is (0, 5, 8.66) before
            // conversion to world space.
            CmdFlaskServer(this.Bullet.name.ToString(), angle, 1, objectWeapons.Cam.transform.TransformDirection(new Vector3(0, Mathf.Sin((Angle+angle) * Mathf.Deg2Rad) * speedBullet, Mathf.Cos((Angle + angle) * Mathf.Deg2Rad) * speedBullet)), damagePercentage);

            binarySpawnFlask = !binarySpawnFlask;
            changeFlask();

        }
        else
        {
            anim.SetInteger("Matraz", 0);
            CmdFlaskServer(Bullet.name.ToString(), angle,0, objectWeapons.Cam.transform.TransformDirection(new Vector3(0, Mathf.Sin((Angle + angle) * Mathf.Deg2Rad) * speedBullet, Mathf.Cos((Angle + angle) * Mathf.Deg2Rad) * speedBullet)), damagePercentage);
            binarySpawnFlask = !binarySpawnFlask;
            changeFlask();

        }
      
        // Starts the cancel timer only when none is pending.
        if (cancelAnimationShoot)
        {
            StartCoroutine(cancelAnimation(0.4f));

        }
    }
    /// <summary>
    /// Finds the weapon entry for the active configuration and marks it unused. It splits the
    /// entry's name on the current suffix digit, advances the counter, and marks the entry named
    /// prefix + new digit as in use before reloading. For example, "Flask1" with the counter at 1
    /// splits to "Flask" and equips "Flask2".
    /// </summary>
    void changeFlask()
    {
        int activeConfiguration = ConfigurationActive;
        foreach (KeyValuePair<int, PropertiesWeapon> entry in objectWeapons.arsenal.Weapons)
        {
            if (entry.Key == activeConfiguration)
            {
                entry.Value.IsUsing = false;
                // The old digit is captured before the counter advances, because it is the
                // separator used in the split below.
                string nameFlask = incrementalNameFlask.ToString();
                if (incrementalNameFlask == 3)
                    incrementalNameFlask = 1;
                else
                    incrementalNameFlask++;
                // Everything before the first occurrence of that digit becomes the prefix. A name
                // with an earlier matching digit would be cut there.
                string[] words = entry.Value.Name.Split(nameFlask[0]);
                foreach (KeyValuePair<int, PropertiesWeapon> entry2 in objectWeapons.arsenal.Weapons)
                {
                    // If no entry has this name, nothing is marked in use and the weapon is not
                    // reloaded.
                    if (entry2.Value.Name == words[0] + incrementalNameFlask.ToString())
                    {
                        entry2.Value.IsUsing = true;
                        SearchAndAssignInLibraryWeapon();
                    }
                }
            }
        }

    }
    /// <summary>
    /// Runs on the server. The client supplies the prefab name, muzzle index, world velocity and
    /// damage percentage, and the server builds and network-spawns the flask.
    /// </summary>
    [Command]
    void CmdFlaskServer(string _nameBullet, float _angleincremental, byte _index, Vector3 _velocityInCameraCoordinates, float _damagePercentage)
    {
        // _index 0 picks SpawnBullet, and 1 picks SpawnBulletSecondary.
        Transform[] spawnFlaks = new Transform[2] { this.SpawnBullet, this.SpawnBulletSecondary };
        // Stores the client's value on the server copy, so damageBullet and this percentage travel
        // together to the flask.
        damagePercentage = _damagePercentage;
        spwanFlask = spawnFlaks[_index];
        // The prefab is looked up by name in a Resources folder, so the Bullet prefab's name must
        // match a resource path.
        GameObject flaskPrefab = (GameObject)Resources.Load(_nameBullet);
        System.Random random = new System.Random();
        // Each component is an integer from 0 to 4, giving the flask a varied starting spin.
        Quaternion rotation = new Quaternion(random.Next(0, 5), random.Next(0, 5), random.Next(0, 5), random.Next(0, 5));

        GameObject flask = Instantiate(flaskPrefab, spwanFlask.transform.position,rotation);
        // The thrower reference and layers let the flask ignore its owner and tell allies from
        // enemies on impact.
        flask.GetComponent<Flask>().player = gameObject;
        flask.GetComponent<Flask>().EnemyLayer = this.gameObject.GetComponent<Identifier>().EnemyLayer();
        flask.GetComponent<Flask>().FriendlyLayer = this.gameObject.GetComponent<Identifier>().FriendlyLayer();
        flask.GetComponent<Rigidbody>().velocity = _velocityInCameraCoordinates;
        flask.GetComponent<Flask>().Damage = damageBullet;
        flask.GetComponent<Flask>().DamagePercentage = _damagePercentage;
        // Spawned after all fields are set, so the server instance has them before it can collide.
        NetworkServer.Spawn(flask);

    }
    /// <summary>
    /// Builds a local flask copy on non-server clients only, using the same launch formula as
    /// ShooterFlask.
    /// </summary>
    [ClientRpc]
    void RpcGrenadeClient(float _angleincremental)
    {
        if (!isServer)
        {
            GameObject flask = Instantiate(Bullet, spwanFlask.transform.position, Quaternion.identity);
            flask.GetComponent<Rigidbody>().velocity = objectWeapons.Cam.transform.TransformDirection(new Vector3(0, Mathf.Sin((Angle + _angleincremental) * Mathf.Deg2Rad) * speedBullet, Mathf.Cos((Angle + _angleincremental) * Mathf.Deg2Rad) * speedBullet));
        }
    }



}
