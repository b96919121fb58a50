/*
 * A test double for the Accord tree node that overrides none of its members and only adds the stub
 * settings. Its single constructor hands the index to the base node constructor and then runs the
 * empty InitializeStub hook. The TNode constraint repeats the base class's own, so any node type
 * accepted by the tree node also works here. Warning 1591 is off for the file, so the public
 * members need no XML comments.
 */
#pragma warning disable 1591

namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Stub type of Accord.Collections.TreeNode`1</summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of TreeNode`1")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.Collections.TreeNode<>))]
    public class StubTreeNode<TNode> : global::Accord.Collections.TreeNode<TNode>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.Collections.TreeNode<TNode>>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub where TNode : global::Accord.Collections.TreeNode<TNode>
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
        public StubTreeNode(int index) : 
                base(index)
        {
            // Runs only after the base constructor has taken the index, so the node is fully built
            // when the hook is called.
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
                // behavior; assigning null brings that fallback back.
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
