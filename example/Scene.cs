using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

// The scene and prefabs that Unity would load, and the engine's frames at 60 a second.
public static class Scene
{
    public static GameObject player, ally, enemy, wall, spinner;

    public static void Build()
    {
        Engine.scene.Clear();
        GameObject flask = new GameObject("Flask");
        flask.AddComponent<Rigidbody>();
        flask.AddComponent<Flask>();
        Engine.Prefab(flask);
        GameObject particle = new GameObject("Particle");
        particle.AddComponent<Destroy>();
        Engine.Prefab(particle);
        GameObject flaskQ = new GameObject("Flask_Q");
        flaskQ.AddComponent<Rigidbody>();
        flaskQ.AddComponent<Flask_Q>().Particle = particle;
        Engine.Prefab(flaskQ);
        player = Hero("Player", flask);
        player.GetComponent<Health>().life = 30;
        player.GetComponent<ShootFlask>().objectWeapons.Cam.gameObject.AddComponent<XRayReplacement>().XRayShader = new Shader { name = "XRay" };
        ClassFlask classFlask = player.AddComponent<ClassFlask>();
        classFlask.FlaskQ = flaskQ;
        foreach (NetworkBehaviour behaviour in new NetworkBehaviour[] { player.AddComponent<FlaskA>(), player.AddComponent<FlaskB>(), player.AddComponent<FlaskC>(), classFlask })
            behaviour.isLocalPlayer = true;
        ally = Hero("Ally", flask);
        ally.GetComponent<Health>().life = 40;
        enemy = new GameObject("Enemy");
        enemy.layer = 9;
        enemy.AddComponent<Health>();
        wall = new GameObject("Wall");
        spinner = new GameObject("Spinner");
        spinner.AddComponent<Spinner>().RotationPerSecond = new Vector3(0, 90, 0);
    }

    static GameObject Hero(string name, GameObject bullet)
    {
        GameObject hero = new GameObject(name);
        hero.layer = 8;
        hero.AddComponent<Health>();
        hero.AddComponent<PlayerMove>();
        hero.AddComponent<Identifier>();
        ShootFlask shoot = hero.AddComponent<ShootFlask>();
        shoot.anim = hero.AddComponent<Animator>();
        shoot.AmmoText = hero.AddComponent<Text>();
        shoot.objectWeapons = hero.AddComponent<ObjectWeapons>();
        shoot.objectWeapons.Cam = new GameObject(name + "Camera").AddComponent<Camera>();
        shoot.Bullet = bullet;
        shoot.SpawnBullet = new GameObject("SpawnBullet").transform;
        shoot.SpawnBullet.position = new Vector3(0.5f, 1.5f, 0.5f);
        shoot.SpawnBulletSecondary = new GameObject("SpawnBulletSecondary").transform;
        shoot.SpawnBulletSecondary.position = new Vector3(-0.5f, 1.5f, 0.5f);
        return hero;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Step(1 / 60f);
    }

    public static void Press(string keyOrButton)
    {
        Engine.Press(keyOrButton);
        Frames(1);
    }

    public static void Hit(GameObject thrown, GameObject target)
    {
        thrown.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
    }

    public static List<GameObject> Found(string name)
    {
        return Engine.scene.FindAll(g => g.name == name);
    }
}
