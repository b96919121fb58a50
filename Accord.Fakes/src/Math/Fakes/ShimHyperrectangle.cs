using System;
using Accord.Math;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;

namespace Accord.Math.Fakes
{
  /// <summary>Shim type for <see cref="Accord.Math.Hyperrectangle" /></summary>
  [ShimClassAttribute(typeof(Accord.Math.Hyperrectangle))]
  [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of Hyperrectangle")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ShimHyperrectangle : ShimBase
  {
    /// <summary>Initializes a new instance of the <see cref="ShimHyperrectangle" />
    ///  shim class.</summary>
    private ShimHyperrectangle()
          : base(typeof(Accord.Math.Hyperrectangle))
    {
    }
    /// <summary>Sets the current behavior of the shim to ShimBehaviors.CurrentProxy</summary>
    public static void BehaveAsCurrent()
    {
      // Unreplaced calls run the real Hyperrectangle code.
      Behavior = ShimBehaviors.CurrentProxy;
    }
    /// <summary>Sets the current behavior of the shim to ShimBehaviors.NotImplemented</summary>
    public static void BehaveAsNotImplemented()
    {
      // Unreplaced calls throw rather than run real code.
      Behavior = ShimBehaviors.NotImplemented;
    }
    /// <summary>Gets or sets a custom shim behavior.</summary>
    /// <value>The monitor behavior instance.</value>
    public static IShimBehavior Behavior
    {
      set
      {
        // Covers every Hyperrectangle member without its own shim; there is no getter, so the
        // behaviour cannot be read back.
        ShimBehaviors.AttachToType(typeof(Accord.Math.Hyperrectangle), value);
      }
    }
    
    /// <summary>Sets the static method FromMinAndLength to a shim function.</summary>
    public static FakesDelegates.Func<double[], double[], bool, Accord.Math.Hyperrectangle> FromMinAndLengthDoubleArrayDoubleArrayBoolean
    {
      [ShimMethodAttribute("FromMinAndLength", 24)]
      set
      {
        // The Type array selects the overload taking (double[], double[], bool) and must match the
        // delegate's parameters, or the shim binds to another method or none.
        ShimRuntime.SetShimPublicStatic(value, typeof(Accord.Math.Hyperrectangle), "FromMinAndLength", typeof(Accord.Math.Hyperrectangle), new Type[] {typeof(double).MakeArrayType(),typeof(double).MakeArrayType(),typeof(bool)});
      }
    }
    
    /// <summary>Sets the static method FromMinAndMax to a shim function.</summary>
    public static FakesDelegates.Func<double[], double[], bool, Accord.Math.Hyperrectangle> FromMinAndMaxDoubleArrayDoubleArrayBoolean
    {
      [ShimMethodAttribute("FromMinAndMax", 24)]
      set
      {
        // Same signature as FromMinAndLength, so only the method name separates the two shims.
        ShimRuntime.SetShimPublicStatic(value, typeof(Accord.Math.Hyperrectangle), "FromMinAndMax", typeof(Accord.Math.Hyperrectangle), new Type[] {typeof(double).MakeArrayType(),typeof(double).MakeArrayType(),typeof(bool)});
      }
    }
  }
}
