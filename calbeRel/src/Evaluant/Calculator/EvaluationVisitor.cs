/*
 * Evaluates an expression tree recursively. Evaluate makes a node write its value into the shared
 * Result field and then reads that value back, so each Visit must leave its own value in Result.
 * Result is overwritten during recursion, so an instance evaluates one tree at a time. Callers
 * read Result after calling Accept on the root. TryNumber also accepts numeric strings, so
 * comparisons and arithmetic work on parameters that hold numbers as text.
 */
using System;
using System.Collections;
using System.Globalization;

using Evaluant.Calculator.Domain;

namespace Evaluant.Calculator
{
	public delegate void EvaluateFunctionHandler(string name, FunctionArgs args);

	public delegate void EvaluateParameterHandler(string name, ParameterArgs args);

	/// <summary>
	/// Computes the value of a tree into Result. Names are read from Parameters, else from the
	/// EvaluateParameter handlers. Calls go to the EvaluateFunction handlers with the arguments
	/// already evaluated. A name or function nobody
	/// answers throws EvaluationException. Whole numbers stay int through + - * % and unary
	/// minus; / and any double operand give a double. &amp;&amp;, || and ?: evaluate only what
	/// they need.
	/// </summary>
	public class EvaluationVisitor : LogicalExpressionVisitor
	{
		public object Result;
		/// <summary>
		/// Checked before the EvaluateParameter handlers. A key that is present with a null value
		/// gives a null Result instead of falling through to the handlers.
		/// </summary>
		public Hashtable Parameters = new Hashtable();

		public event EvaluateFunctionHandler EvaluateFunction;
		public event EvaluateParameterHandler EvaluateParameter;

		private object Evaluate(LogicalExpression expression)
		{
			expression.Accept(this);
			return Result;
		}

		public override void Visit(ValueExpression expression)
		{
			Result = expression.Value;
		}

		public override void Visit(Parameter parameter)
		{
			if (Parameters.ContainsKey(parameter.Name))
			{
				Result = Parameters[parameter.Name];
				return;
			}
			ParameterArgs args = new ParameterArgs();
			// A handler answers by setting args.Result. A result left null counts as no answer and
			// raises the error below.
			if (EvaluateParameter != null) EvaluateParameter(parameter.Name, args);
			if (args.Result == null)
				throw new EvaluationException("Parameter '" + parameter.Name + "' is not defined");
			Result = args.Result;
		}

		public override void Visit(Function function)
		{
			object[] values = new object[function.Expressions.Length];
			// All arguments are evaluated left to right before the handler runs, so a handler
			// receives values, never subexpressions.
			for (int i = 0; i < values.Length; i++) values[i] = Evaluate(function.Expressions[i]);

			FunctionArgs args = new FunctionArgs();
			args.Parameters = values;
			if (EvaluateFunction != null) EvaluateFunction(function.Name, args);
			Result = args.Result;
			// A function counts as defined only if some handler sets a non-null result.
			if (Result == null)
				throw new EvaluationException("Function '" + function.Name + "' is not defined");
		}

		public override void Visit(TernaryExpression expression)
		{
			Result = ToBool(Evaluate(expression.Condition)) ? Evaluate(expression.Then) : Evaluate(expression.Otherwise);
		}

		public override void Visit(UnaryExpression expression)
		{
			object value = Evaluate(expression.Expression);
			// Not converts its operand with Convert.ToBoolean. For whole numbers, negation goes
			// through long, so negating -2147483648 gives 2147483648 as a long instead of
			// overflowing int.
			if (expression.Type == UnaryExpressionType.Not)
				Result = !ToBool(value);
			else if (IsWhole(value))
				Result = Whole(-Convert.ToInt64(value));
			else
				Result = -Number(value);
		}

