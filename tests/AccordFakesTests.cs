/*
 * Each test builds one Fakes double over an Accord type and then reaches it only through the
 * Accord interface, the base class or the ShimRuntime lookup. It then asserts that the delegate or
 * base behaviour it set up is what comes back.
 */
using System;
using System.Collections.Generic;
using Accord;
using Accord.Collections;
using Accord.Collections.Fakes;
using Accord.Fakes;
using Accord.MachineLearning;
using Accord.MachineLearning.Fakes;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Xunit;

// The Accord.Fakes test doubles against the Accord and Fakes stand-ins.
public class AccordFakesTests
{
    [Fact]
    public void InterfaceStubAnswersThroughTheAccordInterface()
    {
        // DecideT0 is the delegate behind Decide, so a 3-element input returns 3 even when the
        // call goes through IClassifier.
        var stub = new StubIMulticlassClassifier<double[], int> { DecideT0 = x => x.Length };
        IClassifier<double[], int> classifier = stub;
        Assert.Equal(3, classifier.Decide(new double[3]));
    }

    [Fact]
    public void ClassStubWithCallBaseReachesTheRealComparer()
    {
        var comparer = new StubKeyValuePairComparer<string, int> { CallBase = true };
        var pairs = new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>("b", 1), new KeyValuePair<string, int>("a", 2) };
        pairs.Sort(comparer);
        Assert.Equal("a", pairs[0].Key);
        // With CallBase cleared and no Compare delegate set, the stub throws
        // NotImplementedException instead of comparing.
        comparer.CallBase = false;
        Assert.Throws<NotImplementedException>(() => comparer.Compare(pairs[0], pairs[1]));
    }

    [Fact]
    public void ShimSetterHandsItsDelegateToTheRuntime()
    {
        var attribute = new IntegerAttribute(1, 5);
        // The shim object is not kept; setting MaximumGet alone is expected to register the
        // delegate with ShimRuntime under get_Maximum for this attribute instance.
        new ShimIntegerAttribute(attribute) { MaximumGet = () => 7 };
        var shim = (FakesDelegates.Func<IntegerAttribute, int>)ShimRuntime.GetShim(typeof(IntegerAttribute), attribute, "get_Maximum");
        Assert.Equal(7, shim(attribute));
        // A second attribute with the same arguments has no shim, so registration is per object,
        // not per value.
        Assert.Null(ShimRuntime.GetShim(typeof(IntegerAttribute), new IntegerAttribute(1, 5), "get_Maximum"));
    }

    [Fact]
    public void GenericMethodStubIsFoundOnlyForItsTypeArgument()
    {
        // With DefaultValue behaviour, members that have no delegate return their default, so
        // ToMulticlass<bool> gives null instead of throwing.
        var stub = new StubIMultilabelScoreClassifier<double[]> { InstanceBehavior = StubBehaviors.DefaultValue };
        var multiclass = new StubIMulticlassScoreClassifier<double[], int>();
        stub.ToMulticlassOf1<int>(() => multiclass);
        IMultilabelScoreClassifier<double[]> classifier = stub;
        Assert.Same(multiclass, classifier.ToMulticlass<int>());
        Assert.Null(classifier.ToMulticlass<bool>());
    }
}
