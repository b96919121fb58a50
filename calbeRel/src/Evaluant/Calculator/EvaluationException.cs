/*
 * Exception the calculator raises for parse and evaluation errors; the second constructor keeps
 * the underlying exception as the inner exception.
 */
using System;

namespace Evaluant.Calculator
{
    public class EvaluationException : ApplicationException
    {
        public EvaluationException(string message)
            : base(message)
        {
        }

        public EvaluationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
