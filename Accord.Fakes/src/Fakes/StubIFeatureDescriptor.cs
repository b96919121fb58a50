/*
 * Implements a stub of the generic IFeatureDescriptor interface. Its only member, Descriptor, is
 * answered by the DescriptorGet delegate when set and otherwise by the instance behavior, after
 * any resolved observer is notified.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using Microsoft.QualityTools.Testing.Fakes;

    /// <summary>
    /// Stub type of Accord.IFeatureDescriptor`1
    /// </summary>
    [StubClass(typeof(IFeatureDescriptor<>))]
    [DebuggerDisplay("Stub of IFeatureDescriptor`1")]
    [DebuggerNonUserCode]
    public class StubIFeatureDescriptor<T> : StubBase<IFeatureDescriptor<T>>, IFeatureDescriptor<T>
    {
        #region Fields

        /// <summary>
        /// When non-null, it supplies every Descriptor read. This stub has no CallBase branch, so
        /// the delegate and the behavior are the only sources.
        /// </summary>
        public FakesDelegates.Func<T> DescriptorGet;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIFeatureDescriptor()
        {
        }

        #endregion

        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// Sets the stub of IFeatureDescriptor`1.get_Descriptor()
        /// </summary>
        T IFeatureDescriptor<T>.Descriptor
        {
            // Explicit implementation, so Descriptor is reachable only through an
            // IFeatureDescriptor<T> reference.
            get
            {
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Func<T>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<T>),
                                   this,
                                   typeof(IFeatureDescriptor<T>),
                                   "Descriptor",
                                   true,
                                   typeof(T));
                    observer.Enter(typeof(IFeatureDescriptor<T>), wrapper);
                }
                var func = this.DescriptorGet;
                if (func != null)
                {
                    return func();
                }
                // The fallback passes the behavior the interface-qualified accessor name rather
                // than a bare get_Descriptor.
                return ((IStub)this).InstanceBehavior.Result<StubIFeatureDescriptor<T>, T>(this, @"Accord.IFeatureDescriptor`1<!0>.get_Descriptor");
            }
        }

        #endregion
    }
}    
