/*
 * Drives the prop scripts by sending Unity messages by name, then checks the resulting world
 * state: removed objects, spawned clones, static counters, scores and played sounds. Helpers build
 * each prop with its fields already set, so each test controls the exact order of events.
 */
using UnityEngine;
using Xunit;
using static Host;

public class PropTests
{
	/// <summary>
	/// Builds a FoodCounter carrying the given tag, so one helper makes both counted fruit and an
	/// uncounted stone; the Crunch clip gives the tests a name to find.
	/// </summary>
	static FoodCounter Fruit(string tag)
	{
		FoodCounter fruit = Make<FoodCounter>(tag);
		fruit.tag = tag;
		fruit.fruitSound = new AudioClip { name = "Crunch" };
		return fruit;
	}

	static void Touch(Component script, GameObject other)
	{
		script.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
	}

	[Fact]
	public void PlayerEatsApplesAndBananasOnly()
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		// These counters are static and can carry values from earlier tests, so the checks compare
		// against these starting values rather than zero.
		int apples = StaticCounter.AppleCount, bananas = StaticCounter.BannaCount;
		FoodCounter apple = Fruit("Apple"), banana = Fruit("Banana"), stone = Fruit("Stone");
		Touch(apple, new GameObject("Rat"));
		Assert.True(apple.gameObject != null);
		Assert.Contains("Plays Crunch", Heard(() => Touch(apple, player)));
		Touch(banana, player);
		// Only the Apple and Banana tags count, so the stone stays and changes neither counter
		// even though the player touches it.
		Touch(stone, player);
		Assert.Equal(apples + 1, StaticCounter.AppleCount);
		Assert.Equal(bananas + 1, StaticCounter.BannaCount);
		Assert.True(apple.gameObject == null && banana.gameObject == null);
		Assert.True(stone.gameObject != null);
	}

	class ExplosionHeard : MonoBehaviour
	{
		public bool exploded;
		void Explode() { exploded = true; }
	}

	/// <summary>
	/// Builds a crate at (1, 2, 3) with mass 2 and break energy 9, so the speed alone decides
	/// whether a hit breaks it; Start is sent by hand so setup runs before the first touch.
	/// </summary>
	static exx Prop(float speed)
	{
		GameObject prop = new GameObject("Crate");
		prop.transform.position = new Vector3(1, 2, 3);
		prop.AddComponent<Collider>();
		Rigidbody body = prop.AddComponent<Rigidbody>();
		body.mass = 2;
		body.velocity = new Vector3(0, speed, 0);
		exx breakable = prop.AddComponent<exx>();
		breakable.breakEnergy = 9;
		prop.AddComponent<InstantiateAtBreakUp>().objectsInstatiate = new[] { new GameObject("Piece") };
		prop.AddComponent<ExplosionHeard>();
		prop.SendMessage("Start");
		return breakable;
	}

	[Fact]
	public void AHardEnoughHitNotByThePlayerBreaksThePropIntoAPiece()
	{
		GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		new GameObject("AllAudio").AddComponent<AllAudio>().hitAudio = new[] { new AudioClip { name = "Hit" } };
		ScoreHandlerAll.localScore = 10;
		PlayerPrefs.SetInt("TotalScore", 100);

		// Speed 2.9 must stay whole and speed 3 must break, which pins the threshold between them;
		// a player hit at speed 3 must not break it either.
		exx weak = Prop(2.9f), byPlayer = Prop(3);
		Touch(weak, new GameObject("Rat"));
		Touch(byPlayer, new GameObject("Player") { tag = "Player" });
		Assert.True(weak.gameObject != null && byPlayer.gameObject != null);
		Assert.Null(GameObject.Find("Piece(Clone)"));

		exx hit = Prop(3);
		string heard = Heard(() => Touch(hit, new GameObject("Rat")));
		Assert.True(hit.GetComponent<ExplosionHeard>().exploded);
		Assert.True(hit.gameObject == null);
		// One break raises the session score from 10 to 15 and the saved TotalScore from 100 to
		// 105.
		Assert.Equal(15, ScoreHandlerAll.localScore);
		Assert.Equal(105, PlayerPrefs.GetInt("TotalScore"));
		Assert.Contains("AudioSource on Camera plays Hit", heard);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Piece(Clone)").transform.position);
	}

	[Fact]
	public void EnteringAnAreaRemovesTheOtherAreasPropsAndSpawnsItsOwn()
	{
		InstantiatePrropsAreaVise areas = Make<InstantiatePrropsAreaVise>("Player");
		areas.area1PropsPrefab = new GameObject("Area1Props").transform;
		areas.area2PropsPrefab = new GameObject("Area2Props").transform;
		areas.area2Object = new GameObject("Area2Start");
		areas.area3Object = new GameObject("Area3Start");
		GameObject boundary1 = new GameObject("Area1Boundry"), boundary2 = new GameObject("Area2Boundry");

		areas.gameObject.SendMessage("OnTriggerEnter", boundary1.AddComponent<Collider>());
		Assert.True(areas.area2Object == null && areas.area3Object == null);
		Assert.Equal("Area1Props(Clone)", areas.area1Object.name);
		GameObject area1 = areas.area1Object;

		// Entering the same area again replaces its props instead of adding a second set.
		areas.gameObject.SendMessage("OnTriggerEnter", boundary1.GetComponent<Collider>());
		Assert.True(area1 == null);
		Assert.Same(GameObject.Find("Area1Props(Clone)"), areas.area1Object);
		area1 = areas.area1Object;

		// Area 2 follows the same rule: entering it removes area 1's props, and entering it again
		// replaces its own.
		areas.gameObject.SendMessage("OnTriggerEnter", boundary2.AddComponent<Collider>());
		GameObject area2 = areas.area2Object;
		areas.gameObject.SendMessage("OnTriggerEnter", boundary2.GetComponent<Collider>());
		Assert.True(area1 == null && area2 == null);
		Assert.Same(GameObject.Find("Area2Props(Clone)"), areas.area2Object);
	}
}
