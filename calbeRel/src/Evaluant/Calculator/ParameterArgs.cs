using System;

namespace Evaluant.Calculator
{
	/// <summary>
	/// A handler sets Result to supply the value of a parameter.
	/// </summary>
	public class ParameterArgs : System.EventArgs
	{

		private Object result;

		public ParameterArgs()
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
	}
}
