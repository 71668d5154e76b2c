/*
 * Evaluates infix arithmetic text in two passes: Tokenize uses a shunting-yard scheme to turn the
 * text into postfix tokens, and EvaluatePostfix folds those tokens on a stack of doubles. Names
 * are not kept as tokens. Each name is resolved during tokenizing through the registered
 * delegates, and the resulting number is written into the token list. A name followed by
 * parentheses is a function call, whose comma-separated arguments are evaluated recursively by
 * this same parser. Errors are raised as ErrorCodeException carrying a character position, which
 * nested argument evaluation shifts to the position in the outer text.
 */
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

/// <summary>
/// Evaluates arithmetic expressions with variables and functions supplied by handlers.
/// </summary>
public sealed class ExpressionParser
{
	/// <summary>
	/// State of the tokenizer regarding the last token read
	/// </summary>
	private enum TokenState
	{
		/// <summary>
		/// None holds until the first operand, and an opening parenthesis keeps it, so a sign right
		/// after '(' reads as unary. Operand follows a number, a resolved name or a closing
		/// parenthesis. Operator follows a binary operator. UnaryOperator follows a leading sign
		/// and forbids a second one.
		/// </summary>
		None,
		Operand,
		Operator,
		UnaryOperator
	}

	/// <summary>
	/// Handlers that resolve the value of a name
	/// </summary>
	private ValidatorCallbackOne validatorCallbacks;

	/// <summary>
	/// Handlers that resolve the value of a function call
	/// </summary>
	private NameResolver nameResolvers;

	/// <summary>
	/// Message texts are loaded from the resource cache for each instance. UnknownCharacterMessage,
	/// UnknownNameMessage and UnknownFunctionMessage serve as format strings, with the offending
	/// character or name as their only argument.
	/// </summary>
	protected string EmptyNumberMessage = ResourceStringCache.GetString(123384945);
	protected string UnexpectedTokenMessage = ResourceStringCache.GetString(123384859);
	protected string MissingOperatorMessage = ResourceStringCache.GetString(123384876);
	protected string UnmatchedCloseMessage = ResourceStringCache.GetString(123384884);
	protected string DuplicateDecimalMessage = ResourceStringCache.GetString(123385072);
	protected string UnknownCharacterMessage = ResourceStringCache.GetString(123384993);
	protected string UnknownNameMessage = ResourceStringCache.GetString(123385180);
	protected string UnknownFunctionMessage = ResourceStringCache.GetString(123385215);
	protected string MissingClosingMessage = ResourceStringCache.GetString(123385112);
	protected string InvalidArgumentMessage = ResourceStringCache.GetString(123385149);

	/// <summary>
	/// Handlers added here are the ones ResolveVariable invokes, for names not followed by an
	/// opening parenthesis.
	/// </summary>
	public void AddFunctionHandler(ValidatorCallbackOne handler)
	{
		this.validatorCallbacks += handler;
	}

	public void RemoveFunctionHandler(ValidatorCallbackOne handler)
	{
		this.validatorCallbacks -= handler;
	}

	/// <summary>
	/// Handlers added here are the ones CallFunction invokes, for names followed by parentheses.
	/// </summary>
	public void AddVariableHandler(NameResolver handler)
	{
		this.nameResolvers += handler;
	}

	public void RemoveVariableHandler(NameResolver handler)
	{
		this.nameResolvers -= handler;
	}

	/// <summary>
	/// Evaluates an expression.
	/// </summary>
	/// <param name="expression">Expression text.</param>
	/// <returns>Value of the expression.</returns>
	public double Evaluate(string expression)
	{
		// An empty or whitespace-only expression yields an empty token list, which EvaluatePostfix
		// turns into 0.
		return this.EvaluatePostfix(this.Tokenize(expression));
	}

