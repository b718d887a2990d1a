/*
 * Turns a stream into a BaseCfg object by passing it to XmlObjDeserializer.
 */
using ZenmeTec;
using System;
using System.IO;
using Thrift.Protocol;
using UnityEngine;
using Object=System.Object;

public class BaseCfgReader{
    public static BaseCfg ParseBaseCfg(Stream stream){
        return XmlObjDeserializer.DeserialObj<BaseCfg>(stream);
    }
}
