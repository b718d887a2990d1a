/*
 * Awake and Reset have empty bodies, so this component changes nothing.
 */
using UnityEngine;

public class VipLevel : MonoBehaviour
{
    UISprite LvlSpr;
    private void Awake()
    {

    }

    public void Reset(int iLvl)
    {
          
    } 
}
