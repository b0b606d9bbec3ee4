using UnityEngine;

public class Identifier : MonoBehaviour
{
    public int FriendlyLayer()
    {
        return gameObject.layer;
    }

    public int EnemyLayer()
    {
        return gameObject.layer == 8 ? 9 : 8;
    }
}
