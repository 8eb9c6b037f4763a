using System;

namespace Id.Core.FileHandler
{
	/// <summary>
	/// Encodes bytes as base64 characters, so binary content can stand as text in the project XML.
	/// </summary>
	public class Base64Encoder
	{
		private byte[] source;

		public Base64Encoder(byte[] source)
		{
			this.source = source;
		}

		public char[] GetEncoded()
		{
			return Convert.ToBase64String(source).ToCharArray();
		}
	}

	/// <summary>
	/// Decodes base64 characters back to the bytes they encode.
	/// </summary>
	public class Base64Decoder
	{
		private char[] source;

		public Base64Decoder(char[] source)
		{
			this.source = source;
		}

		public byte[] GetDecoded()
		{
			return Convert.FromBase64CharArray(source, 0, source.Length);
		}
	}
}
