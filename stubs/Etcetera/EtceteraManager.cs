// Stands in for the Prime31-style Etcetera plug-in's iOS manager: the texture callbacks that code
// hands to texture loaders.
using UnityEngine;

public class EtceteraManager
{
    public delegate void EceteraTextureDelegate(Texture2D texture);

    public delegate void EceteraTextureFailedDelegate(string error);
}
