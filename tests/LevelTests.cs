/*
 * Drives the Game scene through Play with scripted key, touch, slider, trigger and placement
 * commands, then reads fields of the truck, wheel, loader, rig, smoke, rubbish box and parking UI.
 * Every test begins with Play.Start, so saved data, held keys and time scale start fresh, and each
 * wait advances game time before the asserts read state.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 6 to 12 in the level scene: driving, wheel, loader, rig, smoke, rubbish, parking.</summary>
public class LevelTests {
	[Fact]
	public void KeysDriveOnceTheStartUpCollectingIsOver() {
		Play.Start("Game");
		var driver = Play.Get<TestMoveCar>("Truck");
		var car = driver.carTarget;
		// While the start-up collecting flag is set, UpArrow must leave motor torque at zero.
		Play.Run("key UpArrow", "wait 0.1");
		Assert.True(driver.isCollectRubish);
		Assert.Equal(0, car.wfl.motorTorque);
		// The flag has cleared by about 1.6 s; the pitch is sampled here so the later check proves
		// that throttle raises it.
		Play.Run("keyup UpArrow", "wait 1.5");
		Assert.False(driver.isCollectRubish);
		float pitch = car.motoSound.pitch;
		Play.Run("key UpArrow", "key LeftArrow", "wait 0.2");
		Assert.Equal(car.maxMoto, car.wfl.motorTorque);
		Assert.Equal(-car.maxSteer, car.wfr.steerAngle);
		Assert.True(car.motoSound.isPlaying);
		Assert.True(car.motoSound.pitch > pitch);
		Assert.True(car.leftLight.enabled);
		Assert.False(car.rightLight.enabled);
		Play.Run("key Space", "wait 0.1");
		Assert.Equal(100, car.wfl.brakeTorque);
		Assert.Equal(0, car.wbl.brakeTorque);
		Play.Run("keyup Space", "keyup LeftArrow", "keyup UpArrow", "key F", "wait 0.3");
		Assert.Equal(1, driver.shovels.dir);
		Play.Run("keyup F", "wait 0.1", "key T", "wait 0.1");
		Assert.Equal(-1, driver.craneJib.dir);
		// While the dumping flag set by P holds, UpArrow again gives no torque.
		Play.Run("keyup T", "key P", "wait 0.1", "keyup P", "key UpArrow", "wait 0.1");
		Assert.True(driver.isOutRubish);
		Assert.Equal(0, car.wfl.motorTorque);
	}

	[Fact]
	public void WheelTurnsFromATouchOnItAndSpringsBack() {
		Play.Start("Game");
		var wheel = Play.Get<PanCtrl>("Wheel");
		var car = Play.Get<Car>("Truck");
		Play.Run("touch 600 400", "wait 0.1", "drag 600 480", "wait 0.1", "lift", "wait 0.1");
		Assert.Equal(0, wheel.angle);
		Play.Run("touch 230 150", "wait 0.1", "drag 230 230", "wait 0.1");
		Assert.Equal(45, wheel.angle, 2);
		Assert.Equal(45, wheel.transform.eulerAngles.z, 2);
		// Car steering is the wheel angle times car.maxSteer / wheel.maxSteer with the sign
		// flipped.
		Assert.Equal(-45f / wheel.maxSteer * car.maxSteer, car.wfl.steerAngle, 2);
		Play.Run("lift", "wait 0.5");
		// The expected drop of 15 × backSpeed / 30 treats the half second after release as 15
		// steps.
		Assert.Equal(45 - 15 * wheel.backSpeed / 30, wheel.angle, 2);
		Play.Run("wait 1");
		Assert.Equal(0, car.wfl.steerAngle);
	}

	[Fact]
	public void LoaderKeysMoveOnlyWhileHeldAndTheScrollbarEasesTheJib() {
		Play.Start("Game");
		Play.Run("wait 1.5");
		var jib = Play.Get<CraneJib>("craneJib");
		var shovel = Play.Get<Shovels>("shovels");
		Play.Run("key R", "wait 0.1");
		Assert.Equal(-1, jib.dir);
		Assert.True(jib.isActive);
		// G turns the shovel to 329 degrees, that is −31, within 0.3 s.
		Play.Run("keyup R", "key G", "wait 0.3");
		Assert.Equal(0, jib.dir);
		Assert.False(jib.isActive);
		float held = shovel.transform.localEulerAngles.x;
		Assert.Equal(329, held, 0);
		Play.Run("keyup G", "wait 0.3");
		Assert.Equal(held, shovel.transform.localEulerAngles.x);
		// The jib eases toward the slider target: at 0.5 it is at 360 − 17.5 = 342.5 after half a
		// second and rests at 6.3 − 30, read as 336.3.
		Play.Run("slide JibSlider 0.5", "wait 0.5");
		Assert.Equal(360 - 15 * 35f / 30, jib.transform.localEulerAngles.x, 1);
		Play.Run("wait 1");
		Assert.Equal(360 + 6.3f - 30, jib.transform.localEulerAngles.x, 1);
		// Holding the tool button turns slider touch off until the button is released.
		Play.Run("hold ToolBtn");
		Assert.False(Play.Gm.SliderTouchIsActive);
		Play.Run("release ToolBtn");
		Assert.True(Play.Gm.SliderTouchIsActive);
	}

	[Fact]
	public void RigFollowsTheJibAndThePipeStretches() {
		Play.Start("Game");
		Transform pipe = Play.Find("pipeline01").transform, end = Play.Find("pipeline02").transform;
		float rest = Vector3.Distance(pipe.position, end.position);
		Play.Run("slide JibSlider 0.8", "wait 2");
		var jib = Play.Find("craneJib").transform;
		// Slider 0.8 settles at 6.3 − 48 and 0.5 at 6.3 − 30, so the tilt target is 6.3 − 60 ×
		// slider degrees.
		Assert.Equal(360 + 6.3f - 48, jib.localEulerAngles.x, 1);
		Assert.Equal(Play.Find("armPos").transform.position, Play.Find("hydraulicArm_1").transform.position);
		Assert.Equal(jib.localEulerAngles.x, Play.Find("hydraulicArm_2").transform.localEulerAngles.x, 2);
		Assert.Equal(Play.Find("pipePos").transform.position, end.position);
		Assert.True(pipe.localScale.z > 1);
		Assert.Equal(Vector3.Distance(pipe.position, end.position) / rest, pipe.localScale.z, 3);
	}

	[Fact]
	public void SmokeIsThickOnlyWithTorque() {
		Play.Start("Game");
		var smoke = Play.Get<ParticleSystem>("smoke");
		Play.Run("wait 1.5");
		Assert.Equal(9, smoke.emissionRate);
		Play.Run("key UpArrow", "wait 0.1");
		Assert.Equal(20, smoke.emissionRate);
	}

	[Fact]
	public void RubbishInTheBoxWinsHalfASecondLater() {
		Play.Start("Game");
		Assert.Equal(1, Play.Gm.curLevelTotalNum);
		Play.Run("enter RubbishBox Rubbish1", "wait 0.4");
		// The win panel appears between 0.4 and 0.6 s after the entry.
		Assert.Null(Play.Find("UI_Win"));
		var output = Play.Run("wait 0.2");
		Assert.NotNull(Play.Find("UI_Win"));
		Assert.True(Play.Gm.isWin);
		Assert.False(Play.Gm.IsComputeTime);
		Assert.Contains("sound win", output);
	}

	[Fact]
	public void RubbishThatLeavesOrIsNotRubbishDoesNotCount() {
		Play.Start("Game", 2);
		// Only rubbish still inside counts: the truck and Rubbish2, which leaves again, add
		// nothing, so Rubbish1 and Rubbish3 are enough for level 2.
		Play.Run("enter RubbishBox Rubbish1", "enter RubbishBox Truck", "wait 1");
		Assert.Null(Play.Find("UI_Win"));
		Play.Run("enter RubbishBox Rubbish2", "exit RubbishBox Rubbish2", "wait 1");
		Assert.Null(Play.Find("UI_Win"));
		Play.Run("enter RubbishBox Rubbish3", "wait 1");
		Assert.NotNull(Play.Find("UI_Win"));
	}

	[Fact]
	public void ParkingShowsTheHintFillsTheBarAndWins() {
		Play.Start("Game");
		var hint = UI_Game.instance.p_bg.gameObject;
		// The hint shows once the truck's second coordinate passes a point between 19 and 21.
		Play.Run("place Truck 0 19 0", "wait 0.1");
		Assert.False(hint.activeSelf);
		Play.Run("place Truck 0 21 0", "wait 0.1");
		Assert.True(hint.activeSelf);
		var fill = UI_Game.instance.progressBar;
		Play.Run("place Truck 0 30 90", "enter StopCube1 Truck", "enter StopCube2 Truck", "wait 4");
		Assert.Equal(0.26f, fill.fillAmount, 2);
		Play.Run("exit StopCube1 Truck", "exit StopCube2 Truck", "wait 1");
		Play.Run("place Truck 0 30 0", "enter StopCube1 Truck", "enter StopCube2 Truck", "wait 3");
		Assert.Equal(0.4f, fill.fillAmount, 1);
		Play.Run("wait 4");
		Assert.True(Play.Gm.isWin);
		// The win panel is still absent 8.5 s after the win and shows one second later.
		Play.Run("wait 8.5");
		Assert.Null(Play.Find("UI_Win"));
		Play.Run("wait 1");
		Assert.NotNull(Play.Find("UI_Win"));
	}

	/// <summary>
	/// Yaw 0, 19 and 342 win while 21, 90 and 338 do not, so about 20 degrees either side of 0
	/// counts as straight.
	/// </summary>
	[Theory]
	[InlineData(0, true)]
	[InlineData(19, true)]
	[InlineData(21, false)]
	[InlineData(90, false)]
	[InlineData(338, false)]
	[InlineData(342, true)]
	public void ParkingWinsOnlyWhenStraightEnough(float yaw, bool wins) {
		Play.Start("Game");
		// Leaving one cube keeps 1.1 s from winning; the result is read after both cubes have held
		// the truck for 8 s.
		Play.Run($"place Truck 0 30 {yaw}", "enter StopCube1 Truck", "enter StopCube2 Truck", "exit StopCube1 Truck", "wait 1.1");
		Assert.False(Play.Gm.isWin);
		Play.Run("enter StopCube1 Truck", "wait 8");
		Assert.Equal(wins, Play.Gm.isWin);
	}
}
