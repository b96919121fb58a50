/*
 * Parses the token stream with one method per precedence tier, and each tier calls the next higher
 * tier for its operands. Errors unwind through a private exception that expression() catches, so
 * callers must check HasError instead of catching anything. Parsing stops at the first error, and
 * only that error is recorded. The token type constants are shared with the lexer, which assigns
 * them, and with LogicalExpression.Create, which switches on them.
 */
using System;

using Antlr.Runtime;
using Antlr.Runtime.Tree;

namespace Evaluant.Calculator
{
	/// <summary>
	/// Recursive-descent parser over the ECalcLexer tokens. expression() builds a
	/// CommonTree: an operator token with its operands as children, CALL (text = the function
	/// name) with the arguments, NEGATE for unary minus, QUESTION with condition, then and else.
	/// Precedence from low to high: ?:, ||, &amp;&amp;, equality, relations, + -, * / %, unary.
	/// A syntax error sets HasError, ErrorMessage and ErrorPosition instead of throwing.
	/// </summary>
	public class ECalcParser : Parser
	{
		/// <summary>
		/// The lexer never produces CALL or NEGATE. The parser creates them by retyping copies of a
		/// NAME or MINUS token.
		/// </summary>
		public const int INTEGER = 4, FLOAT = 5, STRING = 6, NAME = 7, TRUE = 8, FALSE = 9,
			PLUS = 10, MINUS = 11, MULT = 12, DIV = 13, MOD = 14, LPAREN = 15, RPAREN = 16, COMMA = 17,
			QUESTION = 18, COLON = 19, LT = 20, LTEQ = 21, GT = 22, GTEQ = 23, EQ = 24, NOTEQ = 25,
			NOT = 26, AND = 27, OR = 28, CALL = 29, NEGATE = 30;

		public ECalcParser(ITokenStream input) : base(input)
		{
		}

		public bool HasError;
		public string ErrorMessage = "";
		public string ErrorPosition = "";

		private class SyntaxError : Exception
		{
		}

		public AstParserRuleReturnScope<CommonTree, IToken> expression()
		{
			var retval = new AstParserRuleReturnScope<CommonTree, IToken>();
			retval.Start = input.LT(1);
			try
			{
				retval.Tree = Conditional();
				// Leftover tokens after a complete expression, as in 1 2, are reported as an error
				// rather than ignored.
				if (input.LA(1) != TokenTypes.EndOfFile) Fail();
			}
			catch (SyntaxError)
			{
			}
			// LT(-1) is the last consumed token, which marks the end of the parsed range.
			retval.Stop = input.LT(-1);
			return retval;
		}

		private void Fail()
		{
			IToken t = input.LT(1);
			HasError = true;
			// For a stray parenthesis the message is, for example, Unexpected ')'.
			ErrorMessage = t.Type == TokenTypes.EndOfFile ? "Unexpected end of expression" : "Unexpected '" + t.Text + "'";
			ErrorPosition = "at line " + t.Line + ":" + t.CharPositionInLine;
			throw new SyntaxError();
		}

		private IToken Expect(int type)
		{
			// Expect checks the type before consuming, so on a mismatch the error reports the
			// offending token.
			if (input.LA(1) != type) Fail();
			IToken t = input.LT(1);
			input.Consume();
			return t;
		}

		private static CommonTree Node(IToken op, params CommonTree[] children)
		{
			var tree = new CommonTree(op);
			foreach (CommonTree child in children) tree.AddChild(child);
			return tree;
		}

		private CommonTree Conditional()
		{
			// The condition is parsed at the || tier, so a ? b : c ? d : e nests to the right,
			// with the else branch itself a Conditional.
			CommonTree cond = Binary(0);
			if (input.LA(1) != QUESTION) return cond;
			IToken op = Expect(QUESTION);
			// The middle branch may contain its own ?:, because the parser then requires a COLON
			// to close it.
			CommonTree then = Conditional();
			Expect(COLON);
			return Node(op, cond, then, Conditional());
		}

		// Binary operators by level, lowest first; each level is left-associative.
		private static readonly int[][] Levels =
		{
			new[] { OR }, new[] { AND }, new[] { EQ, NOTEQ }, new[] { LT, LTEQ, GT, GTEQ },
			new[] { PLUS, MINUS }, new[] { MULT, DIV, MOD },
		};

		private CommonTree Binary(int level)
		{
			// Past the highest tier, operands come from Unary.
			if (level == Levels.Length) return Unary();
			CommonTree left = Binary(level + 1);
			// Looping on the same level instead of recursing into it makes 1 - 2 - 3 parse as (1 -
			// 2) - 3.
			while (Array.IndexOf(Levels[level], input.LA(1)) >= 0)
			{
				IToken op = input.LT(1);
				input.Consume();
				left = Node(op, left, Binary(level + 1));
			}
			return left;
		}

		private CommonTree Unary()
		{
			IToken t = input.LT(1);
			// Prefix operators recurse into Unary, so !!x and - -x nest.
			if (t.Type == NOT) { input.Consume(); return Node(t, Unary()); }
			// The copy keeps the minus token's text and position. Its type is changed so that
			// Create builds a Negate node rather than a binary Minus.
			if (t.Type == MINUS) { input.Consume(); return Node(new CommonToken(t) { Type = NEGATE }, Unary()); }
			return Primary();
		}

		private CommonTree Primary()
		{
			IToken t = input.LT(1);
			switch (t.Type)
			{
				case INTEGER: case FLOAT: case STRING: case TRUE: case FALSE:
					input.Consume();
					return new CommonTree(t);
				case LPAREN:
					input.Consume();
					CommonTree inner = Conditional();
					Expect(RPAREN);
					return inner;
				case NAME:
					input.Consume();
					// A name directly followed by ( is a function call. Otherwise it is a
					// parameter reference.
					if (input.LA(1) != LPAREN) return new CommonTree(t);
					input.Consume();
					// The CALL node's text remains the function name, which Create passes on to
					// Function.
					CommonTree call = Node(new CommonToken(t) { Type = CALL });
					// A call written as f() gets a CALL node with no children.
					if (input.LA(1) != RPAREN)
					{
						call.AddChild(Conditional());
						while (input.LA(1) == COMMA) { input.Consume(); call.AddChild(Conditional()); }
					}
					Expect(RPAREN);
					return call;
			}
			// Fail always throws, so the return below is never reached.
			Fail();
			return null;
		}
	}
}
