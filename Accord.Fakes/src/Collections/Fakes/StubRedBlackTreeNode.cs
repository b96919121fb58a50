/*
 * A test double for the Accord red-black tree node that lets a test replace its ToString result
 * while keeping all three base constructors. Each constructor passes its arguments straight to the
 * matching base constructor and then runs the empty InitializeStub hook. ToString picks its answer
 * in a fixed order: first the instance observer is told of the call, then the ToString01 delegate
 * is used if set, then the base method if CallBase is true, and otherwise the instance behavior
 * supplies the string. Warning 1591, about public members without XML comments, is off for the
 * file and restored at its end.
 */
#pragma warning disable 1591

namespace Accord.Collections.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Stub type of Accord.Collections.RedBlackTreeNode`2</summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of RedBlackTreeNode`2")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.Collections.RedBlackTreeNode<,>))]
    public class StubRedBlackTreeNode<TKey, TValue> : global::Accord.Collections.RedBlackTreeNode<TKey, TValue>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.Collections.RedBlackTreeNode<TKey, TValue>>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        /// <summary>A redirecting stub which overrides RedBlackTreeNode{TKey, TValue}.ToString</summary>
        /// <returns>string</returns>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString01;

        /// <summary>
        /// When true and no ToString01 delegate is set, ToString returns the base node's own text
        /// instead of asking the behavior; it starts as false.
        /// </summary>
        private bool ___callBase;

        /// <summary>
        /// Stays null until a test assigns a behavior; the InstanceBehavior getter then substitutes
        /// the library's current default.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;

        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;

        /// <summary>Initializes a new stub</summary>
        public StubRedBlackTreeNode() : 
                base()
        {
            // Runs after the base constructor has finished, so the node already holds its key and
            // value when the hook is called.
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new stub</summary>
        public StubRedBlackTreeNode(System.Collections.Generic.KeyValuePair<TKey, TValue> item) : 
                base(item)
        {
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new stub</summary>
        public StubRedBlackTreeNode(TKey key, TValue value) : 
                base(key, value)
        {
            this.InitializeStub();
        }
        
        /// <summary>Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        private void InitializeStub()
        {
        }
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the instance observer.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
        
        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Reading through the IStubObservable interface goes to the InstanceObserver getter,
            // which may supply the library's current observer when none was assigned; the null
            // check still covers the case where there is neither.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>), 
                        new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>(this.ToString));
            // A set delegate wins over both CallBase and the behavior, so a test can override
            // ToString even on a stub that otherwise calls the base.
            if (this.ToString01 != null)
                return this.ToString01();
            if (this.___callBase)
                return base.ToString();
            // Reached only when ToString01 is null and CallBase is false; the behavior, given this
            // stub and the method name "ToString", decides what string to produce.
            return this.InstanceBehavior.Result<StubRedBlackTreeNode<TKey, TValue>, string>(this, "ToString");
        }
    }
}
#pragma warning restore 1591
