/*
 * Recognizes one token per mTokens call. It peeks at characters with LA, consumes the ones that
 * belong to the token and sets state.type, and the Antlr Lexer base forms the token from the
 * consumed span. The checks run in a fixed order: whitespace, numbers, names and keywords,
 * bracketed names, quoted strings, then one- and two-character operators. Malformed input throws
 * EvaluationException with the token's start index rather than going through Antlr's recovery.
 */
using System;

using Antlr.Runtime;

namespace Evaluant.Calculator
{
	/// <summary>
	/// Lexer for the expression language: numbers, 'quoted strings', names, [bracketed
	/// names], true and false, and the operators + - * / % ( ) , ? : ! &lt; &lt;= &gt; &gt;= == = != &lt;&gt; &amp;&amp; ||.
	/// Token types are the constants of ECalcParser; blanks are skipped.
	/// </summary>
	public class ECalcLexer : Lexer
	{
		public ECalcLexer(ICharStream input) : base(input)
		{
		}

		public override string SourceName
		{
			get { return "expression"; }
		}

		/// <summary>
		/// LA(1) is the character at the current position and LA(2) the one after it. Nothing is
		/// consumed by peeking.
		/// </summary>
		private int LA(int i) { return input.LA(i); }

		private static bool IsDigit(int c) { return c >= '0' && c <= '9'; }

		private static bool IsNameStart(int c) { return c == '_' || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'); }

		public override void mTokens()
		{
			int c = LA(1);
			if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
			{
				while (LA(1) == ' ' || LA(1) == '\t' || LA(1) == '\r' || LA(1) == '\n') input.Consume();
				// Skip makes the base class drop this token, so whitespace runs never reach the
				// parser.
				Skip();
				return;
			}
			// A leading dot starts a number only when a digit follows, as in .5. A lone '.' falls
			// through to the operator switch and is rejected.
			if (IsDigit(c) || (c == '.' && IsDigit(LA(2))))
			{
				int type = ECalcParser.INTEGER;
				while (IsDigit(LA(1))) input.Consume();
				if (LA(1) == '.') { type = ECalcParser.FLOAT; input.Consume(); while (IsDigit(LA(1))) input.Consume(); }
				// An exponent counts only if digits follow, optionally after a sign, so 1e5 and
				// 2E-3 are FLOAT. In 1e the e is left to start a separate NAME token.
				if ((LA(1) == 'e' || LA(1) == 'E') && (IsDigit(LA(2)) || ((LA(2) == '+' || LA(2) == '-') && IsDigit(LA(3)))))
				{
					type = ECalcParser.FLOAT;
					// Consumes the e and then either the sign or the first exponent digit. The
					// loop takes the remaining digits.
					input.Consume(); input.Consume();
					while (IsDigit(LA(1))) input.Consume();
				}
				state.type = type;
				return;
			}
			if (IsNameStart(c))
			{
				while (IsNameStart(LA(1)) || IsDigit(LA(1))) input.Consume();
				string name = Text;
				// The keywords are case sensitive, so True is an ordinary NAME.
				state.type = name == "true" ? ECalcParser.TRUE : name == "false" ? ECalcParser.FALSE : ECalcParser.NAME;
				return;
			}
			if (c == '[')
			{
				input.Consume();
				// Everything up to the closing bracket, blanks included, belongs to the name. The
				// brackets stay in the token text and are removed later by
				// LogicalExpression.Create.
				while (LA(1) != ']')
				{
					if (LA(1) == CharStreamConstants.EndOfFile)
					{
						throw new EvaluationException("Unterminated name at position " + state.tokenStartCharIndex);
					}
					input.Consume();
				}
				input.Consume();
				state.type = ECalcParser.NAME;
				return;
			}
			if (c == '\'')
			{
				input.Consume();
				// There is no escape for a quote, so the next ' always ends the string.
				while (LA(1) != '\'')
				{
					if (LA(1) == CharStreamConstants.EndOfFile)
						throw new EvaluationException("Unterminated string at position " + state.tokenStartCharIndex);
					input.Consume();
				}
				input.Consume();
				state.type = ECalcParser.STRING;
				return;
			}
			// The first character is consumed before the switch, so that LA(1) now peeks the
			// second character of a possible two-character operator.
			input.Consume();
			int next = LA(1);
			switch (c)
			{
				case '+': state.type = ECalcParser.PLUS; return;
				case '-': state.type = ECalcParser.MINUS; return;
				case '*': state.type = ECalcParser.MULT; return;
				case '/': state.type = ECalcParser.DIV; return;
				case '%': state.type = ECalcParser.MOD; return;
				case '(': state.type = ECalcParser.LPAREN; return;
				case ')': state.type = ECalcParser.RPAREN; return;
				case ',': state.type = ECalcParser.COMMA; return;
				case '?': state.type = ECalcParser.QUESTION; return;
				case ':': state.type = ECalcParser.COLON; return;
				case '<':
					// <> is a second spelling of !=, and both give NOTEQ.
					if (next == '=') { input.Consume(); state.type = ECalcParser.LTEQ; }
					else if (next == '>') { input.Consume(); state.type = ECalcParser.NOTEQ; }
					else state.type = ECalcParser.LT;
					return;
				case '>':
					if (next == '=') { input.Consume(); state.type = ECalcParser.GTEQ; }
					else state.type = ECalcParser.GT;
					return;
				case '=':
					// A single = and == both give EQ.
					if (next == '=') input.Consume();
					state.type = ECalcParser.EQ;
					return;
				case '!':
					if (next == '=') { input.Consume(); state.type = ECalcParser.NOTEQ; }
					else state.type = ECalcParser.NOT;
					return;
				case '&':
					if (next == '&') { input.Consume(); state.type = ECalcParser.AND; return; }
					// A lone & or | breaks out of the switch to the invalid character error below.
					break;
				case '|':
					if (next == '|') { input.Consume(); state.type = ECalcParser.OR; return; }
					break;
			}
			throw new EvaluationException("Invalid character '" + (char)c + "' at position " + state.tokenStartCharIndex);
		}
	}
}
