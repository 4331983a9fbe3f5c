/*
 * Lexer tokens are identified by an integer type. LiteralToken uses its literal value as that
 * type, while TypedToken converts a TK enum value. String, name and number tokens also keep the
 * scanned value in SemInfo.
 */
namespace UniLua
{
	public abstract class Token
	{
		public abstract int TokenType { get; }

		protected Token() {}

		/// <summary>
		/// Only token types are compared, never SemInfo, so NameTokens for two different
		/// identifiers count as equal.
		/// </summary>
		public bool EqualsToToken( Token other ) {
			return TokenType == other.TokenType;
		}

		public bool EqualsToToken( int other ) {
			return TokenType == other;
		}

		public bool EqualsToToken( TK other ) {
			return TokenType == (int)other;
		}

	}

	public class LiteralToken : Token
	{
		private int _Literal;

		public LiteralToken( int literal ) {
			_Literal = literal;
		}

		/// <summary>
		/// The literal value itself serves as the token type, so it is compared in the same integer
		/// space as the TK values.
		/// </summary>
		public override int TokenType { get { return _Literal; } }

		public override string ToString() {
			return string.Format( "LiteralToken: {0}" , _Literal );
		}
	}

	public class TypedToken : Token
	{
		private TK _Type;

		public TypedToken( TK type ) {
			_Type = type;
		}

		public override int TokenType { get { return (int)_Type; } }

		public override string ToString() {
			return string.Format( "TypedToken: {0}" , _Type );
		}

	}

	public class StringToken : TypedToken
	{
		public string SemInfo;

		public StringToken( string seminfo ) : base( TK.STRING ) {
			SemInfo = seminfo;
		}

		public override string ToString() {
			return string.Format( "StringToken: {0}" , SemInfo );
		}

	}

	public class NameToken : TypedToken
	{
		public string SemInfo;

		public NameToken( string seminfo ) : base( TK.NAME ) {
			SemInfo = seminfo;
		}

		public override string ToString() {
			return string.Format( "NameToken: {0}" , SemInfo );
		}
	}

	public class NumberToken : TypedToken
	{
		public double SemInfo;

		public NumberToken( double seminfo ) : base( TK.NUMBER ) {
			SemInfo = seminfo;
		}

		public override string ToString() {
			return string.Format( "NumberToken: {0}" , SemInfo );
		}
	}
}
