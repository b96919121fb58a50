// Example: stands a delegate in for an Accord classifier and calls it through the Accord interface.
using System;
using Accord.MachineLearning;
using Accord.MachineLearning.Fakes;

static class Program
{
    static void Main()
    {
        var stub = new StubIMulticlassClassifier<double[], int> { DecideT0 = x => x[0] > 0 ? 1 : 0 };
        IClassifier<double[], int> classifier = stub;
        Console.WriteLine("Decide([2.5]) = " + classifier.Decide(new[] { 2.5 }));
        Console.WriteLine("Decide([-1]) = " + classifier.Decide(new[] { -1.0 }));
    }
}
