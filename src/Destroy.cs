using System.Collections;
using UnityEngine;

public class Destroy : MonoBehaviour
{
    public float DestroyAfterTime;

    void Start()
    {
        StartCoroutine(DestroyAfter());
    }

    IEnumerator DestroyAfter()
    {
        yield return new WaitForSeconds(DestroyAfterTime);
        Destroy(gameObject);
    }
}
