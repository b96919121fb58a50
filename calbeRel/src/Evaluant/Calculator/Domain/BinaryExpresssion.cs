/*
 * Represents a two-operand node of a logical expression tree: an operator kind plus left and right
 * subtrees, each replaceable through its setter after construction.
 */
using System;

using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace Evaluant.Calculator.Domain
{
	public class BinaryExpresssion : LogicalExpression
	{
		private LogicalExpression leftExpression;
		private LogicalExpression rightExpression;
		private BinaryExpressionType type;

		public BinaryExpresssion(BinaryExpressionType type, LogicalExpression leftExpression, LogicalExpression rightExpression)
		{
			this.type = type;
			this.leftExpression = leftExpression;
			this.rightExpression = rightExpression;
		}

		public LogicalExpression LeftExpression
		{
			get { return leftExpression; }
			set { leftExpression = value; }
		}

		public LogicalExpression RightExpression
		{
			get { return rightExpression; }
			set { rightExpression = value; }
		}

		public BinaryExpressionType Type
		{
			get { return type; }
			set { type =value; }
		}

		#region Impl√©mentation de l'interface LogicalExpression
		/// <summary>
		/// Passing this lets overload resolution pick the visitor's binary-node method, so any work
		/// on the operands happens in the visitor.
		/// </summary>
		public override void Accept(LogicalExpressionVisitor visitor)
		{
			visitor.Visit(this);
		}
		#endregion
	}


}
