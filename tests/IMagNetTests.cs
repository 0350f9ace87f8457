/*
 * Checks that a core overriding only the four abstract members still gets ProduceMerged,
 * ProduceMergedOffline, Extract and ReTotal from the base class. Each is expected to throw
 * NotImplementedException with one fixed message.
 */
using System;
using System.Collections;
using SyveTix;
using Xunit;

public class IMagNetTests
{
	// <summary>
	// A core dll that overrides only the four abstract members.
	// </summary>
	private class BareCore : IMagNet
	{
		public override ArrayList GetAvailableSpecs(string regKey, string compName, string pack)
		{
			// The test never calls these members, so empty results are enough.
			return new ArrayList();
		}

		public override ArrayList GetAvailableSpecsOffline(string regKey, string compName, string resourcefname, string pack)
		{
			return new ArrayList();
		}

		public override string ProduceMM(string regKey, string compName, string datafname, int specid, string mmpath, string logfname, ProgressDelegate progressCallback)
		{
			return "";
		}

		public override string ProduceMMOffline(string regKey, string compName, string datafname, string resourcefname, int specid, string mmpath, string validfname, string logfname, ProgressDelegate progressCallback)
		{
			return "";
		}
	}

	[Fact]
	public void OptionalFunctionsThrowWhenTheCoreDoesNotOverrideThem()
	{
		IMagNet core = new BareCore();
		// The comparison is exact, so any change to the wording, including the final period, fails
		// the test.
		string message = "This function has not been implemented by the currently installed core dll.";
		// Assert.Throws fails unless exactly NotImplementedException is thrown, not a derived
		// type. It returns that exception so its message can be compared.
		Assert.Equal(message, Assert.Throws<NotImplementedException>(() => core.ProduceMerged("", "", "", "", 1, null)).Message);
		Assert.Equal(message, Assert.Throws<NotImplementedException>(() => core.ProduceMergedOffline("", "", "", "", "", 1, "", null)).Message);
		Assert.Equal(message, Assert.Throws<NotImplementedException>(() => core.Extract(new byte[0], "", "", "", "", null)).Message);
		Assert.Equal(message, Assert.Throws<NotImplementedException>(() => core.ReTotal(new byte[0], "", "", "")).Message);
	}
}
