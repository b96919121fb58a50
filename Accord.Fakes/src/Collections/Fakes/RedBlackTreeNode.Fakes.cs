/*
 * Subclasses RedBlackTreeNode<T> so a test can control its ToString text while the rest of the
 * node keeps the base behavior. ToString reports the call to the observer. It then returns
 * ToString01's result if that delegate is set, the base text if CallBase is true, and otherwise
 * the instance behavior's result. The two constructors match the base ones, the second passing the
 * stored value through.
 */
namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.RedBlackTreeNode`1 </summary>
    [StubClass(typeof(global::Accord.Collections.RedBlackTreeNode<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of RedBlackTreeNode`1")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubRedBlackTreeNode<T> : global::Accord.Collections.RedBlackTreeNode<T>, IStub<global::Accord.Collections.RedBlackTreeNode<T>>, IStubObservable, IPartialStub
    {
        
        /// <summary>
        /// Defaults to false; set CallBase to true to get the real node text when no delegate is
        /// assigned.
        /// </summary>
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubRedBlackTreeNode()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="value">Stubbed value for System.__Canon</param>
        public StubRedBlackTreeNode(T value)
                :
                base(@value)
        {this.InitializeStub();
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
        
        /// <summary>Sets the stub of  RedBlackTreeNode.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                return StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the instance observer.</summary>
        public IStubObserver InstanceObserver
        {
            get
            {
                // Observer lookup falls back to the shared current observer while the field is
                // null; a null result skips the Enter call in ToString.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
        
        /// <summary>Sets the stub of RedBlackTreeNode.ToString()</summary>
        public FakesDelegates.Func<string> ToString01;
        
        /// <summary>Sets the stub of RedBlackTreeNode.ToString()</summary>
        public override string ToString()
        {global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> callWrapper = this.ToString; instanceObserver.Enter(typeof(global::Accord.Collections.RedBlackTreeNode<T>), callWrapper);
            }
// The delegate comes first: with ToString01 = () => "n", ToString returns "n" whatever CallBase
// holds.
var stubCallEventHandler = ToString01; if (stubCallEventHandler != null)
                {return stubCallEventHandler();
            }
// Only with no delegate does CallBase matter; then base.ToString() supplies the text.
if (___callBase)
                {return base.ToString();
            }
// With no delegate and CallBase false, the behavior answers for "ToString", so any code that
// formats this node as text, such as string concatenation, goes through it.
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRedBlackTreeNode<T>, string>(this, "ToString");
        }
    }
}
