/*
 * Concrete nodes of the expression tree built by LogicalExpression.Create. Each node only stores
 * its operands. Accept passes the node to the visitor overload for its own type, so all evaluation
 * logic lives in the visitor. Because the properties are settable, a tree can be changed after it
 * is built.
 */
using System;

namespace Evaluant.Calculator.Domain
{
	/// <summary>Not or Negate applied to one operand.</summary>
	public class UnaryExpression : LogicalExpression
	{
		public UnaryExpression(UnaryExpressionType type, LogicalExpression expression)
		{
			Type = type;
			Expression = expression;
		}

		public UnaryExpressionType Type { get; set; }
		public LogicalExpression Expression { get; set; }

		public override void Accept(LogicalExpressionVisitor visitor) { visitor.Visit(this); }
	}

	/// <summary>condition ? then : else</summary>
	public class TernaryExpression : LogicalExpression
	{
		/// <summary>
		/// EvaluationVisitor evaluates only one of Then and Otherwise, chosen by Condition.
		/// </summary>
		public TernaryExpression(LogicalExpression condition, LogicalExpression then, LogicalExpression otherwise)
		{
			Condition = condition;
			Then = then;
			Otherwise = otherwise;
		}

		public LogicalExpression Condition { get; set; }
		public LogicalExpression Then { get; set; }
		public LogicalExpression Otherwise { get; set; }

		public override void Accept(LogicalExpressionVisitor visitor) { visitor.Visit(this); }
	}

	/// <summary>A literal: int, double, string or bool.</summary>
	public class ValueExpression : LogicalExpression
	{
		/// <summary>
		/// Create stores an int, a double, a string with its quotes removed, or a bool here.
		/// </summary>
		public ValueExpression(object value) { Value = value; }

		public object Value { get; set; }

		public override void Accept(LogicalExpressionVisitor visitor) { visitor.Visit(this); }
	}

	/// <summary>A call name(arguments).</summary>
	public class Function : LogicalExpression
	{
		/// <summary>
		/// Expressions is empty for a call with no arguments, as in f().
		/// </summary>
		public Function(string name, LogicalExpression[] expressions)
		{
			Name = name;
			Expressions = expressions;
		}

		public string Name { get; set; }
		public LogicalExpression[] Expressions { get; set; }

		public override void Accept(LogicalExpressionVisitor visitor) { visitor.Visit(this); }
	}

	/// <summary>A name, looked up in the expression's parameters.</summary>
	public class Parameter : LogicalExpression
	{
		/// <summary>
		/// Create has already removed any surrounding brackets, so Name is the lookup key exactly.
		/// </summary>
		public Parameter(string name) { Name = name; }

		public string Name { get; set; }

		public override void Accept(LogicalExpressionVisitor visitor) { visitor.Visit(this); }
	}
}