	/// <summary>
	/// Converts an expression into a list of tokens in postfix order.
	/// </summary>
	protected List<string> Tokenize(string expression)
	{
		List<string> output = new List<string>();
		// Holds pending operators, opening parentheses and negation tokens. parenDepth counts the
		// parentheses on it, so an unmatched ')' is reported instead of draining the stack.
		Stack<string> stack = new Stack<string>();
		TokenState state = TokenState.None;
		int parenDepth = 0;
		TextCursor cursor = new TextCursor(expression);
		string token;

		while (!cursor.IsAtEnd())
		{
			// Whitespace matches no branch and is stepped over by the Advance at the bottom of the
			// loop. Every branch that does not end in continue also relies on that Advance to pass
			// its single character.
			if (!char.IsWhiteSpace(cursor.PeekCurrent()))
			{
				if (cursor.PeekCurrent() == '(')
				{
					// An opening parenthesis right after an operand, as in 2(3) or (1)(2), is
					// reported as a missing operator.
					if (state == TokenState.Operand)
					{
						throw new ErrorCodeException(this.MissingOperatorMessage, cursor.GetPosition());
					}
					// After a unary sign the parenthesis sets the state to Operator, so a sign may
					// follow it again, as in -(-3).
					if (state == TokenState.UnaryOperator)
					{
						state = TokenState.Operator;
					}
					stack.Push(cursor.PeekCurrent().ToString());
					parenDepth++;
				}
				else if (cursor.PeekCurrent() == ')')
				{
					// A closing parenthesis must follow an operand, so () is rejected.
					if (state != TokenState.Operand)
					{
						throw new ErrorCodeException(this.UnexpectedTokenMessage, cursor.GetPosition());
					}
					if (parenDepth == 0)
					{
						throw new ErrorCodeException(this.UnmatchedCloseMessage, cursor.GetPosition());
					}
					// Pops operators into the output until the token equal to the cached string is
					// reached; that token is discarded, not output.
					token = stack.Pop();
					while (token != ResourceStringCache.GetString(123385323))
					{
						output.Add(token);
						token = stack.Pop();
					}
					parenDepth--;
				}
				else if (ResourceStringCache.GetString(123385315).Contains(cursor.PeekCurrent()))
				{
					// As a binary operator, it first pops every stacked token whose precedence is
					// at least its own. So operators of equal precedence, power included, group
					// from the left, and a pending negation (precedence 10) is applied before any
					// binary operator.
					if (state == TokenState.Operand)
					{
						int precedence = this.GetPrecedence(cursor.PeekCurrent().ToString());
						while (stack.Count > 0 && this.GetPrecedence(stack.Peek()) >= precedence)
						{
							output.Add(stack.Pop());
						}
						stack.Push(cursor.PeekCurrent().ToString());
						state = TokenState.Operator;
					}
					else
					{
						// Otherwise the character is a sign. A second sign in a row is rejected,
						// '-' pushes the negation token, '+' changes only the state, and any other
						// operator character here is an unexpected token.
						if (state == TokenState.UnaryOperator)
						{
							throw new ErrorCodeException(this.UnexpectedTokenMessage, cursor.GetPosition());
						}
						if (cursor.PeekCurrent() == '-')
						{
							stack.Push(ResourceStringCache.GetString(123385342));
							state = TokenState.UnaryOperator;
						}
						else if (cursor.PeekCurrent() == '+')
						{
							state = TokenState.UnaryOperator;
						}
						else
						{
							throw new ErrorCodeException(this.UnexpectedTokenMessage, cursor.GetPosition());
						}
					}
				}
				else
				{
					// ReadNumber leaves the cursor after the number, so the loop continues without
					// the Advance at the bottom.
					if (char.IsDigit(cursor.PeekCurrent()) || cursor.PeekCurrent() == '.')
					{
						// Two numbers separated only by whitespace, as in 1 2, report a missing
						// operator.
						if (state == TokenState.Operand)
						{
							throw new ErrorCodeException(this.MissingOperatorMessage, cursor.GetPosition());
						}
						token = this.ReadNumber(cursor);
						output.Add(token);
						state = TokenState.Operand;
						continue;
					}

					// A name directly after an operand is a missing operator. Anything that is not
					// a letter or '_' is an unknown character.
					if (state == TokenState.Operand)
					{
						throw new ErrorCodeException(this.MissingOperatorMessage, cursor.GetPosition());
					}
					if (!char.IsLetter(cursor.PeekCurrent()) && cursor.PeekCurrent() != '_')
					{
						token = string.Format(this.UnknownCharacterMessage, cursor.PeekCurrent());
						throw new ErrorCodeException(token, cursor.GetPosition());
					}

					// start marks the first character of the name, so unknown-name and
					// unknown-function errors point at it.
					int start = cursor.GetPosition();
					token = this.ReadIdentifier(cursor);
					// Whitespace is skipped so that f (x) is still read as a call.
					cursor.SkipWhitespace();

					double value;
					if (cursor.PeekCurrent() == '(')
					{
						value = this.CallFunction(cursor, token, start);
					}
					else
					{
						value = this.ResolveVariable(token, start);
					}

					// The numeric test in EvaluatePostfix accepts only digits and '.', so a
					// negative value is output as its absolute value. A negation token is pushed
					// on the stack, and the next operator or the final flush moves it behind that
					// value. For -2.5 the output gets 2.5, followed later by the negation.
					if (value < 0.0)
					{
						stack.Push(ResourceStringCache.GetString(123385342));
						value = Math.Abs(value);
					}
					// The custom format writes fixed-point digits with no exponent and the
					// invariant '.' separator, matching the parse in EvaluatePostfix.
					output.Add(value.ToString("0." + new string('#', 339), CultureInfo.InvariantCulture));
					state = TokenState.Operand;
					continue;
				}
			}
			cursor.Advance();
		}

		// Text may not end after an operator or sign, and every '(' must be closed. The remaining
		// operators are then flushed in stack order.
		if (state == TokenState.Operator || state == TokenState.UnaryOperator)
		{
			throw new ErrorCodeException(this.UnexpectedTokenMessage, cursor.GetPosition());
		}
		if (parenDepth > 0)
		{
			throw new ErrorCodeException(this.MissingClosingMessage, cursor.GetPosition());
		}
		while (stack.Count > 0)
		{
			output.Add(stack.Pop());
		}
		return output;
	}

