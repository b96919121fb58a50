/*
 * Holds an expression string and a table of named parameter values, and evaluates them on demand.
 * Evaluate builds a fresh EvaluationVisitor and hands it this object's function and parameter
 * events and the parameter table. It then parses the text, turns the syntax tree into a
 * LogicalExpression, lets the visitor walk it and returns the visitor's Result. Parse reports
 * every lexer or parser failure as an EvaluationException.
 */
using System;
using System.Collections;

using Antlr.Runtime;
using Antlr.Runtime.Tree;
using Evaluant.Calculator.Domain;

namespace Evaluant.Calculator
{
	public class Expression 
	{
		public Expression(string expression)
		{
			// Null and empty text are rejected at construction, so Evaluate never parses an empty
			// string.
			if (expression == null || expression == String.Empty)
				throw new ArgumentException("Expression can't be empty","expression");
			
			this.expression = expression;

		}

		public string expression;
		public Hashtable parameters = new Hashtable();

		protected CommonTree Parse(string expression)
		{
			ECalcLexer lex = new ECalcLexer(new ANTLRStringStream(expression));
			ECalcParser parser = new ECalcParser(new CommonTokenStream(lex));
			try
			{
				AstParserRuleReturnScope<CommonTree, IToken> rule = parser.expression();

				// Syntax errors are read from the parser's error state after the rule returns and
				// are reported with their position.
				if (parser.HasError)
				{
					throw new EvaluationException(parser.ErrorMessage + " " + parser.ErrorPosition);
				}

			    return rule.Tree as CommonTree;
			}
			catch (EvaluationException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new EvaluationException(ex.Message, ex);
			}

		}


		/// <summary>
		/// Evaluate the expression.
		/// </summary>
		public object Evaluate()
		{
			EvaluationVisitor visitor = new EvaluationVisitor();

			visitor.EvaluateFunction += this.EvaluateFunction;
			visitor.EvaluateParameter += this.EvaluateParameter; 
				
			visitor.Parameters = this.parameters;

			// The text is parsed again on each call; nothing is cached between evaluations.
			LogicalExpression e = LogicalExpression.Create(this.Parse(expression));
			e.Accept(visitor);

			return visitor.Result;
		}

		public Hashtable Parameters
		{
			get { return this.parameters; }
			set { this.parameters = value; }
		}

		public event EvaluateFunctionHandler EvaluateFunction;

		public event EvaluateParameterHandler EvaluateParameter;
	}
}
