/*
 * A test double for the Accord tree that overrides none of its members and only adds the stub
 * settings. Its one constructor calls the parameterless base constructor and then the empty
 * InitializeStub hook. CallBase, InstanceBehavior and InstanceObserver store their values in the
 * three private fields. Warning 1591 is turned off for the file so the public members need no XML
 * comments.
 */
#pragma warning disable 1591

namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Stub type of Accord.Collections.Tree`1</summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of Tree`1")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.Collections.Tree<>))]
    public class StubTree<TNode> : global::Accord.Collections.Tree<TNode>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.Collections.Tree<TNode>>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub where TNode : global::Accord.Collections.TreeNode<TNode>
    {
        private bool ___callBase;

        /// <summary>
        /// Null until a test assigns a behavior; the getter then falls back to the library's
        /// current default.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;

        /// <summary>
        /// Null until a test assigns an observer; the getter then falls back to the library's
        /// current observer, which may itself be null.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;

        /// <summary>Initializes a new stub</summary>
        public StubTree() : 
                base()
        {
            // Called once per instance, after the base constructor has built the empty tree; the
            // hook does nothing here.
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
                // The stored value is returned when set, otherwise the library-wide current
                // behavior, so clearing the field by assigning null restores the default.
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
                // The stored value is returned when set, otherwise the library-wide current
                // observer; assigning null restores that fallback.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
#pragma warning restore 1591
