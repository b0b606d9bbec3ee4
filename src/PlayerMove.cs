using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    public float speed = 5;
}
