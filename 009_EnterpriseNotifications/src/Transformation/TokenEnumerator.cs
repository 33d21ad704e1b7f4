/*
 * Splits template text into tokens by scanning forward from a cursor. At each step, what sits at
 * the cursor decides the token: a marker head starts a placeholder, and a line break or doubled
 * quote gives its own special token. Anything else becomes text up to the next such sequence. The
 * object is its own enumerator, so GetEnumerator returns the same cursor and only one enumeration
 * can be in progress at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Enterprise.Common;

namespace Enterprise.Notifications.Transformation
{
	internal sealed class TokenEnumerator : IEnumerable<Token>, IEnumerator<Token>
	{
		private readonly Marker _marker;

		private readonly string _text;
		private int _currentIndex;
		private Token _currentToken;

		public TokenEnumerator(string text, Marker marker)
		{
			Guard.CheckNotEmpty(text, "text");
			_marker = Guard.GetNotNull(marker, "marker");

			_text = text;
		}

		private bool IsEndOfText
		{
			get { return _currentIndex >= _text.Length; }
		}

		private bool IsCursorAtTemplateHead
		{
			// Each of these position checks searches from the cursor to the end of the text.
			get { return GetTemplateHeadIndex() == _currentIndex; }
		}

		private bool IsCursorAtNewLine
		{
			get { return GetNewLineIndex() == _currentIndex; }
		}

		private bool IsCursorAtQuotes
		{
			get { return GetQuotesIndex() == _currentIndex; }
		}

		#region IEnumerable<Token> Members

		public IEnumerator<Token> GetEnumerator()
		{
			return this;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this;
		}

		#endregion

		#region IEnumerator<Token> Members

		public Token Current
		{
			get
			{
				// _currentToken is null before the first MoveNext and after Reset, so reading
				// Current then throws.
				Guard.CheckNotNull<Token, InvalidOperationException>(_currentToken,
				                                                     () => new InvalidOperationException("Current is null."));
				return _currentToken;
			}
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public void Dispose()
		{
			// foreach calls Dispose when it ends, and the reset leaves this instance ready for
			// another pass.
			Reset();
		}

		public bool MoveNext()
		{
			if (IsEndOfText) return false;

			// Order matters when sequences overlap: a marker head at the cursor becomes a
			// placeholder before the newline and quote tests run.
			if (IsCursorAtTemplateHead) ExtractTemplateToken();
			else if (IsCursorAtNewLine) ExtractNewLineToken();
			else if (IsCursorAtQuotes) ExtractQuotesToken();
			else ExtractTextToken();

			return true;
		}

		public void Reset()
		{
			_currentToken = null;
			_currentIndex = 0;
		}

		#endregion

		private void ExtractTextToken()
		{
			// Example: for "Hi %A%" with the cursor at 0, the head is found at 3, so "Hi " becomes
			// a text token and the cursor moves to 3.
			int tokenLength = GetTextTailIndex() - _currentIndex;
			_currentToken = new TextToken(_text.Substring(_currentIndex, tokenLength));

			_currentIndex += tokenLength;
		}

		private void ExtractTemplateToken()
		{
			int templateTailIndex = GetTemplateTailIndex();
			// Example: for "%A%" with the cursor at 0, the tail is found at 2, the name is
			// Substring(1, 2 - 0 - 1) = "A", and the cursor moves to 3.
			_currentToken =
				new TemplateToken(
					_text.Substring(_currentIndex + _marker.Head.Length,
					                templateTailIndex - _currentIndex - _marker.Head.Length));

			_currentIndex = templateTailIndex + _marker.Tail.Length;
		}

		private void ExtractNewLineToken()
		{
			_currentToken = new NewLineToken();
			// The cursor advances by the platform newline length. Where that is two characters, a
			// lone one-character break is not matched and stays inside text.
			_currentIndex += Constants.NewLine.Length;
		}

		private void ExtractQuotesToken()
		{
			_currentToken = new QuotesToken();
			_currentIndex += Constants.Quotes.Length;
		}

		private int GetTemplateHeadIndex()
		{
			return GetIndexByString(_marker.Head);
		}

		private int GetNewLineIndex()
		{
			return GetIndexByString(Constants.NewLine);
		}

		private int GetQuotesIndex()
		{
			return GetIndexByString(Constants.Quotes);
		}

		private int GetTemplateTailIndex()
		{
			// The search starts after the head, so a tail identical to the head cannot match the
			// head itself. An empty name such as %% gives a zero-length value, which Token's
			// constructor rejects.
			int templateTailIndex = _text.IndexOf(_marker.Tail, _currentIndex + _marker.Head.Length);
			if (templateTailIndex < 0)
			{
				// The message embeds the whole template text between line breaks.
				throw new TemplateCorruptedException(
					string.Format("Template {0}{1}{0} corrupted.", Environment.NewLine, _text));
			}

			return templateTailIndex;
		}

		private int GetTextTailIndex()
		{
			int result = _text.Length;

			int templateHeadIndex = GetTemplateHeadIndex();
			// The > 0 test drops not-found results (-1). A hit at the cursor itself cannot reach
			// here because MoveNext has already handled that case, so every text token is at least
			// one character long.
			if ((templateHeadIndex > 0) && (templateHeadIndex < result)) result = templateHeadIndex;

			int newLineIndex = GetNewLineIndex();
			if ((newLineIndex > 0) && (newLineIndex < result)) result = newLineIndex;

			int quotesIndex = GetQuotesIndex();
			if ((quotesIndex > 0) && (quotesIndex < result)) result = quotesIndex;

			return result;
		}

		/// <summary>
		/// An ordinal search starting at the cursor; it returns -1 when the string does not occur
		/// again.
		/// </summary>
		private int GetIndexByString(string str)
		{
			return _text.IndexOf(str, _currentIndex);
		}
	}
}
