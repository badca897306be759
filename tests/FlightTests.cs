using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The test builds a flight scene's objects and reports contacts as the physics would.
/// </summary>
public class FlightTests
{
	static GameObject Enemy()
	{
		GameObject enemy = new GameObject("Enemy");
		enemy.AddComponent<Plane_AI>();
		enemy.AddComponent<DamageManager>();
		enemy.AddComponent<EnemyDead>();
		return enemy;
	}

	[Fact]
	public void EnemyScoresOnlyWhenThePlayerKillsIt()
	{
		Host.Start(() => { });
		GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
		GameObject player = new GameObject("Player");
		player.AddComponent<Plane_Player>();
		GameObject tower = new GameObject("Tower");
		tower.AddComponent<OnTowerCollide>();

		GameObject shot = Enemy();
		// After the first 50-point hit from the player the enemy still exists; the second destroys
		// it, and that one kill adds 250.
		shot.GetComponent<DamageManager>().ApplyDamage(50, player);
		Assert.True(shot);
		shot.GetComponent<DamageManager>().ApplyDamage(50, player);
		Assert.False(shot);
		Assert.Equal(250, game.Score);

		// A crash into the tower: the enemy kills itself.
		GameObject crashed = Enemy();
		// The enemy dies with no player as its source, so the score stays at 250.
		Host.Collide(crashed, tower);
		Assert.False(crashed);
		Assert.Equal(250, game.Score);
	}

	[Fact]
	public void TowerDamagesOnlyWhatCanTakeDamage()
	{
		Host.Start(() => { });
		GameObject tower = new GameObject("Tower");
		tower.AddComponent<OnTowerCollide>();
		DamageManager plane = new GameObject("Plane").AddComponent<DamageManager>();
		plane.HP = 300;
		StringWriter errors = new StringWriter();
		// Error output is captured to show that a collider without a DamageManager logs nothing.
		Console.SetError(errors);
		Host.Collide(plane.gameObject, tower);
		Host.Collide(new GameObject("Rock"), tower);
		// One tower contact costs 200 HP: 300 down to 100.
		Assert.Equal(100, plane.HP);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void PlaneMarkersAddTheirControllers()
	{
		Host.Start(() => { });
		GameObject plane = new GameObject("Plane");
		plane.AddComponent<Plane_AI>();
		plane.AddComponent<Plane_Player>();
		// Adding only the marker components must bring in the controller components.
		Assert.True(plane.GetComponent<AIController>());
		Assert.True(plane.GetComponent<PlayerManager>());
	}
}
