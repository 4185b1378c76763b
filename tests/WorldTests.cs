/*
 * Exercises objects the bus meets on the road: a luggage loader, a traffic car with horn and tyre,
 * a barrier, an event trigger with a blast, and a waypoint demo. Each test builds the few objects
 * a component needs, delivers trigger and collision messages with SendMessage, and advances time
 * with Engine.Frame or Run. It then asserts on component flags, object activity, tween state,
 * rotation, or logged and drawn text.
 */
using SWS;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using Xunit;

public class WorldTests : SceneTest
{
	[Fact]
	public void LuggageLoadsWhileTheCarIsHeld()
	{
		var car = Make("car", "Player");
		var body = car.AddComponent<Rigidbody>();
		var controller = car.AddComponent<RCCCarControllerV2>();
		var loader = Make("loadbox").AddComponent<loadbox>();
		loader.load = Make("load", active: false);
		loader.fade = Make("fade", active: false);
		Engine.Frame(0.1f);
		// The collider goes on the car itself, so the loader's trigger sees a Player-tagged object
		// that carries the Rigidbody and controller it must hold.
		loader.gameObject.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
		Assert.True(loader.fade.activeSelf);
		// By 1.6 seconds the car is frozen with its controller disabled while the load shows; 3
		// more seconds release it and the loader deactivates itself.
		Run(1.6f);
		Assert.True(body.isKinematic);
		Assert.False(controller.enabled);
		Assert.True(loader.load.activeSelf);
		Run(3f);
		Assert.False(body.isKinematic);
		Assert.True(controller.enabled);
		Assert.False(loader.fade.activeSelf);
		Assert.False(loader.gameObject.activeSelf);

		// Both components act on startup: boxload shows the box it was given and manageload hides
		// both upper loads.
		var box = Make("boxload").AddComponent<boxload>();
		box.loadtodisable = Make("box", active: false);
		var loads = Make("manageload").AddComponent<manageload>();
		loads.uperbox = Make("uperbox");
		loads.uperbarel = Make("uperbarel");
		Engine.Frame(0.1f);
		Assert.True(box.loadtodisable.activeSelf);
		Assert.False(loads.uperbox.activeSelf || loads.uperbarel.activeSelf);
	}

	[Fact]
	public void TrafficStopsAndHonksWhileThePlayerIsInFront()
	{
		var horn = Make("horn").AddComponent<playhorn>();
		horn.audio = horn.gameObject.AddComponent<AudioSource>();
		// The clip name and the 0.7 volume both appear in the logged PlayOneShot line asserted
		// below.
		horn.impact = new AudioClip { name = "horn" };
		var car = Make("traffic car");
		var move = car.AddComponent<splineMove>();
		var traffic = car.AddComponent<avoidtrafic>();
		traffic.car = car;
		var tyre = Make("tyre").AddComponent<rotatetyre>();
		tyre.mycar = car;
		// Movement starts before the player appears, so stopping shows as the tween no longer
		// playing.
		move.StartMove();
		Engine.Frame(0.1f);
		var player = Make("player", "Player").AddComponent<Collider>();

		var log = Logged(() => car.SendMessage("OnTriggerEnter", player));
		Assert.Contains("PlayOneShot horn at volume 0.7", log);
		Assert.False(move.tween.IsPlaying());
		// While stopped the tyre's x angle must not change over a frame; after the player leaves,
		// one frame adds 10 degrees.
		float angle = tyre.transform.rotation.eulerAngles.x;
		Engine.Frame(0.1f);
		Assert.Equal(angle, tyre.transform.rotation.eulerAngles.x);

		car.SendMessage("OnTriggerExit", player);
		Assert.True(move.tween.IsPlaying());
		Engine.Frame(0.1f);
		Assert.Equal(angle + 10, tyre.transform.rotation.eulerAngles.x);
	}

	[Fact]
	public void BarrierStaysInPlaceAndTurnsGreenForThePlayer()
	{
		// The barrier starts under a road parent and is detached from it after one frame.
		var barrier = Make("barrier", parent: Make("road")).AddComponent<openbarrier>();
		barrier.red = Make("red");
		barrier.green = Make("green", active: false);
		Engine.Frame(0.1f);
		Assert.Null(barrier.transform.parent);
		barrier.gameObject.SendMessage("OnTriggerEnter", Make("player", "Player").AddComponent<Collider>());
		Assert.True(barrier.green.activeSelf);
		Assert.False(barrier.red.activeSelf);
	}

	[Fact]
	public void EventTriggerInvokesAndItsBlastPushesNearWalkers()
	{
		var trigger = Make("event trigger").AddComponent<EventCollisionTrigger>();
		int invoked = 0;
		trigger.myEvent = new UnityEvent();
		trigger.myEvent.AddListener(() => invoked++);
		// A trigger entry from any collider and a collision each fire myEvent, so the count
		// reaches 2.
		trigger.gameObject.SendMessage("OnTriggerEnter", Make("anything").AddComponent<Collider>());
		trigger.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(2, invoked);

		GameObject Walker(float x)
		{
			var walker = Make("walker");
			walker.transform.position = new Vector3(x, 0, 0);
			walker.AddComponent<Collider>().isTrigger = true;
			walker.AddComponent<navMove>();
			walker.AddComponent<NavMeshAgent>();
			walker.AddComponent<Rigidbody>();
			return walker;
		}
		// With the trigger at the origin, walkers at x=3 and x=8 fall on either side of the
		// ApplyForce(500) reach: the near one stops moving, loses its agent and trigger flag and
		// gains velocity, while the far one is untouched.
		var near = Walker(3);
		var far = Walker(8);
		trigger.ApplyForce(500);
		Assert.False(near.GetComponent<navMove>().moving);
		Assert.False(near.GetComponent<NavMeshAgent>().enabled);
		Assert.False(near.GetComponent<Collider>().isTrigger);
		Assert.True(near.GetComponent<Rigidbody>().velocity.magnitude > 0);
		Assert.True(far.GetComponent<navMove>().moving);
		Assert.True(far.GetComponent<NavMeshAgent>().enabled);
		Assert.True(far.GetComponent<Collider>().isTrigger);
		Assert.Equal(0, far.GetComponent<Rigidbody>().velocity.magnitude);
	}

	[Fact]
	public void WaypointDemoWaitsForTheUpArrow()
	{
		var walker = Make("walker");
		var move = walker.AddComponent<splineMove>();
		var demo = walker.AddComponent<CameraInputDemo>();
		// Until the up arrow is pressed the walker waits and infoText is drawn; after the key,
		// movement starts and nothing is drawn.
		Engine.Frame(0.1f);
		Assert.False(move.tween.IsPlaying());
		Assert.Contains(demo.infoText, Engine.Drawn);

		Engine.Press(KeyCode.UpArrow);
		Engine.Frame(0.1f);
		Assert.True(move.tween.IsPlaying());
		Assert.Empty(Engine.Drawn);

		// Pausing after ShowInformation with a new message makes that message drawn on the next
		// frame.
		demo.ShowInformation("Press Up to go on");
		move.Pause(0);
		Engine.Frame(0.1f);
		Assert.Contains("Press Up to go on", Engine.Drawn);
	}
}
