/*
 * Turns the game config XML stream into a GameConfig.
 */
using System.IO;

public class GameConfigReader
{
    public static GameConfig ParseGameConfig(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<GameConfig>(stream);
    }
}
