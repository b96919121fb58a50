// The SOAP proxy's completion events for webser: an EventArgs class and a handler per call.
namespace calbeRel.com.evritor.api {
    using System;
    using System.ComponentModel;

    /// <summary>Outcome of an asynchronous webser call: every method answers one string.</summary>
    public class webserCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of the service call in the order the proxy passed them; Result reads only
        /// element 0.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Exception, cancelled and userState go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState.
        /// </summary>
        internal webserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                // Throws a TargetInvocationException wrapping Error when the call failed, or an
                // InvalidOperationException when it was cancelled. Result can therefore only be
                // read after a successful completion.
                this.RaiseExceptionIfNecessary();
                // The cast throws InvalidCastException when element 0 is not a string; a null
                // element gives null.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Each call has its own handler type, receiving the sender and that call's typed arguments.
    /// </summary>
    public delegate void activeCompletedEventHandler(object sender, activeCompletedEventArgs e);

    /// <summary>
    /// The subclass adds nothing to the base class. It gives this call's event a distinct argument
    /// type that still exposes the shared string Result.
    /// </summary>
    public class activeCompletedEventArgs : webserCompletedEventArgs {
        internal activeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void updateCompletedEventHandler(object sender, updateCompletedEventArgs e);

    public class updateCompletedEventArgs : webserCompletedEventArgs {
        internal updateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void languageListCompletedEventHandler(object sender, languageListCompletedEventArgs e);

    public class languageListCompletedEventArgs : webserCompletedEventArgs {
        internal languageListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public delegate void getDaysCompletedEventHandler(object sender, getDaysCompletedEventArgs e);

    public class getDaysCompletedEventArgs : webserCompletedEventArgs {
        internal getDaysCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    /// <summary>
    /// Handler for the store download call, whose result is the downloaded template text.
    /// </summary>
    public delegate void valdeLioStoreDownloadCompletedEventHandler(object sender, valdeLioStoreDownloadCompletedEventArgs e);

    public class valdeLioStoreDownloadCompletedEventArgs : webserCompletedEventArgs {
        internal valdeLioStoreDownloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
