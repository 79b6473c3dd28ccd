using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SavedDataTests
{
	[Fact]
	public void UpdateDataInDeviceStoresAndReadsBack()
	{
		PlayerPrefs.UseFile(null);
		DataHandler data = Engine.Prefab(new GameObject("Data")).AddComponent<DataHandler>();
		data.UpdateDataInDevice("coins", "120", false);
		Assert.Equal("120", data.UpdateDataInDevice("coins", "0", true));
	}
}
