using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public abstract class Shoot : NetworkBehaviour
{
    public bool rechargeable = true;
    public int counterBullet;
    public int numberBullets;
    public float nextFire;
    public float cadency;
    public float speedBullet;
    public float damageBullet;
    public GameObject Bullet;
    public Transform SpawnBullet;
    public Animator anim;
    public ObjectWeapons objectWeapons;
    public Text AmmoText;
    public int ConfigurationActive;
    public float DamageAcumulate;
    [SyncVar]
    public float damagePercentage;

    void Start()
    {
        SearchAndAssignInLibraryWeapon();
    }

    public abstract void shootFire(bool _silenced);

    public bool charger()
    {
        if (counterBullet < numberBullets)
            return true;
        counterBullet = 0;
        ChangeCanvasWeapon();
        return false;
    }

    public void ChangeCanvasWeapon()
    {
        AmmoText.text = (numberBullets - counterBullet) + " / " + numberBullets;
    }

    public void SearchAndAssignInLibraryWeapon()
    {
        foreach (KeyValuePair<int, PropertiesWeapon> entry in objectWeapons.arsenal.Weapons)
        {
            if (entry.Value.IsUsing)
            {
                ConfigurationActive = entry.Key;
                numberBullets = entry.Value.NumberBullets;
                cadency = entry.Value.Cadency;
                speedBullet = entry.Value.SpeedBullet;
                damageBullet = entry.Value.Damage;
                damagePercentage = entry.Value.DamagePercentage;
            }
        }
    }
}
