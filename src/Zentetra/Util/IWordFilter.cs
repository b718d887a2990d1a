/*
 * Filter contract: add keys, then check text for them, find one or all, or rewrite text using a
 * mask character.
 */
using System.Collections.Generic;

namespace Zentetra.Util
{
	public interface IWordFilter
	{
		void AddKey(string key);
		bool HasBadWord(string text);
		string FindOne(string text);
		List<string> FindAll(string text);
		string Replace(string text, char mask);
	}
}
