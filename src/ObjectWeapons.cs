using System.Collections.Generic;
using UnityEngine;

public class ObjectWeapons : MonoBehaviour
{
    public Camera Cam;
    public Arsenal arsenal = new Arsenal();
}

public class Arsenal
{
    public Dictionary<int, PropertiesWeapon> Weapons = new Dictionary<int, PropertiesWeapon>
    {
        { 1, new PropertiesWeapon { Name = "Flask1", IsUsing = true } },
        { 2, new PropertiesWeapon { Name = "Flask2" } },
        { 3, new PropertiesWeapon { Name = "Flask3" } }
    };
}

public class PropertiesWeapon
{
    public string Name;
    public bool IsUsing;
    public int NumberBullets = 6;
    public float Cadency = 0.5f;
    public float SpeedBullet = 20;
    public float Damage = 20;
    public float DamagePercentage;
}
