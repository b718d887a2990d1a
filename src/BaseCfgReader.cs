using ZenmeTec;
using System;
using System.IO;
using Thrift.Protocol;
using UnityEngine;
using Object=System.Object;

public class BaseCfgReader{
    public static BaseCfg ParseBaseCfg(Stream stream){
        BaseCfg instance = XmlObjDeserializer.DeserialObj<BaseCfg>(stream);
        return instance;
    }
}
