using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class ClassFlask : NetworkBehaviour, BaseClass
{
    public bool silenced;
    public GameObject FlaskQ;
    public float speedFlaskQ = 15;
    public float[] cooldowns = { 6, 10 };
    private float[] nextHability = new float[2];
    private FlaskInterface[] flasks;
    private FlaskInterface held;

    void Start()
    {
        flasks = new FlaskInterface[] { GetComponent<FlaskA>(), GetComponent<FlaskB>(), GetComponent<FlaskC>() };
        held = flasks[0];
    }

    void Update()
    {
        if (isLocalPlayer)
        {
            Q(silenced);
            E(silenced);
            D(silenced);
            SI(silenced);
        }
    }

    public void Q(bool silenced)
    {
        if (Input.GetKeyDown(KeyCode.Q) && !silenced && Cooldown(0))
            CmdFlaskQ(System.Array.IndexOf(flasks, held) + 1, GetComponent<ShootFlask>().objectWeapons.Cam.transform.forward * speedFlaskQ);
    }

    public void E(bool silenced)
    {
        if (Input.GetKeyDown(KeyCode.E) && !silenced && Cooldown(1))
            StartCoroutine(Active(held));
    }

    public void D(bool silenced)
    {
        GetComponent<ShootFlask>().shootFire(silenced);
    }

    public void SI(bool silenced)
    {
        FlaskInterface flask = flasks[GetComponent<ShootFlask>().ConfigurationActive - 1];
        if (flask != held)
        {
            held.changeFlask();
            held = flask;
        }
        held.pasive();
        held.activeIterative();
    }

    public bool Cooldown(int hability)
    {
        if (Time.time < nextHability[hability])
            return false;
        nextHability[hability] = Time.time + cooldowns[hability];
        return true;
    }

    IEnumerator Active(FlaskInterface flask)
    {
        flask.active(true);
        yield return new WaitForSeconds(flask.TimeDurationActive);
        flask.active(false);
    }

    [Command]
    void CmdFlaskQ(int _flaskToPass, Vector3 _velocity)
    {
        GameObject flaskQ = Instantiate(FlaskQ, GetComponent<ShootFlask>().SpawnBullet.position, Quaternion.identity);
        Flask_Q flask = flaskQ.GetComponent<Flask_Q>();
        flask.player = gameObject;
        flask.EnemyLayer = GetComponent<Identifier>().EnemyLayer();
        flask.FriendlyLayer = GetComponent<Identifier>().FriendlyLayer();
        flask.FlaskToPass = _flaskToPass;
        flaskQ.GetComponent<Rigidbody>().velocity = _velocity;
        NetworkServer.Spawn(flaskQ);
    }
}
