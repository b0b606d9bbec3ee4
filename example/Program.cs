using System;
using System.Linq;
using UnityEngine;
using static Scene;

// Plays the engine's part: frames, keys, and the collisions that its physics would report.
public static class Program
{
    public static void Main()
    {
        Build();
        Frames(1);
        ShootFlask shoot = player.GetComponent<ShootFlask>();
        Console.WriteLine($"Camera shader {shoot.objectWeapons.Cam.replacementShader.name}, tag {shoot.objectWeapons.Cam.replacementTag}");
        for (int i = 0; i < 3; i++)
        {
            Press("Fire1");
            Flask flask = Found("Flask(Clone)").Last().GetComponent<Flask>();
            Console.WriteLine($"Thrown from {flask.transform.position} at {flask.GetComponent<Rigidbody>().velocity}, damage {flask.Damage}; ammo {shoot.AmmoText.text}, weapon {shoot.objectWeapons.arsenal.Weapons[shoot.ConfigurationActive].Name}, {Values(player)}");
            Frames(30);
        }
        Hit(Found("Flask(Clone)").Last(), enemy);
        Frames(1);
        Console.WriteLine($"Enemy life {enemy.GetComponent<Health>().life}; thrower's damage dealt {shoot.DamageAcumulate}, {Values(player)}");
        Press("R");
        Console.WriteLine($"Ammo after reload {shoot.AmmoText.text}");
        foreach (string held in new[] { "FlaskA", "FlaskB", "FlaskC" })
        {
            Console.WriteLine($"Held {held}, passive: {Values(player)}");
            Press("E");
            Frames(60);
            Console.WriteLine($"Held {held}, active: {Values(player)}");
            Press("Q");
            Hit(Found("Flask_Q(Clone)").Single(), ally);
            Frames(60);
            Console.WriteLine($"Ally under {held}_Q: {Values(ally)}");
            Frames(600);
            Press("Fire1");
        }
        Console.WriteLine($"Spinner forward {spinner.transform.forward}");
    }

    static string Values(GameObject hero)
    {
        return $"life {hero.GetComponent<Health>().life:F1}, speed {hero.GetComponent<PlayerMove>().speed}, damage % {hero.GetComponent<ShootFlask>().damagePercentage}";
    }
}
