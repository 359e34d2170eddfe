using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class DebugTest
{
	readonly ITestOutputHelper o;
	public DebugTest(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Worker()
	{
		Play.Start();
		for (int i = 0; i < 20; i++) { Engine.Run(0.25f); var s = GameObject.Find("Scval"); o.WriteLine(s.transform.localPosition + " " + GameManager.TotalWater + " tp=" + (s.GetComponent<TweenPosition>()?.enabled)); }
	}
}
