/*
 * Builds a ScoreOption from a stream through XmlObjDeserializer.DeserialObj; the constructor does
 * nothing.
 */
using System.Xml.Serialization;
using System.IO;

/// <summary>
/// 读取总个分数项
/// </summary>
public class ScoreOptionReader
{
	public ScoreOptionReader() 
	{
        
	}

    // 返回 SCore的所有参数
    public static ScoreOption ParseScoreOption(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<ScoreOption>(stream);
    }

}