	/// <summary>
	/// Reads a number starting at the current position.
	/// </summary>
	protected string ReadNumber(TextCursor cursor)
	{
		// Consumes a run of digits and dots; a second dot throws at that dot's position, so 1.2.3
		// fails at its second '.'.
		bool hasDecimal = false;
		int start = cursor.GetPosition();
		while (char.IsDigit(cursor.PeekCurrent()) || cursor.PeekCurrent() == '.')
		{
			if (cursor.PeekCurrent() == '.')
			{
				if (hasDecimal)
				{
					throw new ErrorCodeException(this.DuplicateDecimalMessage, cursor.GetPosition());
				}
				hasDecimal = true;
			}
			cursor.Advance();
		}
		string number = cursor.Substring(start, cursor.GetPosition());
		// Text equal to the cached string is rejected with the empty-number message, positioned on
		// the last character read.
		if (number == ResourceStringCache.GetString(123385334))
		{
			throw new ErrorCodeException(this.EmptyNumberMessage, cursor.GetPosition() - 1);
		}
		return number;
	}

	/// <summary>
	/// Reads a name starting at the current position.
	/// </summary>
	protected string ReadIdentifier(TextCursor cursor)
	{
		// The caller has already checked that the first character is a letter or '_'. After it
		// digits are allowed too, so x1 and _rate are single names.
		int start = cursor.GetPosition();
		while (char.IsLetterOrDigit(cursor.PeekCurrent()) || cursor.PeekCurrent() == '_')
		{
			cursor.Advance();
		}
		return cursor.Substring(start, cursor.GetPosition());
	}

