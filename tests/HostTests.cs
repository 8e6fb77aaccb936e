/*
 * Checks that Program.Run prints an error for an unknown type or method and still runs the next
 * valid line.
 */
using System.IO;
using Xunit;

public class HostTests
{
    [Fact]
    public void TypedLinesRunAndErrorsDoNotStopTheLoop()
    {
        StringWriter output = Game.Load("Garage");
        Assert.True(Game.Find<CarsView>().gameObject.activeSelf);

        Program.Run(new StringReader("Nope Next\nCarsView Nope\nCarsView SendEvent Next 0\n"));

        Assert.Contains("Error: no type Nope", output.ToString());
        Assert.Contains("Error: no method Nope of CarsView", output.ToString());
        Assert.Contains("Map shown", output.ToString());
    }
}
