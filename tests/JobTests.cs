using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        Build();
        Frames(1);
    }

    [Fact]
    public void FlaskGunThrowsFromBothSpawnPointsAndCyclesTheWeapons()
    {
        ShootFlask shoot = player.GetComponent<ShootFlask>();
        Press("Fire1");
        Flask flask = Found("Flask(Clone)").Single().GetComponent<Flask>();
        Assert.Equal(shoot.SpawnBullet.position, flask.transform.position);
        Vector3 velocity = flask.GetComponent<Rigidbody>().velocity;
        Assert.Equal(10, velocity.y, 3);
        Assert.Equal(17.32, velocity.z, 2);
        Assert.Equal(20, flask.Damage);
        Assert.Equal(1, shoot.counterBullet);
        Assert.Equal("5 / 6", shoot.AmmoText.text);
        Assert.Equal(2, shoot.ConfigurationActive);
        Press("Fire1");
        Assert.Single(Found("Flask(Clone)"));
        Frames(30);
        Press("Fire1");
        Assert.Equal(shoot.SpawnBulletSecondary.position, Found("Flask(Clone)").Last().transform.position);
        Assert.Equal(3, shoot.ConfigurationActive);
        Frames(30);
        Press("Fire1");
        Assert.Equal(1, shoot.ConfigurationActive);
        Assert.Equal(3, Found("Flask(Clone)").Count);
    }

    [Fact]
    public void ReloadRefillsWhenRechargeableAndAnEmptyMagazineRefusesTheShot()
    {
        ShootFlask shoot = player.GetComponent<ShootFlask>();
        shoot.rechargeable = false;
        shoot.counterBullet = 4;
        Press("R");
        Assert.Equal(4, shoot.counterBullet);
        shoot.rechargeable = true;
        Press("R");
        Assert.Equal(0, shoot.counterBullet);
        Assert.Equal("6 / 6", shoot.AmmoText.text);
        shoot.counterBullet = shoot.numberBullets;
        Press("Fire1");
        Assert.Empty(Found("Flask(Clone)"));
        Assert.Equal(0, shoot.counterBullet);
    }

    [Fact]
    public void FlaskHurtsAnEnemyNotAnAlly()
    {
        Press("Fire1");
        GameObject thrown = Found("Flask(Clone)").Single();
        thrown.GetComponent<Flask>().DamagePercentage = 50;
        Hit(thrown, ally);
        Assert.Equal(40, ally.GetComponent<Health>().life);
        Hit(thrown, enemy);
        Assert.Equal(70, enemy.GetComponent<Health>().life);
        Assert.Equal(30, player.GetComponent<ShootFlask>().DamageAcumulate);
        Assert.Empty(Found("Flask(Clone)"));
    }

    [Theory]
    [InlineData(1, 90, 5, 0)]
    [InlineData(2, 40, 7.5, 0)]
    [InlineData(3, 40, 5, 10)]
    public void SupportFlaskGivesAnAllyItsEffectForThreeSeconds(int flaskToPass, float life, float speed, float damagePercentage)
    {
        Press("Q");
        GameObject thrown = Found("Flask_Q(Clone)").Single();
        thrown.GetComponent<Flask_Q>().FlaskToPass = flaskToPass;
        Hit(thrown, player);
        Hit(thrown, enemy);
        Assert.Single(Found("Flask_Q(Clone)"));
        Assert.Empty(Found("Particle(Clone)"));
        Hit(thrown, ally);
        Assert.Empty(Found("Flask_Q(Clone)"));
        Frames(20);
        Assert.Equal(speed, ally.GetComponent<PlayerMove>().speed);
        Assert.Equal(damagePercentage, ally.GetComponent<ShootFlask>().damagePercentage);
        Assert.Single(Found("Particle(Clone)"));
        Frames(15);
        Assert.Empty(Found("Particle(Clone)"));
        Frames(180);
        Assert.Equal(life, ally.GetComponent<Health>().life, 1f);
        Assert.Equal(5, ally.GetComponent<PlayerMove>().speed);
        Assert.Equal(0, ally.GetComponent<ShootFlask>().damagePercentage);
        Assert.True(ally.GetComponent<FlaskA_Q>() == null && ally.GetComponent<FlaskB_Q>() == null && ally.GetComponent<FlaskC_Q>() == null);
    }

    [Fact]
    public void HealingFlasksHealTheSameAtThirtyFramesASecond()
    {
        Press("E");
        Press("Q");
        Hit(Found("Flask_Q(Clone)").Single(), ally);
        for (int i = 0; i < 120; i++)
            Engine.Step(1 / 30f);
        Assert.Equal(80, player.GetComponent<Health>().life, 1.5f);
        Assert.Equal(90, ally.GetComponent<Health>().life, 1.5f);
    }

    [Fact]
    public void TwoSpeedFlasksOnOneAllyEndWithItsOwnSpeed()
    {
        ally.AddComponent<FlaskB_Q>();
        Frames(60);
        ally.AddComponent<FlaskB_Q>();
        Frames(60);
        Assert.Equal(7.5, ally.GetComponent<PlayerMove>().speed, 3);
        Frames(200);
        Assert.Equal(5, ally.GetComponent<PlayerMove>().speed);
    }

    [Fact]
    public void SupportFlaskHittingAWallLeavesItsParticleForASecond()
    {
        Press("Q");
        GameObject thrown = Found("Flask_Q(Clone)").Single();
        Hit(thrown, wall);
        Assert.Empty(Found("Flask_Q(Clone)"));
        Frames(45);
        Assert.Single(Found("Particle(Clone)"));
        Frames(30);
        Assert.Empty(Found("Particle(Clone)"));
    }

    [Fact]
    public void SpinnerTurnsByItsRotationEachSecond()
    {
        Frames(59);
        Assert.Equal(1, spinner.transform.forward.x, 3);
        Assert.Equal(0, spinner.transform.forward.z, 3);
    }

    [Fact]
    public void XRayReplacementGivesItsCameraTheXRayShader()
    {
        Camera camera = player.GetComponent<ShootFlask>().objectWeapons.Cam;
        Assert.Equal("XRay", camera.replacementShader.name);
        Assert.Equal("XRay", camera.replacementTag);
    }

    [Fact]
    public void HeldFlaskAStealsLifeFromDamageDealtAndHealsWhenActive()
    {
        Health health = player.GetComponent<Health>();
        Frames(1);
        Assert.Equal(30, health.life);
        player.GetComponent<ShootFlask>().DamageAcumulate = 20;
        Frames(2);
        Assert.Equal(32, health.life);
        Press("E");
        Assert.Equal(32 + 50f / 180, health.life, 3);
        Frames(240);
        Assert.Equal(82, health.life, 1f);
    }

    [Fact]
    public void HeldFlaskBSpeedsUpAndLettingItGoPutsTheSpeedBack()
    {
        PlayerMove move = player.GetComponent<PlayerMove>();
        Press("Fire1");
        Assert.Equal(5.5, move.speed, 3);
        Press("E");
        Assert.Equal(7.5, move.speed, 3);
        Frames(185);
        Assert.Equal(5.5, move.speed, 3);
        Press("Fire1");
        Assert.Equal(5, move.speed);
    }

    [Fact]
    public void HeldFlaskCRaisesDamageAndLettingItGoPutsTheWeaponsBack()
    {
        ShootFlask shoot = player.GetComponent<ShootFlask>();
        Press("Fire1");
        Frames(30);
        Press("Fire1");
        Assert.Equal(5, shoot.damagePercentage);
        Press("E");
        Frames(1);
        Assert.Equal(25, shoot.damagePercentage);
        Frames(250);
        Assert.Equal(5, shoot.damagePercentage);
        Press("Fire1");
        Assert.Equal(0, shoot.damagePercentage);
    }

    [Fact]
    public void QThrowsTheHeldFlaskOncePerCooldownAndSilencedNothingActs()
    {
        Press("Fire1");
        Press("Q");
        GameObject thrown = Found("Flask_Q(Clone)").Single();
        Assert.Equal(2, thrown.GetComponent<Flask_Q>().FlaskToPass);
        Assert.Equal(15, thrown.GetComponent<Rigidbody>().velocity.z, 3);
        Press("Q");
        Assert.Single(Found("Flask_Q(Clone)"));
        player.GetComponent<ClassFlask>().silenced = true;
        Frames(600);
        Press("Q");
        Press("E");
        Press("Fire1");
        Assert.Single(Found("Flask_Q(Clone)"));
        Assert.Single(Found("Flask(Clone)"));
        Assert.Equal(5.5, player.GetComponent<PlayerMove>().speed, 3);
    }
}