	/// <summary>
	/// Reads the arguments of a function and asks the handlers for its value.
	/// </summary>
	protected double CallFunction(TextCursor cursor, string name, int position)
	{
		// Arguments are evaluated before any handler runs, so an error inside an argument is
		// reported ahead of an unknown function name.
		double result = 0.0;
		List<double> arguments = this.ReadArguments(cursor);
		FunctionStatus status = FunctionStatus.Undefined;
		// With no handler the status stays Undefined and the call fails. Otherwise the event
		// object starts with status Ok and result 0, and every handler in the delegate runs on
		// that same object. The values left after the last handler are used, so a handler that
		// does not know the name must set Undefined itself, or the call yields 0.
		if (this.nameResolvers != null)
		{
			ResultEventArgs args = new ResultEventArgs();
			args.SetLabel(name);
			args.SetValues(arguments);
			args.SetThreshold(result);
			args.SetSource(FunctionStatus.Ok);
			this.nameResolvers(this, args);
			result = args.GetThreshold();
			status = args.GetSource();
		}
		if (status == FunctionStatus.Undefined)
		{
			throw new ErrorCodeException(string.Format(this.UnknownFunctionMessage, name), position);
		}
		// Any status other than Undefined and WrongArgumentCount returns the result.
		if (status == FunctionStatus.WrongArgumentCount)
		{
			throw new ErrorCodeException(this.InvalidArgumentMessage, position);
		}
		return result;
	}

	/// <summary>
	/// Reads and evaluates the comma separated arguments of a function.
	/// </summary>
	protected List<double> ReadArguments(TextCursor cursor)
	{
		// Steps past the opening parenthesis found by Tokenize.
		cursor.Advance();
		List<double> arguments = new List<double>();
		cursor.SkipWhitespace();
		// Empty parentheses give an empty argument list.
		if (cursor.PeekCurrent() != ')')
		{
			int start = cursor.GetPosition();
			// depth starts at 1 for the call's own parenthesis, and commas split arguments only at
			// that level. So in f(g(1, 2), 3) the inner comma stays inside the first argument.
			int depth = 1;
			while (!cursor.IsAtEnd())
			{
				if (cursor.PeekCurrent() == ',' && depth == 1)
				{
					arguments.Add(this.ReadSubExpression(cursor, start));
					// The next argument starts after the comma, which the Advance below steps
					// over.
					start = cursor.GetPosition() + 1;
				}
				if (cursor.PeekCurrent() == ')')
				{
					depth--;
					// At depth 0 the cursor sits on the call's closing parenthesis; breaking here
					// leaves it for the check below.
					if (depth == 0)
					{
						arguments.Add(this.ReadSubExpression(cursor, start));
						break;
					}
				}
				else if (cursor.PeekCurrent() == '(')
				{
					depth++;
				}
				cursor.Advance();
			}
		}
		if (cursor.PeekCurrent() != ')')
		{
			throw new ErrorCodeException(this.MissingClosingMessage, cursor.GetPosition());
		}
		cursor.Advance();
		return arguments;
	}

	/// <summary>
	/// Evaluates the text between a start position and the current position.
	/// </summary>
	protected double ReadSubExpression(TextCursor cursor, int start)
	{
		try
		{
			// Evaluates the slice with this same parser, so nested calls use the same handlers.
			string text = cursor.Substring(start, cursor.GetPosition());
			return this.Evaluate(text);
		}
		catch (ErrorCodeException ex)
		{
			// Positions in a nested error are relative to the slice. Adding start moves them into
			// the outer text, and this repeats at every nesting level.
			ex.SetCode(ex.GetCode() + start);
			throw ex;
		}
	}

