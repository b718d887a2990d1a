/*
 * Turns a stream into a HelpSettingArray through XmlObjDeserializer, then copies its entries into
 * a Hashtable keyed by NId.
 */
using System.IO;
using System.Collections;

public class HelpSettingReader
{
    public HelpSettingReader()
    {
    }

    public static HelpSettingArray ParseHelpSetting(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<HelpSettingArray>(stream);
    }

    public static void Array2Hash(HelpSettingArray vHelpSetting, ref Hashtable mapHelpSetting)
    {
        foreach (HelpSetting a in vHelpSetting.VHelpSetting)
        {
            // Keys are stored as boxed ints, so lookups must also use an int. Hashtable.Add throws
            // on a duplicate NId.
            mapHelpSetting.Add(a.NId, a);
        }
    }
}
