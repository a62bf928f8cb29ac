// Tests through the example; the stand-in's state is static, so one class.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Jobs
{
	static string Run(params string[] lines)
	{
		Program.Build();
		var last = "";
		foreach (var line in lines)
			last = Program.Frame(line);
		return last;
	}

	[Fact]
	public void StartUpLaysOutButtonsResetsTimeAndLowersCentreOfMass()
	{
		// Zeroed first so the check shows that Build sets it back to 1.
		Time.timeScale = 0;
		Program.Build();
		Assert.Equal(new Rect(720, 480, 72, 120), Program.car.BrakeRect);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-0.5f, Program.car.GetComponent<Rigidbody>().centerOfMass.y);
	}

	[Fact]
	public void AccelerateDrivesOnceLiftedUntilATouchIsLiftedElsewhere()
	{
		Assert.Contains("motor 0 0 0 0", Run("touch 596 60 Began"));
		// An accelerate touch lifted, an idle frame, then a moving touch elsewhere still leaves
		// the motor at -70.
		Assert.Contains("motor -70 -70 -70 -70", Run("touch 596 60 Ended", "", "touch 100 300 Moved"));
		Assert.Contains("motor 0 0 0 0", Run("touch 596 60 Ended", "touch 100 300 Canceled"));
	}

	[Fact]
	public void GearFlipsDirectionAndItsTexture()
	{
		// A gear touch then a lifted accelerate touch drives at +70 and draws the reverse texture.
		Assert.Matches("motor 70 70 70 70 .*,reverse", Run("touch 750 450 Began", "touch 596 60 Ended"));
		Assert.Contains(",forward", Run("touch 750 450 Began", "touch 750 450 Began"));
	}

	[Fact]
	public void BrakeHoldsTheRearWheelsUntilATouchIsLiftedElsewhere()
	{
		Assert.Matches("motor 0 0 0 0 brake 200 200 .* 0.15 ", Run("touch 596 60 Ended", "touch 756 60 Stationary", "touch 756 60 Moved"));
		Assert.Contains("motor 0 0 0 0 brake 0 0", Run("touch 756 60 Stationary", "touch 100 300 Ended"));
	}

	[Fact]
	public void CameraButtonSwapsTheCamerasEveryFrameItIsHeld()
	{
		Assert.Contains("camera second", Run("touch 728 240 Moved"));
		Assert.Contains("camera main", Run("touch 728 240 Moved", "touch 728 240 Stationary"));
	}

	[Fact]
	public void SteeringTurnsTheFrontWheels() => Assert.Contains("steer 9 9", Run("steer 0.5"));

	[Fact]
	public void KeyboardDrivesAndBrakesOnlyInTheWindowsEditor()
	{
		var output = new StringWriter();
		// Captures MonoBehaviour.print output; Frame results are returned, not written, so only
		// the script's messages land here.
		Console.SetOut(output);
		Assert.Contains("motor 0 0 0 0", Run("axis Vertical 0.5"));
		Assert.Contains("motor 35 35 35 35", Run("axis Vertical 0.5", "editor"));
		// Frame is called directly so the editor platform from the previous Run stays; Run would
		// rebuild and reset it to Android.
		Assert.Contains("motor 0 0 0 0 brake 200 200", Program.Frame("key Space down"));
		Run("key Space up");
		Assert.Equal(new[] { "Brake Pressed", "Brake Up" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void EnginePitchFollowsTheSpeedWithinItsClamp()
	{
		Assert.Contains("pitch 0.5", Run("speed 10"));
		// Speeds 0 and 100 give the bounds 0.1 and 4.
		Assert.Contains("pitch 0.1", Run("speed 0"));
		Assert.Contains("pitch 4", Run("speed 100"));
	}

	[Fact]
	public void ButtonsAreDrawn() => Assert.Contains("drew accelerate,brake,camera,camera,forward", Run(""));

	[Fact]
	public void StarPickUpSpawnsStarsOnlyWhenHittingFirst()
	{
		// A "wall" tag leaves the pick-up; "first" removes it and spawns stars at its position 5 0
		// 2.
		Assert.EndsWith("pick-up here", Run("hit wall"));
		Assert.EndsWith("pick-up gone stars 5 0 2", Run("hit first"));
	}
}
