/*
 * Exception subclass that only carries the given message text.
 */
using System;
using UniLua.Tools;

namespace UniLua
{
	public class LLexException:Exception
	{

		public LLexException(string info):base(info)
		{
			
		}
	}
}
