using System;
using System.IO;
using Xunit;

// The host's typed lines.
public class HostTests
{
	[Fact]
	public void UnknownCommandsAndNamesPrintALineAndTheHostGoesOn()
	{
		Game.Start("MainCorridor");
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			Game.Do("jump", "look Nobody", "click CarlPrefab/Nobody", "get Vault.nothing", "frames x",
				"set Vault.destinationPosition 1 2 3", "get Vault.destinationPosition", "key 1", "frames 1");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Equal(new[] { "unknown command: jump", "no object named Nobody", "no object named CarlPrefab/Nobody", "no field Vault.nothing",
			"cannot read: frames x", "(1.00, 2.00, 3.00)" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		Assert.Equal("FirstPersonCameraCarl", Program.Cameras());
	}
}