	/// <summary>
	/// Asks the handlers for the value of a name.
	/// </summary>
	protected double ResolveVariable(string name, int position)
	{
		// Same protocol as CallFunction: no handler means Undefined; otherwise handlers start from
		// status Ok and value 0, and the final values are read back.
		double value = 0.0;
		VariableStatus status = VariableStatus.Undefined;
		if (this.validatorCallbacks != null)
		{
			PropertyBag args = new PropertyBag();
			args.SetName(name);
			args.SetValue(value);
			args.SetStatus(VariableStatus.Ok);
			this.validatorCallbacks(this, args);
			value = args.GetValue();
			status = args.GetStatus();
		}
		if (status == VariableStatus.Undefined)
		{
			throw new ErrorCodeException(string.Format(this.UnknownNameMessage, name), position);
		}
		return value;
	}

	/// <summary>
	/// Evaluates a list of tokens in postfix order.
	/// </summary>
	protected double EvaluatePostfix(List<string> tokens)
	{
		// Operands are pushed, and binary operators pop right then left; addition and
		// multiplication pop in either order since the result is the same. The negation token
		// flips the top value, and any other token is ignored.
		Stack<double> stack = new Stack<double>();
		double right, left;
		foreach (string token in tokens)
		{
			// A token counts as a number only if every character is a digit or '.', which is why
			// Tokenize writes resolved values without sign or exponent.
			if (token.Count(c => char.IsDigit(c) || c == '.') == token.Length)
			{
				stack.Push(double.Parse(token, CultureInfo.InvariantCulture));
			}
			else if (token == ResourceStringCache.GetString(123385230))
			{
				stack.Push(stack.Pop() + stack.Pop());
			}
			else if (token == ResourceStringCache.GetString(123385222))
			{
				right = stack.Pop();
				left = stack.Pop();
				stack.Push(left - right);
			}
			else if (token == ResourceStringCache.GetString(123385246))
			{
				stack.Push(stack.Pop() * stack.Pop());
			}
			else if (token == ResourceStringCache.GetString(123385238))
			{
				right = stack.Pop();
				left = stack.Pop();
				stack.Push(left / right);
			}
			else if (token == ResourceStringCache.GetString(123385262))
			{
				right = stack.Pop();
				left = stack.Pop();
				stack.Push(Math.Pow(left, right));
			}
			else if (token == ResourceStringCache.GetString(123385254))
			{
				right = stack.Pop();
				left = stack.Pop();
				// Scales by a power of ten: left 2.5 and right 3 give 2.5 * 10^3 = 2500.
				stack.Push(left * Math.Pow(10.0, right));
			}
			else if (token == ResourceStringCache.GetString(123385342))
			{
				stack.Push(-stack.Pop());
			}
		}
		// An empty token list gives 0. If more than one value is left, only the top one is
		// returned.
		if (stack.Count <= 0)
		{
			return 0.0;
		}
		return stack.Pop();
	}

	/// <summary>
	/// Precedence of an operator token.
	/// </summary>
	protected int GetPrecedence(string op)
	{
		// Levels are: addition and subtraction 1, multiplication and division 2, power 3,
		// power-of-ten scaling 4, negation 10. Any other token gets 0, below every operator, so
		// the popping loop in Tokenize stops at it.
		if (op == ResourceStringCache.GetString(123385230) || op == ResourceStringCache.GetString(123385222))
		{
			return 1;
		}
		if (op == ResourceStringCache.GetString(123385246) || op == ResourceStringCache.GetString(123385238))
		{
			return 2;
		}
		if (op == ResourceStringCache.GetString(123385262))
		{
			return 3;
		}
		if (op == ResourceStringCache.GetString(123385254))
		{
			return 4;
		}
		if (op == ResourceStringCache.GetString(123385342))
		{
			return 10;
		}
		return 0;
	}

	/// <summary>
	/// Handlers of this type get the function name, argument values, result and status through
	/// ResultEventArgs.
	/// </summary>
	public delegate void NameResolver(object sender, ResultEventArgs e);

	/// <summary>
	/// Handlers of this type get the name, value and status through PropertyBag.
	/// </summary>
	public delegate void ValidatorCallbackOne(object sender, PropertyBag e);
}
