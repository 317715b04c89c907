/*
 * Drives the player through Player frame by frame and checks either Show's text or the car's
 * position. Every test starts from Load, directly or through Drive, because Player and the engine
 * keep their state in static fields. Inputs go into Input.values and stay held until changed,
 * while clicks come only through Frame. Drive and Step wrap the load-and-drive and
 * one-frame-distance measurements.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	[Fact]
	public void CameraButtonLeavesOnlyItsCameraAndListenerOn()
	{
		Player.Load();
		Player.Frame("3");
		Assert.StartsWith("camera 3 listener 3 ", Player.Show());
	}

	[Fact]
	public void LightButtonsSetAndFlickerToggles()
	{
		Player.Load();
		Player.Frame("flicker");
		Player.Run(3);
		Assert.Contains("lights 8 1", Player.Show());
		Player.Run(1);
		Assert.Contains("lights 0 0", Player.Show());
		Player.Frame("on");
		Player.Run(10);
		Assert.Contains("lights 8 1", Player.Show());
		Player.Frame("flicker");
		Player.Frame("off");
		Player.Run(5);
		Assert.Contains("lights 0 0", Player.Show());
	}

	[Fact]
	public void DrivingForwardReverseAndTurning()
	{
		Player.Load();
		Player.chari.maxSpeed = 5;
		Input.values["Horizontal"] = 1;
		Player.Run(10);
		Input.values["Horizontal"] = 0;
		Input.values["Vertical"] = 1;
		Assert.Equal(5*0.8f/60, Step(100), 4);
		Input.values["Vertical"] = -1;
		Assert.Equal(-1.5f*0.8f/60, Step(300), 4);
		// Steering at a standstill in the first ten frames must leave the heading straight, so
		// forward and reverse driving keep x at 0.
		Assert.Equal(0, Car().x);
		Input.values["Horizontal"] = 1;
		Player.Run(10);
		Assert.NotEqual(0, Car().x);
	}

	[Fact]
	public void JumpLiftsOnlyFromTheGroundThenFallsBack()
	{
		Player.Load();
		Input.values["Jump"] = 1;
		Player.Run(31);
		float held = Car().y;
		Player.Load();
		Input.values["Jump"] = 1;
		Player.Run(2);
		Input.values["Jump"] = 0;
		Player.Run(29);
		Assert.True(held > 0);
		// Holding Jump for 31 frames must give the same height as a 2-frame press, so holding
		// longer adds no lift.
		Assert.Equal(held, Car().y);
		Player.Run(200);
		Assert.Equal(0, Car().y);
	}

	[Fact]
	public void ResetBringsTheCarBackAndStopsIt()
	{
		Drive("high");
		Input.values["Vertical"] = 0;
		Player.Frame("Reset");
		Player.Run(10);
		Assert.Equal(Vector3.zero, Car());
	}

	[Fact]
	public void SpeedButtonsScaleTheDistance()
	{
		Assert.Equal(2/0.3f, Drive("kamikaze")/Drive("slow"), 4);
	}

	static Vector3 Car() => Player.chari.transform.position;

	static float Drive(string speed)
	{
		Player.Load();
		Player.Frame(speed);
		Input.values["Vertical"] = 1;
		Player.Run(100);
		return Car().z;
	}

	// Runs frames, then the forward distance of one more.
	static float Step(int frames)
	{
		Player.Run(frames);
		float z = Car().z;
		Player.Run(1);
		return Car().z - z;
	}
}
