/*
 * Holds two static trie filters, one for banned chat words and one for banned names, created on
 * first request. Each getter fills its filter from the data loader once the second data load is
 * done, and a flag stops it from filling the same filter twice. Release drops both filters and
 * flags, so the next request builds them again.
 */
using System.Collections.Generic;
using Zentetra.Util;

public class BadWordParser
{
    private static bool bWordInit = false;
    private static bool bNameInit = false;
    private static TrieFilter wordFilter;
    public static TrieFilter GetWordFilter()
    {
        if(null == wordFilter)
        {
            wordFilter = new TrieFilter();
        }
        InitBadWord();
        return wordFilter;
    }

    private static TrieFilter nameFilter;
    public static TrieFilter GetNameFilter()
    {
        if(null == nameFilter)
        {
            nameFilter = new TrieFilter();
        }
        InitBadName();
        return nameFilter;
    }

    static void InitBadWord()
    {
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        // Before the second load, or when the list is null, the flag stays false and the next
        // getter call tries again.
        if (loader.IsSecondDataLoad() && !bWordInit)
        {
            List<BadWord> words = loader.GetBadWord();
            if(null == words)
            {
                return;
            }

            for(int i = 0; i < words.Count; ++i)
            {
                wordFilter.AddKey(words[i].SzBadWord);
            }
            bWordInit = true;
        }
    }

    static void InitBadName()
    {
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        if(loader.IsSecondDataLoad() && !bNameInit)
        {
            List<BadWord> names = loader.GetBadName();
            if(null == names)
            {
                return;
            }

            for(int i = 0; i < names.Count; ++i)
            {
                nameFilter.AddKey(names[i].SzBadWord);
            }
            bNameInit = true;
        }
    }

    public static void Release()
    {
        // Callers that still hold an old filter keep using it; only new requests get a rebuilt
        // one.
        wordFilter = null;
        nameFilter = null;
        bWordInit = false;
        bNameInit = false;
    }
}
