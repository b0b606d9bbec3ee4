using UnityEngine;

public class Health : MonoBehaviour
{
    public float maxLife = 100;
    public float life = 100;

    public void HealLife(float _quantity)
    {
        life = System.Math.Min(life + _quantity, maxLife);
    }

    public void TakeDamage(float _damage)
    {
        life -= _damage;
    }
}
