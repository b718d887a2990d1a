/*
 * Word filter over a character trie. Keys and text are compared character by character after
 * GetSimp; FindOne, FindAll and Replace take the longest key that starts at each position.
 */
using System.Collections.Generic;
using System.Text;
using Zentetra.Extensions;

namespace Zentetra.Util
{
	public class TrieFilter : IWordFilter
	{
		private class TrieNode
		{
			public bool IsEnd;
			public Dictionary<char, TrieNode> Children = new Dictionary<char, TrieNode>();
		}

		private TrieNode m_Root = new TrieNode();

		public void AddKey(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return;
			}

			TrieNode node = m_Root;
			foreach (char c in key)
			{
				// Keys are stored in their GetSimp form, so MatchAt must simplify each text
				// character the same way before looking it up.
				char simp = c.GetSimp();
				TrieNode child;
				if (!node.Children.TryGetValue(simp, out child))
				{
					child = new TrieNode();
					node.Children.Add(simp, child);
				}
				node = child;
			}
			// Only nodes marked here count as matches, so a prefix of a longer key matches only if
			// it was added itself.
			node.IsEnd = true;
		}

		/// <summary>
		/// Length of the longest key that starts at index, 0 if none does.
		/// </summary>
		private int MatchAt(string text, int index)
		{
			int matched = 0;
			TrieNode node = m_Root;
			for (int i = index; i < text.Length; ++i)
			{
				if (!node.Children.TryGetValue(text[i].GetSimp(), out node))
				{
					break;
				}
				// The scan keeps going past a found key so that a longer one can win; for keys
				// "ab" and "abcd" and text "abcx", matched becomes 2 at 'b', and the loop stops at
				// 'x', returning 2.
				if (node.IsEnd)
				{
					matched = i - index + 1;
				}
			}
			return matched;
		}

		public bool HasBadWord(string text)
		{
			return FindOne(text) != null;
		}

		public string FindOne(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			for (int i = 0; i < text.Length; ++i)
			{
				int len = MatchAt(text, i);
				if (len > 0)
				{
					// The returned word is taken from the unsimplified text.
					return text.Substring(i, len);
				}
			}
			return null;
		}

		public List<string> FindAll(string text)
		{
			List<string> words = new List<string>();
			if (string.IsNullOrEmpty(text))
			{
				return words;
			}
			for (int i = 0; i < text.Length; ++i)
			{
				int len = MatchAt(text, i);
				if (len > 0)
				{
					words.Add(text.Substring(i, len));
					// This skips past the match so found words never overlap; the loop's ++i adds
					// the last step.
					i += len - 1;
				}
			}
			return words;
		}

		public string Replace(string text, char mask)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			StringBuilder sb = new StringBuilder(text);
			for (int i = 0; i < text.Length; ++i)
			{
				int len = MatchAt(text, i);
				for (int j = 0; j < len; ++j)
				{
					// Matching reads the unchanged text while writes go to sb, and both have the
					// same length, so the indices stay aligned.
					sb[i + j] = mask;
				}
				if (len > 0)
				{
					i += len - 1;
				}
			}
			return sb.ToString();
		}
	}
}
