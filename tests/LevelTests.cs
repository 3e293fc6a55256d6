/*
 * Checks level-scene scripts against engine messages sent by hand: the load's ground collision
 * ending the game with the message for the language stored under dil, the traffic car's waypoint
 * order and its stop, and the waypoint gizmos. Printed captures the console so that log and gizmo
 * lines can be compared.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : Engine
{
	[Theory]
	[InlineData("eng", "Oh no, you have crashed !!")]
	[InlineData("", "Yuk Kamyondan Dustu !!")]
	public void LoadOnTheTerrainEndsTheGameOnceInThePlayersLanguage(string language, string message)
	{
		PlayerPrefs.SetString("dil", language);
		GameObject manager = new GameObject("LevelManager");
		manager.AddComponent<akro_LevelManager>();
		// gameEnded starts as true so that the check after the Road collision shows that the
		// manager's Start cleared it.
		akro_LevelManager.gameEnded = true;
		manager.SendMessage("Start");
		GameObject load = new GameObject("yuk");
		load.AddComponent<k_yeredustu>().levelManager = manager.GetComponent<akro_LevelManager>();

		Assert.Equal("", Printed(() => load.SendMessage("OnCollisionEnter", new Collision(ColliderOn("Road")))));
		Assert.False(akro_LevelManager.gameEnded);
		Collision terrain = new Collision(ColliderOn("Terrain"));
		Assert.Equal(message, Printed(() => load.SendMessage("OnCollisionEnter", terrain)).Trim());
		Assert.True(akro_LevelManager.gameEnded);
		// A second Terrain collision prints nothing, so the message appears only once.
		Assert.Equal("", Printed(() => load.SendMessage("OnCollisionEnter", terrain)));
	}

	// A car at the origin and four waypoints on a square under one parent, in driving order.
	private static takip TrafficCar(out List<Vector3> waypoints)
	{
		// The waypoints form a square of side 60. The car starts at (0, 0, 30), halfway along the
		// edge that leads to the first waypoint.
		waypoints = new List<Vector3> { new Vector3(0, 0, 60), new Vector3(60, 0, 60), new Vector3(60, 0, 0), new Vector3(0, 0, 0) };
		Transform spawnPoints = new GameObject("spawnPoints").transform;
		foreach (Vector3 position in waypoints)
		{
			Transform waypoint = new GameObject("waypoint").transform;
			waypoint.position = position;
			waypoint.parent = spawnPoints;
		}
		takip car = new GameObject("car").AddComponent<takip>();
		car.transform.position = new Vector3(0, 0, 30);
		car.hizii = 1;
		car.spawnPoints = spawnPoints;
		car.gameObject.SendMessage("Start");
		return car;
	}

	[Fact]
	public void TrafficCarDrivesItsWaypointsInOrderLoopingToTheFirstAndStopsAtTheStopZone()
	{
		takip car = TrafficCar(out List<Vector3> waypoints);
		List<int> reached = new List<int>();
		for (int frame = 0; frame < 1000; frame++)
		{
			car.gameObject.SendMessage("Update");
			// A waypoint counts as reached within 8 units, and repeats of the same index in a row
			// are collapsed, so the list records the order of visits.
			int near = waypoints.FindIndex(w => Vector3.Distance(w, car.transform.position) <= 8);
			if (near >= 0 && (reached.Count == 0 || reached[reached.Count - 1] != near)) reached.Add(near);
		}
		// After index 3 the car comes back to index 0, which shows the route loops.
		Assert.Equal(new[] { 0, 1, 2, 3, 0, 1 }, reached.GetRange(0, 6));

		// No durdur script is added in this test, so the collision with the object named durdur
		// reaches only takip.
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(ColliderOn("durdur")));
		Vector3 stopped = car.transform.position;
		car.gameObject.SendMessage("Update");
		Assert.Equal(0, Vector3.Distance(stopped, car.transform.position), 0.001f);
	}

	[Fact]
	public void StopZoneDisablesTheCarsTraffic()
	{
		takip car = TrafficCar(out _);
		car.gameObject.AddComponent<durdur>();
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(ColliderOn("Road")));
		Assert.True(car.enabled);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(ColliderOn("durdur")));
		Assert.False(car.enabled);
	}

	[Fact]
	public void WaypointGizmosMarkTheManagerAndEachWaypoint()
	{
		takip car = TrafficCar(out _);
		GameObject manager = car.spawnPoints.gameObject;
		manager.AddComponent<waypointManager>();
		// The manager is raised to (1, 2, 3), so its spheres cannot be confused with the waypoint
		// spheres, which all lie at y = 0.
		manager.transform.position = new Vector3(1, 2, 3);
		string[] lines = Printed(() => manager.SendMessage("OnDrawGizmos")).Trim().Split('\n');
		Assert.Equal(10, lines.Length);
		Assert.StartsWith("Gizmos sphere (1.00, 2.00, 3.00) radius 1 RGBA(0.0, 1.0, 0.0", lines[0]);
		Assert.StartsWith("Gizmos sphere (1.00, 2.00, 3.00) radius 0.5", lines[1]);
		Assert.StartsWith("Gizmos sphere (60.00, 0.00, 60.00) radius 0.5", lines[5]);
	}
}
