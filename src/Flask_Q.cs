/*
 * Server-driven support flask projectile. It falls with extra gravity each physics step. On the
 * server, hitting a friendly object with Health, other than the thrower, attaches the effect
 * selected by FlaskToPass, spawns a short particle and destroys the flask. Hitting other surfaces
 * spawns a longer particle and destroys the flask. Hits on the enemy layer, the thrower or layer
 * 12 leave it flying.
 */
using UnityEngine;
using UnityEngine.Networking;

public class Flask_Q : NetworkBehaviour
{

    private Rigidbody myrigidbody;

    public GameObject player;
    public float Damage;

    public int EnemyLayer;
    public int FriendlyLayer;
    public GameObject Particle;
    public int FlaskToPass = 1;
    // Use this for initialization
    void Start()
    {
        myrigidbody = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Adds gravity scaled by GlobalVariables.multiplier as a velocity change each fixed step.
        // This comes on top of any gravity the Rigidbody already applies.
        myrigidbody.AddForce(Physics.gravity * myrigidbody.mass * GlobalVariables.multiplier, ForceMode.VelocityChange);
    }
    void OnCollisionEnter(Collision collision)
    {
        // Collisions are resolved only on the server. Particles are network-spawned from here, and
        // the effect components are added to the server's instances.
        if (isServer)
        {
            Health health = collision.gameObject.GetComponent<Health>();
            // All three checks are needed: the target can be healed or buffed, is on the thrower's
            // side, and is not the thrower.
            if (health != null && collision.gameObject.layer == FriendlyLayer && collision.gameObject != player)
            {
                Debug.Log("hola");
                // 1 heals, 2 speeds up, 3 raises damage. Any other value adds no effect, but the
                // flask still bursts below.
                switch (FlaskToPass)
                {
                    case 1:
                        Debug.Log("1");
                        collision.gameObject.AddComponent<FlaskA_Q>();
                        break;

                    case 2:
                        Debug.Log("1");
                        collision.gameObject.AddComponent<FlaskB_Q>();
                        break;

                    case 3:
                        Debug.Log("1");
                        collision.gameObject.AddComponent<FlaskC_Q>();
                        break;

                }
                // The particle lives 0.5 s here and 1 s in the miss branch.
                GameObject particle = Instantiate(Particle, gameObject.transform.position, Quaternion.identity);
                particle.GetComponent<Destroy>().DestroyAfterTime = 0.5f;
                NetworkServer.Spawn(particle);
                // Runs after spawning the particle, so the burst appears where the flask was.
                Destroy(gameObject);
            }
            else if (collision.gameObject.layer != EnemyLayer && collision.gameObject != player && collision.gameObject.layer != 12)
            {
                // Reached for surfaces that are not enemies, not the thrower and not layer 12. The
                // flask breaks on them without applying an effect.
                GameObject particle = Instantiate(Particle, gameObject.transform.position, Quaternion.identity);
                particle.GetComponent<Destroy>().DestroyAfterTime = 1;
                NetworkServer.Spawn(particle);
                Destroy(gameObject);
            }
        }
    }
}
