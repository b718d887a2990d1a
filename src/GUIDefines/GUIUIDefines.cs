/*
 * Shared UI constants: the hierarchy paths of the 2D and 3D UI root panels, plus fixed counts.
 * AssetInfo is a record holding an asset bundle's name, the bundle and a reference count.
 */
using UnityEngine;
using GUIDefines;

namespace GUIDefines
{
    public static class UIDefines
    {
        /// <summary>
        /// The two forms of each path differ only by the trailing slash; with the slash, a child
        /// name can be appended directly.
        /// </summary>
        public static string UIHierarchyPath = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
        public static string UIHierarchyPath3D = "/UI Root (2D)/UICamera3D/Anchor/UIRootPanel/";
        public static string UIRootPanelPath = "/UI Root (2D)/UICamera/Anchor/UIRootPanel";
        public static string UIRootPanelPath3D = "/UI Root (2D)/UICamera3D/Anchor/UIRootPanel";

        //三个按钮
        public static int TRADITION_BTN_COUNT = 3;
        //太鼓icon个数
        public static int TAIKO_ICON_COUNT = 5;
        //vos功能4个箱子
        public static int VOS_TRANSFORM_COUNT = 4;
    }

    public class AssetInfo
    {
        public string szName;
        public AssetBundle Assetbundle;

        public int iRef;

        public AssetInfo()//构造函数
        {
            szName = null;
            Assetbundle = null;
            iRef = 0;
        }
    }
}
