/*
 * Drives a bus through a passenger pickup and a drop-off by sending OnTriggerEnter with the bus
 * collider and stepping time with Run. At set moments the tests check the bus Rigidbody's
 * kinematic flag, walker animation and path components, fade and camera objects, and the
 * end-of-level UI. The constructor gives each test the same bus, and Walker builds passengers
 * whose Animator and splineMove start disabled, so enabling them marks when walking begins.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PassengerTests : SceneTest
{
	GameObject bus;
	Collider busCollider;

	public PassengerTests()
	{
		bus = Make("bus", "bus");
		bus.AddComponent<Rigidbody>();
		// The collider sits on a child tagged Player, so triggers see the Player tag while the
		// Rigidbody checked later lives on the parent bus.
		busCollider = Make("bus collider", "Player", bus).AddComponent<Collider>();
	}

	static GameObject Walker(string name, bool active = true)
	{
		// Drop-off passengers are made inactive, and the drop point is expected to switch them on
		// when the bus arrives.
		var walker = Make(name, active: active);
		walker.AddComponent<Animator>().enabled = false;
		walker.AddComponent<splineMove>().enabled = false;
		return walker;
	}

	[Fact]
	public void PickupFreezesTheBusWhileThePassengerBoards()
	{
		var animatedCamera = Make("animcan");
		var cameraButton = Make("camchange");
		var empty = Make("interior empty", "Empty");
		var full = Make("interior passengers", "passengerinterior");
		var point = Make("pickup point");
		var pickup = point.AddComponent<pickup>();
		pickup.audio = point.AddComponent<AudioSource>();
		pickup.sprite = Make("sprite");
		pickup.fade = Make("fade", active: false);
		var passenger = Walker("passenger");
		passenger.AddComponent<passangerwalk>();
		var path = Make("path").AddComponent<PathManager>();
		// Three 0.1-second frames let the pickup and walker start; the passenger's path is then
		// the one PathManager made here.
		Run(0.3f);
		Assert.False(animatedCamera.activeSelf);
		Assert.Same(path, passenger.GetComponent<splineMove>().pathContainer);

		// Entering hides the marker sprite and switches to the animated camera at once; boarding
		// begins after about a second, which Run(1.1f) passes.
		point.SendMessage("OnTriggerEnter", busCollider);
		Assert.False(pickup.sprite.activeSelf);
		Assert.True(animatedCamera.activeSelf);
		Assert.False(cameraButton.activeSelf);
		Run(1.1f);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(pickup.pick);
		Assert.True(passenger.GetComponent<Animator>().enabled);
		Assert.True(passenger.GetComponent<splineMove>().enabled);
		Assert.True(passenger.GetComponent<Animator>().GetBool("pick"));

		// About 15.1 seconds after the trigger the bus is still held with the fade showing; 0.3
		// seconds later it is released, the interior swaps from Empty to passengers, and the
		// pickup point turns itself off.
		Run(14.0f);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(pickup.fade.activeSelf);
		Run(0.3f);
		Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(full.activeSelf);
		Assert.False(empty.activeSelf);
		Assert.True(cameraButton.activeSelf);
		Assert.False(point.activeSelf);

		// Touching a collider tagged ride removes the passenger, so GameObject.Find no longer
		// returns it.
		passenger.SendMessage("OnTriggerEnter", Make("bus door", "ride").AddComponent<Collider>());
		Assert.Null(GameObject.Find("passenger"));
	}

	[Fact]
	public void DropOffEndsTheLevel()
	{
		// steering starts true so that reading false at the end shows the level end took control
		// from the driver.
		var controller = bus.AddComponent<RCCCarControllerV2>();
		controller.steering = true;
		Make("finishcam");
		Make("control change Button").AddComponent<changecontrol>();
		var end = Make("levelndscript").AddComponent<levelndscript>();
		end.enemyleft = Make("enemyleft").AddComponent<Text>();
		end.audioS = end.gameObject.AddComponent<AudioSource>();
		end.levelcomplete = Make("level complete", active: false);
		end.ROOTUI = Make("ROOTUI");
		end.MINIMAP = Make("MINIMAP");
		end.CANVASmaterial = Make("CANVASmaterial");
		// The count is zeroed before the two enemycount objects start, so the "Enemy 2" label
		// after one frame reflects only these two.
		levelndscript.totalenemy = 0;
		Make("enemy 1").AddComponent<enemycount>();
		Make("enemy 2").AddComponent<enemycount>();
		var point = Make("drop point");
		var drop = point.AddComponent<drop>();
		drop.audio = point.AddComponent<AudioSource>();
		drop.rcccam = Make("camera");
		drop.rcccam.AddComponent<RCCCarCamera>();
		drop.fade = Make("fade", active: false);
		drop.gola = Make("gola");
		drop.passangers = Walker("passenger 1", false);
		drop.passangers.AddComponent<dropwalk>();
		drop.passangers1 = Walker("passenger 2", false);
		drop.passangers2 = Walker("passenger 3", false);
		Engine.Frame(0.1f);
		Assert.Equal("Enemy 2", end.enemyleft.text);

		// All three hidden passengers appear at once on arrival; after Run(1.1f) the bus is held
		// and the first passenger starts walking.
		point.SendMessage("OnTriggerEnter", busCollider);
		Assert.True(drop.passangers.activeSelf && drop.passangers1.activeSelf && drop.passangers2.activeSelf);
		Run(1.1f);
		Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
		Assert.True(drop.drop1);
		Assert.True(drop.passangers.GetComponent<Animator>().enabled);
		Assert.True(drop.passangers.GetComponent<splineMove>().enabled);

		// About ten seconds after arrival the count is 0, sound is muted, steering is off and the
		// HUD is hidden, yet levelcomplete stays off; it appears only after another 5.1 seconds,
		// with time scale at 0.
		Run(9f);
		Assert.Equal(0, levelndscript.totalenemy);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(controller.steering);
		Assert.False(point.activeSelf);
		Assert.False(end.MINIMAP.activeSelf);
		Assert.False(end.CANVASmaterial.activeSelf);
		Assert.False(end.levelcomplete.activeSelf);

		Run(5.1f);
		Assert.True(end.levelcomplete.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}
}
