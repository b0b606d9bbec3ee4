using UnityEngine;
using UnityEngine.Networking;

public class Flask : NetworkBehaviour
{
    public GameObject player;
    public int EnemyLayer;
    public int FriendlyLayer;
    public float Damage;
    public float DamagePercentage;

    void OnCollisionEnter(Collision collision)
    {
        if (isServer)
        {
            Health health = collision.gameObject.GetComponent<Health>();
            if (health != null && collision.gameObject.layer == EnemyLayer)
            {
                float damage = Damage * DamagePercentage / 100 + Damage;
                health.TakeDamage(damage);
                player.GetComponent<Shoot>().DamageAcumulate += damage;
                Destroy(gameObject);
            }
        }
    }
}
