/*
 * Tests the expression evaluator in two forms: calbeRelExpression in offline mode, where ch(n)
 * reads a channel-major matrix, and plain Expression with an EvaluateFunction handler. It checks
 * operator precedence, a variable passed between expressions through shared parameters, evaluated
 * function arguments, and the exceptions thrown for unknown names or broken syntax.
 */
using System.Collections.Generic;
using calbeRel;
using Evaluant.Calculator;
using Xunit;

public class EvaluatorTests
{
    // Offline datastream mixing: ch(n) reads the channel-major matrix at ReadPointer.
    static SBPanel.calbeRelExpression Offline(string text)
    {
        // ChannelLength 3 splits the matrix into ch(1) = 1, 2, 3 and ch(2) = 10, 20, 30.
        // ReadPointer 1 selects 2 and 20.
        var e = new SBPanel.calbeRelExpression(text);
        e.IsOfflineData = true;
        e.DataMatrix = new[] { 1, 2, 3, 10, 20, 30 };
        e.ChannelLength = 3;
        e.ReadPointer = 1;
        return e;
    }

    [Fact]
    public void ChannelExpressionFollowsPrecedence()
    {
        // This evaluates to 2 + 20 * 3 - 1 = 61.
        Assert.Equal(2 + 20 * 3 - 1, System.Convert.ToInt32(Offline("ch(1) + ch(2)*3 - 1").Evaluate()));
        Assert.Equal(66, System.Convert.ToInt32(Offline("(ch(1) + ch(2)) * 3").Evaluate()));
    }

    [Fact]
    public void PreExpressionVariableFeedsTheNext()
    {
        var pre = Offline("ch(2) / 4");
        pre.var = "half";
        pre.Parameters[pre.var] = "0";
        // The pre expression evaluates 20 / 4 = 5 and stores it as "half".
        pre.Parameters[pre.var] = System.Convert.ToDouble(pre.Evaluate());
        var main = Offline("half > 4 ? half + ch(1) : 0");
        // The main expression shares the pre expression's parameters, so half = 5 > 4 and the
        // result is 5 + 2 = 7.
        main.parameters = pre.parameters;
        Assert.Equal(7.0, System.Convert.ToDouble(main.Evaluate()));
    }

    [Fact]
    public void FunctionGetsEvaluatedArguments()
    {
        var e = new Expression("DataMax(0.5 + 1, 'F3') * 2");
        var seen = new List<object>();
        e.EvaluateFunction += (name, args) => { seen.Add(name); seen.AddRange(args.Parameters); args.Result = 4; };
        // The handler receives 1.5 and "F3" already evaluated. Its result of 4 is then multiplied
        // by 2.
        Assert.Equal(8, e.Evaluate());
        Assert.Equal(new object[] { "DataMax", 1.5, "F3" }, seen);
    }

    [Fact]
    public void UndefinedNameOrBadSyntaxThrows()
    {
        // The three cases are a name with no parameter, a trailing operator, and a function that
        // no handler answers.
        Assert.Throws<EvaluationException>(() => Offline("Fp1 + ch(1)").Evaluate());
        Assert.Throws<EvaluationException>(() => Offline("ch(1) +").Evaluate());
        Assert.Throws<EvaluationException>(() => new Expression("Nope(1)").Evaluate());
    }
}