		public override void Visit(BinaryExpresssion expression)
		{
			object left = Evaluate(expression.LeftExpression);
			switch (expression.Type)
			{
				// And and Or return before the right side is evaluated unconditionally below,
				// which is what lets false && x and true || x skip x.
				case BinaryExpressionType.And:
					Result = ToBool(left) && ToBool(Evaluate(expression.RightExpression));
					return;
				case BinaryExpressionType.Or:
					Result = ToBool(left) || ToBool(Evaluate(expression.RightExpression));
					return;
			}
			object right = Evaluate(expression.RightExpression);
			double l, r;
			// A single & makes both TryNumber calls run, so l and r are both assigned before
			// Compare uses them.
			bool numbers = TryNumber(left, out l) & TryNumber(right, out r);
			switch (expression.Type)
			{
				// Comparisons are numeric when both sides convert, so 2 == '2.0' is true.
				// Otherwise Compare falls back to bools or strings.
				case BinaryExpressionType.Equal: Result = Compare(left, right, numbers, l, r) == 0; return;
				case BinaryExpressionType.NotEqual: Result = Compare(left, right, numbers, l, r) != 0; return;
				case BinaryExpressionType.Lesser: Result = Compare(left, right, numbers, l, r) < 0; return;
				case BinaryExpressionType.LesserOrEqual: Result = Compare(left, right, numbers, l, r) <= 0; return;
				case BinaryExpressionType.Greater: Result = Compare(left, right, numbers, l, r) > 0; return;
				case BinaryExpressionType.GreaterOrEqual: Result = Compare(left, right, numbers, l, r) >= 0; return;
				// Division always goes through double, so 7 / 2 gives 3.5 and 1 / 0 gives positive
				// infinity. A non-number throws.
				case BinaryExpressionType.Div: Result = Number(left) / Number(right); return;
			}
			// Concatenation applies only when a side is a non-numeric string. 'a' + 1 gives a1,
			// but '2' + 3 adds numerically to the double 5.
			if (expression.Type == BinaryExpressionType.Plus && !numbers && (left is string || right is string))
			{
				Result = Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
				return;
			}
			// When both sides are whole numbers the result is computed in long and narrowed by
			// Whole, so 2000000000 + 2000000000 gives 4000000000 as a long.
			if (IsWhole(left) && IsWhole(right))
			{
				long a = Convert.ToInt64(left), b = Convert.ToInt64(right);
				switch (expression.Type)
				{
					case BinaryExpressionType.Plus: Result = Whole(a + b); return;
					case BinaryExpressionType.Minus: Result = Whole(a - b); return;
					case BinaryExpressionType.Times: Result = Whole(a * b); return;
					// Modulo is the only operator still possible here.
					default: Result = Whole(a % b); return;
				}
			}
			// Otherwise at least one side is a double, a numeric string or not a number at all.
			// Number throws in the last case.
			l = Number(left);
			r = Number(right);
			switch (expression.Type)
			{
				case BinaryExpressionType.Plus: Result = l + r; return;
				case BinaryExpressionType.Minus: Result = l - r; return;
				case BinaryExpressionType.Times: Result = l * r; return;
				// As above, only Modulo can reach the default branch.
				default: Result = l % r; return;
			}
		}

		private static int Compare(object left, object right, bool numbers, double l, double r)
		{
			// Both values count as numbers, so they compare as doubles, for example 2 against 10.5
			// gives -1.
			if (numbers) return l.CompareTo(r);
			// Two bools compare with false ordered before true.
			if (left is bool && right is bool) return ((bool)left).CompareTo((bool)right);
			// Any other pair compares as invariant strings in ordinal order. For example, true ==
			// 'True' is true because Convert.ToString(true) gives True.
			return string.CompareOrdinal(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture));
		}

		private static bool IsWhole(object value)
		{
			// ulong is not listed, so a ulong operand takes the double path.
			return value is int || value is long || value is short || value is byte || value is sbyte || value is ushort || value is uint;
		}

		private static object Whole(long value)
		{
			// A result that fits int comes back as int, so 2 + 3 gives the int 5, not a long.
			return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
		}

		// Numbers, and strings holding a number (parameters may be seeded with "0").
		private static bool TryNumber(object value, out double number)
		{
			number = 0;
			// Strings parse with the invariant culture, so '1.5' is a number but '1,5' is not.
			if (value is string)
				return double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			// bool is excluded even though it is IConvertible, so true + 1 throws 'True' is not a
			// number.
			if (value == null || value is bool || !(value is IConvertible)) return false;
			number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			return true;
		}

		private static double Number(object value)
		{
			double number;
			if (!TryNumber(value, out number))
				throw new EvaluationException("'" + value + "' is not a number");
			return number;
		}

		private static bool ToBool(object value)
		{
			// Convert.ToBoolean gives true for nonzero numbers, parses true or false strings, and
			// throws for any other string.
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}
	}
}
