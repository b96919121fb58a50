/*
 * Maps the tree produced by ECalcParser onto expression nodes by switching on each node's token
 * type. Literal tokens become values, names become parameters, and CALL becomes a function with
 * one argument per child. NOT and NEGATE become unary nodes and QUESTION a three-part conditional.
 * Any other token is read as a binary operator with exactly two children. Create recurses
 * depth-first, so every child node exists before its parent is built. The token type constants are
 * the ones the parser and lexer assign.
 */
using System;
using System.Globalization;

using Antlr.Runtime.Tree;

namespace Evaluant.Calculator.Domain
{
	public enum BinaryExpressionType
	{
		And, Or, NotEqual, LesserOrEqual, GreaterOrEqual, Lesser, Greater, Equal, Minus, Plus, Modulo, Div, Times
	}

	public enum UnaryExpressionType
	{
		Not, Negate
	}

	/// <summary>
	/// Base of the expression tree. Create turns the parser's CommonTree into nodes.
	/// </summary>
	public abstract class LogicalExpression
	{
		public abstract void Accept(LogicalExpressionVisitor visitor);

		public static LogicalExpression Create(CommonTree ast)
		{
			// ECalcParser.expression() leaves Tree null when a syntax error stops it before the
			// tree is assigned, and such a tree lands here.
			if (ast == null)
				throw new EvaluationException("Empty expression");

			string text = ast.Text;
			switch (ast.Type)
			{
				case ECalcParser.INTEGER:
					int i;
					// NumberStyles.None accepts digits only. A literal too large for int, such as
					// 3000000000, fails TryParse and becomes a double instead.
					if (int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out i)) return new ValueExpression(i);
					return new ValueExpression(double.Parse(text, CultureInfo.InvariantCulture));
				case ECalcParser.FLOAT:
					return new ValueExpression(double.Parse(text, CultureInfo.InvariantCulture));
				case ECalcParser.STRING:
					// Strips the surrounding quotes, so 'abc' becomes abc. No escape sequences are
					// processed.
					return new ValueExpression(text.Substring(1, text.Length - 2));
				case ECalcParser.TRUE:
					return new ValueExpression(true);
				case ECalcParser.FALSE:
					return new ValueExpression(false);
				case ECalcParser.NAME:
					// A bracketed name such as [my name] loses its brackets, so the parameter is
					// looked up as my name.
					if (text.StartsWith("["))
					{
						return new Parameter(text.Substring(1, text.Length - 2));
					}
					return new Parameter(text);
				case ECalcParser.CALL:
					LogicalExpression[] args = new LogicalExpression[ast.ChildCount];
					// Arguments keep their source order, which is the order in which the visitor
					// evaluates them.
					for (int k = 0; k < args.Length; k++) args[k] = Create((CommonTree)ast.GetChild(k));
					return new Function(text, args);
				case ECalcParser.NOT:
					return new UnaryExpression(UnaryExpressionType.Not, Create((CommonTree)ast.GetChild(0)));
				case ECalcParser.NEGATE:
					return new UnaryExpression(UnaryExpressionType.Negate, Create((CommonTree)ast.GetChild(0)));
				case ECalcParser.QUESTION:
					return new TernaryExpression(Create((CommonTree)ast.GetChild(0)), Create((CommonTree)ast.GetChild(1)), Create((CommonTree)ast.GetChild(2)));
			}
			// Any token not matched above must be a binary operator with two children. BinaryType
			// throws for any other type.
			return new BinaryExpresssion(BinaryType(ast.Type), Create((CommonTree)ast.GetChild(0)), Create((CommonTree)ast.GetChild(1)));
		}

		private static BinaryExpressionType BinaryType(int tokenType)
		{
			switch (tokenType)
			{
				case ECalcParser.AND: return BinaryExpressionType.And;
				case ECalcParser.OR: return BinaryExpressionType.Or;
				case ECalcParser.NOTEQ: return BinaryExpressionType.NotEqual;
				case ECalcParser.LTEQ: return BinaryExpressionType.LesserOrEqual;
				case ECalcParser.GTEQ: return BinaryExpressionType.GreaterOrEqual;
				case ECalcParser.LT: return BinaryExpressionType.Lesser;
				case ECalcParser.GT: return BinaryExpressionType.Greater;
				case ECalcParser.EQ: return BinaryExpressionType.Equal;
				case ECalcParser.MINUS: return BinaryExpressionType.Minus;
				case ECalcParser.PLUS: return BinaryExpressionType.Plus;
				case ECalcParser.MOD: return BinaryExpressionType.Modulo;
				case ECalcParser.DIV: return BinaryExpressionType.Div;
				case ECalcParser.MULT: return BinaryExpressionType.Times;
			}
			// The message carries the numeric token type, because no text is available here.
			throw new EvaluationException("Unknown operator " + tokenType);
		}
	}

	/// <summary>
	/// One overload per node type; nodes call back the one for their type from Accept.
	/// </summary>
	public abstract class LogicalExpressionVisitor
	{
		public abstract void Visit(BinaryExpresssion expression);
		public abstract void Visit(UnaryExpression expression);
		public abstract void Visit(TernaryExpression expression);
		public abstract void Visit(ValueExpression expression);
		public abstract void Visit(Function function);
		public abstract void Visit(Parameter parameter);
	}
}
