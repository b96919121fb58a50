using System;

namespace Evaluant.Calculator
{
	/// <summary>
	/// Handlers read the evaluated arguments from Parameters and set Result to supply the
	/// function's value.
	/// </summary>
	public class FunctionArgs : System.EventArgs
	{

        private object result;
        private Object[] parameters = new Object[0];

        public FunctionArgs()
        {
        }

        /// <summary>
        ///     Gets or sets expression result of calculation. 
        /// </summary>
        public Object Result
        {
            get { return result; }
            set { result = value; }
        }

		/// <summary>
		///     Gets or sets expression parameters. 
		/// </summary>
		public Object[] Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}

	}
}
