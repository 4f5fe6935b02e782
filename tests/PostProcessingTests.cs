/*
 * Checks the wheel controller and MaterialFactory. Arrow keys move the motion amount within a cap.
 * The wheel still spins without a motion-vector renderer. One material per shader name is cached
 * until Dispose destroys it. A shader that was never loaded makes every Get throw.
 */
using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class PostProcessingTests
{
	/// <summary>
	/// Holds the key for the given number of Update frames, then releases it so later tests start
	/// with no key held; the wheel is returned so calls can be chained.
	/// </summary>
	static ExampleWheelController Spin(ExampleWheelController wheel, KeyCode key, int frames)
	{
		Input.SetKey(key, true);
		for (int i = 0; i < frames; i++)
			wheel.SendMessage("Update");
		Input.SetKey(key, false);
		return wheel;
	}

	static float MotionAmount(ExampleWheelController wheel) => wheel.motionVectorRenderer.material.GetFloat("_MotionAmount");

	[Fact]
	public void ArrowsDriveTheMotionAmountWithinTheCap()
	{
		var wheel = Scenes.Wheel();
		wheel.SendMessage("Start");
		// Six frames of Up Arrow must leave the motion amount at exactly 0.25; eight frames of
		// Down Arrow after that must take it below zero.
		Assert.Equal(0.25f, MotionAmount(Spin(wheel, KeyCode.UpArrow, 6)));
		Assert.True(MotionAmount(Spin(wheel, KeyCode.DownArrow, 8)) < 0f);
	}

	[Fact]
	public void WheelWithoutMotionVectorRendererStillSpins()
	{
		var wheel = Scenes.Wheel();
		wheel.motionVectorRenderer = null;
		wheel.SendMessage("Start");
		Assert.Equal(-10f, Spin(wheel, KeyCode.UpArrow, 1).GetComponent<Rigidbody>().angularVelocity.x);
	}

	[Fact]
	public void FactoryCachesOneNamedMaterialAShaderNameAndDisposeDestroysIt()
	{
		Shader.Load("Hidden/Post FX/Grain");
		var factory = new MaterialFactory();
		var material = factory.Get("Hidden/Post FX/Grain");
		Assert.Same(material, factory.Get("Hidden/Post FX/Grain"));
		Assert.Equal(("PostFX - Grain", HideFlags.DontSave), (material.name, material.hideFlags));
		factory.Dispose();
		Assert.False(material);
		Assert.NotSame(material, factory.Get("Hidden/Post FX/Grain"));
	}

	[Fact]
	public void MissingShaderThrowsOnEveryCall()
	{
		var factory = new MaterialFactory();
		// Called twice, so a failed lookup must throw again rather than be remembered.
		Assert.Throws<ArgumentException>(() => factory.Get("Hidden/Not Loaded"));
		Assert.Throws<ArgumentException>(() => factory.Get("Hidden/Not Loaded"));
	}
}
