/*
 * Drives the game headless from text lines, as Main does, and checks scene flow, movement,
 * jumping, pickups, health and the turret. Play builds a new Game, whose constructor clears the
 * static key state and whose scene load empties the static object list, so queries on
 * GameObject.all see only that run. Each line is one frame of 1/60 s unless a test passes its own
 * dt to Frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static Game Play(params string[] lines)
    {
        var game = new Game();
        Array.ForEach(lines, line => game.Frame(line));
        return game;
    }

    [Fact]
    public void EscapeSkipsTheIntro()
    {
        Assert.Equal(0, Play("W").scene);
        Assert.Equal(1, Play("", "Escape").scene);
    }

    [Fact]
    public void WAndSMoveAlongTheHeadingThatAAndDTurn()
    {
        // The asserts put the final heading at yaw −2°: W moved 0.4 along z, then S moved 0.3 back
        // along that heading.
        var fox = Play("Escape", "W", "D", "A", "A", "S").fox.transform;
        Assert.Equal(0.3f * MathF.Sin(MathF.PI / 90), fox.position.x, 4);
        Assert.Equal(0.4f - 0.3f * MathF.Cos(MathF.PI / 90), fox.position.z, 4);
    }

    [Fact]
    public void SpaceJumpsAndAnimatesButJumpsAgainOnlyAfterTerreno()
    {
        var fox = Play("Escape", "Space", "", "Space", "Terreno", "Space").fox;
        Assert.Equal(12, fox.GetComponent<Rigidbody>().velocity.y);
        Assert.Equal(3, fox.GetComponent<Animator>().triggers.Count(t => t == Animator.StringToHash("Jump")));
    }

    [Fact]
    public void TouchesEatHurtTrapAndWin()
    {
        var fox = Play("Escape", "Comida", "Ammo").fox;
        Assert.True(GameObject.all.Single(o => o.name == "Comida").destroyed);
        Assert.Equal(1, fox.GetComponent<Contador>().puntuacion);
        Assert.Equal(30 - 2 / 60f, fox.GetComponent<Life>().vida, 4);
        Assert.Equal(2, Play("Escape", "fin").scene);
        Assert.Equal(3, Play("Escape", "Trampa").scene);
    }

    [Fact]
    public void HealthDrainsIntoTheSliderAndEndsBelowOne()
    {
        var game = Play("Escape");
        var slider = game.fox.GetComponent<Life>().healthSlider;
        Assert.Equal((0, 20), (slider.minValue, slider.maxValue));
        // One long frame of 18.5 s leaves 1.5 health and scene 1; one more second sends the game
        // to scene 3.
        game.Frame("", 18.5f);
        Assert.Equal((1, 1.5f), (game.scene, slider.value));
        game.Frame("", 1);
        Assert.Equal(3, game.scene);
    }

    [Fact]
    public void TurretFiresInRangeThenWaitsTwoSecondsInRange()
    {
        var log = new System.IO.StringWriter();
        Console.SetOut(log);
        var game = Play("Escape", "");
        var turret = GameObject.all.Single(o => o.name == "Torreta").transform;
        var bullet = GameObject.all.Last();
        // The turret at z 50 looks at the fox at the origin, and LookAt gives Atan2(0, −50) = 180°
        // of yaw.
        Assert.Equal((-2, 180, turret.position), (turret.rotation.pitch, turret.rotation.yaw, bullet.transform.position));
        // With dt 1/60 the stub AddForce adds force/60, so this recovers the multiplier of the
        // turret's heading.
        Assert.InRange(bullet.GetComponent<Rigidbody>().velocity.z * 60 / turret.forward.z, 5000, 30000);
        game.Frame("", 1.9f);
        game.fox.transform.position = new(0, 0, -10);
        game.Frame("", 5);
        game.fox.transform.position = new();
        game.Frame("", 0.1f);
        Assert.Equal("fuego", log.ToString().Trim());
        game.Frame("");
        Assert.Equal(2, GameObject.all.Count(o => o.name == "bala") - 1);
    }
}
