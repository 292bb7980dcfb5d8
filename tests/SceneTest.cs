// Each test starts with no saves and the game's scene as the example builds it, after one frame
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Game.BuildLevel1();
		Engine.Frame(0.1f);
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(0.1f);
	}

	protected static RCCCarControllerV2 Controller()
	{
		return Game.car.GetComponent<RCCCarControllerV2>();
	}

	protected static menugarage Menu()
	{
		return Game.garage.GetComponent<menugarage>();
	}

	protected static car_live Live()
	{
		return Game.car.GetComponent<car_live>();
	}
}
