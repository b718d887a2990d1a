/*
 * Parses sectioned key=value text from a Unity TextAsset into a two-level dictionary, keyed first
 * by lowercased section name and then by lowercased key, and answers typed lookups with a fallback
 * value. Parse must run before any getter. Every getter goes through the private GetValue, which
 * lowercases its arguments the same way, so lookups ignore case. SaveIni writes the current
 * dictionary back out as section headers followed by key=value lines.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 这个文件都是用UTF-8来保存的
/// </summary>
public class IniReader  
{
    /// <summary>
    /// 配置文件对应的数据，用两层字典来保存，第一层保存段名，第二层，保存这个段中配置所对应的数据。
    /// </summary>
    private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> m_dicIniData = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
    /// <summary>
    /// 无参构造函数，必须调用parse后，才能从配置文件中读取数据
    /// </summary>
    public IniReader() { }

    /// <summary>
    /// 解析ini配置文件
    /// </summary>
    public void Parse(TextAsset ini)
    {
        string strContent = ini.text;
        // Empty content returns before Clear, so data from an earlier Parse stays in place.
        if (string.IsNullOrEmpty(strContent))
        {
            return;
        }
        m_dicIniData.Clear();
        char[] separator = { '\n' };
		
        string[] lines = strContent.Split(separator,StringSplitOptions.RemoveEmptyEntries);
        
        // Stays empty until the first header, so key lines above any header are dropped: empty
        // section names are never stored, and the lookup further down fails.
        string nowSectionName = string.Empty;

        for (int i = 0; i < lines.Length; ++i)
        {
            //如果是空的，不处理
            if (string.IsNullOrEmpty(lines[i]))
            {
                continue;
            }
            lines[i] = lines[i].Trim();
            int len = lines[i].Length;//去掉空格之后长度会发生变化
            if (len <= 0)
            {
                continue;
            }

            // The line is already trimmed, so an indented ';' still marks a comment.
            if (';' == lines[i][0])
            {
				// 注释
                continue;
            }
            if ( '\r' == lines[i][len-1])
			{
				lines[i] = lines[i].Substring(0,len-1);
			}
            len = lines[i].Length;
            if (len <= 0)
            {
                continue;
            }
            
            // For example, "[End]" becomes section "end". A repeated header reopens the existing
            // section, so its keys merge with the earlier ones.
            if ('[' == lines[i][0] && ']' == lines[i][len - 1])
            {
				// 段名
				string strSectionName =  lines[i].Remove(0,1);
				strSectionName = strSectionName.Remove(strSectionName.Length-1,1);
				if (string.Empty == strSectionName) 
				{
					// 空的段名，不允许
					continue;
				}
				strSectionName = strSectionName.ToLower();
				if(!m_dicIniData.ContainsKey(strSectionName))
				{
					m_dicIniData.Add(strSectionName, new System.Collections.Generic.Dictionary<string, string>());
				}
                nowSectionName = strSectionName;
                continue;
            }
			{
				// Splits at the first '=', so "Pic=a=b" gives key "pic" and value "a=b". Key and
				// value are not trimmed on their own, so "Pic = 3" stores key "pic " and value "
				// 3".
				int indexEqual = lines[i].IndexOf('=');
				if (-1 == indexEqual) 
				{
					continue;
				}
				len = lines[i].Length;
				string key = lines[i].Substring(0, indexEqual);
                string value = lines[i].Substring(indexEqual + 1, lines[i].Length - indexEqual - 1);
            
				if (string.Empty == key) 
				{
					// 空的键名，不允许
					continue;
				}
				key = key.ToLower();

                System.Collections.Generic.Dictionary<string, string> sectionDicData = null;
                if (!m_dicIniData.TryGetValue(nowSectionName, out sectionDicData))
                {
                    continue;
                }
				if (null == sectionDicData)
				{
					continue;
				}
				// When a key repeats within a section, the first value wins and later ones are
				// ignored.
				if(sectionDicData.ContainsKey(key))
				{
					continue;
				}
				sectionDicData.Add(key, value);
			}
        }
    }

	/// <summary>
	/// GetValue
	/// </summary>
    private string GetValue(string strSection, string strKey)
    {
		// Null or empty arguments, and missing sections or keys, all come back as an empty string.
		// The typed getters turn that into their fallback value.
		if ((string.IsNullOrEmpty(strSection)) || (string.IsNullOrEmpty(strKey)))
		{
			return string.Empty;
		}
        System.Collections.Generic.Dictionary<string, string> dicSectionData = null;
        if (!m_dicIniData.TryGetValue(strSection.ToLower(), out dicSectionData))
        {
            return string.Empty;
        }
        string strValue = string.Empty;
        if (!dicSectionData.TryGetValue(strKey.ToLower(), out strValue))
        {
            return string.Empty;
        }
        return strValue;
    }

    /// <summary>
    /// 获取ini文件中，对应的段，对应的key所对应的数据
    /// </summary>
    /// <param name="strSection">ini文件中的段落名称，比如[END]</param>
    /// <param name="strKey">END段中的配置项ENDPIC，这里就写END</param>
    /// <param name="nDefaule">如果没找到，返回的默认值</param>
    public int GetInt(string strSection, string strKey, int nDefaule)
    {
        string strValue = GetValue(strSection, strKey);
        if (string.IsNullOrEmpty(strValue))
        {
            return nDefaule;
        }
        int nValue = 0;
        // An empty value, or text that is not a whole number (such as "3.5"), yields nDefaule
        // rather than an exception.
        if (!int.TryParse(strValue, out nValue))
        {
            return nDefaule;
        }
        return nValue;
    }

    /// <summary>
    /// float.TryParse reads the text with the invariant culture's number format, so the decimal
    /// separator it accepts is '.' whatever the device settings.
    /// </summary>
    public float GetFloat(string strSection, string strKey, float fDefaule)
    {
        string strValue = GetValue(strSection, strKey);
        if (string.IsNullOrEmpty(strValue))
        {
            return fDefaule;
        }
        float fValue = 0;
        if (!float.TryParse(strValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
        {
            return fDefaule;
        }
        return fValue;
    }
    public double GetDouble(string strSection, string strKey, double dDefault)
    {
        string strValue = GetValue(strSection, strKey);
        if (string.IsNullOrEmpty(strValue))
        {
            return dDefault;
        }
        double dValue = 0;
        if (!double.TryParse(strValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue))
        {
            return dDefault;
        }
        return dValue;
    }

    /// <summary>
    /// A key that is present but has an empty value is treated the same as a missing key, so
    /// strDefault is returned.
    /// </summary>
    public string GetString(string strSection, string strKey, string strDefault)
    {
        string strValue = GetValue(strSection, strKey);
        if (string.IsNullOrEmpty(strValue))
        {
            return strDefault;
        }
        return strValue;
    }

    public void SaveIni( string strPath )
    {
        if( m_dicIniData == null )
        {
            return ;
        }

        // The output folder comes from the download directory for ASSET_DOWNCONFIG and is created
        // if it does not exist yet.
        string path = AssetDownloader.GetAssetDownloadSaveDirectory(AssetLoader.EAssetType.ASSET_DOWNCONFIG);
        if( !System.IO.Directory.Exists(path) )
        {
            if( System.IO.Directory.CreateDirectory(path) == null )
            {
                return ;
            }
        }

        // FileMode.Create replaces any existing defaultini.bytes completely.
        string filePath = path + "/defaultini.bytes";   
        //创建文件 

        System.IO.FileStream fs = new FileStream(filePath, System.IO.FileMode.Create); 
        
        System.IO.StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.Default); 
        //开始写入 

        foreach( KeyValuePair<string, Dictionary<string, string>> list in m_dicIniData )
        {
            // Names are written in their stored lowercase form, in the dictionary's enumeration
            // order. Comments and original casing from the source text are not kept, and each
            // section is followed by a blank line.
            writer.Write("[" + list.Key + "]");    
            writer.WriteLine(); 

            foreach( KeyValuePair<string, string > v in list.Value )
            {
                writer.Write(v.Key + "=" + v.Value );  
                writer.WriteLine(); 
            }
            writer.WriteLine(); 

        } 
        //清空缓冲区 

        writer.Close(); 
        //关闭流 

        fs.Close(); 

        fs.Dispose(); 
    }


}
